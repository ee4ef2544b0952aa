/*
 * Defines the sorting layer names used by UI windows, and sets up a Lua-side weak table plus an
 * integer counter for UI binding references.
 */
using UnityEngine;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using XLua;

namespace BRASABEX.UI
{
    public static class EnumSortingLayer
    {
        public static string eBG = "BG";
        public static string eMainUI   = "MainUI";
        public static string eDialog = "Dialog";
        public static string eMessage = "Message";
        public static string eTop = "Top";      // Notice，请务必把使用Top层级的用于提示信息的窗口的Always Top属性调为true
    }
}

namespace BRASABEX.UI
{
    public class UIBinding
    {   
        public static int g_nRef = 1;
        public static void InitBindingRegTable()
        {
            LuaEnv luaEnv = BRASABEX.Engine.Common.XLuaManager.GetLuaEnv();
            LuaTable t = luaEnv.NewTable();
            luaEnv.Global.Set<string, LuaTable>("__g_UGUIBindingRegTable__", t);

            // The table is read back from the globals before its metatable is set. With weak
            // values, Lua can collect an entry once nothing else refers to its value.
            t = luaEnv.Global.Get<LuaTable>("__g_UGUIBindingRegTable__");

            LuaTable mt = luaEnv.NewTable();
            mt.Set<string, string>("__mode", "v");//弱表
            t.SetMetaTable(mt);
        }

        public static int GenRef(int nStkIdx)
        {
            // Hands out consecutive numbers starting from g_nRef, one per call: 1, then 2, then 3.
            g_nRef = g_nRef + 1;

            return g_nRef - 1;
        }

        public static void UnRef(int nRef)
        {

        }
        public static void GetValueByRef(int nRef)
        {

        }

    }
}
