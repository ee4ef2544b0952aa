/*
 * Exposes seven static PlayFab client calls to Lua scripts as xLua callback functions. Each one
 * reads its arguments off the Lua stack and converts them into a request object, success and error
 * delegates, optional custom data and optional extra headers, then forwards them to the matching
 * PlayFab.PlayFabClientAPI method. Each wrapper picks an overload only by exact argument count
 * (five, four or three) and by a type check at every stack slot. Nothing is pushed back to Lua:
 * outcomes reach the script later through the converted delegates. Unmatched argument lists and
 * exceptions during conversion or the call both become Lua errors with a descriptive message.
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
        /// The attribute marks this static method as a native-callable function with the
        /// lua_CSFunction signature, so Lua can invoke it directly. Its int return is the number of
        /// values the function leaves on the Lua stack as results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RegisterForIOSPushNotification_xlua_st_(RealStatePtr L)
        {
            // The translator is looked up on every call from the pool, so the wrapper works with
            // whichever Lua state invoked it. Every Assignable, GetObject and GetDelegate call
            // below goes through this translator.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The try covers only the work done synchronously here: argument conversion and
            // starting the PlayFab call. An exception thrown later inside one of the callback
            // delegates is outside this block.
            try {
                // lua_gettop gives the number of values the script passed in. A Lua call such as
                // RegisterForIOSPushNotification(req, onOk, onErr) yields 3 here, so only the last
                // branch can match.
                int __gen_param_count_1 = LuaAPI.lua_gettop(L);
            
                // Each branch requires the exact count and checks every slot left to right with
                // short-circuiting, so later slots are not inspected once one fails. Suppose five
                // values are passed and slot 5 is not a string-to-string Dictionary. This test
                // fails, the count rules out the other two branches, and the call ends in the
                // invalid-arguments error.
                if(__gen_param_count_1 == 5&& translator.Assignable<PlayFab.ClientModels.RegisterForIOSPushNotificationRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RegisterForIOSPushNotificationResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    // GetObject fetches slot 1, and the explicit cast restores the static request
                    // type. The cast depends on the Assignable check above having accepted that
                    // slot.
                    PlayFab.ClientModels.RegisterForIOSPushNotificationRequest __gen_request = (PlayFab.ClientModels.RegisterForIOSPushNotificationRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RegisterForIOSPushNotificationRequest));
                    // GetDelegate turns the Lua value at slot 2 into a C# Action that PlayFab can
                    // invoke with the result once the request completes.
                    System.Action<PlayFab.ClientModels.RegisterForIOSPushNotificationResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RegisterForIOSPushNotificationResult>>(L, 2);
                    // The error delegate is converted separately from slot 3. Arguments are
                    // matched by position only, so a script must pass the success handler before
                    // the error handler.
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Slot 4 is read as plain System.Object with no cast. Whatever value the
                    // translator produces is handed to PlayFab unchanged as custom data.
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    // Slot 5 supplies extra headers as string keys and values. Only this
                    // five-argument branch reads it.
                    System.Collections.Generic.Dictionary<string, string> __gen_extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // This call only starts the request. The wrapper does not wait for it, and no
                    // return value is captured.
                    PlayFab.PlayFabClientAPI.RegisterForIOSPushNotification( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData, __gen_extraHeaders );
                    
                    
                    
                    // Returning 0 tells Lua the function produced no results, so local r =
                    // RegisterForIOSPushNotification(...) leaves r nil.
                    return 0;
                }
                // This is the same as the five-argument path without the headers dictionary. The
                // four-parameter PlayFab overload is called, so any header handling is left to it.
                if(__gen_param_count_1 == 4&& translator.Assignable<PlayFab.ClientModels.RegisterForIOSPushNotificationRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RegisterForIOSPushNotificationResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.RegisterForIOSPushNotificationRequest __gen_request = (PlayFab.ClientModels.RegisterForIOSPushNotificationRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RegisterForIOSPushNotificationRequest));
                    System.Action<PlayFab.ClientModels.RegisterForIOSPushNotificationResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RegisterForIOSPushNotificationResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.RegisterForIOSPushNotification( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData );
                    
                    
                    
                    return 0;
                }
                // This is the shortest accepted form: the request plus both delegates. Calls with
                // fewer than three or more than five arguments never match any branch.
                if(__gen_param_count_1 == 3&& translator.Assignable<PlayFab.ClientModels.RegisterForIOSPushNotificationRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RegisterForIOSPushNotificationResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.RegisterForIOSPushNotificationRequest __gen_request = (PlayFab.ClientModels.RegisterForIOSPushNotificationRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RegisterForIOSPushNotificationRequest));
                    System.Action<PlayFab.ClientModels.RegisterForIOSPushNotificationResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RegisterForIOSPushNotificationResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.RegisterForIOSPushNotification( __gen_request, __gen_callback, __gen_errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception __gen_e) {
                // String concatenation calls the exception's ToString, so the Lua error text is
                // "c# exception:" followed by the exception's type, message and stack trace. The
                // luaL_error result is returned so the error reaches the calling script.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Control reaches this line only when every branch failed, either because the count
            // was not 3, 4 or 5 or because a slot failed its type check. The message names the
            // target API so the script author can tell which wrapper rejected the call.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.RegisterForIOSPushNotification!");
            
        }
        
        /// <summary>
        /// This has the same dispatch shape as the wrapper above, but targets RegisterPlayFabUser
        /// with a RegisterPlayFabUserResult success delegate.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RegisterPlayFabUser_xlua_st_(RealStatePtr L)
        {
            // No translator state is stored between calls. Each invocation resolves its own
            // translator before touching the stack.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // For example, with four arguments the count is 4, so the five-argument test fails
                // at once and the four-argument test decides the outcome.
                int __gen_param_count_1 = LuaAPI.lua_gettop(L);
            
                // The branches are mutually exclusive by count, so reordering them would not
                // change which one matches. Adding a new overload means adding a new count-guarded
                // branch.
                if(__gen_param_count_1 == 5&& translator.Assignable<PlayFab.ClientModels.RegisterPlayFabUserRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RegisterPlayFabUserResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.RegisterPlayFabUserRequest __gen_request = (PlayFab.ClientModels.RegisterPlayFabUserRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RegisterPlayFabUserRequest));
                    // The success delegate type here is Action<RegisterPlayFabUserResult>, and
                    // slot 2 must be assignable to exactly that type.
                    System.Action<PlayFab.ClientModels.RegisterPlayFabUserResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RegisterPlayFabUserResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    // The headers dictionary is cast from the object returned for slot 5, relying
                    // on the Assignable test for the same type.
                    System.Collections.Generic.Dictionary<string, string> __gen_extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // All five converted values are passed in declaration order, matching the
                    // five-parameter PlayFab overload.
                    PlayFab.PlayFabClientAPI.RegisterPlayFabUser( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData, __gen_extraHeaders );
                    
                    
                    
                    // Each branch returns as soon as its call starts, so control never falls
                    // through to a later branch.
                    return 0;
                }
                // The four-argument branch repeats the first four slot checks. None of the earlier
                // checks are reused, because the first branch's count test stops its chain before
                // any type is examined.
                if(__gen_param_count_1 == 4&& translator.Assignable<PlayFab.ClientModels.RegisterPlayFabUserRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RegisterPlayFabUserResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.RegisterPlayFabUserRequest __gen_request = (PlayFab.ClientModels.RegisterPlayFabUserRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RegisterPlayFabUserRequest));
                    System.Action<PlayFab.ClientModels.RegisterPlayFabUserResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RegisterPlayFabUserResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.RegisterPlayFabUser( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData );
                    
                    
                    
                    return 0;
                }
                // Three arguments select the overload without custom data or headers.
                if(__gen_param_count_1 == 3&& translator.Assignable<PlayFab.ClientModels.RegisterPlayFabUserRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RegisterPlayFabUserResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.RegisterPlayFabUserRequest __gen_request = (PlayFab.ClientModels.RegisterPlayFabUserRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RegisterPlayFabUserRequest));
                    System.Action<PlayFab.ClientModels.RegisterPlayFabUserResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RegisterPlayFabUserResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.RegisterPlayFabUser( __gen_request, __gen_callback, __gen_errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception __gen_e) {
                // An exception thrown while converting any slot, before PlayFab is reached, also
                // lands here. For example, an exception from GetObject aborts the branch and
                // becomes a Lua error.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // This message names RegisterPlayFabUser and must stay in step with the API this
            // wrapper forwards to.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.RegisterPlayFabUser!");
            
        }
        
        /// <summary>
        /// This wrapper forwards to RegisterWithWindowsHello. Unlike the others, its success
        /// delegate is typed Action&lt;LoginResult&gt; rather than a result type named after the
        /// request.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RegisterWithWindowsHello_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // The count is read once and reused by all three tests below.
                int __gen_param_count_1 = LuaAPI.lua_gettop(L);
            
                // Slot 2 is checked against Action<LoginResult>, so the script's success handler
                // is converted to that delegate type.
                if(__gen_param_count_1 == 5&& translator.Assignable<PlayFab.ClientModels.RegisterWithWindowsHelloRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.RegisterWithWindowsHelloRequest __gen_request = (PlayFab.ClientModels.RegisterWithWindowsHelloRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RegisterWithWindowsHelloRequest));
                    // GetDelegate produces an Action<LoginResult>, so the Lua handler is later
                    // called with a login result object.
                    System.Action<PlayFab.ClientModels.LoginResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> __gen_extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // As in the other wrappers, the login result is delivered only through the
                    // delegate. This method returns before it arrives.
                    PlayFab.PlayFabClientAPI.RegisterWithWindowsHello( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData, __gen_extraHeaders );
                    
                    
                    
                    return 0;
                }
                // This branch omits the headers argument, and slots 1 to 4 keep the same meaning
                // as in the five-argument form.
                if(__gen_param_count_1 == 4&& translator.Assignable<PlayFab.ClientModels.RegisterWithWindowsHelloRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.RegisterWithWindowsHelloRequest __gen_request = (PlayFab.ClientModels.RegisterWithWindowsHelloRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RegisterWithWindowsHelloRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.RegisterWithWindowsHello( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData );
                    
                    
                    
                    return 0;
                }
                // Three arguments: request, login-result handler and error handler.
                if(__gen_param_count_1 == 3&& translator.Assignable<PlayFab.ClientModels.RegisterWithWindowsHelloRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.RegisterWithWindowsHelloRequest __gen_request = (PlayFab.ClientModels.RegisterWithWindowsHelloRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RegisterWithWindowsHelloRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.RegisterWithWindowsHello( __gen_request, __gen_callback, __gen_errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception __gen_e) {
                // Synchronous failures inside RegisterWithWindowsHello are reported to Lua with
                // the same prefix as the other wrappers.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Reached on a wrong argument count or a failed slot type check.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.RegisterWithWindowsHello!");
            
        }
        
        /// <summary>
        /// This wrapper forwards to RemoveContactEmail, with a RemoveContactEmailResult success
        /// delegate and the shared three-way overload dispatch.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveContactEmail_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // An empty call has a count of 0 and matches no branch, so it ends with the
                // invalid-arguments error below.
                int __gen_param_count_1 = LuaAPI.lua_gettop(L);
            
                // The headers type is checked last, so a wrong request type at slot 1 ends this
                // test before any other slot is examined.
                if(__gen_param_count_1 == 5&& translator.Assignable<PlayFab.ClientModels.RemoveContactEmailRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveContactEmailResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.RemoveContactEmailRequest __gen_request = (PlayFab.ClientModels.RemoveContactEmailRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveContactEmailRequest));
                    // The converted success delegate is typed Action<RemoveContactEmailResult>.
                    System.Action<PlayFab.ClientModels.RemoveContactEmailResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveContactEmailResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Custom data is taken as-is from slot 4, with no cast or type restriction
                    // beyond System.Object.
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> __gen_extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // This only starts the request, and the wrapper leaves the Lua stack without
                    // pushing any result.
                    PlayFab.PlayFabClientAPI.RemoveContactEmail( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData, __gen_extraHeaders );
                    
                    
                    
                    return 0;
                }
                // The four-argument form is chosen when the script passes custom data but no
                // headers.
                if(__gen_param_count_1 == 4&& translator.Assignable<PlayFab.ClientModels.RemoveContactEmailRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveContactEmailResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.RemoveContactEmailRequest __gen_request = (PlayFab.ClientModels.RemoveContactEmailRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveContactEmailRequest));
                    System.Action<PlayFab.ClientModels.RemoveContactEmailResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveContactEmailResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.RemoveContactEmail( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData );
                    
                    
                    
                    return 0;
                }
                // This is the minimal form, with no custom data and no headers.
                if(__gen_param_count_1 == 3&& translator.Assignable<PlayFab.ClientModels.RemoveContactEmailRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveContactEmailResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.RemoveContactEmailRequest __gen_request = (PlayFab.ClientModels.RemoveContactEmailRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveContactEmailRequest));
                    System.Action<PlayFab.ClientModels.RemoveContactEmailResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveContactEmailResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.RemoveContactEmail( __gen_request, __gen_callback, __gen_errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception __gen_e) {
                // Exceptions become Lua errors rather than escaping into native code. The error
                // message carries the full exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // The message names RemoveContactEmail to identify the rejected call.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.RemoveContactEmail!");
            
        }
        
        /// <summary>
        /// This wrapper forwards RemoveFriend requests from Lua, converting slot 2 into an
        /// Action&lt;RemoveFriendResult&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveFriend_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // The branch conditions below compare this count exactly; none of them accept
                // ranges.
                int __gen_param_count_1 = LuaAPI.lua_gettop(L);
            
                // All five slot checks must pass before any value is converted, so no partial
                // conversion happens when a late slot is wrong.
                if(__gen_param_count_1 == 5&& translator.Assignable<PlayFab.ClientModels.RemoveFriendRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveFriendResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.RemoveFriendRequest __gen_request = (PlayFab.ClientModels.RemoveFriendRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveFriendRequest));
                    System.Action<PlayFab.ClientModels.RemoveFriendResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveFriendResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Slot 4 is converted without a cast because its target type is System.Object.
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> __gen_extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // Arguments are passed in the same positional order in which they were read
                    // from the stack.
                    PlayFab.PlayFabClientAPI.RemoveFriend( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData, __gen_extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count_1 == 4&& translator.Assignable<PlayFab.ClientModels.RemoveFriendRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveFriendResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.RemoveFriendRequest __gen_request = (PlayFab.ClientModels.RemoveFriendRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveFriendRequest));
                    System.Action<PlayFab.ClientModels.RemoveFriendResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveFriendResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.RemoveFriend( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData );
                    
                    
                    
                    return 0;
                }
                // Three arguments select the RemoveFriend overload without custom data or headers.
                if(__gen_param_count_1 == 3&& translator.Assignable<PlayFab.ClientModels.RemoveFriendRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveFriendResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.RemoveFriendRequest __gen_request = (PlayFab.ClientModels.RemoveFriendRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveFriendRequest));
                    System.Action<PlayFab.ClientModels.RemoveFriendResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveFriendResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.RemoveFriend( __gen_request, __gen_callback, __gen_errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception __gen_e) {
                // This catches exceptions from slot conversion or from the synchronous part of
                // RemoveFriend.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // No branch matched, so the script receives an invalid-arguments error naming
            // RemoveFriend.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.RemoveFriend!");
            
        }
        
        /// <summary>
        /// This wrapper forwards to RemoveGenericID, using a RemoveGenericIDResult success
        /// delegate.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveGenericID_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // The argument count alone picks which overload test can succeed: 5, 4 or 3.
                int __gen_param_count_1 = LuaAPI.lua_gettop(L);
            
                // The request slot must be assignable to RemoveGenericIDRequest, so a request
                // object built for another API fails here.
                if(__gen_param_count_1 == 5&& translator.Assignable<PlayFab.ClientModels.RemoveGenericIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveGenericIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.RemoveGenericIDRequest __gen_request = (PlayFab.ClientModels.RemoveGenericIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveGenericIDRequest));
                    System.Action<PlayFab.ClientModels.RemoveGenericIDResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveGenericIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    // Extra headers are read only when exactly five arguments were passed.
                    System.Collections.Generic.Dictionary<string, string> __gen_extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.RemoveGenericID( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData, __gen_extraHeaders );
                    
                    
                    
                    return 0;
                }
                // This branch handles request, two handlers and custom data.
                if(__gen_param_count_1 == 4&& translator.Assignable<PlayFab.ClientModels.RemoveGenericIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveGenericIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.RemoveGenericIDRequest __gen_request = (PlayFab.ClientModels.RemoveGenericIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveGenericIDRequest));
                    System.Action<PlayFab.ClientModels.RemoveGenericIDResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveGenericIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.RemoveGenericID( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData );
                    
                    
                    
                    return 0;
                }
                // This handles the three-argument form, the smallest argument list any of these
                // wrappers accepts.
                if(__gen_param_count_1 == 3&& translator.Assignable<PlayFab.ClientModels.RemoveGenericIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveGenericIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.RemoveGenericIDRequest __gen_request = (PlayFab.ClientModels.RemoveGenericIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveGenericIDRequest));
                    System.Action<PlayFab.ClientModels.RemoveGenericIDResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveGenericIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.RemoveGenericID( __gen_request, __gen_callback, __gen_errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception __gen_e) {
                // The exception's full text is passed to Lua under the common "c# exception:"
                // prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Control reaches this line when the argument count or a slot type rules out every
            // overload.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.RemoveGenericID!");
            
        }
        
        /// <summary>
        /// This wrapper forwards to RemoveSharedGroupMembers. It uses the same count-then-type
        /// dispatch as every wrapper in this class.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveSharedGroupMembers_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // For example, six arguments give a count of 6, which no branch accepts, so the
                // call fails with the invalid-arguments error.
                int __gen_param_count_1 = LuaAPI.lua_gettop(L);
            
                // The checks run in slot order 1 to 5, and the first failure stops the test.
                if(__gen_param_count_1 == 5&& translator.Assignable<PlayFab.ClientModels.RemoveSharedGroupMembersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveSharedGroupMembersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.RemoveSharedGroupMembersRequest __gen_request = (PlayFab.ClientModels.RemoveSharedGroupMembersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveSharedGroupMembersRequest));
                    // The success delegate is typed Action<RemoveSharedGroupMembersResult>.
                    System.Action<PlayFab.ClientModels.RemoveSharedGroupMembersResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveSharedGroupMembersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    // The headers dictionary is cast from slot 5 after the Assignable check has
                    // accepted that slot.
                    System.Collections.Generic.Dictionary<string, string> __gen_extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // This starts the request. Success or failure is reported later through the
                    // delegates from slots 2 and 3.
                    PlayFab.PlayFabClientAPI.RemoveSharedGroupMembers( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData, __gen_extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count_1 == 4&& translator.Assignable<PlayFab.ClientModels.RemoveSharedGroupMembersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveSharedGroupMembersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.RemoveSharedGroupMembersRequest __gen_request = (PlayFab.ClientModels.RemoveSharedGroupMembersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveSharedGroupMembersRequest));
                    System.Action<PlayFab.ClientModels.RemoveSharedGroupMembersResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveSharedGroupMembersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object __gen_customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.RemoveSharedGroupMembers( __gen_request, __gen_callback, __gen_errorCallback, __gen_customData );
                    
                    
                    
                    return 0;
                }
                // This three-argument branch is the last test before the error fallback.
                if(__gen_param_count_1 == 3&& translator.Assignable<PlayFab.ClientModels.RemoveSharedGroupMembersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RemoveSharedGroupMembersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.RemoveSharedGroupMembersRequest __gen_request = (PlayFab.ClientModels.RemoveSharedGroupMembersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RemoveSharedGroupMembersRequest));
                    System.Action<PlayFab.ClientModels.RemoveSharedGroupMembersResult> __gen_callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RemoveSharedGroupMembersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.RemoveSharedGroupMembers( __gen_request, __gen_callback, __gen_errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception __gen_e) {
                // Failures during conversion or the call are reported to Lua rather than thrown
                // into native code.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // The message names RemoveSharedGroupMembers so a script author can tell which wrapper
            // rejected the arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.RemoveSharedGroupMembers!");
            
        }
        
        
    }
}
