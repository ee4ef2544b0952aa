/*
 * The stage a scene belongs to, which decides the stage effects loaded with it; the values match
 * the scene type numbers given to CResourceMgr.LoadScene and the Lua scene ids.
 */
namespace BRASABEX.Engine
{
    public enum GameStageType
    {
        GameHall = 0,
        GameDeck = 1,
        StoryMode = 2,
    }
}
