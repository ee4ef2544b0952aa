/*
 * Information for automated QA runs: the current Lua call stack, so that a C# error raised from
 * a Lua call can say which script made it.
 */
using System;
using XLua;

namespace BRASABEX.Test
{
    public class AutoQATestInfo
    {
        private static AutoQATestInfo s_Inst;

        public static AutoQATestInfo Inst
        {
            get
            {
                if (s_Inst == null)
                    s_Inst = new AutoQATestInfo();
                return s_Inst;
            }
        }

        public string GetLuaCallStack()
        {
            LuaEnv luaEnv = LuaEnv.Instance;
            if (luaEnv == null)
                return string.Empty;
            try
            {
                object[] ret = luaEnv.DoString("return debug.traceback()", "AutoQATestInfo");
                return ret != null && ret.Length > 0 ? ret[0] as string : string.Empty;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
