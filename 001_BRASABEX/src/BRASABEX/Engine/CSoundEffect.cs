/*
 * Starts a one-shot FMOD event at this object's position when applied. It plays nothing if event
 * sounds are off, if recording or speech is in progress, or if a non-UI effect is too far from the
 * main camera. Unload stops the started instance.
 */
using System.Collections.Generic;
using UnityEngine;
using BRASABEX.UI;

namespace BRASABEX.Engine
{
    public class CSoundEffect : CEffect
    {
        [Header("声音资源")]
        public FMODAsset m_Sound;
        [Header("是否循环")]
        public bool m_Loop;
        [Header("持续时间")]
        public float m_Duration;

        private FMOD.Studio.EventInstance m_Instance;
        private Dictionary<string, float> fmodParams = new Dictionary<string, float>();

        public override void Apply(CBaseFX fx)
        {
            if (!SoundManager.Inst.EnableEventSound)
            {
                return;
            }
            if (SoundManager.Inst.IsRecordingOrSpeaking)
            {
                return;
            }
            if (m_Sound != null)
            {
                // UI effects skip the distance check and always play.
                if (!(fx is CUIFx) )
                {
                    if(CanSkip(fx))
                    {
                        return;
                    }
                }

                if (fx is CObjectFX)
                {
                    var ro = (fx as CObjectFX).GetRenderObject();
                    m_Instance = SoundManager.Inst.PlayOneShot(m_Sound.path, transform.position, null);
                }
                else
                {
                    m_Instance = SoundManager.Inst.PlayOneShot(m_Sound.path, transform.position, null);
                }
            }
        }

        /// <summary>
        /// Measures horizontal distance as |dx| + |dz| and ignores height: a camera at (0, 0) and
        /// an effect at (30, 40) are 70 apart. The result is tested against the world limit for
        /// world-position effects and the general limit otherwise.
        /// </summary>
        private bool CanSkip(CBaseFX fx)
        {
            var camPos = CMainCamera.Main.transform.position;
            var fxPos = fx.transform.position;

            float distance;
            if (fx is CWorldPositionFX)
            {
                distance = EngineSetting.s_WorldSoundMaxDistance;
            }
            else
            {
                distance = EngineSetting.s_SoundMaxDistance;
            }
            

            if (Mathf.Abs(camPos.x - fxPos.x) + Mathf.Abs(camPos.z - fxPos.z) > distance)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override void Unload()
        {
            base.Unload();
            if (m_Instance != null)
            {
                SoundManager.Inst.StopSound(m_Instance);
            }
        }

        public override float Duration
        {
            // Looping sounds report -1; otherwise the length is divided by play speed, so 2 at
            // speed 2 gives 1.
            get { return m_Loop ? -1 : m_Duration / m_PlaySpeed; }
        }
    }
}
