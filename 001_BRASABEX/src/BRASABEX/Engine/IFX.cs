/*
 * The handle every CEffectMgr.Add*FX call returns: it shows or hides the effect, toggles its named
 * children (now, or once the effect has loaded), pauses UI effects and destroys the effect.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public interface IFX
    {
        uint GetFxId();
        uint GetEndFxId();
        bool Visible { get; set; }
        GameObject gameObject { get; }
        void SetChildActiveCmd(string childName, bool bActive);
        void ApplyChildActiveCmd();
        void Destroy();
        void PauseAnimator(bool isPause);
        void PauseParticleSystem(bool isPause);
    }
}
