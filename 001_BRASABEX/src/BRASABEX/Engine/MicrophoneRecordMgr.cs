/*
 * Runs one microphone capture session for the deck windows. StartRecording starts a capture
 * through VoiceManager and can launch a coroutine that polls the recording level every 0.3
 * seconds. The coroutine feeds that level to whichever of GameDeckWnd or GamePartyDeckWnd is
 * visible and flagged for update. StopRecording undoes this: it clears those flags, stops the
 * coroutine, and zeroes the level, the shared UnoVolume and each window's fill image. Other code
 * reaches the instance through the static Inst set in Awake.
 */
using UnityEngine;
using System.Collections;
using UObject = UnityEngine.Object;
using XLua;
using BRASABEX.UI;

namespace BRASABEX.Engine
{
    [ReflectionUse]
    public class MicrophoneRecordMgr : MonoBehaviour
    {
        Coroutine m_CalcRecordVolumeCo;
        float m_CurrVolume;

        public static MicrophoneRecordMgr Inst { get; private set; }
        void Awake()
        {
            // Passes the previous Inst before it is overwritten, so the check can still see an
            // earlier instance.
            Utilities.CheckMultipleInst(Inst);
            Inst = this;
        }

        public bool StartRecording(bool bCalcRecordingVolume = false)
        {
            if (GameDeckWnd.Inst != null && GameDeckWnd.Inst.CheckIsVisible())
            {
                // Only a window that is visible at start time gets the flag; a window shown later
                // stays unflagged, and the coroutine skips it.
                GameDeckWnd.Inst.m_bNeedUpdate = true;
            }

            if (GamePartyDeckWnd.Inst != null && GamePartyDeckWnd.Inst.CheckIsVisible())
            {
                GamePartyDeckWnd.Inst.m_bNeedUpdate = true;
            }

            // Cancel comes before start, so a second call restarts the capture instead of opening
            // another one.
            VoiceManager.CancelRecord();
            VoiceManager.StartRecordNoSaveFile();

            if (bCalcRecordingVolume)
            {
                // Stops any older polling loop first; without this, two coroutines would push
                // volume to the windows at once.
                if (m_CalcRecordVolumeCo != null)
                {
                    StopCoroutine(m_CalcRecordVolumeCo);
                    m_CalcRecordVolumeCo = null;
                }
                m_CalcRecordVolumeCo = StartCoroutine(CalcRealRecordingVolume());
            }

            // Always returns true; there is no failure path here.
            return true;
        }

        public IEnumerator CalcRealRecordingVolume()
        {
            // Loops until StopRecording stops the stored coroutine handle; nothing inside the loop
            // ends it.
            while (true)
            {
                m_CurrVolume = (float)VoiceManager.recordVolumeDb;
                if (GameDeckWnd.Inst != null && GameDeckWnd.Inst.CheckIsVisible() && GameDeckWnd.Inst.m_bNeedUpdate)
                {
                    GameDeckWnd.Inst.UpdateUnoVolume(MainDeckManager.Inst.UnoVolume, m_CurrVolume, MainDeckManager.Inst.m_Stepper);
                }

                if (GamePartyDeckWnd.Inst != null && GamePartyDeckWnd.Inst.CheckIsVisible() && GamePartyDeckWnd.Inst.m_bNeedUpdate)
                {
                    GamePartyDeckWnd.Inst.UpdateUnoVolume(MainDeckManager.Inst.UnoVolume, m_CurrVolume, MainDeckManager.Inst.m_Stepper);
                }

                yield return new WaitForSeconds(0.3f);
            }
        }

        public void StopRecording()
        {
            SoundManager.Inst.IsRecordingOrSpeaking = false;

            VoiceManager.StopRecordNoSaveFile();
            if (m_CalcRecordVolumeCo != null)
            {
                StopCoroutine(m_CalcRecordVolumeCo);
                m_CalcRecordVolumeCo = null;
            }
            m_CurrVolume = 0;
            // Resets the shared reading too, so the next poll after a restart does not show the
            // old level.
            VoiceManager.recordVolumeDb = 0;

            if (GameDeckWnd.Inst != null && GameDeckWnd.Inst.CheckIsVisible())
            {
                GameDeckWnd.Inst.m_bNeedUpdate = false;
                MainDeckManager.Inst.UnoVolume = 0;
                if (GameDeckWnd.Inst.m_UnoDecoImg != null)
                {
                    GameDeckWnd.Inst.m_UnoDecoImg.fillAmount = 0;
                }
            }
            if (GamePartyDeckWnd.Inst != null && GamePartyDeckWnd.Inst.CheckIsVisible())
            {
                GamePartyDeckWnd.Inst.m_bNeedUpdate = false;
                MainDeckManager.Inst.UnoVolume = 0;
                if (GamePartyDeckWnd.Inst.m_UnoDecoImg != null)
                {
                    GamePartyDeckWnd.Inst.m_UnoDecoImg.fillAmount = 0;
                }
            }
        }
    }
}
