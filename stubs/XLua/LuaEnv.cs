// Stand-in for the XLua runtime: the Lua environment over KeraLua (native Lua 5.4).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        public static LuaEnv Instance;

        public readonly object luaEnvLock = new object();
        public IntPtr L;
        public IntPtr rawL;
        public ObjectTranslator translator;
        public int errorFuncRef;
        public LuaTable Global;
        internal KeraLua.Lua state;
        internal int wrapRef, objMetaRef, clsMetaRef, getRef, setRef, getPathRef, setPathRef;
        internal readonly List<CustomLoader> loaders = new List<CustomLoader>();
        readonly ConcurrentQueue<KeyValuePair<int, bool>> released = new ConcurrentQueue<KeyValuePair<int, bool>>();

        const string Trampoline = @"
local mark = ...
local rawequal, error = rawequal, error
local function chk(a, ...)
    if rawequal(a, mark) then error((...), 0) end
    return a, ...
end
return function(f) return function(...) return chk(f(...)) end end";

        const string Init = @"
local importType, objGet, objSet, clsGet, clsSet, ctor, release, tostr, eq, binop, searcher = ...
local rawget, rawset, setmetatable, type = rawget, rawset, setmetatable, type
local nsmt = {}
nsmt.__index = function(t, k)
    if type(k) ~= 'string' then return nil end
    local path = rawget(t, nsmt)
    local fqn = path and (path .. '.' .. k) or k
    local v = importType(fqn)
    if v == nil then v = setmetatable({[nsmt] = fqn}, nsmt) end
    rawset(t, k, v)
    return v
end
CS = setmetatable({}, nsmt)
typeof = function(c) return c.UnderlyingSystemType end
table.insert(package.searchers, 2, searcher)
local function op(name) return function(a, b) return binop(name, a, b) end end
local function objmeta(mt, methods, getters, setters)
    mt.__index = function(o, k)
        local m = methods[k]
        if m ~= nil then return m end
        local g = getters[k]
        if g ~= nil then return g(o) end
        return objGet(o, k, methods)
    end
    mt.__newindex = function(o, k, v)
        local s = setters[k]
        if s ~= nil then s(o, v) else objSet(o, k, v) end
    end
    mt.__gc = release
    mt.__tostring = tostr
    mt.__eq = eq
    mt.__call = function(o, ...) return o:Invoke(...) end
    mt.__add = op('op_Addition')
    mt.__sub = op('op_Subtraction')
    mt.__mul = op('op_Multiply')
    mt.__div = op('op_Division')
    mt.__lt = op('op_LessThan')
    mt.__le = op('op_LessThanOrEqual')
    mt.__unm = function(a) return binop('op_UnaryNegation', a) end
end
local function clsmeta(cls, meta, getters, setters, tid, creator)
    meta.__index = function(t, k)
        local g = getters[k]
        if g ~= nil then return g() end
        return clsGet(t, tid, k)
    end
    meta.__newindex = function(t, k, v)
        local s = setters[k]
        if s ~= nil then s(v) else clsSet(tid, k, v) end
    end
    meta.__call = creator or function(t, ...) return ctor(tid, ...) end
    setmetatable(cls, meta)
end
local function get(t, k) return t[k] end
local function set(t, k, v) t[k] = v end
local function getpath(t, path)
    for k in string.gmatch(path, '[^%.]+') do
        if t == nil then return nil end
        t = t[k]
    end
    return t
end
local function setpath(t, path, v)
    local last
    path = string.gsub(path, '%.?([^%.]+)$', function(k) last = k return '' end)
    if path ~= '' then t = getpath(t, path) end
    t[last] = v
end
local function errfunc(e) return debug.traceback(tostring(e), 2) end
return objmeta, clsmeta, get, set, getpath, setpath, errfunc";

        public LuaEnv()
        {
            state = new KeraLua.Lua();
            state.Encoding = Encoding.UTF8;
            L = rawL = state.Handle;
            translator = new ObjectTranslator(this);
            ObjectTranslatorPool.Instance.Add(L, translator);
            state.LoadString(Trampoline, "xlua_trampoline");
            state.PushLightUserData(LuaAPI.ErrorMark);
            state.PCall(1, 1, 0);
            wrapRef = state.Ref(LuaRegistry.Index);
            if (state.LoadString(Init, "xlua_init") != LuaStatus.OK)
            {
                throw new LuaException(state.ToString(-1, false));
            }
            translator.PushInitFunctions(L);
            if (state.PCall(11, 7, 0) != LuaStatus.OK)
            {
                throw new LuaException(state.ToString(-1, false));
            }
            errorFuncRef = state.Ref(LuaRegistry.Index);
            setPathRef = state.Ref(LuaRegistry.Index);
            getPathRef = state.Ref(LuaRegistry.Index);
            setRef = state.Ref(LuaRegistry.Index);
            getRef = state.Ref(LuaRegistry.Index);
            clsMetaRef = state.Ref(LuaRegistry.Index);
            objMetaRef = state.Ref(LuaRegistry.Index);
            state.PushGlobalTable();
            Global = new LuaTable(state.Ref(LuaRegistry.Index), this);
            Instance = this;
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            return DoString(Encoding.UTF8.GetBytes(chunk), chunkName, env);
        }

        public object[] DoString(byte[] chunk, string chunkName = "chunk", LuaTable env = null)
        {
            lock (luaEnvLock)
            {
                Tick();
                int top = state.GetTop();
                if (state.LoadBuffer(chunk, chunkName) != LuaStatus.OK)
                {
                    ThrowExceptionFromError(top);
                }
                if (env != null)
                {
                    env.push(L);
                    state.SetUpValue(-2, 1);
                }
                using (LuaFunction f = new LuaFunction(state.Ref(LuaRegistry.Index), this))
                {
                    return f.Call();
                }
            }
        }

        public void AddLoader(CustomLoader loader)
        {
            loaders.Add(loader);
        }

        public LuaTable NewTable()
        {
            lock (luaEnvLock)
            {
                state.NewTable();
                return new LuaTable(state.Ref(LuaRegistry.Index), this);
            }
        }

        public void ThrowExceptionFromError(int oldTop)
        {
            string msg = state.GetTop() > oldTop ? LuaAPI.lua_tostring(L, -1) : null;
            if (msg == null)
            {
                msg = "Unknown Lua Error";
            }
            state.SetTop(oldTop);
            throw new LuaException(msg);
        }

        internal void ReleaseRef(int reference, bool bridge, bool now)
        {
            released.Enqueue(new KeyValuePair<int, bool>(reference, bridge));
            if (now)
            {
                Tick();
            }
        }

        public void Tick()
        {
            if (state == null)
            {
                return;
            }
            lock (luaEnvLock)
            {
                KeyValuePair<int, bool> r;
                while (released.TryDequeue(out r))
                {
                    if (r.Value)
                    {
                        translator.ForgetBridge(L, r.Key);
                    }
                    state.Unref(LuaRegistry.Index, r.Key);
                }
            }
        }

        public void GC()
        {
            lock (luaEnvLock)
            {
                Tick();
                state.GarbageCollector(LuaGC.Collect, 0);
            }
        }

        public void Dispose()
        {
            lock (luaEnvLock)
            {
                if (state == null)
                {
                    return;
                }
                ObjectTranslatorPool.Instance.Remove(L);
                state.Close();
                state = null;
                L = rawL = IntPtr.Zero;
                if (Instance == this)
                {
                    Instance = null;
                }
            }
        }
    }
}
