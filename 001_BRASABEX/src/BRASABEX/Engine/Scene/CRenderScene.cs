/*
 * Sits under a level's SceneRoot. CResourceMgr starts it once the level is loaded and its asset
 * references are restored; it then becomes the current render scene and tells Lua the Unity scene
 * is ready, and tells Lua again when the scene goes away.
 */
using BRASABEX.Engine.Common;
using UnityEngine;

namespace BRASABEX.Engine.Scene
{
    public class CRenderScene : MonoBehaviour
    {
        public static CRenderScene Current { get; private set; }

        public void StartUp(string sceneName)
        {
            Current = this;
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.CMetaSceneHandler_OnFinishedLoadUnityScene != null)
            {
                XLuaManager.notifyCallback.CMetaSceneHandler_OnFinishedLoadUnityScene(sceneName);
            }
        }

        void OnDestroy()
        {
            if (Current != this)
            {
                return;
            }
            Current = null;
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.CMetaSceneHandler_OnDestoryUnityScene != null)
            {
                XLuaManager.notifyCallback.CMetaSceneHandler_OnDestoryUnityScene();
            }
        }
    }
}
