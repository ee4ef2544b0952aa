/*
 * Lets Lua scripts call a group of static PlayFab client API methods through XLua. Each private
 * static function receives a raw Lua state pointer and reads the arguments Lua pushed onto the
 * stack: a request object, a result delegate, an error delegate, and optionally custom data and a
 * header dictionary. It converts them to C# values and forwards them to the matching
 * PlayFabClientAPI method. Every function takes the same path: find the ObjectTranslator for the
 * state, count the stack, pick the overload whose argument count and types fit, call it and return
 * 0. A failed match or a thrown exception becomes a Lua error instead of crossing into native
 * code.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public partial class PlayFabPlayFabClientAPIWrap 
    {

        /// <summary>
        /// The attribute marks this static method as a native-callable lua_CSFunction, so the Lua
        /// runtime can invoke it directly on ahead-of-time compiled targets. The signature has to
        /// stay static, take the state pointer and return an int count of pushed results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AttributeInstall_xlua_st_(System.IntPtr L)
        {
            // The translator owns the mapping between Lua stack values and C# objects for this
            // particular Lua state, so it is fetched per call from the pool using L rather than
            // cached. Every Assignable, GetObject and GetDelegate call below goes through it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // lua_gettop returns the index of the top stack slot, which equals the number of
            // arguments the Lua caller passed. Arguments sit at indices 1 to that count, with
            // index 1 being the request.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            // Everything that touches the translator or the PlayFab call sits inside the try, so a
            // managed exception is reported to Lua as an error instead of unwinding through the
            // native Lua frames that called in.
            try {
                
                    // Five arguments: request, result callback, error callback, custom data and
                    // header dictionary. The count is compared exactly, so at most one branch in
                    // this method can match a call. With 5 arguments the later 4- and 3-argument
                    // tests fail on the count before any type check runs. The && chain stops at
                    // the first argument whose Lua value cannot be converted to the expected type.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.AttributeInstallRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AttributeInstallResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                    {
                        // The cast is needed because GetObject returns object. It is only reached
                        // after Assignable accepted index 1 for this request type.
                        PlayFab.ClientModels.AttributeInstallRequest _request = (PlayFab.ClientModels.AttributeInstallRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AttributeInstallRequest));
                        // GetDelegate wraps the Lua function at index 2 as a C# Action. PlayFab
                        // later hands that Action the result object, and from there the result
                        // reaches Lua code.
                        System.Action<PlayFab.ClientModels.AttributeInstallResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AttributeInstallResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        // Custom data is taken as plain object with no conversion, so whatever Lua
                        // value sits at index 4 is passed through for PlayFab to carry alongside
                        // the request.
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        // The header dictionary is read last, and only in this five-argument
                        // branch, so shorter calls never touch index 5.
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // The API call takes the two delegates instead of returning a value, so
                        // the outcome of the request is delivered through them and not through
                        // this function's return.
                        PlayFab.PlayFabClientAPI.AttributeInstall( _request, _resultCallback, _errorCallback, _customData, extraHeaders );
                        
                        
                        
                        // Returning 0 tells Lua that no values were pushed as results. A Lua
                        // caller that assigns the call's result therefore gets nothing back, and
                        // must read the outcome in the callbacks.
                        return 0;
                    }
                    // Four arguments: the same as the five-argument form minus the header
                    // dictionary, so the overload without extra headers is called. For example, a
                    // Lua call with request, two functions and a table yields a count of 4. The
                    // first test fails on the count, and this one checks indices 1 to 4 only.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.AttributeInstallRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AttributeInstallResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                    {
                        PlayFab.ClientModels.AttributeInstallRequest _request = (PlayFab.ClientModels.AttributeInstallRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AttributeInstallRequest));
                        System.Action<PlayFab.ClientModels.AttributeInstallResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AttributeInstallResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        
                        // Custom data is forwarded while headers are left to whatever this shorter
                        // overload does on its own.
                        PlayFab.PlayFabClientAPI.AttributeInstall( _request, _resultCallback, _errorCallback, _customData );
                        
                        
                        
                        return 0;
                    }
                    // Three arguments: only the request and the two callbacks, the minimum form
                    // accepted here. Calls with fewer than 3 or more than 5 arguments fail every
                    // branch.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.AttributeInstallRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AttributeInstallResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.AttributeInstallRequest _request = (PlayFab.ClientModels.AttributeInstallRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AttributeInstallRequest));
                        System.Action<PlayFab.ClientModels.AttributeInstallResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AttributeInstallResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        // Custom data and headers are both omitted, so the shortest
                        // AttributeInstall overload is used.
                        PlayFab.PlayFabClientAPI.AttributeInstall( _request, _resultCallback, _errorCallback );
                        
                        
                        
                        return 0;
                    }
                    
                
                // Reached when no branch matched. That happens when the count is outside 3 to 5,
                // or when some argument could not be converted, for example a number where a
                // callback function was expected. The message names the target API method so the
                // Lua side can see which call was rejected.
                return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.AttributeInstall!");
            } catch(System.Exception e) {
				// The exception text, including its stack trace as produced by string
				// concatenation, is appended to the message. This lets a failure inside PlayFab or
				// in argument conversion be read from the Lua error.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Bridges Lua calls to PlayFabClientAPI.CancelTrade using the same exact-count overload
        /// selection as the other functions in this class. Here the result callback receives a
        /// CancelTradeResponse.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CancelTrade_xlua_st_(System.IntPtr L)
        {
            // The translator is looked up per call, because one wrapper function can serve more
            // than one Lua state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                    // The five-argument form additionally carries a header dictionary at index 5.
                    // The Assignable checks run left to right and stop at the first failure, so a
                    // bad request at index 1 skips the remaining type checks.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.CancelTradeRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.CancelTradeResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                    {
                        PlayFab.ClientModels.CancelTradeRequest _request = (PlayFab.ClientModels.CancelTradeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.CancelTradeRequest));
                        System.Action<PlayFab.ClientModels.CancelTradeResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.CancelTradeResponse>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        // This is the only place in this method that reads index 5. Shorter calls
                        // never look at it.
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // No value comes back from this call. The trade cancellation outcome
                        // reaches Lua only through the two delegates built from indices 2 and 3.
                        PlayFab.PlayFabClientAPI.CancelTrade( _request, _resultCallback, _errorCallback, _customData, extraHeaders );
                        
                        
                        
                        return 0;
                    }
                    // A four-argument call, for instance request, two functions and a custom
                    // value, lands here and uses the overload without headers.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.CancelTradeRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.CancelTradeResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                    {
                        PlayFab.ClientModels.CancelTradeRequest _request = (PlayFab.ClientModels.CancelTradeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.CancelTradeRequest));
                        System.Action<PlayFab.ClientModels.CancelTradeResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.CancelTradeResponse>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        
                        PlayFab.PlayFabClientAPI.CancelTrade( _request, _resultCallback, _errorCallback, _customData );
                        
                        
                        
                        return 0;
                    }
                    // The three-argument form passes only the request and the two callbacks.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.CancelTradeRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.CancelTradeResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.CancelTradeRequest _request = (PlayFab.ClientModels.CancelTradeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.CancelTradeRequest));
                        System.Action<PlayFab.ClientModels.CancelTradeResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.CancelTradeResponse>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.CancelTrade( _request, _resultCallback, _errorCallback );
                        
                        
                        
                        // As in every branch, nothing is pushed on the Lua stack, so 0 results are
                        // reported.
                        return 0;
                    }
                    
                
                // No overload matched, so an error naming CancelTrade is raised to the Lua caller
                // instead of silently doing nothing.
                return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.CancelTrade!");
            } catch(System.Exception e) {
				// Managed exceptions thrown during conversion or by the API call are turned into a
				// Lua error carrying the exception text.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Bridges Lua calls to PlayFabClientAPI.ConfirmPurchase. The result callback type here is
        /// ConfirmPurchaseResult, and Assignable checks index 2 against exactly that delegate type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ConfirmPurchase_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The argument count alone decides which branch is even considered. The type checks
            // then only confirm that branch.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                    // Five arguments select the overload with a header dictionary. A Lua table at
                    // index 5 must be convertible to Dictionary<string, string> for this branch to
                    // be taken.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.ConfirmPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ConfirmPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                    {
                        PlayFab.ClientModels.ConfirmPurchaseRequest _request = (PlayFab.ClientModels.ConfirmPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ConfirmPurchaseRequest));
                        System.Action<PlayFab.ClientModels.ConfirmPurchaseResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ConfirmPurchaseResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        // Custom data is forwarded unchanged as object. This wrapper does not
                        // inspect it.
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        PlayFab.PlayFabClientAPI.ConfirmPurchase( _request, _resultCallback, _errorCallback, _customData, extraHeaders );
                        
                        
                        
                        return 0;
                    }
                    // With four arguments the header dictionary is left out of the forwarded call.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.ConfirmPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ConfirmPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                    {
                        PlayFab.ClientModels.ConfirmPurchaseRequest _request = (PlayFab.ClientModels.ConfirmPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ConfirmPurchaseRequest));
                        System.Action<PlayFab.ClientModels.ConfirmPurchaseResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ConfirmPurchaseResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        
                        PlayFab.PlayFabClientAPI.ConfirmPurchase( _request, _resultCallback, _errorCallback, _customData );
                        
                        
                        
                        return 0;
                    }
                    // With three arguments only the request and the two callbacks are forwarded.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.ConfirmPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ConfirmPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.ConfirmPurchaseRequest _request = (PlayFab.ClientModels.ConfirmPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ConfirmPurchaseRequest));
                        System.Action<PlayFab.ClientModels.ConfirmPurchaseResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ConfirmPurchaseResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.ConfirmPurchase( _request, _resultCallback, _errorCallback );
                        
                        
                        
                        return 0;
                    }
                    
                
                // Raised when the count is outside 3 to 5 or an argument's type does not fit the
                // branch its count selected.
                return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.ConfirmPurchase!");
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Bridges Lua calls to PlayFabClientAPI.ConsumeItem, selecting one of three overloads by
        /// exact argument count and then confirming argument types.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ConsumeItem_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // For example, calling with 3 arguments gives 3 here. Only the last branch can then
            // match.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                    // Five-argument form: request, result and error callbacks, custom data, and
                    // headers at index 5.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.ConsumeItemRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ConsumeItemResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                    {
                        PlayFab.ClientModels.ConsumeItemRequest _request = (PlayFab.ClientModels.ConsumeItemRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ConsumeItemRequest));
                        System.Action<PlayFab.ClientModels.ConsumeItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ConsumeItemResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // The ConsumeItem outcome arrives later through the result or error
                        // delegate, not through this function's return.
                        PlayFab.PlayFabClientAPI.ConsumeItem( _request, _resultCallback, _errorCallback, _customData, extraHeaders );
                        
                        
                        
                        return 0;
                    }
                    // Four-argument form without headers. A fifth argument of any kind would have
                    // moved the call to the first branch or to the error.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.ConsumeItemRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ConsumeItemResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                    {
                        PlayFab.ClientModels.ConsumeItemRequest _request = (PlayFab.ClientModels.ConsumeItemRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ConsumeItemRequest));
                        System.Action<PlayFab.ClientModels.ConsumeItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ConsumeItemResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        
                        PlayFab.PlayFabClientAPI.ConsumeItem( _request, _resultCallback, _errorCallback, _customData );
                        
                        
                        
                        return 0;
                    }
                    // Three-argument form with only the request and the two callbacks.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.ConsumeItemRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ConsumeItemResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.ConsumeItemRequest _request = (PlayFab.ClientModels.ConsumeItemRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ConsumeItemRequest));
                        System.Action<PlayFab.ClientModels.ConsumeItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ConsumeItemResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.ConsumeItem( _request, _resultCallback, _errorCallback );
                        
                        
                        
                        return 0;
                    }
                    
                
                // The error message names ConsumeItem so a mismatched Lua call can be traced to
                // this wrapper.
                return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.ConsumeItem!");
            } catch(System.Exception e) {
				// Exceptions become Lua errors here, so the C# exception does not propagate into
				// the native Lua call.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Bridges Lua calls to PlayFabClientAPI.CreateSharedGroup. The result callback is typed
        /// for CreateSharedGroupResult.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CreateSharedGroup_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The count is read once and reused by every branch test below.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                    // Five arguments select the overload taking a header dictionary as well as
                    // custom data.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.CreateSharedGroupRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.CreateSharedGroupResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                    {
                        PlayFab.ClientModels.CreateSharedGroupRequest _request = (PlayFab.ClientModels.CreateSharedGroupRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.CreateSharedGroupRequest));
                        System.Action<PlayFab.ClientModels.CreateSharedGroupResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.CreateSharedGroupResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        // The header dictionary comes from index 5 after Assignable has accepted
                        // it, so the cast matches the checked type.
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        PlayFab.PlayFabClientAPI.CreateSharedGroup( _request, _resultCallback, _errorCallback, _customData, extraHeaders );
                        
                        
                        
                        return 0;
                    }
                    // Four arguments: custom data is forwarded and headers are omitted.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.CreateSharedGroupRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.CreateSharedGroupResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                    {
                        PlayFab.ClientModels.CreateSharedGroupRequest _request = (PlayFab.ClientModels.CreateSharedGroupRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.CreateSharedGroupRequest));
                        System.Action<PlayFab.ClientModels.CreateSharedGroupResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.CreateSharedGroupResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        
                        PlayFab.PlayFabClientAPI.CreateSharedGroup( _request, _resultCallback, _errorCallback, _customData );
                        
                        
                        
                        return 0;
                    }
                    // Three arguments: the minimal call with the request and both callbacks.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.CreateSharedGroupRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.CreateSharedGroupResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.CreateSharedGroupRequest _request = (PlayFab.ClientModels.CreateSharedGroupRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.CreateSharedGroupRequest));
                        System.Action<PlayFab.ClientModels.CreateSharedGroupResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.CreateSharedGroupResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.CreateSharedGroup( _request, _resultCallback, _errorCallback );
                        
                        
                        
                        return 0;
                    }
                    
                
                // No overload fitted the count and types, so a Lua error naming CreateSharedGroup
                // is returned.
                return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.CreateSharedGroup!");
            } catch(System.Exception e) {
				// Any managed exception raised while converting arguments or calling the API is
				// reported to Lua with its text.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Bridges Lua calls to PlayFabClientAPI.ExecuteCloudScript. The result callback receives
        /// an ExecuteCloudScriptResult.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ExecuteCloudScript_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The top index equals the argument count because the stack holds only the caller's
            // arguments when this function starts.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                    // Five arguments take the header-carrying overload. Each of indices 1 to 5
                    // must pass its type check before any value is read.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.ExecuteCloudScriptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ExecuteCloudScriptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                    {
                        PlayFab.ClientModels.ExecuteCloudScriptRequest _request = (PlayFab.ClientModels.ExecuteCloudScriptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ExecuteCloudScriptRequest));
                        System.Action<PlayFab.ClientModels.ExecuteCloudScriptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ExecuteCloudScriptResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // The request is forwarded with both callbacks, so the script execution
                        // outcome is delivered to Lua through the delegate built from index 2 or
                        // 3.
                        PlayFab.PlayFabClientAPI.ExecuteCloudScript( _request, _resultCallback, _errorCallback, _customData, extraHeaders );
                        
                        
                        
                        return 0;
                    }
                    // Four arguments: request, callbacks and custom data, with no headers.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.ExecuteCloudScriptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ExecuteCloudScriptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                    {
                        PlayFab.ClientModels.ExecuteCloudScriptRequest _request = (PlayFab.ClientModels.ExecuteCloudScriptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ExecuteCloudScriptRequest));
                        System.Action<PlayFab.ClientModels.ExecuteCloudScriptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ExecuteCloudScriptResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        
                        PlayFab.PlayFabClientAPI.ExecuteCloudScript( _request, _resultCallback, _errorCallback, _customData );
                        
                        
                        
                        return 0;
                    }
                    // Three arguments: only the request and the two callbacks reach the API.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.ExecuteCloudScriptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ExecuteCloudScriptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.ExecuteCloudScriptRequest _request = (PlayFab.ClientModels.ExecuteCloudScriptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ExecuteCloudScriptRequest));
                        System.Action<PlayFab.ClientModels.ExecuteCloudScriptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ExecuteCloudScriptResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.ExecuteCloudScript( _request, _resultCallback, _errorCallback );
                        
                        
                        
                        return 0;
                    }
                    
                
                // Raised when the call shape does not match any of the three accepted overloads.
                return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.ExecuteCloudScript!");
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Bridges Lua calls to PlayFabClientAPI.GetAccountInfo with the same selection and error
        /// handling as the other wrappers. Here the result callback is typed for
        /// GetAccountInfoResult.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetAccountInfo_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // For example, a Lua call with 2 arguments gives 2 here, fails all three tests, and
            // ends in the invalid-arguments error.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                    // Five arguments select the overload with custom data and headers.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetAccountInfoRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetAccountInfoResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                    {
                        PlayFab.ClientModels.GetAccountInfoRequest _request = (PlayFab.ClientModels.GetAccountInfoRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetAccountInfoRequest));
                        System.Action<PlayFab.ClientModels.GetAccountInfoResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetAccountInfoResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // The account information arrives through the result delegate. This
                        // function pushes nothing back onto the Lua stack.
                        PlayFab.PlayFabClientAPI.GetAccountInfo( _request, _resultCallback, _errorCallback, _customData, extraHeaders );
                        
                        
                        
                        return 0;
                    }
                    // Four arguments select the overload with custom data but no headers.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetAccountInfoRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetAccountInfoResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                    {
                        PlayFab.ClientModels.GetAccountInfoRequest _request = (PlayFab.ClientModels.GetAccountInfoRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetAccountInfoRequest));
                        System.Action<PlayFab.ClientModels.GetAccountInfoResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetAccountInfoResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        object _customData = translator.GetObject(L, 4, typeof(object));
                        
                        PlayFab.PlayFabClientAPI.GetAccountInfo( _request, _resultCallback, _errorCallback, _customData );
                        
                        
                        
                        return 0;
                    }
                    // Three arguments select the minimal overload.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetAccountInfoRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetAccountInfoResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.GetAccountInfoRequest _request = (PlayFab.ClientModels.GetAccountInfoRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetAccountInfoRequest));
                        System.Action<PlayFab.ClientModels.GetAccountInfoResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetAccountInfoResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.GetAccountInfo( _request, _resultCallback, _errorCallback );
                        
                        
                        
                        return 0;
                    }
                    
                
                // When no branch matched, a Lua error naming GetAccountInfo is raised to the
                // caller.
                return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetAccountInfo!");
            } catch(System.Exception e) {
				// A managed exception is reported to Lua as an error carrying the exception's
				// text, as in every wrapper here.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
	}
}
