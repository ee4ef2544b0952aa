/*
 * Lets C# code call a Lua function through ordinary .NET delegates. Each DelegateBridge refers to
 * one Lua function; GetDelegateByType matches the requested delegate type exactly and wraps one of
 * the numbered __Gen_Delegate_Imp methods in a delegate of that type, throwing
 * InvalidCastException for any type it does not list. Each such method holds the environment lock,
 * pushes the error handler, the function and its arguments, runs lua_pcall, converts results back
 * to C# and resets the stack. The session methods split the same call into ordered steps:
 * InvokeSessionStart, InParam or InParams, Invoke, then OutParam and InvokeSessionEndWithResult or
 * InvokeSessionEnd, exactly one end per start.
 */
using System;
using System.Collections.Generic;
using XLua;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using LuaApi = XLua.LuaDLL.Lua;


namespace XLua
{
    /// <summary>
    /// Ties one Lua function, named by the reference handed to the base constructor, to C# callers;
    /// luaEnv, luaReference and errorFuncRef used below come from DelegateBridgeBase. The two
    /// session fields carry state from InvokeSessionStart to InvokeSessionEnd, and sessions on the
    /// same instance may nest because each start saves the outer top on _stack before replacing it.
    /// </summary>
    public class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Shared by every bridge and created as an empty array rather than null, so code reading
        /// its Length gets 0 until something replaces the array.
        /// </summary>
        internal static DelegateBridge[] DelegateBridgeList = new DelegateBridge[0];

        /// <summary>
        /// Starts false from its initializer and is set to true by the static constructor, so any
        /// read made after DelegateBridge has been initialized sees true.
        /// </summary>
        internal static bool Gen_Flag = false;

        /// <summary>
        /// Stack top recorded by InvokeSessionStart. Every session method indexes relative to it:
        /// the error handler sits at _oldTop + 1, the function at _oldTop + 2, and after Invoke the
        /// results start at _oldTop + 2.
        /// </summary>
        private int _oldTop = 0;

        /// <summary>
        /// Holds the _oldTop of each enclosing session on this bridge, last in first out, so a
        /// session opened while another is open restores the outer value when it ends.
        /// </summary>
        private Stack<int> _stack = new Stack<int>();

        /// <summary>
        /// Runs once, before the first use of the type, and is the only code shown that sets
        /// Gen_Flag.
        /// </summary>
        static DelegateBridge()
        {
            Gen_Flag = true;
        }

        /// <summary>
        /// Passes the function reference and its environment to the base class; the session fields
        /// start with top 0 and an empty saved-top stack.
        /// </summary>
        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        /// <summary>
        /// Opens a stepwise call and keeps the environment lock held until InvokeSessionEnd, so
        /// other code that takes luaEnvLock cannot interleave with the pushes, the call and the
        /// reads that follow on this thread.
        /// </summary>
        public void InvokeSessionStart()
        {
            // Monitor.Enter is used instead of a lock block because the matching Monitor.Exit
            // happens in InvokeSessionEnd, a different method; the monitor is reentrant, so a
            // nested session on the same thread does not block.
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            IntPtr L = luaEnv.L;
            // Saves the enclosing session's top before it is overwritten; InvokeSessionEnd pops it
            // back, so starts and ends must pair one to one.
            _stack.Push(_oldTop);
            // Example: with three values already on the stack, _oldTop becomes 3, the handler then
            // lands at slot 4 and the function at slot 5.
            _oldTop = LuaApi.lua_gettop(L);
            // The handler must sit below the function, at _oldTop + 1, because Invoke hands
            // exactly that slot to lua_pcall as the message handler.
            LuaApi.load_error_func(L, luaEnv.errorFuncRef);
            // The function goes directly above the handler, at _oldTop + 2, which is also where
            // the first result appears after Invoke.
            LuaApi.lua_getref(L, luaReference);
        }

        /// <summary>
        /// Calls the function pushed by InvokeSessionStart with every value pushed since as its
        /// arguments, keeping nRet results on the stack for OutParam or InvokeSessionEndWithResult.
        /// On success the session stays open and the caller still has to end it; on failure the
        /// session is closed here before the exception leaves.
        /// </summary>
        public void Invoke(int nRet)
        {
            // The argument count is the current top minus the saved top minus the handler and
            // function slots. Example: _oldTop 3, handler at 4, function at 5, two parameters at 6
            // and 7, so 7 - 3 - 2 = 2 arguments, and the results then start at slot 5.
            int callError = LuaApi.lua_pcall(luaEnv.L, LuaApi.lua_gettop(luaEnv.L) - _oldTop - 2, nRet, _oldTop + 1);
            // A nonzero status from lua_pcall means the Lua call raised an error rather than
            // returning.
            if (callError != 0)
            {
                try
                {
                    // Given the saved top, so it knows the stack position the session started
                    // from.
                    luaEnv.ThrowExceptionFromError(_oldTop);
                }
                finally
                {
                    // The finally closes the session even while an exception propagates, releasing
                    // the lock and restoring the saved top; after such an exception the caller
                    // must not end the session a second time.
                    InvokeSessionEnd();
                }
            }
        }

        /// <summary>
        /// Undoes InvokeSessionStart in reverse order: drops everything above the saved top,
        /// restores the enclosing session's top, then releases the lock. Calling it more often than
        /// InvokeSessionStart pops an empty Stack&lt;int&gt;, which throws
        /// InvalidOperationException.
        /// </summary>
        public void InvokeSessionEnd()
        {
            // Removes the handler, the function and any leftover arguments or results in one step.
            LuaApi.lua_settop(luaEnv.L, _oldTop);
            // For an outermost session this brings back the 0 that was saved at its start.
            _oldTop = _stack.Pop();
            // The lock is released last, so the stack is already back in order when another thread
            // acquires it.
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
        }

        /// <summary>
        /// Reads the first result as TResult and closes the session on every path: when the result
        /// is missing, when conversion succeeds and when conversion throws.
        /// </summary>
        public TResult InvokeSessionEndWithResult<TResult>()
        {
            // The first result sits at _oldTop + 2, so a lower top means the call left nothing
            // there, for example after Invoke(0). With _oldTop 3, a top of 4 fails this check and
            // a top of 5 passes.
            if (LuaApi.lua_gettop(luaEnv.L) < _oldTop + 2)
            {
                // Closes the session before throwing so the lock is not left held.
                InvokeSessionEnd();
                throw new InvalidOperationException("no result!");
            }

            // The finally runs after the converted value has been taken, so the stack is reset
            // only once the result no longer needs to be on it.
            try
            {
                TResult result;
                luaEnv.translator.Get(luaEnv.L, _oldTop + 2, out result);
                return result;
            }
            finally
            {
                InvokeSessionEnd();
            }
        }

