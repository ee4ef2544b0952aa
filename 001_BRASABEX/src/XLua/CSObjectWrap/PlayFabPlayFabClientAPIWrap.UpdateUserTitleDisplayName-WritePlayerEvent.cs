/*
 * Exposes seven static PlayFab client calls to Lua scripts through xLua: updating the title
 * display name, four store-receipt validations, and writing character and player events. Each
 * wrapper reads its arguments from the Lua stack and picks the 5-, 4- or 3-argument form by exact
 * count and by checking each slot's type. It then converts the slots to a request object, a
 * success callback, an error callback and the optional custom data and extra headers, and forwards
 * them to PlayFab.PlayFabClientAPI. Every wrapper returns zero Lua results, so outcomes reach Lua
 * only through the callbacks. Exceptions caught in a wrapper and argument lists that match no form
 * are both turned into Lua errors whose text names the cause.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public partial class PlayFabPlayFabClientAPIWrap 
    {
        /// <summary>
        /// Lua entry point for PlayFabClientAPI.UpdateUserTitleDisplayName, receiving the Lua state
        /// pointer L. The attribute marks the static method as one native code may call through a
        /// function pointer, which ahead-of-time compiled builds require. The int returned is the
        /// number of values left on the stack for Lua, and every successful path returns 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateUserTitleDisplayName_xlua_st_(RealStatePtr L)
        {
            // The translator tied to this Lua state does every type check and value conversion
            // below, so it is looked up once, before any slot is read.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Everything from counting arguments to the PlayFab call sits inside this try, so a
            // failure in conversion or in the call itself is reported as a Lua error instead of
            // propagating out of the callback.
            try {
                // lua_gettop gives the number of values on the stack, which for a called function
                // is its argument count, with slot 1 holding the first argument; for example
                // UpdateUserTitleDisplayName(req, onOk, onErr) gives 3.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Five-argument form, with slot 5 being a string-to-string dictionary of extra
                // headers. The count tests are exact, so if any type check fails with five
                // arguments, the 4- and 3-argument branches cannot match either and control ends
                // at the invalid-arguments error.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateUserTitleDisplayNameResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    // Slot 1 becomes the request object; the cast relies on the Assignable check
                    // above having accepted this slot for the same type.
                    PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest _request = (PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest));
                    // The Lua values in slots 2 and 3 are turned into C# delegates by the
                    // translator, so PlayFab can call back into Lua when the request succeeds or
                    // fails.
                    System.Action<PlayFab.ClientModels.UpdateUserTitleDisplayNameResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateUserTitleDisplayNameResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Slot 4 is read as plain object and handed on as custom data without any
                    // further conversion.
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // Extra headers are cast to the exact dictionary type that the slot 5 check
                    // required.
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // All five values are forwarded; the wrapper neither waits for nor inspects
                    // any outcome of the request.
                    PlayFab.PlayFabClientAPI.UpdateUserTitleDisplayName( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    // Nothing is pushed, so the Lua call itself yields no values; the result
                    // object reaches Lua only as the argument of the success callback.
                    return 0;
                }
                // Four-argument form: the same first three slots plus custom data, with no headers
                // dictionary.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateUserTitleDisplayNameResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest _request = (PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest));
                    System.Action<PlayFab.ClientModels.UpdateUserTitleDisplayNameResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateUserTitleDisplayNameResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    // Calls the four-parameter form, leaving out the extra headers.
                    PlayFab.PlayFabClientAPI.UpdateUserTitleDisplayName( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                // Shortest accepted form with only request, success callback and error callback; a
                // call with fewer than three arguments matches no branch.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateUserTitleDisplayNameResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest _request = (PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest));
                    System.Action<PlayFab.ClientModels.UpdateUserTitleDisplayNameResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateUserTitleDisplayNameResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Custom data and extra headers are both left out of this call.
                    PlayFab.PlayFabClientAPI.UpdateUserTitleDisplayName( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // An exception thrown inside the try is reported to Lua as "c# exception:"
                // followed by the exception's string form, which includes its type, message and
                // stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is not 3, 4 or 5 or a slot fails its type check; for example
            // two arguments, or a number in slot 1, end here with an error naming the API method.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UpdateUserTitleDisplayName!");
            
        }
        
        /// <summary>
        /// Lua entry point for ValidateAmazonIAPReceipt, built like the display-name wrapper. The
        /// request type is ValidateAmazonReceiptRequest, whose name differs from the API method's,
        /// and the success callback takes ValidateAmazonReceiptResult.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ValidateAmazonIAPReceipt_xlua_st_(RealStatePtr L)
        {
            // The lookup uses the same state L whose stack is read below, so conversions apply to
            // this call's arguments.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Argument count decides which of the three branches can apply; 3, 4 and 5 are the
                // only counts tested.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The && chain evaluates left to right and stops at the first failure, so a wrong
                // request type in slot 1 skips the remaining checks for this branch.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.ValidateAmazonReceiptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateAmazonReceiptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.ValidateAmazonReceiptRequest _request = (PlayFab.ClientModels.ValidateAmazonReceiptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateAmazonReceiptRequest));
                    // GetDelegate is asked for Action<ValidateAmazonReceiptResult>, the same type
                    // Assignable accepted for slot 2.
                    System.Action<PlayFab.ClientModels.ValidateAmazonReceiptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateAmazonReceiptResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // The header dictionary is only read in this branch, since only a
                    // five-argument call has a slot 5.
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // Hands the request to PlayFab with every optional value supplied.
                    PlayFab.PlayFabClientAPI.ValidateAmazonIAPReceipt( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                // With four arguments, slot 4 must still pass Assignable<object> before it is read
                // as custom data.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.ValidateAmazonReceiptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateAmazonReceiptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.ValidateAmazonReceiptRequest _request = (PlayFab.ClientModels.ValidateAmazonReceiptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateAmazonReceiptRequest));
                    System.Action<PlayFab.ClientModels.ValidateAmazonReceiptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateAmazonReceiptResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    // Forwards without extra headers.
                    PlayFab.PlayFabClientAPI.ValidateAmazonIAPReceipt( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                // Three-argument form for callers that pass neither custom data nor headers.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.ValidateAmazonReceiptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateAmazonReceiptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.ValidateAmazonReceiptRequest _request = (PlayFab.ClientModels.ValidateAmazonReceiptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateAmazonReceiptRequest));
                    System.Action<PlayFab.ClientModels.ValidateAmazonReceiptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateAmazonReceiptResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Only request and the two callbacks are forwarded.
                    PlayFab.PlayFabClientAPI.ValidateAmazonIAPReceipt( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // Exceptions from the conversions above or from the PlayFab call become a Lua
                // error carrying the exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // No form matched the supplied arguments, so the call fails with a message naming
            // ValidateAmazonIAPReceipt.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.ValidateAmazonIAPReceipt!");
            
        }
        
        /// <summary>
        /// Lua entry point for ValidateGooglePlayPurchase, taking a
        /// ValidateGooglePlayPurchaseRequest and a callback for ValidateGooglePlayPurchaseResult.
        /// Argument handling, return value and error paths follow the same pattern as the other
        /// wrappers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ValidateGooglePlayPurchase_xlua_st_(RealStatePtr L)
        {
            // Translator for this state; all Assignable, GetObject and GetDelegate calls below go
            // through it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // A call with six arguments, for example, gives 6 here and falls through every
                // branch to the invalid-arguments error.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // All five slots must pass their checks before any value is converted, so a failed
                // match leaves the stack untouched for the next test.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateGooglePlayPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest _request = (PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest));
                    // The success delegate is typed to ValidateGooglePlayPurchaseResult; a Lua
                    // value that cannot be made into this delegate type fails the slot 2 check
                    // above.
                    System.Action<PlayFab.ClientModels.ValidateGooglePlayPurchaseResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateGooglePlayPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // Forwards the purchase request with both callbacks, custom data and headers.
                    PlayFab.PlayFabClientAPI.ValidateGooglePlayPurchase( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                // Four arguments: the last slot is custom data, not headers.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateGooglePlayPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest _request = (PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest));
                    System.Action<PlayFab.ClientModels.ValidateGooglePlayPurchaseResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateGooglePlayPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    // Same call minus the headers dictionary.
                    PlayFab.PlayFabClientAPI.ValidateGooglePlayPurchase( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                // Three arguments: request and the two callbacks only.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateGooglePlayPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest _request = (PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateGooglePlayPurchaseRequest));
                    System.Action<PlayFab.ClientModels.ValidateGooglePlayPurchaseResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateGooglePlayPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Forwards the minimal set of arguments.
                    PlayFab.PlayFabClientAPI.ValidateGooglePlayPurchase( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // The string form of the exception is appended to the "c# exception:" prefix
                // before it reaches Lua.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Error for argument lists that matched none of the three forms, naming
            // ValidateGooglePlayPurchase.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.ValidateGooglePlayPurchase!");
            
        }
        
        /// <summary>
        /// Lua entry point for ValidateIOSReceipt, taking a ValidateIOSReceiptRequest and a
        /// callback for ValidateIOSReceiptResult; structured like the other wrappers, with the
        /// longest form tried first.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ValidateIOSReceipt_xlua_st_(RealStatePtr L)
        {
            // Looked up once per call, before the try, so the catch below can still report through
            // the same state L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Five arguments with request, two callbacks, custom data and headers in that
                // fixed order; swapping any two slots fails the type checks.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.ValidateIOSReceiptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateIOSReceiptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.ValidateIOSReceiptRequest _request = (PlayFab.ClientModels.ValidateIOSReceiptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateIOSReceiptRequest));
                    // The success callback must be convertible to
                    // Action<ValidateIOSReceiptResult>.
                    System.Action<PlayFab.ClientModels.ValidateIOSReceiptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateIOSReceiptResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // Forwards the receipt request with every optional value.
                    PlayFab.PlayFabClientAPI.ValidateIOSReceipt( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                // The four-argument test repeats the first three slot checks because the earlier
                // branch stopped at its count test.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.ValidateIOSReceiptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateIOSReceiptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.ValidateIOSReceiptRequest _request = (PlayFab.ClientModels.ValidateIOSReceiptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateIOSReceiptRequest));
                    System.Action<PlayFab.ClientModels.ValidateIOSReceiptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateIOSReceiptResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    // Calls without the headers dictionary.
                    PlayFab.PlayFabClientAPI.ValidateIOSReceipt( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                // Three-argument test; reached only when neither longer count matched.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.ValidateIOSReceiptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateIOSReceiptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.ValidateIOSReceiptRequest _request = (PlayFab.ClientModels.ValidateIOSReceiptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateIOSReceiptRequest));
                    System.Action<PlayFab.ClientModels.ValidateIOSReceiptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateIOSReceiptResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Request and callbacks only.
                    PlayFab.PlayFabClientAPI.ValidateIOSReceipt( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // Converts a thrown exception into a Lua error so the script sees the failure.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // None of the forms matched, so the error names ValidateIOSReceipt.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.ValidateIOSReceipt!");
            
        }
        
        /// <summary>
        /// Lua entry point for ValidateWindowsStoreReceipt. The request type is
        /// ValidateWindowsReceiptRequest and the success callback takes
        /// ValidateWindowsReceiptResult, while the C# method name carries the word Store.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ValidateWindowsStoreReceipt_xlua_st_(RealStatePtr L)
        {
            // The translator comes from the pool keyed by the state pointer.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Count of arguments Lua passed, used for the exact-match tests that follow.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Five-argument form; each slot is checked against the type it will be converted
                // to below.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.ValidateWindowsReceiptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateWindowsReceiptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.ValidateWindowsReceiptRequest _request = (PlayFab.ClientModels.ValidateWindowsReceiptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateWindowsReceiptRequest));
                    // The Lua callback in slot 2 becomes an Action<ValidateWindowsReceiptResult>.
                    System.Action<PlayFab.ClientModels.ValidateWindowsReceiptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateWindowsReceiptResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // Forwards all five values.
                    PlayFab.PlayFabClientAPI.ValidateWindowsStoreReceipt( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                // Four-argument form: custom data present, headers absent.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.ValidateWindowsReceiptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateWindowsReceiptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.ValidateWindowsReceiptRequest _request = (PlayFab.ClientModels.ValidateWindowsReceiptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateWindowsReceiptRequest));
                    System.Action<PlayFab.ClientModels.ValidateWindowsReceiptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateWindowsReceiptResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    // Forwards request, callbacks and custom data.
                    PlayFab.PlayFabClientAPI.ValidateWindowsStoreReceipt( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                // Three-argument form with only the required values.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.ValidateWindowsReceiptRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ValidateWindowsReceiptResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.ValidateWindowsReceiptRequest _request = (PlayFab.ClientModels.ValidateWindowsReceiptRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ValidateWindowsReceiptRequest));
                    System.Action<PlayFab.ClientModels.ValidateWindowsReceiptResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ValidateWindowsReceiptResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Minimal forwarding call.
                    PlayFab.PlayFabClientAPI.ValidateWindowsStoreReceipt( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // Any exception raised while converting or calling ends up as a Lua error with the
                // exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Fallback error for unmatched arguments, naming ValidateWindowsStoreReceipt.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.ValidateWindowsStoreReceipt!");
            
        }
        
        /// <summary>
        /// Lua entry point for WriteCharacterEvent, taking a WriteClientCharacterEventRequest. Its
        /// success callback takes WriteEventResponse, the same result type the player-event wrapper
        /// uses; argument matching and error reporting follow the other wrappers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_WriteCharacterEvent_xlua_st_(RealStatePtr L)
        {
            // Translator for the state that invoked this function.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Arguments counted before any conversion so the branch can be chosen.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Five-argument test with the character request in slot 1 and the
                // WriteEventResponse callback in slot 2.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.WriteClientCharacterEventRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.WriteClientCharacterEventRequest _request = (PlayFab.ClientModels.WriteClientCharacterEventRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.WriteClientCharacterEventRequest));
                    // The success delegate is typed to WriteEventResponse, matching the slot 2
                    // check.
                    System.Action<PlayFab.ClientModels.WriteEventResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // Writes the character event with every optional value supplied.
                    PlayFab.PlayFabClientAPI.WriteCharacterEvent( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                // Four-argument form without headers.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.WriteClientCharacterEventRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.WriteClientCharacterEventRequest _request = (PlayFab.ClientModels.WriteClientCharacterEventRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.WriteClientCharacterEventRequest));
                    System.Action<PlayFab.ClientModels.WriteEventResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    // Forwards without extra headers.
                    PlayFab.PlayFabClientAPI.WriteCharacterEvent( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                // Three-argument form: request and the two callbacks.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.WriteClientCharacterEventRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.WriteClientCharacterEventRequest _request = (PlayFab.ClientModels.WriteClientCharacterEventRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.WriteClientCharacterEventRequest));
                    System.Action<PlayFab.ClientModels.WriteEventResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Minimal call with only the required arguments.
                    PlayFab.PlayFabClientAPI.WriteCharacterEvent( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // Thrown exceptions become a Lua error prefixed with "c# exception:".
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no form matched, with a message naming WriteCharacterEvent.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.WriteCharacterEvent!");
            
        }
        
        /// <summary>
        /// Lua entry point for WritePlayerEvent, taking a WriteClientPlayerEventRequest and, like
        /// WriteCharacterEvent, a WriteEventResponse success callback; only the request type and
        /// the target method differ between the two wrappers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_WritePlayerEvent_xlua_st_(RealStatePtr L)
        {
            // Translator lookup for this Lua state, done before argument handling begins.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // The number of arguments passed from Lua decides which of the three forms can
                // apply.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Five-argument test; a character-event request in slot 1 fails the check here
                // because the expected type is WriteClientPlayerEventRequest.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.WriteClientPlayerEventRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.WriteClientPlayerEventRequest _request = (PlayFab.ClientModels.WriteClientPlayerEventRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.WriteClientPlayerEventRequest));
                    // Success callback converted to Action<WriteEventResponse>.
                    System.Action<PlayFab.ClientModels.WriteEventResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // Writes the player event with custom data and headers.
                    PlayFab.PlayFabClientAPI.WritePlayerEvent( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                // Four-argument form: request, callbacks and custom data.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.WriteClientPlayerEventRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.WriteClientPlayerEventRequest _request = (PlayFab.ClientModels.WriteClientPlayerEventRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.WriteClientPlayerEventRequest));
                    System.Action<PlayFab.ClientModels.WriteEventResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    // Forwards without the headers dictionary.
                    PlayFab.PlayFabClientAPI.WritePlayerEvent( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                // Three-argument form with only the required values.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.WriteClientPlayerEventRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.WriteClientPlayerEventRequest _request = (PlayFab.ClientModels.WriteClientPlayerEventRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.WriteClientPlayerEventRequest));
                    System.Action<PlayFab.ClientModels.WriteEventResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Minimal forwarding call; the wrapper still returns no Lua values.
                    PlayFab.PlayFabClientAPI.WritePlayerEvent( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // Exception text is passed to Lua as the error message.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Final error for unmatched arguments, naming WritePlayerEvent.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.WritePlayerEvent!");
            
        }
    }
}
