// Stand-in for the XLua runtime: the registration helpers that generated wraps call.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static class Utils
    {
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -4;
        public const int CLS_META_IDX = -3;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        /// <summary>
        /// Unlike xLua, which sizes the tables it creates from them, this stub ignores the four
        /// counts and typeId.
        /// </summary>
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int metaCount, int methodCount, int getterCount, int setterCount, int typeId = -1)
        {
            translator.BeginRegister(type, L, null, false);
        }

        /// <summary>
        /// The indexers and baseType are ignored here; xLua's own version builds the type's index
        /// lookups from them.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, LuaDLL.lua_CSFunction csIndexer, LuaDLL.lua_CSFunction csNewIndexer, Type baseType, LuaDLL.lua_CSFunction arrayIndexer, LuaDLL.lua_CSFunction arrayNewIndexer)
        {
            translator.EndRegister(type, L, false);
        }

        public static void BeginClassRegister(Type type, IntPtr L, LuaDLL.lua_CSFunction creator, int classFieldCount, int staticGetterCount, int staticSetterCount)
        {
            ObjectTranslatorPool.Instance.Find(L).BeginRegister(type, L, creator, true);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            translator.EndRegister(type, L, true);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, LuaDLL.lua_CSFunction func)
        {
            LuaAPI.lua_pushstring(L, name);
            ObjectTranslatorPool.Instance.Find(L).PushFunction(L, func);
            KeraLua.Lua.FromIntPtr(L).RawSet(idx - 2);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            LuaAPI.lua_pushstring(L, name);
            translator.PushAny(L, obj);
            KeraLua.Lua.FromIntPtr(L).RawSet(idx - 2);
        }
    }
}
