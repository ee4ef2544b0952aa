/*
 * Each frame, copies the main camera's world position onto this object as its local position,
 * which matches in world space only when the object has no parent.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public class FmodListenerObj : MonoBehaviour
    {
        void Update()
        {
            gameObject.transform.localPosition = CMainCamera.Main.transform.position;
        }
    }
}
