/*
 * The handle every CEffectMgr.Add*FX call returns: it shows or hides the effect, toggles its named
 * children and destroys the effect.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public interface IFX
    {
        bool Visible { get; set; }
        GameObject gameObject { get; }
        void SetChildActiveCmd(string childName, bool bActive);
        void Destroy();
    }
}
