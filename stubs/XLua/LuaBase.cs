// Stand-in for the XLua runtime: references to Lua values (tables, functions, delegate bridges) and LuaException.
using System;
using System.Collections.Generic;
using KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public abstract class LuaBase : IDisposable
    {
        protected int luaReference;
        protected LuaEnv luaEnv;
        bool disposed;

        protected LuaBase(int reference, LuaEnv env)
        {
            luaReference = reference;
            luaEnv = env;
        }

        ~LuaBase()
        {
            Release(false);
        }

        public void Dispose()
        {
            Release(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag is ignored, so this always releases the reference at once and suppresses
        /// finalization, unlike XLua, where false defers the release to the environment's GC queue.
        /// </summary>
        public void Dispose(bool disposeManagedResources)
        {
            Dispose();
        }

        void Release(bool now)
        {
            if (disposed || luaEnv == null)
            {
                return;
            }
            disposed = true;
            luaEnv.ReleaseRef(luaReference, this is DelegateBridgeBase, now);
        }

        internal IntPtr Ptr
        {
            get
            {
                if (luaEnv.state == null)
                {
                    throw new InvalidOperationException("LuaEnv disposed");
                }
                return luaEnv.L;
            }
        }

        internal void push(IntPtr L)
        {
            LuaAPI.lua_getref(L, luaReference);
        }

        public override bool Equals(object o)
        {
            LuaBase other = o as LuaBase;
            if (other == null || other.luaEnv != luaEnv)
            {
                return false;
            }
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = Ptr;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_getref(L, other.luaReference);
                bool eq = KeraLua.Lua.FromIntPtr(L).RawEqual(-1, -2);
                LuaAPI.lua_pop(L, 2);
                return eq;
            }
        }

        public override int GetHashCode()
        {
            return luaReference;
        }

        // Pushes the env's protected helper, this value and the arguments, and pcalls it.
        internal object[] Invoke(int helper, object[] args, Type[] types)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = Ptr;
                ObjectTranslator tr = luaEnv.translator;
                int top = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                if (helper != 0)
                {
                    LuaAPI.lua_getref(L, helper);
                }
                LuaAPI.lua_getref(L, luaReference);
                int n = args == null ? 0 : args.Length;
                KeraLua.Lua.FromIntPtr(L).CheckStack(n + 4);
                for (int i = 0; i < n; i++)
                {
                    tr.PushAny(L, args[i]);
                }
                if (LuaAPI.lua_pcall(L, n + (helper != 0 ? 1 : 0), -1, errFunc) != 0)
                {
                    luaEnv.ThrowExceptionFromError(top);
                }
                int count = LuaAPI.lua_gettop(L) - errFunc;
                object[] ret = new object[count];
                for (int i = 0; i < count; i++)
                {
                    Type t = types != null && i < types.Length ? types[i] : typeof(object);
                    ret[i] = tr.GetObject(L, errFunc + 1 + i, t);
                }
                LuaAPI.lua_settop(L, top);
                return ret;
            }
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv env) : base(reference, env)
        {
        }

        public TValue Get<TValue>(string key)
        {
            return Get<string, TValue>(key);
        }

        public TValue Get<TKey, TValue>(TKey key)
        {
            return (TValue)Invoke(luaEnv.getRef, new object[] { key }, new Type[] { typeof(TValue) })[0];
        }

        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            value = Get<TKey, TValue>(key);
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            Invoke(luaEnv.setRef, new object[] { key, value }, null);
        }

        public T GetInPath<T>(string path)
        {
            object value = Invoke(luaEnv.getPathRef, new object[] { path }, new Type[] { typeof(T) })[0];
            return value is T found ? found : default(T);
        }

        public void SetInPath<T>(string path, T value)
        {
            Invoke(luaEnv.setPathRef, new object[] { path, value }, null);
        }

        /// <summary>
        /// A raw lookup is used, so a key reachable only through an __index metamethod reports
        /// false here, while XLua does a metamethod-aware get.
        /// </summary>
        public bool ContainsKey<TKey>(TKey key)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = Ptr;
                KeraLua.Lua s = KeraLua.Lua.FromIntPtr(L);
                int top = s.GetTop();
                push(L);
                luaEnv.translator.PushAny(L, key);
                s.RawGet(-2);
                bool found = !s.IsNil(-1);
                s.SetTop(top);
                return found;
            }
        }

        public int Length
        {
            get
            {
                lock (luaEnv.luaEnvLock)
                {
                    IntPtr L = Ptr;
                    push(L);
                    int n = (int)KeraLua.Lua.FromIntPtr(L).RawLen(-1);
                    LuaAPI.lua_pop(L, 1);
                    return n;
                }
            }
        }

        public void ForEach<TKey, TValue>(Action<TKey, TValue> action)
        {
            List<KeyValuePair<TKey, TValue>> items = new List<KeyValuePair<TKey, TValue>>();
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = Ptr;
                ObjectTranslator tr = luaEnv.translator;
                KeraLua.Lua s = KeraLua.Lua.FromIntPtr(L);
                int top = s.GetTop();
                push(L);
                s.PushNil();
                while (s.Next(top + 1))
                {
                    s.PushCopy(-2);
                    if (tr.Match(L, -1, typeof(TKey)) >= 0 && tr.Match(L, -2, typeof(TValue)) >= 0)
                    {
                        items.Add(new KeyValuePair<TKey, TValue>((TKey)tr.GetObject(L, -1, typeof(TKey)), (TValue)tr.GetObject(L, -2, typeof(TValue))));
                    }
                    s.Pop(2);
                }
                s.SetTop(top);
            }
            // Callbacks run only after the whole table has been read and the lock released, so the
            // action sees a snapshot, unlike XLua, which calls it during traversal.
            foreach (KeyValuePair<TKey, TValue> kv in items)
            {
                action(kv.Key, kv.Value);
            }
        }

        public T Cast<T>()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = Ptr;
                push(L);
                T ret = (T)luaEnv.translator.GetObject(L, -1, typeof(T));
                LuaAPI.lua_pop(L, 1);
                return ret;
            }
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = Ptr;
                push(L);
                metaTable.push(L);
                KeraLua.Lua.FromIntPtr(L).SetMetaTable(-2);
                LuaAPI.lua_pop(L, 1);
            }
        }

        public override string ToString()
        {
            return "table :" + luaReference;
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv env) : base(reference, env)
        {
        }

        public object[] Call(params object[] args)
        {
            return Invoke(0, args, null);
        }

        public object[] Call(object[] args, Type[] returnTypes)
        {
            return Invoke(0, args, returnTypes);
        }

        public void Action()
        {
            Invoke(0, null, null);
        }

        public void Action<T>(T a)
        {
            Invoke(0, new object[] { a }, null);
        }

        public void Action<T1, T2>(T1 a, T2 b)
        {
            Invoke(0, new object[] { a, b }, null);
        }

        public void Action<T1, T2, T3>(T1 a, T2 b, T3 c)
        {
            Invoke(0, new object[] { a, b, c }, null);
        }

        public void Action<T1, T2, T3, T4>(T1 a, T2 b, T3 c, T4 d)
        {
            Invoke(0, new object[] { a, b, c, d }, null);
        }

        public TResult Func<TResult>()
        {
            return Result<TResult>(Invoke(0, null, new Type[] { typeof(TResult) }));
        }

        public TResult Func<T, TResult>(T a)
        {
            return Result<TResult>(Invoke(0, new object[] { a }, new Type[] { typeof(TResult) }));
        }

        public TResult Func<T1, T2, TResult>(T1 a, T2 b)
        {
            return Result<TResult>(Invoke(0, new object[] { a, b }, new Type[] { typeof(TResult) }));
        }

        static TResult Result<TResult>(object[] r)
        {
            return r.Length > 0 && r[0] != null ? (TResult)r[0] : default(TResult);
        }

        public T Cast<T>()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = Ptr;
                push(L);
                T ret = (T)luaEnv.translator.GetObject(L, -1, typeof(T));
                LuaAPI.lua_pop(L, 1);
                return ret;
            }
        }

        public override string ToString()
        {
            return "function :" + luaReference;
        }
    }

    public class DelegateBridgeBase : LuaBase
    {
        protected int errorFuncRef;
        readonly Dictionary<Type, Delegate> cache = new Dictionary<Type, Delegate>();

        public DelegateBridgeBase(int reference, LuaEnv env) : base(reference, env)
        {
            errorFuncRef = env.errorFuncRef;
        }

        public virtual Delegate GetDelegateByType(Type type)
        {
            return null;
        }

        public Delegate GetDelegate(Type type)
        {
            Delegate d;
            if (!cache.TryGetValue(type, out d))
            {
                d = GetDelegateByType(type);
                if (d == null)
                {
                    throw new InvalidCastException("This delegate must add to CSharpCallLua: " + type);
                }
                cache[type] = d;
            }
            return d;
        }
    }
}
