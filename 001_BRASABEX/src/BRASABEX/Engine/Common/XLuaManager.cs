using System.IO;
using XLua;

namespace BRASABEX.Engine.Common
{
    public static class XLuaManager
    {
        public const string LUA_DIR = "assets/res/lua/";
        public const string LUA_ENTRY = "main";

        public static LuaNotifyHandler notifyCallback = new LuaNotifyHandler();

        private static LuaEnv m_LuaEnv;

        public static LuaEnv GetLuaEnv()
        {
            return m_LuaEnv;
        }

        // Creates the Lua environment (replacing an earlier one) and runs the entry module.
        public static LuaEnv StartUp()
        {
            if (m_LuaEnv != null)
            {
                m_LuaEnv.Dispose();
            }
            notifyCallback = new LuaNotifyHandler();
            m_LuaEnv = new LuaEnv();
            m_LuaEnv.AddLoader(LoadLuaFile);
            m_LuaEnv.DoString("require '" + LUA_ENTRY + "'", "XLuaManager");
            return m_LuaEnv;
        }

        public static void Tick()
        {
            if (m_LuaEnv != null)
            {
                m_LuaEnv.Tick();
            }
        }

        // The game main window is gone: C# stops calling into Lua through the callbacks it holds.
        public static void OnDestroyGameMainWindow()
        {
            notifyCallback = new LuaNotifyHandler();
            if (m_LuaEnv != null)
            {
                m_LuaEnv.GC();
            }
        }

        // Module "a.b" is the file assets/res/lua/a/b.lua: the patched copy first, then StreamingAssets.
        private static byte[] LoadLuaFile(ref string filepath)
        {
            string key = (LUA_DIR + filepath.Replace('.', '/') + ".lua").ToLower();
            EnumFilePatchStatus status = PatchMgr.Inst.GetFilePatchStatus(key);
            if (status == EnumFilePatchStatus.Deleted)
            {
                return null;
            }
            string path = status == EnumFilePatchStatus.Patched ? PatchMgr.Inst.PatchPath + key : Utilities.GetStreamingAssetsPath() + "/" + key;
            if (!File.Exists(path))
            {
                Debugger.LogOutput("lua file not exist : " + path);
                return null;
            }
            filepath = path;
            return File.ReadAllBytes(path);
        }
    }
}