        /// <summary>
        /// Pushes one argument between InvokeSessionStart and Invoke; PushByType chooses the
        /// conversion from T. If pushing throws, the session is ended here before the exception is
        /// rethrown, so the caller must not end it again.
        /// </summary>
        public void InParam<T>(T p)
        {
            try
            {
                luaEnv.translator.PushByType(luaEnv.L, p);
            }
            catch (Exception e)
            {
                // Ends the session first, restoring the stack and releasing the lock, then
                // rethrows the same exception object.
                InvokeSessionEnd();
                throw e;
            }
        }

        /// <summary>
        /// Pushes each element of the array as a separate argument, in index order; an empty array
        /// pushes nothing and leaves the argument count unchanged.
        /// </summary>
        public void InParams<T>(T[] ps)
        {
            try
            {
                // Each element adds one to the count Invoke derives from the stack top, so an
                // array of three elements becomes three Lua arguments.
                for (int i = 0; i < ps.Length; i++)
                {
                    luaEnv.translator.PushByType<T>(luaEnv.L, ps[i]);
                }
            }
            catch (Exception e)
            {
                // A null array throws at ps.Length inside the try, so that case also ends the
                // session before rethrowing; elements already pushed are removed by the same call.
                InvokeSessionEnd();
                throw e;
            }
        }

        /// <summary>
        /// Reads result number pos after Invoke, counting from 0, so pos 0 is the first result at
        /// _oldTop + 2. Success leaves the session open, so several OutParam calls can follow one
        /// Invoke before the caller ends the session; a missing result or a failed conversion ends
        /// it and throws.
        /// </summary>
        public void OutParam<TResult>(int pos, out TResult ret)
        {
            // Example: _oldTop 3 and Invoke(2) leave results at slots 5 and 6 with top 6; pos 1
            // needs a top of at least 6 and passes, pos 2 needs 7 and fails.
            if (LuaApi.lua_gettop(luaEnv.L) < _oldTop + 2 + pos)
            {
                InvokeSessionEnd();
                throw new InvalidOperationException("no result in " + pos);
            }

            try
            {
                // Reading does not pop, so the same position can be read again, and
                // InvokeSessionEnd later clears all results at once.
                luaEnv.translator.Get(luaEnv.L, _oldTop + 2 + pos, out ret);
            }
            catch (Exception e)
            {
                InvokeSessionEnd();
                throw e;
            }
        }

