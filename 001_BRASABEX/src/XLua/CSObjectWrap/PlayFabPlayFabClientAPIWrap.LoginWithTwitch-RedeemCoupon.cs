/*
 * Lets Lua scripts call seven static PlayFab client methods through xLua: LoginWithTwitch,
 * LoginWithWindowsHello, Matchmake, OpenTrade, PayForPurchase, PurchaseItem and RedeemCoupon. Each
 * wrapper reads how many values Lua passed and checks that each value can become the parameter
 * type at its position. It then converts them with the ObjectTranslator bound to the calling Lua
 * state and forwards them to the matching PlayFab.PlayFabClientAPI method. Calls with three, four
 * or five arguments are accepted, and missing trailing arguments become null. Nothing is pushed
 * back to Lua, so results reach scripts only through the callback functions they pass; bad
 * argument lists and C# exceptions become Lua errors.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;

    public partial class PlayFabPlayFabClientAPIWrap
    {
        /// <summary>
        /// The attribute marks the method as matching the lua_CSFunction delegate, so it can be
        /// handed to native Lua as a C function pointer. Unity's ahead-of-time builds need this for
        /// calls coming in from native code, which is also why the method is static and takes only
        /// the raw state pointer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LoginWithTwitch_xlua_st_(System.IntPtr L)
        {
            // The translator is looked up from the state pointer on every call, so the wrapper
            // serves whichever Lua state invoked it. All conversions below must go through this
            // same translator, because the objects it hands out belong to that state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // On entry the stack holds only the arguments, so lua_gettop gives the argument count,
            // and indexes 1 to num are the arguments in the order Lua passed them.
            int num = XLua.LuaDLL.Lua.lua_gettop(L);
            try 
            {
                // Full form: request, success callback, error callback, custom data and a
                // string-to-string header dictionary. The && chain stops at the first false test,
                // so the count is checked before any type test, and every position is checked
                // before anything is converted. A mismatch therefore falls through to the next
                // branch instead of failing halfway. Each branch tests an exact count, so at most
                // one can match; a call with six arguments matches none.
                if (num == 5 && translator.Assignable<PlayFab.ClientModels.LoginWithTwitchRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    // GetObject converts the stack value to the request type. The explicit cast
                    // relies on Assignable having already confirmed that the value at index 1 fits
                    // this type.
                    PlayFab.ClientModels.LoginWithTwitchRequest _request = (PlayFab.ClientModels.LoginWithTwitchRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithTwitchRequest));
                    // GetDelegate wraps the Lua function at index 2 in a C# Action, so PlayFab can
                    // call back into Lua with the LoginResult. The error handler at index 3 is
                    // wrapped the same way, for PlayFabError.
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Custom data is read as plain object, so whatever Lua passes here is
                    // forwarded without any narrower type.
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // The value at index 5 is converted to Dictionary<string, string>. Its
                    // Assignable test in the branch condition has already accepted it, so this
                    // cast is not where a wrong headers type is meant to surface.
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // The wrapper returns right after this call, so anything Lua learns about the
                    // outcome comes through the two callbacks, not through a return value.
                    PlayFab.PlayFabClientAPI.LoginWithTwitch(_request, _resultCallback, _errorCallback, _customData, _extraHeaders);
                    // Returning 0 tells Lua that no results were pushed, so the Lua call itself
                    // yields nothing.
                    return 0;
                } 
                
                // Four-argument form with no headers; null is forwarded in their place. Example:
                // LoginWithTwitch(req, onOk, onErr, tag) has num 4, so it fails the count test of
                // the first branch and lands here.
                if(num == 4 && translator.Assignable<PlayFab.ClientModels.LoginWithTwitchRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.LoginWithTwitchRequest _request = (PlayFab.ClientModels.LoginWithTwitchRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithTwitchRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    PlayFab.PlayFabClientAPI.LoginWithTwitch(_request, _resultCallback, _errorCallback, _customData, null);
                    return 0;
                }
                
                // Shortest accepted form: only the request and both callbacks, with custom data
                // and headers both sent as null. A call with fewer than three arguments, such as a
                // request and one callback, matches no branch.
                if(num == 3 && translator.Assignable<PlayFab.ClientModels.LoginWithTwitchRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.LoginWithTwitchRequest _request = (PlayFab.ClientModels.LoginWithTwitchRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithTwitchRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    PlayFab.PlayFabClientAPI.LoginWithTwitch(_request, _resultCallback, _errorCallback, null, null);
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                    // Any exception thrown while converting arguments or inside the PlayFab call
                    // is reported to Lua as an error. Its text is this prefix followed by the
                    // exception's ToString output, which carries the type, message and stack
                    // trace.
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the count is not 3, 4 or 5, or when some argument fails its
            // Assignable test. The message names the PlayFab method so the failing Lua call can be
            // found.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithTwitch!");
        }
        
        /// <summary>
        /// Same dispatch as the Twitch wrapper, but index 1 must hold a
        /// LoginWithWindowsHelloRequest. The success callback still receives a LoginResult, so Lua
        /// code can share one login success handler between both wrappers.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LoginWithWindowsHello_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int num = XLua.LuaDLL.Lua.lua_gettop(L);
            try 
            {
                // A request of the wrong class, such as a Twitch login request, fails the first
                // Assignable test in every branch. That call ends in the invalid-arguments error
                // below rather than in a C# cast exception.
                if (num == 5 && translator.Assignable<PlayFab.ClientModels.LoginWithWindowsHelloRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LoginWithWindowsHelloRequest _request = (PlayFab.ClientModels.LoginWithWindowsHelloRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithWindowsHelloRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    PlayFab.PlayFabClientAPI.LoginWithWindowsHello(_request, _resultCallback, _errorCallback, _customData, _extraHeaders);
                    return 0;
                } 
                
                // With four arguments, the fourth is always custom data, never headers. A header
                // dictionary passed fourth would be taken as custom data, and the request would go
                // out with no extra headers.
                if(num == 4 && translator.Assignable<PlayFab.ClientModels.LoginWithWindowsHelloRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.LoginWithWindowsHelloRequest _request = (PlayFab.ClientModels.LoginWithWindowsHelloRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithWindowsHelloRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    PlayFab.PlayFabClientAPI.LoginWithWindowsHello(_request, _resultCallback, _errorCallback, _customData, null);
                    return 0;
                }
                
                if(num == 3 && translator.Assignable<PlayFab.ClientModels.LoginWithWindowsHelloRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.LoginWithWindowsHelloRequest _request = (PlayFab.ClientModels.LoginWithWindowsHelloRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithWindowsHelloRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Both optional parameters are forwarded as null, so any defaults for them are
                    // applied inside PlayFabClientAPI, not here.
                    PlayFab.PlayFabClientAPI.LoginWithWindowsHello(_request, _resultCallback, _errorCallback, null, null);
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                    // All System.Exception types are caught here, so none reach the native Lua
                    // side as C# exceptions; each becomes a Lua error instead.
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Distinct from the exception path above: this error means no call was attempted,
            // because no branch accepted the arguments.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithWindowsHello!");
        }
        
        /// <summary>
        /// Forwards to PlayFabClientAPI.Matchmake. The success callback type is
        /// Action&lt;MatchmakeResult&gt;, so the Lua function at index 2 is wrapped for that result
        /// type rather than for LoginResult.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Matchmake_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int num = XLua.LuaDLL.Lua.lua_gettop(L);
            try 
            {
                // Assignable for the callback type decides whether the value at index 2 can become
                // an Action<MatchmakeResult>. If it cannot, this branch is skipped before any
                // conversion starts.
                if (num == 5 && translator.Assignable<PlayFab.ClientModels.MatchmakeRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.MatchmakeResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.MatchmakeRequest _request = (PlayFab.ClientModels.MatchmakeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.MatchmakeRequest));
                    // Only reached once index 2 has passed its Assignable test, so GetDelegate
                    // gets a value already judged convertible to this Action type.
                    System.Action<PlayFab.ClientModels.MatchmakeResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.MatchmakeResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    PlayFab.PlayFabClientAPI.Matchmake(_request, _resultCallback, _errorCallback, _customData, _extraHeaders);
                    return 0;
                } 
                
                if(num == 4 && translator.Assignable<PlayFab.ClientModels.MatchmakeRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.MatchmakeResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.MatchmakeRequest _request = (PlayFab.ClientModels.MatchmakeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.MatchmakeRequest));
                    System.Action<PlayFab.ClientModels.MatchmakeResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.MatchmakeResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // Custom data is kept and headers are null; the rest of the call matches the
                    // five-argument form.
                    PlayFab.PlayFabClientAPI.Matchmake(_request, _resultCallback, _errorCallback, _customData, null);
                    return 0;
                }
                
                if(num == 3 && translator.Assignable<PlayFab.ClientModels.MatchmakeRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.MatchmakeResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.MatchmakeRequest _request = (PlayFab.ClientModels.MatchmakeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.MatchmakeRequest));
                    System.Action<PlayFab.ClientModels.MatchmakeResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.MatchmakeResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Three-argument Matchmake: the request and both handlers are converted
                    // exactly as in the longer forms, and only the two trailing parameters differ.
                    PlayFab.PlayFabClientAPI.Matchmake(_request, _resultCallback, _errorCallback, null, null);
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Example: Matchmake(req, onOk) has num 2, matches none of the three branches and ends
            // here.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.Matchmake!");
        }
        
        /// <summary>
        /// OpenTrade is the one wrapper in this file whose success type is named Response,
        /// OpenTradeResponse. The argument layout is otherwise the same as in the other six.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OpenTrade_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int num = XLua.LuaDLL.Lua.lua_gettop(L);
            try 
            {
                // Every branch requires the error callback as its third argument. Lua code cannot
                // pass only a success handler, because a two-argument call is rejected.
                if (num == 5 && translator.Assignable<PlayFab.ClientModels.OpenTradeRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.OpenTradeResponse>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.OpenTradeRequest _request = (PlayFab.ClientModels.OpenTradeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.OpenTradeRequest));
                    System.Action<PlayFab.ClientModels.OpenTradeResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.OpenTradeResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // Headers are taken only from the fifth position; no other branch reads a
                    // dictionary from the stack.
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    PlayFab.PlayFabClientAPI.OpenTrade(_request, _resultCallback, _errorCallback, _customData, _extraHeaders);
                    return 0;
                } 
                
                if(num == 4 && translator.Assignable<PlayFab.ClientModels.OpenTradeRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.OpenTradeResponse>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.OpenTradeRequest _request = (PlayFab.ClientModels.OpenTradeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.OpenTradeRequest));
                    System.Action<PlayFab.ClientModels.OpenTradeResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.OpenTradeResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // Four-argument OpenTrade forwards the custom value and a null header
                    // dictionary.
                    PlayFab.PlayFabClientAPI.OpenTrade(_request, _resultCallback, _errorCallback, _customData, null);
                    return 0;
                }
                
                if(num == 3 && translator.Assignable<PlayFab.ClientModels.OpenTradeRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.OpenTradeResponse>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.OpenTradeRequest _request = (PlayFab.ClientModels.OpenTradeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.OpenTradeRequest));
                    System.Action<PlayFab.ClientModels.OpenTradeResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.OpenTradeResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Only request and handlers; both optional values go to PlayFab as null.
                    PlayFab.PlayFabClientAPI.OpenTrade(_request, _resultCallback, _errorCallback, null, null);
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                    // Exception text is built by string concatenation, so the full exception,
                    // including any inner exception details that ToString prints, ends up in the
                    // Lua error message.
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // A wrong request type at index 1, a non-function handler or a count outside 3 to 5
            // all end here with the same message.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.OpenTrade!");
        }
        
        /// <summary>
        /// Wraps PayForPurchase, taking a PayForPurchaseRequest and calling back with a
        /// PayForPurchaseResult. Dispatch and error handling follow the pattern of the other
        /// wrappers here.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PayForPurchase_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int num = XLua.LuaDLL.Lua.lua_gettop(L);
            try 
            {
                // The five tests are checked in stack order, 1 to 5, after the count. The first
                // failing position ends the test, and the next branch then tries its own count.
                if (num == 5 && translator.Assignable<PlayFab.ClientModels.PayForPurchaseRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.PayForPurchaseResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.PayForPurchaseRequest _request = (PlayFab.ClientModels.PayForPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.PayForPurchaseRequest));
                    System.Action<PlayFab.ClientModels.PayForPurchaseResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.PayForPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // The converted values are passed straight through in the same order as on the
                    // Lua stack; the wrapper adds nothing of its own.
                    PlayFab.PlayFabClientAPI.PayForPurchase(_request, _resultCallback, _errorCallback, _customData, _extraHeaders);
                    return 0;
                } 
                
                if(num == 4 && translator.Assignable<PlayFab.ClientModels.PayForPurchaseRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.PayForPurchaseResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.PayForPurchaseRequest _request = (PlayFab.ClientModels.PayForPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.PayForPurchaseRequest));
                    System.Action<PlayFab.ClientModels.PayForPurchaseResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.PayForPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // Four-argument call: custom data forwarded, extra headers null.
                    PlayFab.PlayFabClientAPI.PayForPurchase(_request, _resultCallback, _errorCallback, _customData, null);
                    return 0;
                }
                
                if(num == 3 && translator.Assignable<PlayFab.ClientModels.PayForPurchaseRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.PayForPurchaseResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    // Converted in the same order as in the longer forms, because each value is
                    // read by its fixed stack index, not popped.
                    PlayFab.ClientModels.PayForPurchaseRequest _request = (PlayFab.ClientModels.PayForPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.PayForPurchaseRequest));
                    System.Action<PlayFab.ClientModels.PayForPurchaseResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.PayForPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    PlayFab.PlayFabClientAPI.PayForPurchase(_request, _resultCallback, _errorCallback, null, null);
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                    // This return hands the error to Lua; the catch block covers failures in
                    // GetObject and GetDelegate as well as in PayForPurchase itself.
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no branch accepted the arguments, so PayForPurchase was never called.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.PayForPurchase!");
        }
        
        /// <summary>
        /// Wraps PurchaseItem with PurchaseItemRequest and an Action&lt;PurchaseItemResult&gt;
        /// success callback, in the same three call shapes as the other wrappers.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PurchaseItem_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int num = XLua.LuaDLL.Lua.lua_gettop(L);
            try 
            {
                // All five positions must pass before the full PurchaseItem call is built. For
                // example, a Lua number at index 1 fails the request test, and the whole call is
                // rejected, since no other branch accepts five values.
                if (num == 5 && translator.Assignable<PlayFab.ClientModels.PurchaseItemRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.PurchaseItemResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.PurchaseItemRequest _request = (PlayFab.ClientModels.PurchaseItemRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.PurchaseItemRequest));
                    System.Action<PlayFab.ClientModels.PurchaseItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.PurchaseItemResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    PlayFab.PlayFabClientAPI.PurchaseItem(_request, _resultCallback, _errorCallback, _customData, _extraHeaders);
                    return 0;
                } 
                
                if(num == 4 && translator.Assignable<PlayFab.ClientModels.PurchaseItemRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.PurchaseItemResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.PurchaseItemRequest _request = (PlayFab.ClientModels.PurchaseItemRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.PurchaseItemRequest));
                    System.Action<PlayFab.ClientModels.PurchaseItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.PurchaseItemResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // The four-value form differs from the full form only in sending null headers.
                    PlayFab.PlayFabClientAPI.PurchaseItem(_request, _resultCallback, _errorCallback, _customData, null);
                    return 0;
                }
                
                if(num == 3 && translator.Assignable<PlayFab.ClientModels.PurchaseItemRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.PurchaseItemResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.PurchaseItemRequest _request = (PlayFab.ClientModels.PurchaseItemRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.PurchaseItemRequest));
                    System.Action<PlayFab.ClientModels.PurchaseItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.PurchaseItemResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // With three values, PurchaseItem receives null for both custom data and
                    // headers.
                    PlayFab.PlayFabClientAPI.PurchaseItem(_request, _resultCallback, _errorCallback, null, null);
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                    // The error is raised on the same state L that made the call, so the calling
                    // Lua code receives it.
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Names PurchaseItem in the message, because this error text is all the Lua side gets
            // about a rejected call.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.PurchaseItem!");
        }
        
        /// <summary>
        /// Wraps RedeemCoupon with RedeemCouponRequest and Action&lt;RedeemCouponResult&gt;. Like
        /// every wrapper here, it returns no values to Lua and relies on the two callbacks for the
        /// outcome.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RedeemCoupon_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int num = XLua.LuaDLL.Lua.lua_gettop(L);
            try 
            {
                // The fifth argument must be a Dictionary<string, string>; the Assignable test
                // decides whether a Lua value qualifies before the branch is taken.
                if (num == 5 && translator.Assignable<PlayFab.ClientModels.RedeemCouponRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.RedeemCouponResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.RedeemCouponRequest _request = (PlayFab.ClientModels.RedeemCouponRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RedeemCouponRequest));
                    System.Action<PlayFab.ClientModels.RedeemCouponResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RedeemCouponResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // Full five-argument RedeemCoupon call with custom data and extra headers both
                    // taken from Lua.
                    PlayFab.PlayFabClientAPI.RedeemCoupon(_request, _resultCallback, _errorCallback, _customData, _extraHeaders);
                    return 0;
                } 
                
                if(num == 4 && translator.Assignable<PlayFab.ClientModels.RedeemCouponRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.RedeemCouponResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.RedeemCouponRequest _request = (PlayFab.ClientModels.RedeemCouponRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RedeemCouponRequest));
                    System.Action<PlayFab.ClientModels.RedeemCouponResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RedeemCouponResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // Four arguments: headers are forwarded as null while custom data is kept.
                    PlayFab.PlayFabClientAPI.RedeemCoupon(_request, _resultCallback, _errorCallback, _customData, null);
                    return 0;
                }
                
                // The three-value form still needs both callbacks at indexes 2 and 3. A nil at
                // index 3 is accepted or rejected only as the error-callback Assignable test
                // decides.
                if(num == 3 && translator.Assignable<PlayFab.ClientModels.RedeemCouponRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.RedeemCouponResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.RedeemCouponRequest _request = (PlayFab.ClientModels.RedeemCouponRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RedeemCouponRequest));
                    System.Action<PlayFab.ClientModels.RedeemCouponResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RedeemCouponResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    PlayFab.PlayFabClientAPI.RedeemCoupon(_request, _resultCallback, _errorCallback, null, null);
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                    // Exceptions from RedeemCoupon or from argument conversion come back to Lua as
                    // errors carrying this prefix.
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Last fallback in the file: a count other than 3, 4 or 5, or a type mismatch at any
            // position, gives this RedeemCoupon-specific error.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.RedeemCoupon!");
        }
    }
}
