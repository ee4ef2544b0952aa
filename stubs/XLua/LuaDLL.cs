// Stand-in for the XLua runtime: the raw Lua API (forwarded to KeraLua), Lua types and the attributes.
using System;
using System.Text;
using KeraLua;

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        internal static readonly IntPtr ErrorMark = new IntPtr(0x4C75457);

        static KeraLua.Lua S(IntPtr L)
        {
            if (L == IntPtr.Zero)
            {
                throw new InvalidOperationException("the LuaEnv is disposed");
            }
            return KeraLua.Lua.FromIntPtr(L);
        }

        // Records the message and returns the error marker; the Lua-side trampoline raises it.
        public static int luaL_error(IntPtr L, string message)
        {
            KeraLua.Lua s = S(L);
            s.SetTop(0);
            s.PushLightUserData(ErrorMark);
            lua_pushstring(L, message);
            return 2;
        }

        public static int lua_gettop(IntPtr L)
        {
            return S(L).GetTop();
        }

        public static void lua_settop(IntPtr L, int top)
        {
            S(L).SetTop(top);
        }

        public static void lua_pop(IntPtr L, int n)
        {
            S(L).Pop(n);
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)(int)S(L).Type(index);
        }

        public static bool lua_isnil(IntPtr L, int index)
        {
            return S(L).IsNil(index);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            S(L).PushBoolean(value);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            S(L).PushNumber(value);
        }

        public static void xlua_pushinteger(IntPtr L, int value)
        {
            S(L).PushInteger(value);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return S(L).ToBoolean(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return S(L).ToNumber(index);
        }

        /// <summary>
        /// A non-integral number is truncated here (2.7 gives 2), whereas Lua's lua_tointeger,
        /// which XLua calls, gives 0 for a float with no exact integer value.
        /// </summary>
        public static int xlua_tointeger(IntPtr L, int index)
        {
            return (int)ToLong(L, index);
        }

        public static long lua_toint64(IntPtr L, int index)
        {
            return ToLong(L, index);
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
        {
            return (int)S(L).PCall(nArgs, nResults, errfunc);
        }

        public static void lua_getref(IntPtr L, int reference)
        {
            S(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        public static int load_error_func(IntPtr L, int reference)
        {
            KeraLua.Lua s = S(L);
            s.RawGetInteger(LuaRegistry.Index, reference);
            return s.GetTop();
        }

        static long ToLong(IntPtr L, int index)
        {
            KeraLua.Lua s = S(L);
            return s.IsInteger(index) ? s.ToInteger(index) : (long)s.ToNumber(index);
        }

        public static void lua_pushstring(IntPtr L, string value)
        {
            if (value == null)
            {
                S(L).PushNil();
            }
            else
            {
                S(L).PushBuffer(Encoding.UTF8.GetBytes(value));
            }
        }

        public static byte[] lua_tobytes(IntPtr L, int index)
        {
            KeraLua.Lua s = S(L);
            LuaType t = s.Type(index);
            return t == LuaType.String || t == LuaType.Number ? s.ToBuffer(index, false) : null;
        }

        public static string lua_tostring(IntPtr L, int index)
        {
            byte[] b = lua_tobytes(L, index);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }
    }
}

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public class CSharpCallLuaAttribute : Attribute
    {
    }

    public class ReflectionUseAttribute : Attribute
    {
    }

    public class HotfixAttribute : Attribute
    {
    }
}