        /// <summary>
        /// Calls the Lua function with no arguments and discards its results. Every method below
        /// has this shape: lock, push handler, push function, push arguments, lua_pcall, read
        /// results, reset the stack. GetDelegateByType binds this one to UnityAction,
        /// TweenCallback, Action and other parameterless void delegates.
        /// </summary>
        public void __Gen_Delegate_Imp0()
        {
            // Same lock as the session methods; it is reentrant, so a nested call on the same
            // thread does not block.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                // The returned value is used as the handler's slot: errFunc - 1 is the top before
                // this call and errFunc + 1 is where the first result lands. Example: on an empty
                // stack the handler is at 1 and the function at 2, and results start at 2.
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                // With 0 arguments and 0 results requested, lua_pcall pops the function and pushes
                // nothing back on success, leaving only the handler above the old top.
                int callError = LuaApi.lua_pcall(L, 0, 0, errFunc);
                // Receives the top from before the handler was pushed, so it has the stack
                // position this call started from.
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Pops the handler and anything left above it, so the stack ends exactly where it
                // began.
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Single-bool callback used for UnityAction&lt;bool&gt;, Action&lt;bool&gt; and
        /// OnPermissionCallback; p0 becomes a Lua boolean and no result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp1(bool p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushboolean(L, p0);
                // The argument count must equal the number of values pushed after the function; a
                // different count would make lua_pcall take the wrong stack slot as the function.
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// One string argument, pushed with lua_pushstring; serves UnityAction&lt;string&gt; and
        /// Action&lt;string&gt; and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp2(string p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Vector2 goes through the translator's dedicated Vector2 push rather than the boxing
        /// Push(object) used for class types, which is why this method fetches the translator at
        /// all.
        /// </summary>
        public void __Gen_Delegate_Imp3(UnityEngine.Vector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushUnityEngineVector2(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Integer argument pushed with xlua_pushinteger; Action&lt;int&gt;, UnityAction&lt;int&gt;
        /// and the three friend-list handler delegates share this method because they all take one
        /// int and return void.
        /// </summary>
        public void __Gen_Delegate_Imp4(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The float is widened to a Lua number by lua_pushnumber; this is the target for the tween
        /// setter DOSetter&lt;float&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp5(float p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushnumber(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The login result object is pushed through Push(object), so the translator chooses its
        /// Lua representation from the runtime type; no result comes back.
        /// </summary>
        public void __Gen_Delegate_Imp6(PlayFab.ClientModels.LoginResult p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Error callback of the same shape as the login one: one object argument through
        /// Push(object), nothing returned.
        /// </summary>
        public void __Gen_Delegate_Imp7(PlayFab.PlayFabError p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Callback for a write-event response, pushed as an object; the Lua function's return
        /// values are dropped by requesting 0 results.
        /// </summary>
        public void __Gen_Delegate_Imp8(PlayFab.ClientModels.WriteEventResponse p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes an RPCConnection to Lua as one object argument through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp9(BRASABEX.Engine.RPC.RPCConnection p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes a CoreScene to Lua as one object argument; used for Action&lt;CoreScene&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp10(BRASABEX.Engine.Scene.CoreScene p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The EnumPatchResult value is boxed by the cast to object and pushed by its runtime type,
        /// so Lua receives whatever the translator makes of that enum.
        /// </summary>
        public void __Gen_Delegate_Imp11(BRASABEX.Engine.EnumPatchResult p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Hands one GameObject to Lua through Push(object); bound to Action&lt;GameObject&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp12(UnityEngine.GameObject p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two arguments pushed in parameter order, so Lua receives the Component first and the
        /// string second; the count 2 in lua_pcall matches these two pushes.
        /// </summary>
        public void __Gen_Delegate_Imp13(UnityEngine.Component p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                LuaApi.lua_pushstring(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Integer then boolean, two arguments, no result; bound to Action&lt;int, bool&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp14(int p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                LuaApi.lua_pushboolean(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Integer then string, two arguments, no result; bound to Action&lt;int, string&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp15(int p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                LuaApi.lua_pushstring(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two integers; Action&lt;int, int&gt; and OnHeadClick_t both map here since their
        /// parameters match.
        /// </summary>
        public void __Gen_Delegate_Imp16(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Boolean then string, in that order, with nothing returned.
        /// </summary>
        public void __Gen_Delegate_Imp17(bool p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushboolean(L, p0);
                LuaApi.lua_pushstring(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Three arguments, boolean first and two strings after it, matching Action&lt;bool,
        /// string, string&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp18(bool p0, string p1, string p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushboolean(L, p0);
                LuaApi.lua_pushstring(L, p1);
                LuaApi.lua_pushstring(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two strings in parameter order; results are discarded.
        /// </summary>
        public void __Gen_Delegate_Imp19(string p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                LuaApi.lua_pushstring(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// String and float; the float is widened to a Lua number by lua_pushnumber.
        /// </summary>
        public void __Gen_Delegate_Imp20(string p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                LuaApi.lua_pushnumber(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// String then boolean as two Lua arguments.
        /// </summary>
        public void __Gen_Delegate_Imp21(string p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                LuaApi.lua_pushboolean(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Three mixed arguments, integer, boolean and string, with a count of 3 in lua_pcall.
        /// </summary>
        public void __Gen_Delegate_Imp22(int p0, bool p1, string p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                LuaApi.lua_pushboolean(L, p1);
                LuaApi.lua_pushstring(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// All three values go through lua_pushnumber, so the two floats are widened to double and
        /// the Lua side sees three plain numbers with no distinction between float and double.
        /// </summary>
        public void __Gen_Delegate_Imp23(float p0, float p1, double p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushnumber(L, p0);
                LuaApi.lua_pushnumber(L, p1);
                LuaApi.lua_pushnumber(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Boolean followed by two numbers; bound to Action&lt;bool, float, float&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp24(bool p0, float p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushboolean(L, p0);
                LuaApi.lua_pushnumber(L, p1);
                LuaApi.lua_pushnumber(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Three strings, pushed in parameter order, no result.
        /// </summary>
        public void __Gen_Delegate_Imp25(string p0, string p1, string p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                LuaApi.lua_pushstring(L, p1);
                LuaApi.lua_pushstring(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Four strings; the count of 4 in lua_pcall must stay in step with the four pushes above
        /// it.
        /// </summary>
        public void __Gen_Delegate_Imp26(string p0, string p1, string p2, string p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                LuaApi.lua_pushstring(L, p1);
                LuaApi.lua_pushstring(L, p2);
                LuaApi.lua_pushstring(L, p3);
                int callError = LuaApi.lua_pcall(L, 4, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Four floats, each widened to a Lua number.
        /// </summary>
        public void __Gen_Delegate_Imp27(float p0, float p1, float p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushnumber(L, p0);
                LuaApi.lua_pushnumber(L, p1);
                LuaApi.lua_pushnumber(L, p2);
                LuaApi.lua_pushnumber(L, p3);
                int callError = LuaApi.lua_pcall(L, 4, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Boolean, two numbers and a string, four arguments in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp28(bool p0, float p1, float p2, string p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushboolean(L, p0);
                LuaApi.lua_pushnumber(L, p1);
                LuaApi.lua_pushnumber(L, p2);
                LuaApi.lua_pushstring(L, p3);
                int callError = LuaApi.lua_pcall(L, 4, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Mixes four push paths in one call: boolean, the dedicated Vector2 push, string and the
        /// object push for the GameObject.
        /// </summary>
        public void __Gen_Delegate_Imp29(bool p0, UnityEngine.Vector2 p1, string p2, UnityEngine.GameObject p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushboolean(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaApi.lua_pushstring(L, p2);
                translator.Push(L, (object)p3);
                int callError = LuaApi.lua_pcall(L, 4, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// String, Vector2 through its dedicated push, and GameObject through Push(object), three
        /// arguments in total.
        /// </summary>
        public void __Gen_Delegate_Imp30(string p0, UnityEngine.Vector2 p1, UnityEngine.GameObject p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.Push(L, (object)p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// GameObject then string; shared by Action&lt;GameObject, string&gt; and
        /// UpdateFBIconById_t, whose parameters match.
        /// </summary>
        public void __Gen_Delegate_Imp31(UnityEngine.GameObject p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                LuaApi.lua_pushstring(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Takes no arguments and returns the function's first result as a bool; bound to
        /// Func&lt;bool&gt;.
        /// </summary>
        public bool __Gen_Delegate_Imp32()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                // Requesting exactly 1 result makes lua_pcall pad with nil or drop extras, so
                // after success errFunc + 1 always holds one value even if the Lua function
                // returned nothing.
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truthiness: nil and false give false, and any other
                // value, including 0 and an empty string, gives true.
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Three string arguments and one string result, which is read from the slot just above the
        /// handler.
        /// </summary>
        public string __Gen_Delegate_Imp33(string p0, string p1, string p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                LuaApi.lua_pushstring(L, p1);
                LuaApi.lua_pushstring(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read before lua_settop because resetting the stack removes the
                // slot that holds it.
                string result = LuaApi.lua_tostring(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one string result; bound to Func&lt;string&gt;.
        /// </summary>
        public string __Gen_Delegate_Imp34()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                string result = LuaApi.lua_tostring(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// String in, bool out by Lua truthiness of the first result.
        /// </summary>
        public bool __Gen_Delegate_Imp35(string p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two strings and an integer in, a string out, matching Func&lt;string, string, int,
        /// string&gt;.
        /// </summary>
        public string __Gen_Delegate_Imp36(string p0, string p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                LuaApi.lua_pushstring(L, p1);
                LuaApi.xlua_pushinteger(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                string result = LuaApi.lua_tostring(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// String and integer in, bool out; a Lua function that returns nothing yields false
        /// because the padded nil is falsy.
        /// </summary>
        public bool __Gen_Delegate_Imp37(string p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushstring(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Integer and an item template object in, bool out; the template is pushed through
        /// Push(object).
        /// </summary>
        public bool __Gen_Delegate_Imp38(int p0, PromoteAniWnd_ItemTemplate p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                translator.Push(L, (object)p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Same pattern with a chat panel template as the second argument; the result follows Lua
        /// truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp39(int p0, ChatPanelWndMain_Template p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                translator.Push(L, (object)p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two ARWorldMappingStatus values, each boxed and pushed by runtime type.
        /// </summary>
        public void __Gen_Delegate_Imp40(UnityEngine.XR.iOS.ARWorldMappingStatus p0, UnityEngine.XR.iOS.ARWorldMappingStatus p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                translator.Push(L, (object)p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two ARTrackingStateReason values, pushed through Push(object) in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp41(UnityEngine.XR.iOS.ARTrackingStateReason p0, UnityEngine.XR.iOS.ARTrackingStateReason p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                translator.Push(L, (object)p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two Vector3 values through the translator's dedicated Vector3 push, no result.
        /// </summary>
        public void __Gen_Delegate_Imp42(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Integer in, bool out; bound to OnGetStatus_t.
        /// </summary>
        public bool __Gen_Delegate_Imp43(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments; the function's first two results become the two out strings. Bound to
        /// OnNotifyGetAdsInfo_t.
        /// </summary>
        public void __Gen_Delegate_Imp44(out string p0, out string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                // Two results are requested, so after success slots errFunc + 1 and errFunc + 2
                // both exist, padded with nil if Lua returned fewer.
                int callError = LuaApi.lua_pcall(L, 0, 2, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // First result goes to p0 and second to p1; both are assigned before the stack is
                // reset, as out parameters must be before the method returns.
                p0 = LuaApi.lua_tostring(L, errFunc + 1);
                p1 = LuaApi.lua_tostring(L, errFunc + 2);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two floats as Lua numbers; onDrag and onEndDrag both map here.
        /// </summary>
        public void __Gen_Delegate_Imp45(float p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushnumber(L, p0);
                LuaApi.lua_pushnumber(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Integer, boolean and GameObject for the loop-list item instantiation delegate; the
        /// return values are discarded.
        /// </summary>
        public void __Gen_Delegate_Imp46(int p0, bool p1, UnityEngine.GameObject p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                LuaApi.lua_pushboolean(L, p1);
                translator.Push(L, (object)p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// GameObject followed by an integer, two arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp47(UnityEngine.GameObject p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                LuaApi.xlua_pushinteger(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// GameObject and two integers, three arguments in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp48(UnityEngine.GameObject p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                LuaApi.xlua_pushinteger(L, p1);
                LuaApi.xlua_pushinteger(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Three integers and then a GameObject, four arguments.
        /// </summary>
        public void __Gen_Delegate_Imp49(int p0, int p1, int p2, UnityEngine.GameObject p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                LuaApi.xlua_pushinteger(L, p2);
                translator.Push(L, (object)p3);
                int callError = LuaApi.lua_pcall(L, 4, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Integer, GameObject and float; the float becomes a Lua number.
        /// </summary>
        public void __Gen_Delegate_Imp50(int p0, UnityEngine.GameObject p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                LuaApi.xlua_pushinteger(L, p0);
                translator.Push(L, (object)p1);
                LuaApi.lua_pushnumber(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// One CRenderObject through Push(object); bound to RenderObjectLoadAction.
        /// </summary>
        public void __Gen_Delegate_Imp51(BRASABEX.Engine.CRenderObject p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Object parameters use PushAny, which picks the conversion from the runtime value; the
        /// single result is read back as an int with xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp52(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                int result = LuaApi.xlua_tointeger(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object argument through PushAny, nothing returned.
        /// </summary>
        public void __Gen_Delegate_Imp53(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Object through PushAny, then an integer.
        /// </summary>
        public void __Gen_Delegate_Imp54(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Object through PushAny, then a boolean.
        /// </summary>
        public void __Gen_Delegate_Imp55(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.lua_pushboolean(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Four arguments, object, float, integer and object, each through the push that fits its
        /// static type.
        /// </summary>
        public void __Gen_Delegate_Imp56(object p0, float p1, int p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.lua_pushnumber(L, p1);
                LuaApi.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                int callError = LuaApi.lua_pcall(L, 4, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Three arguments in, one IEnumerator out, taken from the first result slot by the
        /// translator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp57(object p0, int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject is told the wanted type, and the cast then gives the value the
                // method's static return type.
                System.Collections.IEnumerator result = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments; the first result is converted to a CLocalBundleLoader through GetObject
        /// and a cast.
        /// </summary>
        public BRASABEX.Engine.CLocalBundleLoader __Gen_Delegate_Imp58()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                BRASABEX.Engine.CLocalBundleLoader result = (BRASABEX.Engine.CLocalBundleLoader)translator.GetObject(L, errFunc + 1, typeof(BRASABEX.Engine.CLocalBundleLoader));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Three object arguments through PushAny, one IEnumerator result.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp59(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator result = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two object arguments, one AssetBundle result read from errFunc + 1.
        /// </summary>
        public UnityEngine.AssetBundle __Gen_Delegate_Imp60(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.AssetBundle result = (UnityEngine.AssetBundle)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.AssetBundle));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two object arguments, one GameObject result converted by the translator.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp61(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject result = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects and a boolean in, a GameObject out.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp62(object p0, object p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaApi.lua_pushboolean(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject result = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// A Color and four integers, five arguments in all, with the Color through its dedicated
        /// push; one Color result.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp63(UnityEngine.Color p0, int p1, int p2, int p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushUnityEngineColor(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                LuaApi.xlua_pushinteger(L, p2);
                LuaApi.xlua_pushinteger(L, p3);
                LuaApi.xlua_pushinteger(L, p4);
                int callError = LuaApi.lua_pcall(L, 5, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Color result;
                // Value-type results such as Color are filled through the translator's
                // out-parameter Get rather than GetObject and a cast.
                translator.Get(L, errFunc + 1, out result);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Float and integer in, float out.
        /// </summary>
        public float __Gen_Delegate_Imp64(float p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushnumber(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tonumber yields a double, and the cast rounds it to the nearest float, so
                // Lua numbers beyond float precision lose digits.
                float result = (float)LuaApi.lua_tonumber(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Double and integer in, double out with no narrowing, since lua_tonumber already returns
        /// a double.
        /// </summary>
        public double __Gen_Delegate_Imp65(double p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushnumber(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                double result = LuaApi.lua_tonumber(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Object, integer, float and integer, four arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp66(object p0, int p1, float p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                LuaApi.lua_pushnumber(L, p2);
                LuaApi.xlua_pushinteger(L, p3);
                int callError = LuaApi.lua_pcall(L, 4, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Object through PushAny and a float as a Lua number.
        /// </summary>
        public void __Gen_Delegate_Imp67(object p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.lua_pushnumber(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Double in, DateTime out; the result is read through the translator's generic Get.
        /// </summary>
        public System.DateTime __Gen_Delegate_Imp68(double p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                LuaApi.lua_pushnumber(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.DateTime result;
                translator.Get<System.DateTime>(L, errFunc + 1, out result);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// The DateTime argument is boxed and pushed by runtime type; the first result comes back
        /// as a double.
        /// </summary>
        public double __Gen_Delegate_Imp69(System.DateTime p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                double result = LuaApi.lua_tonumber(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in, the first result as a bool by Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp70(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in, the first result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp71(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                string result = LuaApi.lua_tostring(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects in, a string out.
        /// </summary>
        public string __Gen_Delegate_Imp72(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                string result = LuaApi.lua_tostring(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects in, an IEnumerator&lt;IWaitable&gt; out, requested from GetObject under that
        /// exact generic type.
        /// </summary>
        public System.Collections.Generic.IEnumerator<BRASABEX.Engine.IWaitable> __Gen_Delegate_Imp73(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.IEnumerator<BRASABEX.Engine.IWaitable> result = (System.Collections.Generic.IEnumerator<BRASABEX.Engine.IWaitable>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IEnumerator<BRASABEX.Engine.IWaitable>));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments; the first result is converted to a HockeyCrashReporter.
        /// </summary>
        public HockeyCrashReporter __Gen_Delegate_Imp74()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                HockeyCrashReporter result = (HockeyCrashReporter)translator.GetObject(L, errFunc + 1, typeof(HockeyCrashReporter));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects through PushAny, nothing returned.
        /// </summary>
        public void __Gen_Delegate_Imp75(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// One object in; the first result is turned into an Action&lt;string, string, LogType&gt;
        /// by the translator's GetDelegate.
        /// </summary>
        public System.Action<string, string, UnityEngine.LogType> __Gen_Delegate_Imp76(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Action<string, string, UnityEngine.LogType> result = translator.GetDelegate<System.Action<string, string, UnityEngine.LogType>>(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Four fixed arguments followed by every element of p4 as its own Lua argument, so the Lua
        /// function receives a flat list rather than one array value.
        /// </summary>
        public void __Gen_Delegate_Imp77(object p0, UnityEngine.LogType p1, object p2, object p3, object[] p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                // A null p4 contributes no arguments instead of failing, and the count below
                // treats it as length 0.
                if (p4 != null)
                {
                    for (int i = 0; i < p4.Length; i++)
                    {
                        translator.PushAny(L, p4[i]);
                    }
                }
                // Example: with p4 of three elements the count is 4 + 3 = 7; with p4 null or empty
                // it is 4.
                int callError = LuaApi.lua_pcall(L, 4 + (p4 == null ? 0 : p4.Length), 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Three objects through PushAny, no result.
        /// </summary>
        public void __Gen_Delegate_Imp78(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// No arguments, float result narrowed from the double lua_tonumber returns.
        /// </summary>
        public float __Gen_Delegate_Imp79()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                float result = (float)LuaApi.lua_tonumber(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments; the first result is read as EnumOSType through the generic Get.
        /// </summary>
        public EnumOSType __Gen_Delegate_Imp80()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                EnumOSType result;
                translator.Get<EnumOSType>(L, errFunc + 1, out result);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, int result read with xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp81()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                int result = LuaApi.xlua_tointeger(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments; the first result is converted to a PermissionConsentMgr.
        /// </summary>
        public BRASABEX.Engine.PermissionConsentMgr __Gen_Delegate_Imp82()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                BRASABEX.Engine.PermissionConsentMgr result = (BRASABEX.Engine.PermissionConsentMgr)translator.GetObject(L, errFunc + 1, typeof(BRASABEX.Engine.PermissionConsentMgr));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects and a permission request code, the enum boxed and pushed by runtime type;
        /// one bool result.
        /// </summary>
        public bool __Gen_Delegate_Imp83(object p0, object p1, PermissionProvider.PermissionRequestCodeEnum p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, (object)p2);
                int callError = LuaApi.lua_pcall(L, 3, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Same three leading arguments as the method above plus a boolean, four in all, and
        /// nothing returned.
        /// </summary>
        public void __Gen_Delegate_Imp84(object p0, object p1, PermissionProvider.PermissionRequestCodeEnum p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, (object)p2);
                LuaApi.lua_pushboolean(L, p3);
                int callError = LuaApi.lua_pcall(L, 4, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two objects in, int out.
        /// </summary>
        public int __Gen_Delegate_Imp85(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                int result = LuaApi.xlua_tointeger(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects and an integer, three arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp86(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaApi.xlua_pushinteger(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The ref integer is sent to Lua as an ordinary argument and replaced by the function's
        /// first result, so Lua changes it by returning the new value.
        /// </summary>
        public void __Gen_Delegate_Imp87(object p0, ref int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // p1's current value is pushed as the second argument.
                LuaApi.xlua_pushinteger(L, p1);
                LuaApi.xlua_pushinteger(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The single requested result overwrites p1; if Lua returns nothing, p1 receives
                // whatever xlua_tointeger makes of the padded nil.
                p1 = LuaApi.xlua_tointeger(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Object and two integers in, bool out.
        /// </summary>
        public bool __Gen_Delegate_Imp88(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                LuaApi.xlua_pushinteger(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments; the first result is converted to an AdShowManager.
        /// </summary>
        public AdShowManager __Gen_Delegate_Imp89()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                AdShowManager result = (AdShowManager)translator.GetObject(L, errFunc + 1, typeof(AdShowManager));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in; the first result comes back as a LuaTable through GetObject.
        /// </summary>
        public LuaTable __Gen_Delegate_Imp90(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaTable result = (LuaTable)translator.GetObject(L, errFunc + 1, typeof(LuaTable));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in; the first result is read as a byte array by lua_tobytes.
        /// </summary>
        public byte[] __Gen_Delegate_Imp91(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                byte[] result = LuaApi.lua_tobytes(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments; the first result is converted to an ARKitManager.
        /// </summary>
        public ARKitManager __Gen_Delegate_Imp92()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                ARKitManager result = (ARKitManager)translator.GetObject(L, errFunc + 1, typeof(ARKitManager));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments; the first result is converted to UnityARSessionNativeInterface.
        /// </summary>
        public UnityEngine.XR.iOS.UnityARSessionNativeInterface __Gen_Delegate_Imp93()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.XR.iOS.UnityARSessionNativeInterface result = (UnityEngine.XR.iOS.UnityARSessionNativeInterface)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.XR.iOS.UnityARSessionNativeInterface));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Object through PushAny and a UnityARCamera through Push(object), two arguments, no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp94(object p0, UnityEngine.XR.iOS.UnityARCamera p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Object and an ARWorldMappingStatus, the second boxed and pushed by runtime type.
        /// </summary>
        public void __Gen_Delegate_Imp95(object p0, UnityEngine.XR.iOS.ARWorldMappingStatus p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Object and an ARTrackingStateReason, two arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp96(object p0, UnityEngine.XR.iOS.ARTrackingStateReason p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                int callError = LuaApi.lua_pcall(L, 2, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// One object in, an IEnumerator out.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp97(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator result = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in, a GameObject out.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp98(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject result = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in, a Camera out.
        /// </summary>
        public UnityEngine.Camera __Gen_Delegate_Imp99(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Camera result = (UnityEngine.Camera)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Camera));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in; the Vector3 result is filled through the translator's out-parameter Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp100(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Vector3 result;
                translator.Get(L, errFunc + 1, out result);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in, a Transform out.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp101(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Transform result = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Object and two Vector3 values through the dedicated Vector3 push, no result.
        /// </summary>
        public void __Gen_Delegate_Imp102(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Returns the first Lua result as the bool and fills the two out Vector3 values from the
        /// second and third results.
        /// </summary>
        public bool __Gen_Delegate_Imp103(object p0, UnityEngine.XR.iOS.ARPoint p1, UnityEngine.XR.iOS.ARHitTestResultType p2, out UnityEngine.Vector3 p3, out UnityEngine.Vector3 p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                translator.Push(L, (object)p2);
                // Three results are requested, so errFunc + 1, + 2 and + 3 all exist after
                // success, padded with nil if Lua returned fewer.
                int callError = LuaApi.lua_pcall(L, 3, 3, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                translator.Get(L, errFunc + 2, out p3);
                translator.Get(L, errFunc + 3, out p4);
                // Reading does not pop, so the bool can be read after the out values without the
                // slots shifting.
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Object and two Vector3 values in, an IEnumerator out.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp104(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                int callError = LuaApi.lua_pcall(L, 3, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator result = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in, an Image out.
        /// </summary>
        public UnityEngine.UI.Image __Gen_Delegate_Imp105(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.UI.Image result = (UnityEngine.UI.Image)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.Image));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Object and integer in, an Image out.
        /// </summary>
        public UnityEngine.UI.Image __Gen_Delegate_Imp106(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.UI.Image result = (UnityEngine.UI.Image)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.Image));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in, a Text out.
        /// </summary>
        public UnityEngine.UI.Text __Gen_Delegate_Imp107(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.UI.Text result = (UnityEngine.UI.Text)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.Text));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Object and integer in, a Text out.
        /// </summary>
        public UnityEngine.UI.Text __Gen_Delegate_Imp108(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.UI.Text result = (UnityEngine.UI.Text)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.Text));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Object and integer in, a Transform out.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp109(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.xlua_pushinteger(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Transform result = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Four objects through PushAny, nothing returned.
        /// </summary>
        public void __Gen_Delegate_Imp110(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                int callError = LuaApi.lua_pcall(L, 4, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Object and three floats, each float widened to a Lua number.
        /// </summary>
        public void __Gen_Delegate_Imp111(object p0, float p1, float p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaApi.lua_pushnumber(L, p1);
                LuaApi.lua_pushnumber(L, p2);
                LuaApi.lua_pushnumber(L, p3);
                int callError = LuaApi.lua_pcall(L, 4, 0, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaApi.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// No arguments; the first result is converted to an IPCountryServiceMgr.
        /// </summary>
        public IPCountryServiceMgr __Gen_Delegate_Imp112()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                int callError = LuaApi.lua_pcall(L, 0, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                IPCountryServiceMgr result = (IPCountryServiceMgr)translator.GetObject(L, errFunc + 1, typeof(IPCountryServiceMgr));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two results are requested: the first is the bool return value and the second, at errFunc
        /// + 2, goes to the out string.
        /// </summary>
        public bool __Gen_Delegate_Imp113(object p0, out string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 2, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                p1 = LuaApi.lua_tostring(L, errFunc + 2);
                bool result = LuaApi.lua_toboolean(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in; the first result is read as a 64-bit integer with lua_toint64.
        /// </summary>
        public long __Gen_Delegate_Imp114(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                long result = LuaApi.lua_toint64(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects in, an IEnumerator out.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp115(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int callError = LuaApi.lua_pcall(L, 2, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator result = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object in, float out, narrowed from the double lua_tonumber returns.
        /// </summary>
        public float __Gen_Delegate_Imp116(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaApi.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaApi.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callError = LuaApi.lua_pcall(L, 1, 1, errFunc);
                if (callError != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                float result = (float)LuaApi.lua_tonumber(L, errFunc + 1);
                LuaApi.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Builds a delegate of the requested type that calls this bridge's Lua function, by
        /// comparing the type against each supported delegate type in turn and returning on the
        /// first match.
        /// </summary>
        public override Delegate GetDelegateByType(Type type)
        {
			// Comparison is by exact type equality, so a delegate type that is not listed falls
			// through to the exception at the end.
			if (type == typeof(UnityEngine.Events.UnityAction))
			{
				// The new delegate is bound to this instance, so each invocation reaches the Lua
				// function this bridge refers to.
				return new UnityEngine.Events.UnityAction(__Gen_Delegate_Imp0);
			}

			// Delegate types with the same parameters and return type share one method; the
			// parameterless void types all map to __Gen_Delegate_Imp0.
			if (type == typeof(DG.Tweening.TweenCallback))
			{
				return new DG.Tweening.TweenCallback(__Gen_Delegate_Imp0);
			}

			if (type == typeof(System.Action))
			{
				return new System.Action(__Gen_Delegate_Imp0);
			}

			if (type == typeof(BRASABEX.Engine.CardEffectManager.OnClickExceptMyCardInLua))
			{
				return new BRASABEX.Engine.CardEffectManager.OnClickExceptMyCardInLua(__Gen_Delegate_Imp0);
			}

			if (type == typeof(BRASABEX.UI.onBeginDrag))
			{
				return new BRASABEX.UI.onBeginDrag(__Gen_Delegate_Imp0);
			}

			// Bool-taking void delegates, including the permission callback, map to
			// __Gen_Delegate_Imp1.
			if (type == typeof(UnityEngine.Events.UnityAction<bool>))
			{
				return new UnityEngine.Events.UnityAction<bool>(__Gen_Delegate_Imp1);
			}

			if (type == typeof(System.Action<bool>))
			{
				return new System.Action<bool>(__Gen_Delegate_Imp1);
			}

			if (type == typeof(BRASABEX.Engine.PermissionServiceMgr.OnPermissionCallback))
			{
				return new BRASABEX.Engine.PermissionServiceMgr.OnPermissionCallback(__Gen_Delegate_Imp1);
			}

			if (type == typeof(UnityEngine.Events.UnityAction<string>))
			{
				return new UnityEngine.Events.UnityAction<string>(__Gen_Delegate_Imp2);
			}

			if (type == typeof(System.Action<string>))
			{
				return new System.Action<string>(__Gen_Delegate_Imp2);
			}

			if (type == typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>))
			{
				return new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(__Gen_Delegate_Imp3);
			}

			if (type == typeof(UnityEngine.Events.UnityAction<int>))
			{
				return new UnityEngine.Events.UnityAction<int>(__Gen_Delegate_Imp4);
			}

			if (type == typeof(System.Action<int>))
			{
				return new System.Action<int>(__Gen_Delegate_Imp4);
			}

			// Three friend-list handler types take one int and return void, so they reuse
			// __Gen_Delegate_Imp4 with Action<int>.
			if (type == typeof(GameFriendWndMainHandler.OnAddFriend_t))
			{
				return new GameFriendWndMainHandler.OnAddFriend_t(__Gen_Delegate_Imp4);
			}

			if (type == typeof(GameFriendWndMainHandler.OnAcceptFriend_t))
			{
				return new GameFriendWndMainHandler.OnAcceptFriend_t(__Gen_Delegate_Imp4);
			}

			if (type == typeof(GameFriendWndMainHandler.OnRefuseFriend_t))
			{
				return new GameFriendWndMainHandler.OnRefuseFriend_t(__Gen_Delegate_Imp4);
			}

			if (type == typeof(DG.Tweening.Core.DOSetter<float>))
			{
				return new DG.Tweening.Core.DOSetter<float>(__Gen_Delegate_Imp5);
			}

			if (type == typeof(System.Action<PlayFab.ClientModels.LoginResult>))
			{
				return new System.Action<PlayFab.ClientModels.LoginResult>(__Gen_Delegate_Imp6);
			}

			if (type == typeof(System.Action<PlayFab.PlayFabError>))
			{
				return new System.Action<PlayFab.PlayFabError>(__Gen_Delegate_Imp7);
			}

			if (type == typeof(System.Action<PlayFab.ClientModels.WriteEventResponse>))
			{
				return new System.Action<PlayFab.ClientModels.WriteEventResponse>(__Gen_Delegate_Imp8);
			}

			if (type == typeof(System.Action<BRASABEX.Engine.RPC.RPCConnection>))
			{
				return new System.Action<BRASABEX.Engine.RPC.RPCConnection>(__Gen_Delegate_Imp9);
			}

			if (type == typeof(System.Action<BRASABEX.Engine.Scene.CoreScene>))
			{
				return new System.Action<BRASABEX.Engine.Scene.CoreScene>(__Gen_Delegate_Imp10);
			}

			if (type == typeof(System.Action<BRASABEX.Engine.EnumPatchResult>))
			{
				return new System.Action<BRASABEX.Engine.EnumPatchResult>(__Gen_Delegate_Imp11);
			}

			if (type == typeof(System.Action<UnityEngine.GameObject>))
			{
				return new System.Action<UnityEngine.GameObject>(__Gen_Delegate_Imp12);
			}

			if (type == typeof(System.Action<UnityEngine.Component, string>))
			{
				return new System.Action<UnityEngine.Component, string>(__Gen_Delegate_Imp13);
			}

			if (type == typeof(System.Action<int, bool>))
			{
				return new System.Action<int, bool>(__Gen_Delegate_Imp14);
			}

			if (type == typeof(System.Action<int, string>))
			{
				return new System.Action<int, string>(__Gen_Delegate_Imp15);
			}

			if (type == typeof(System.Action<int, int>))
			{
				return new System.Action<int, int>(__Gen_Delegate_Imp16);
			}

			// OnHeadClick_t shares __Gen_Delegate_Imp16 with Action<int, int> because both take
			// two ints.
			if (type == typeof(GameFriendWndMainHandler.OnHeadClick_t))
			{
				return new GameFriendWndMainHandler.OnHeadClick_t(__Gen_Delegate_Imp16);
			}

			if (type == typeof(System.Action<bool, string>))
			{
				return new System.Action<bool, string>(__Gen_Delegate_Imp17);
			}

			if (type == typeof(System.Action<bool, string, string>))
			{
				return new System.Action<bool, string, string>(__Gen_Delegate_Imp18);
			}

			if (type == typeof(System.Action<string, string>))
			{
				return new System.Action<string, string>(__Gen_Delegate_Imp19);
			}

			if (type == typeof(System.Action<string, float>))
			{
				return new System.Action<string, float>(__Gen_Delegate_Imp20);
			}

			if (type == typeof(System.Action<string, bool>))
			{
				return new System.Action<string, bool>(__Gen_Delegate_Imp21);
			}

			if (type == typeof(System.Action<int, bool, string>))
			{
				return new System.Action<int, bool, string>(__Gen_Delegate_Imp22);
			}

			if (type == typeof(System.Action<float, float, double>))
			{
				return new System.Action<float, float, double>(__Gen_Delegate_Imp23);
			}

			if (type == typeof(System.Action<bool, float, float>))
			{
				return new System.Action<bool, float, float>(__Gen_Delegate_Imp24);
			}

			if (type == typeof(System.Action<string, string, string>))
			{
				return new System.Action<string, string, string>(__Gen_Delegate_Imp25);
			}

			if (type == typeof(System.Action<string, string, string, string>))
			{
				return new System.Action<string, string, string, string>(__Gen_Delegate_Imp26);
			}

			if (type == typeof(System.Action<float, float, float, float>))
			{
				return new System.Action<float, float, float, float>(__Gen_Delegate_Imp27);
			}

			if (type == typeof(System.Action<bool, float, float, string>))
			{
				return new System.Action<bool, float, float, string>(__Gen_Delegate_Imp28);
			}

			if (type == typeof(System.Action<bool, UnityEngine.Vector2, string, UnityEngine.GameObject>))
			{
				return new System.Action<bool, UnityEngine.Vector2, string, UnityEngine.GameObject>(__Gen_Delegate_Imp29);
			}

			if (type == typeof(System.Action<string, UnityEngine.Vector2, UnityEngine.GameObject>))
			{
				return new System.Action<string, UnityEngine.Vector2, UnityEngine.GameObject>(__Gen_Delegate_Imp30);
			}

			if (type == typeof(System.Action<UnityEngine.GameObject, string>))
			{
				return new System.Action<UnityEngine.GameObject, string>(__Gen_Delegate_Imp31);
			}

			if (type == typeof(GameFriendWndMainHandler.UpdateFBIconById_t))
			{
				return new GameFriendWndMainHandler.UpdateFBIconById_t(__Gen_Delegate_Imp31);
			}

			// Func types start here; their methods request one result from Lua and convert it to
			// the return type.
			if (type == typeof(System.Func<bool>))
			{
				return new System.Func<bool>(__Gen_Delegate_Imp32);
			}

			if (type == typeof(System.Func<string, string, string, string>))
			{
				return new System.Func<string, string, string, string>(__Gen_Delegate_Imp33);
			}

			if (type == typeof(System.Func<string>))
			{
				return new System.Func<string>(__Gen_Delegate_Imp34);
			}

			if (type == typeof(System.Func<string, bool>))
			{
				return new System.Func<string, bool>(__Gen_Delegate_Imp35);
			}

			if (type == typeof(System.Func<string, string, int, string>))
			{
				return new System.Func<string, string, int, string>(__Gen_Delegate_Imp36);
			}

			if (type == typeof(System.Func<string, int, bool>))
			{
				return new System.Func<string, int, bool>(__Gen_Delegate_Imp37);
			}

			if (type == typeof(System.Func<int, PromoteAniWnd_ItemTemplate, bool>))
			{
				return new System.Func<int, PromoteAniWnd_ItemTemplate, bool>(__Gen_Delegate_Imp38);
			}

			if (type == typeof(System.Func<int, ChatPanelWndMain_Template, bool>))
			{
				return new System.Func<int, ChatPanelWndMain_Template, bool>(__Gen_Delegate_Imp39);
			}

			if (type == typeof(System.Action<UnityEngine.XR.iOS.ARWorldMappingStatus, UnityEngine.XR.iOS.ARWorldMappingStatus>))
			{
				return new System.Action<UnityEngine.XR.iOS.ARWorldMappingStatus, UnityEngine.XR.iOS.ARWorldMappingStatus>(__Gen_Delegate_Imp40);
			}

			if (type == typeof(System.Action<UnityEngine.XR.iOS.ARTrackingStateReason, UnityEngine.XR.iOS.ARTrackingStateReason>))
			{
				return new System.Action<UnityEngine.XR.iOS.ARTrackingStateReason, UnityEngine.XR.iOS.ARTrackingStateReason>(__Gen_Delegate_Imp41);
			}

			if (type == typeof(System.Action<UnityEngine.Vector3, UnityEngine.Vector3>))
			{
				return new System.Action<UnityEngine.Vector3, UnityEngine.Vector3>(__Gen_Delegate_Imp42);
			}

			if (type == typeof(BRASABEX.Engine.CCardTableHandler.OnGetStatus_t))
			{
				return new BRASABEX.Engine.CCardTableHandler.OnGetStatus_t(__Gen_Delegate_Imp43);
			}

			// This delegate's two out strings are filled from the first two Lua results by
			// __Gen_Delegate_Imp44.
			if (type == typeof(LuaNotifyHandler.OnNotifyGetAdsInfo_t))
			{
				return new LuaNotifyHandler.OnNotifyGetAdsInfo_t(__Gen_Delegate_Imp44);
			}

			if (type == typeof(BRASABEX.UI.onDrag))
			{
				return new BRASABEX.UI.onDrag(__Gen_Delegate_Imp45);
			}

			// onDrag and onEndDrag both take two floats, so both map to __Gen_Delegate_Imp45.
			if (type == typeof(BRASABEX.UI.onEndDrag))
			{
				return new BRASABEX.UI.onEndDrag(__Gen_Delegate_Imp45);
			}

			if (type == typeof(UGUILoopListViewHelper.InstantiateItemByIndex_t))
			{
				return new UGUILoopListViewHelper.InstantiateItemByIndex_t(__Gen_Delegate_Imp46);
			}

			if (type == typeof(GameFriendWndMainHandler.UpdateHeadMedalById_t))
			{
				return new GameFriendWndMainHandler.UpdateHeadMedalById_t(__Gen_Delegate_Imp47);
			}

			if (type == typeof(GameFriendWndMainHandler.UpdateVipLevelById_t))
			{
				return new GameFriendWndMainHandler.UpdateVipLevelById_t(__Gen_Delegate_Imp48);
			}

			if (type == typeof(GameScoringWndMain.OnBtnBrokePeakClick))
			{
				return new GameScoringWndMain.OnBtnBrokePeakClick(__Gen_Delegate_Imp49);
			}

			if (type == typeof(GameScoringWndMain.OnBtnTicketInfoClick))
			{
				return new GameScoringWndMain.OnBtnTicketInfoClick(__Gen_Delegate_Imp50);
			}

			if (type == typeof(BRASABEX.Engine.RenderObjectLoadAction))
			{
				return new BRASABEX.Engine.RenderObjectLoadAction(__Gen_Delegate_Imp51);
			}
			// No listed type matched; the caller gets this exception with the requested type in
			// the message, never a null delegate.
			throw new InvalidCastException("This delegate must add to CSharpCallLua: " + type);
        }
    }
}
