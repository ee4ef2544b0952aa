/*
 * The "shout UNO" meter of a deck window. While a no-file recording runs, MicrophoneRecordMgr
 * passes the microphone level every 0.3 s: each level at or above m_ShoutDb adds one step to the
 * shared UnoVolume in MainDeckManager, the meter image fills to it, and once it is full Lua is told
 * through GameMainDeckWnd_OnUnoVolumeReachLimit and the meter stops updating.
 */
using BRASABEX.Engine.Common;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[ReflectionUse]
public class UnoVolumeMeterWnd<T> : MonoBehaviour where T : UnoVolumeMeterWnd<T>
{
    public static T Inst { get; private set; }

    public Image m_UnoDecoImg;
    public float m_ShoutDb = 60f;
    public bool m_bNeedUpdate;

    protected virtual void Awake()
    {
        Inst = (T)this;
    }

    protected virtual void OnDestroy()
    {
        if (Inst == this)
            Inst = null;
    }

    public bool CheckIsVisible()
    {
        return gameObject.activeInHierarchy;
    }

    public void UpdateUnoVolume(float unoVolume, float volumeDb, float stepper)
    {
        if (volumeDb >= m_ShoutDb)
            unoVolume = Mathf.Clamp01(unoVolume + stepper);
        MainDeckManager.Inst.UnoVolume = unoVolume;
        if (m_UnoDecoImg != null)
            m_UnoDecoImg.fillAmount = unoVolume;
        if (unoVolume >= 1f)
        {
            m_bNeedUpdate = false;
            LuaNotifyHandler notify = XLuaManager.notifyCallback;
            if (notify != null && notify.GameMainDeckWnd_OnUnoVolumeReachLimit != null)
                notify.GameMainDeckWnd_OnUnoVolumeReachLimit();
        }
    }
}
