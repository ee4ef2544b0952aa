/*
 * The game's current main scene as the game logic sees it: its Unity scene name and whether it is
 * played locally (offline) or with the server.
 */
namespace BRASABEX.Engine.Scene
{
    public class CoreScene
    {
        public static CoreScene MainCoreScene { get; }

        public string SceneName { get; }
        public bool IsLocalScene { get; }
    }
}
