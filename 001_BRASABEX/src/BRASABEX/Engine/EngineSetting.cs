/*
 * Engine switches and limits that the game (Lua) may change at run time: cheat checks, touch
 * history, effect skipping, sound distances and the extra frame waited after web requests.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public static class EngineSetting
    {
        public static bool EnableEmulatorCheck = true;
        public static bool EnableRootCheck = true;
        public static int TouchHistoryCount = 20;
        public static bool SafeWWWEnabled = true;
        public static bool EnableFxEffectSkip = true;
        public static int s_MaxUnimportantEffectCount = 10;
        public static float s_WorldSoundMaxDistance = 30f;
        public static float s_SoundMaxDistance = 20f;

        public static void DestroyObject(GameObject go)
        {
            if (go != null)
            {
                Object.Destroy(go);
            }
        }
    }
}
