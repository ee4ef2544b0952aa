/*
 * Marks the camera that shows the game world. Main is the marked camera, or the engine's main
 * camera when none is marked; it is null when there is neither.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public class CMainCamera : MonoBehaviour
    {
        private static Camera s_Camera;

        public static Camera Main
        {
            get { return s_Camera != null ? s_Camera : Camera.main; }
        }

        void Awake()
        {
            s_Camera = GetComponent<Camera>();
        }

        void OnDestroy()
        {
            if (s_Camera == GetComponent<Camera>())
            {
                s_Camera = null;
            }
        }
    }
}
