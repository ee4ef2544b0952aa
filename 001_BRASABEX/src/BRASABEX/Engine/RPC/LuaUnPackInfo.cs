/*
 * One Lua handler of an incoming RPC: where it lives in Lua, the format of its arguments and their
 * count, the function itself, its id and how many calls it has had.
 */
using XLua;

namespace BRASABEX.Engine.RPC
{
    public class LuaUnPackInfo
    {
        public short m_nFuncId;
        public string m_szTableName;
        public string m_szFuncName;
        public string m_szArgFormat;
        public int m_nArgs;
        public int m_nCount;
        public LuaFunction m_luaFunc;
    }
}
