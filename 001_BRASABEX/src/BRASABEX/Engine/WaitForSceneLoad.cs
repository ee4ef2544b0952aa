/*
 * Base for a pending scene load. On each change of value, the Progress setter passes the main core
 * scene's name and the new value to the registered loading callback, if there is one.
 */
using BRASABEX.Engine.Common;

namespace BRASABEX.Engine
{
    public abstract class WaitForSceneLoad : IWaitable
    {
        /// <summary>
        /// Starting at -1 makes the getter report 0 before the first set, and any first value
        /// differs from it, so the first set always fires the callback.
        /// </summary>
        float _progress = -1f;

        public WaitForSceneLoad(string sceneName)
        {
            this.SceneName = sceneName;
        }
        public string SceneName
        {
            get;
            private set;
        }
        public float Progress
        {
            get { return _progress >= 0f ? _progress : 0f; }
            set
            {
                if (_progress != value)
                {
                    _progress = value;
                    if(XLuaManager.notifyCallback.CMetaSceneHandler_OnLoading != null)
                        XLuaManager.notifyCallback.CMetaSceneHandler_OnLoading(Engine.Scene.CoreScene.MainCoreScene.SceneName, value);
                }
            }
        }
    }
}
