/*
 * Exposes seven static PlayFab client calls to Lua scripts: granting a character to a user, and
 * linking an Android device ID, custom ID, Facebook account, Game Center account, Google account
 * or iOS device ID. Each wrapper is a native-callable Lua C function. It looks up the
 * ObjectTranslator for the calling Lua state, reads the argument count from the stack, and tries
 * the five-, four- and three-argument forms in that order. A form matches only when the count is
 * exact and every slot passes the translator's Assignable check. The slots are then converted into
 * a request, a result delegate, an error delegate and, for the longer forms, custom data and extra
 * headers, and passed to the matching PlayFabClientAPI method. Nothing is pushed back to Lua, and
 * a thrown C# exception or an unmatched argument list becomes a Lua error.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;
namespace XLua.CSObjectWrap
{
    public partial class PlayFabPlayFabClientAPIWrap 
    {
        
        
        
        
        /// <summary>
        /// Lua C function for PlayFabClientAPI.GrantCharacterToUser. The MonoPInvokeCallback
        /// attribute names the lua_CSFunction delegate type so that native Lua code can call this
        /// static method in ahead-of-time Unity builds. The method receives only the raw lua_State
        /// pointer. It reports back solely through the Lua stack and its int return value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GrantCharacterToUser_xlua_st_(System.IntPtr L)
        {
            // Every conversion below goes through this translator, which maps between Lua stack
            // values and C# objects and delegates. It must be the translator belonging to this L,
            // so it is looked up from the pool using L as the key.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The call is static, so there is no self slot: the stack top equals the number of
            // arguments the Lua caller passed, and the first argument sits at index 1. For
            // example, a Lua call passing a request, a success function and an error function
            // gives a count of 3.
            int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
            // The try block covers both the type checks and the PlayFab call. An exception thrown
            // synchronously by either is caught below instead of propagating into the native Lua
            // frames that invoked this method.
            try {
                
                // Overloads are tried from the longest parameter list down. The count test comes
                // first and && short-circuits, so Assignable is never asked about an index past
                // the stack top. All five slots must pass. If one fails, the four- and
                // three-argument tests then fail on the count, so a five-argument call with one
                // bad slot ends in the invalid-arguments error and never falls back to a shorter
                // overload.
                if (gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GrantCharacterToUserRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GrantCharacterToUserResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    // The cast is required because GetObject is declared to return object. It
                    // relies on the Assignable check in the condition having accepted slot 1 for
                    // the request type.
                    PlayFab.ClientModels.GrantCharacterToUserRequest _request = (PlayFab.ClientModels.GrantCharacterToUserRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GrantCharacterToUserRequest));
                    // GetDelegate turns the Lua value in slot 2 into a typed Action that PlayFab
                    // can invoke later. Because this wrapper returns no values, this delegate is
                    // the only route by which a successful result can reach Lua code.
                    System.Action<PlayFab.ClientModels.GrantCharacterToUserResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GrantCharacterToUserResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Custom data is read as a plain object and handed to the API call without
                    // further conversion. Whatever the translator produces for slot 4 is what the
                    // PlayFab method receives.
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // Extra headers must convert to a Dictionary of string to string. This slot is
                    // the only difference between the five-argument form and the four-argument
                    // form.
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // Arguments are passed in the order they were read from the stack: request,
                    // success callback, error callback, custom data, extra headers.
                    PlayFab.PlayFabClientAPI.GrantCharacterToUser( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    // Returning 0 tells Lua that the function pushed no results, so a Lua
                    // expression that uses this call's value gets nothing. Outcomes have to be
                    // observed inside the callbacks.
                    return 0;
                }
                // Reached when the count is not 5. Exactly the first four slots are checked, with
                // the same types as the five-argument form, and no header dictionary is read.
                if (gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GrantCharacterToUserRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GrantCharacterToUserResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GrantCharacterToUserRequest _request = (PlayFab.ClientModels.GrantCharacterToUserRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GrantCharacterToUserRequest));
                    System.Action<PlayFab.ClientModels.GrantCharacterToUserResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GrantCharacterToUserResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GrantCharacterToUser( _request, _resultCallback, _errorCallback, _customData );
                    
                    return 0;
                }
                // The minimal form is a request plus both callbacks. A two-argument call, such as
                // one that omits the error handler, matches none of the three tests and falls
                // through to the invalid-arguments error.
                if (gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GrantCharacterToUserRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GrantCharacterToUserResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GrantCharacterToUserRequest _request = (PlayFab.ClientModels.GrantCharacterToUserRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GrantCharacterToUserRequest));
                    System.Action<PlayFab.ClientModels.GrantCharacterToUserResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GrantCharacterToUserResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GrantCharacterToUser( _request, _resultCallback, _errorCallback );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // The exception's string form is appended to the prefix and reported to Lua as an
                // error, so a Lua caller can catch it with pcall. That string form includes the
                // exception type, message and stack trace.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Only reached when no branch matched: six or more arguments, fewer than three, or a
            // slot that failed its type check. The message names the target method, so the
            // Lua-side error shows which binding rejected the call.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GrantCharacterToUser!");
            
        }
        
        /// <summary>
        /// Uses the same count-then-type dispatch as the GrantCharacterToUser wrapper. It targets
        /// PlayFabClientAPI.LinkAndroidDeviceID, with LinkAndroidDeviceIDRequest and
        /// LinkAndroidDeviceIDResult as the request and result types.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LinkAndroidDeviceID_xlua_st_(System.IntPtr L)
        {
            // The translator lookup and the argument count are taken before the try block. Any
            // failure in either of these two steps is not converted into the "c# exception:" Lua
            // error below.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
            try {
                
                // Callbacks are identified by position in every form: slot 2 is the success
                // handler, typed to LinkAndroidDeviceIDResult, and slot 3 is the error handler,
                // typed to PlayFabError. A Lua caller must keep that order.
                if (gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LinkAndroidDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkAndroidDeviceIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LinkAndroidDeviceIDRequest _request = (PlayFab.ClientModels.LinkAndroidDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkAndroidDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.LinkAndroidDeviceIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkAndroidDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // The API call is the last step of the branch. If it throws, nothing has been
                    // pushed to the stack, and the catch below reports the exception.
                    PlayFab.PlayFabClientAPI.LinkAndroidDeviceID( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                // Four-argument form: custom data without headers. Trace for a Lua call passing a
                // request, two functions and a table: a count of 4 makes the first test false at
                // its first operand. This test then checks slots 1 to 4, and on success the
                // four-parameter overload is called.
                if (gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LinkAndroidDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkAndroidDeviceIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LinkAndroidDeviceIDRequest _request = (PlayFab.ClientModels.LinkAndroidDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkAndroidDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.LinkAndroidDeviceIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkAndroidDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LinkAndroidDeviceID( _request, _resultCallback, _errorCallback, _customData );
                    
                    return 0;
                }
                // Three-argument form calls the overload that takes only the request and the two
                // callbacks. No custom data or headers are supplied from Lua on this path.
                if (gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LinkAndroidDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkAndroidDeviceIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LinkAndroidDeviceIDRequest _request = (PlayFab.ClientModels.LinkAndroidDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkAndroidDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.LinkAndroidDeviceIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkAndroidDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.LinkAndroidDeviceID( _request, _resultCallback, _errorCallback );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // Only exceptions thrown while this method is running end up here. Anything that
                // happens after the method returns can reach Lua only through the delegates it
                // passed on.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Control arrives here when every branch test was false. The try block finished
            // without returning, so no conversion ran and no PlayFab call was made.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LinkAndroidDeviceID!");
            
        }
        
        /// <summary>
        /// Wrapper for PlayFabClientAPI.LinkCustomID, with LinkCustomIDRequest and
        /// LinkCustomIDResult. Its argument handling is identical to the other wrappers in this
        /// part of the class, so a change to the dispatch pattern here must be repeated in each of
        /// them to keep Lua-side behaviour uniform.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LinkCustomID_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
            try {
                
                // Matching on an exact count means there are no optional trailing arguments in the
                // Lua sense. An explicitly passed nil still counts toward the stack top: a call
                // with a request, two callbacks, nil and nil has a count of 5, so only this branch
                // is tested for it.
                if (gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LinkCustomIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkCustomIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    // Slots are converted only after every check in the condition has passed. No
                    // slot is read out for a branch that is not taken.
                    PlayFab.ClientModels.LinkCustomIDRequest _request = (PlayFab.ClientModels.LinkCustomIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkCustomIDRequest));
                    System.Action<PlayFab.ClientModels.LinkCustomIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkCustomIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.LinkCustomID( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                if (gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LinkCustomIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkCustomIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LinkCustomIDRequest _request = (PlayFab.ClientModels.LinkCustomIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkCustomIDRequest));
                    System.Action<PlayFab.ClientModels.LinkCustomIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkCustomIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LinkCustomID( _request, _resultCallback, _errorCallback, _customData );
                    
                    return 0;
                }
                // Three-argument test for LinkCustomID. If it also fails, control leaves the try
                // block without a return and reaches the invalid-arguments error below.
                if (gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LinkCustomIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkCustomIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LinkCustomIDRequest _request = (PlayFab.ClientModels.LinkCustomIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkCustomIDRequest));
                    System.Action<PlayFab.ClientModels.LinkCustomIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkCustomIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.LinkCustomID( _request, _resultCallback, _errorCallback );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // The "c# exception:" prefix marks errors thrown from C#. This separates them from
                // the invalid-arguments text that is raised when no overload matches.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LinkCustomID!");
            
        }
        
        /// <summary>
        /// Wrapper for PlayFabClientAPI.LinkFacebookAccount, with LinkFacebookAccountRequest and
        /// LinkFacebookAccountResult. It keeps no state of its own between calls. Everything it
        /// needs comes from the lua_State pointer and the translator found for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LinkFacebookAccount_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
            try {
                
                // The checks run left to right and stop at the first false one. For a
                // five-argument call whose request slot fails, the callback, custom-data and
                // header slots are never examined.
                if (gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LinkFacebookAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkFacebookAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LinkFacebookAccountRequest _request = (PlayFab.ClientModels.LinkFacebookAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkFacebookAccountRequest));
                    System.Action<PlayFab.ClientModels.LinkFacebookAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkFacebookAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.LinkFacebookAccount( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                // Example: a count of 4 makes the five-argument test false at once. This test then
                // checks slots 1 to 4 before any of them is converted.
                if (gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LinkFacebookAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkFacebookAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LinkFacebookAccountRequest _request = (PlayFab.ClientModels.LinkFacebookAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkFacebookAccountRequest));
                    System.Action<PlayFab.ClientModels.LinkFacebookAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkFacebookAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LinkFacebookAccount( _request, _resultCallback, _errorCallback, _customData );
                    
                    return 0;
                }
                if (gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LinkFacebookAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkFacebookAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LinkFacebookAccountRequest _request = (PlayFab.ClientModels.LinkFacebookAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkFacebookAccountRequest));
                    System.Action<PlayFab.ClientModels.LinkFacebookAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkFacebookAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Nothing from this call is placed on the Lua stack. The wrapper reports zero
                    // Lua results whichever overload runs.
                    PlayFab.PlayFabClientAPI.LinkFacebookAccount( _request, _resultCallback, _errorCallback );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // Concatenating with + calls the exception's ToString, so the text Lua receives
                // also includes any inner exceptions.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LinkFacebookAccount!");
            
        }
        
        /// <summary>
        /// Wrapper for PlayFabClientAPI.LinkGameCenterAccount, with LinkGameCenterAccountRequest
        /// and LinkGameCenterAccountResult, using the same three forms as the wrappers above.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LinkGameCenterAccount_xlua_st_(System.IntPtr L)
        {
            // The translator is fetched from the pool on every call. The static method has no
            // field to hold it, and only L identifies which Lua state is calling.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
            try {
                
                // Slot 4 is tested against object, the least specific type, while slot 5 must be a
                // string-to-string Dictionary. Both must pass, together with the first three
                // slots, for the full form to be chosen.
                if (gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LinkGameCenterAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkGameCenterAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LinkGameCenterAccountRequest _request = (PlayFab.ClientModels.LinkGameCenterAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkGameCenterAccountRequest));
                    System.Action<PlayFab.ClientModels.LinkGameCenterAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkGameCenterAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.LinkGameCenterAccount( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                // Four-argument form for LinkGameCenterAccount. It is tried only after the
                // five-argument test failed, and it requires the count to be exactly 4.
                if (gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LinkGameCenterAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkGameCenterAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LinkGameCenterAccountRequest _request = (PlayFab.ClientModels.LinkGameCenterAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkGameCenterAccountRequest));
                    System.Action<PlayFab.ClientModels.LinkGameCenterAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkGameCenterAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LinkGameCenterAccount( _request, _resultCallback, _errorCallback, _customData );
                    
                    return 0;
                }
                if (gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LinkGameCenterAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkGameCenterAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LinkGameCenterAccountRequest _request = (PlayFab.ClientModels.LinkGameCenterAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkGameCenterAccountRequest));
                    System.Action<PlayFab.ClientModels.LinkGameCenterAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkGameCenterAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.LinkGameCenterAccount( _request, _resultCallback, _errorCallback );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Error path for LinkGameCenterAccount. It is reached with no side effects, because
            // every conversion and the API call sit inside branches that were not taken.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LinkGameCenterAccount!");
            
        }
        
        /// <summary>
        /// Wrapper for PlayFabClientAPI.LinkGoogleAccount, with LinkGoogleAccountRequest and
        /// LinkGoogleAccountResult, following the same count-then-type dispatch.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LinkGoogleAccount_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
            try {
                
                // Full form for LinkGoogleAccount: a request, a success Action of
                // LinkGoogleAccountResult, an error Action of PlayFabError, custom data and a
                // header dictionary, in exactly that stack order.
                if (gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LinkGoogleAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkGoogleAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LinkGoogleAccountRequest _request = (PlayFab.ClientModels.LinkGoogleAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkGoogleAccountRequest));
                    System.Action<PlayFab.ClientModels.LinkGoogleAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkGoogleAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.LinkGoogleAccount( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                if (gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LinkGoogleAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkGoogleAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LinkGoogleAccountRequest _request = (PlayFab.ClientModels.LinkGoogleAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkGoogleAccountRequest));
                    System.Action<PlayFab.ClientModels.LinkGoogleAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkGoogleAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LinkGoogleAccount( _request, _resultCallback, _errorCallback, _customData );
                    
                    return 0;
                }
                // Three-argument test for LinkGoogleAccount. A Lua call with a request and both
                // callbacks lands here after the count check fails in both tests above.
                if (gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LinkGoogleAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkGoogleAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LinkGoogleAccountRequest _request = (PlayFab.ClientModels.LinkGoogleAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkGoogleAccountRequest));
                    System.Action<PlayFab.ClientModels.LinkGoogleAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkGoogleAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.LinkGoogleAccount( _request, _resultCallback, _errorCallback );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for any argument list that none of the three LinkGoogleAccount forms
            // accepted. The message names LinkGoogleAccount so the failing binding can be
            // identified.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LinkGoogleAccount!");
            
        }
        
        /// <summary>
        /// Wrapper for PlayFabClientAPI.LinkIOSDeviceID, with LinkIOSDeviceIDRequest and
        /// LinkIOSDeviceIDResult. Like every method in this part of the class, it is private static
        /// and is only reached as a Lua C function.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LinkIOSDeviceID_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
            try {
                
                // Five-argument test for LinkIOSDeviceID. A count of exactly 5 is required before
                // any slot is checked, and all five slots must pass for this branch to run.
                if (gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LinkIOSDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkIOSDeviceIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LinkIOSDeviceIDRequest _request = (PlayFab.ClientModels.LinkIOSDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkIOSDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.LinkIOSDeviceIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkIOSDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.LinkIOSDeviceID( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                // Four-argument form. Custom data is read from slot 4 and no header dictionary is
                // passed to LinkIOSDeviceID.
                if (gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LinkIOSDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkIOSDeviceIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LinkIOSDeviceIDRequest _request = (PlayFab.ClientModels.LinkIOSDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkIOSDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.LinkIOSDeviceIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkIOSDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LinkIOSDeviceID( _request, _resultCallback, _errorCallback, _customData );
                    
                    return 0;
                }
                if (gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LinkIOSDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LinkIOSDeviceIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LinkIOSDeviceIDRequest _request = (PlayFab.ClientModels.LinkIOSDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkIOSDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.LinkIOSDeviceIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LinkIOSDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // The three-parameter overload receives only the request and the two delegates
                    // built from slots 2 and 3.
                    PlayFab.PlayFabClientAPI.LinkIOSDeviceID( _request, _resultCallback, _errorCallback );
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // Exceptions thrown during conversion or by LinkIOSDeviceID are reported to Lua
                // with the "c# exception:" prefix, as in every other wrapper here.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // No LinkIOSDeviceID form matched the count and slot types, so the call is rejected
            // before any conversion or API call.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LinkIOSDeviceID!");
            
        }
        
		
		
    }
}
