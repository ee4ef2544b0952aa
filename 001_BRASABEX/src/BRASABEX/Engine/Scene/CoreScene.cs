/*
 * The game's current main scene as the game logic sees it: its Unity scene name and whether it is
 * played locally (offline) or with the server. Lua is told when a main scene is created or
 * destroyed.
 */
using BRASABEX.Engine.Common;

namespace BRASABEX.Engine.Scene
{
    public class CoreScene
    {
        public static CoreScene MainCoreScene { get; private set; }

        public string SceneName { get; private set; }
        public bool IsLocalScene { get; private set; }

        public CoreScene(string sceneName, bool isLocalScene)
        {
            SceneName = sceneName;
            IsLocalScene = isLocalScene;
        }

        // Replaces (and destroys) the current main scene.
        public static CoreScene CreateMainScene(string sceneName, bool isLocalScene)
        {
            DestroyMainScene();
            MainCoreScene = new CoreScene(sceneName, isLocalScene);
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.CCoreSceneMgrHandler_OnMainSceneCreated != null)
            {
                XLuaManager.notifyCallback.CCoreSceneMgrHandler_OnMainSceneCreated(MainCoreScene);
            }
            return MainCoreScene;
        }

        public static void DestroyMainScene()
        {
            CoreScene scene = MainCoreScene;
            if (scene == null)
            {
                return;
            }
            MainCoreScene = null;
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.CCoreSceneMgrHandler_OnDestroyMainScene != null)
            {
                XLuaManager.notifyCallback.CCoreSceneMgrHandler_OnDestroyMainScene(scene);
            }
        }
    }
}
