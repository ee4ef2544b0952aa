/*
 * Lets Lua scripts call seven static PlayFab client API methods, from ReportDeviceInfo through
 * StartGame, on PlayFab.PlayFabClientAPI. Each wrapper gets the ObjectTranslator for the calling
 * Lua state and counts the values on the Lua stack. It then picks one of three call shapes: five,
 * four or three arguments, each checked slot by slot for type. The chosen shape's arguments are
 * converted into C# objects and delegates and passed to the matching API method. The wrapper
 * pushes nothing back; the outcome reaches Lua later through the converted callbacks. A thrown
 * exception or an argument list that fits no shape is raised as a Lua error.
 */
using System;
using XLua;
using System.Collections.Generic;

namespace XLua.CSObjectWrap
{
    public partial class PlayFabPlayFabClientAPIWrap 
    {
        /// <summary>
        /// Marks the method as a target for native code through the lua_CSFunction delegate type,
        /// which ahead-of-time platforms such as IL2CPP need before a managed static method can be
        /// called from the Lua runtime.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReportDeviceInfo_xlua_st_(System.IntPtr L)
        {
            // The translator belongs to this Lua state L and converts between Lua stack values and
            // C# objects. Every later check and conversion in this wrapper goes through it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The stack top index equals the number of arguments Lua passed, so a call such as
            // ReportDeviceInfo(req, onOk, onErr) gives 3 and can only match the three-argument
            // branch.
            int __gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
        
            // Argument conversion and the API call both sit inside this try, so an exception from
            // either becomes a Lua error instead of crossing back into native Lua code.
            try {
                {
                    // Each branch needs an exact count, so only one branch can match a given call.
                    // The && chain stops at the first slot whose value does not fit, and control
                    // then falls through to the next branch. For example, with five values where
                    // slot 5 is not a string-to-string dictionary, no branch matches and the
                    // invalid-arguments error is raised.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.DeviceInfoRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)) 
                    {
                        // GetObject fetches the value at stack slot 1 as the requested type, and
                        // the cast fixes the static type for the API call. The Assignable check
                        // above has already approved this slot.
                        PlayFab.ClientModels.DeviceInfoRequest request = (PlayFab.ClientModels.DeviceInfoRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.DeviceInfoRequest));
                        // GetDelegate turns the Lua value at slot 2 into a C# Action, so the
                        // PlayFab SDK can later call back into Lua with an EmptyResult.
                        System.Action<PlayFab.ClientModels.EmptyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2);
                        // The error callback is built the same way and gets a PlayFabError if the
                        // request fails.
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        // Slot 4 is fetched as a plain object with no further typing and is passed
                        // on unchanged as customData.
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        // Only the five-argument shape reads slot 5, the dictionary of extra HTTP
                        // headers.
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // In the PlayFab client SDK this call starts a web request whose outcome
                        // arrives through resultCallback or errorCallback, not as a return value
                        // here.
                        PlayFab.PlayFabClientAPI.ReportDeviceInfo(request, resultCallback, errorCallback, customData, extraHeaders);
                        
                        
                        
                        // Returning 0 tells Lua that no values were pushed onto the stack, so the
                        // Lua caller gets nothing back from the call itself.
                        return 0;
                    }
                    // The four-argument shape is the five-argument one without extraHeaders. The
                    // API is called with one fewer argument, so any default for the headers is
                    // left to PlayFabClientAPI.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.DeviceInfoRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                    {
                        PlayFab.ClientModels.DeviceInfoRequest request = (PlayFab.ClientModels.DeviceInfoRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.DeviceInfoRequest));
                        System.Action<PlayFab.ClientModels.EmptyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        
                        // Same call as the five-argument branch, minus the headers dictionary.
                        PlayFab.PlayFabClientAPI.ReportDeviceInfo(request, resultCallback, errorCallback, customData);
                        
                        
                        
                        return 0;
                    }
                    // The minimal shape: request plus both callbacks, with no customData or
                    // headers.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.DeviceInfoRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.DeviceInfoRequest request = (PlayFab.ClientModels.DeviceInfoRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.DeviceInfoRequest));
                        System.Action<PlayFab.ClientModels.EmptyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        // Only the request and the two converted delegates are passed here.
                        PlayFab.PlayFabClientAPI.ReportDeviceInfo(request, resultCallback, errorCallback);
                        
                        
                        
                        return 0;
                    }
                }
            }
            catch(System.Exception gen_e) {
                // The message joins a fixed prefix with the exception's string form, which for a
                // .NET exception includes its type, message and stack trace. The result of
                // luaL_error is what this function hands back to Lua.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is outside 3 to 5 or a type check failed, for example a call
            // with two values or with six.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.ReportDeviceInfo!");
        }
        
        /// <summary>
        /// Wraps ReportPlayer in the same way. Its success callback takes a
        /// ReportPlayerClientResult instead of an EmptyResult.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReportPlayer_xlua_st_(System.IntPtr L)
        {
            // Looked up again per call because the same static wrapper can be called from any Lua
            // state served by the translator pool.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The count alone decides which of the three shapes below can possibly match.
            int __gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
        
            try {
                {
                    // Five values: request, success callback, error callback, customData and a
                    // header dictionary, checked in that order.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.ReportPlayerClientRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ReportPlayerClientResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)) 
                    {
                        PlayFab.ClientModels.ReportPlayerClientRequest request = (PlayFab.ClientModels.ReportPlayerClientRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ReportPlayerClientRequest));
                        // The success delegate's parameter type must match
                        // ReportPlayerClientResult, which the Assignable check on slot 2 verified
                        // first.
                        System.Action<PlayFab.ClientModels.ReportPlayerClientResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ReportPlayerClientResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // Forwards all five converted values, so headers supplied from Lua reach
                        // the request.
                        PlayFab.PlayFabClientAPI.ReportPlayer(request, resultCallback, errorCallback, customData, extraHeaders);
                        
                        
                        
                        // No Lua return values; any result reaches Lua only through the callbacks.
                        return 0;
                    }
                    // Checked only if the five-argument test failed; this shape leaves out the
                    // header dictionary.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.ReportPlayerClientRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ReportPlayerClientResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                    {
                        PlayFab.ClientModels.ReportPlayerClientRequest request = (PlayFab.ClientModels.ReportPlayerClientRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ReportPlayerClientRequest));
                        System.Action<PlayFab.ClientModels.ReportPlayerClientResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ReportPlayerClientResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        
                        // The overload without extraHeaders.
                        PlayFab.PlayFabClientAPI.ReportPlayer(request, resultCallback, errorCallback, customData);
                        
                        
                        
                        return 0;
                    }
                    // Last shape tried; if it fails as well, control leaves the block and reaches
                    // the invalid-arguments error below.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.ReportPlayerClientRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ReportPlayerClientResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.ReportPlayerClientRequest request = (PlayFab.ClientModels.ReportPlayerClientRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ReportPlayerClientRequest));
                        System.Action<PlayFab.ClientModels.ReportPlayerClientResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ReportPlayerClientResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        // Three-argument overload of ReportPlayer.
                        PlayFab.PlayFabClientAPI.ReportPlayer(request, resultCallback, errorCallback);
                        
                        
                        
                        return 0;
                    }
                }
            }
            catch(System.Exception gen_e) {
                // Any exception from conversion or from ReportPlayer itself becomes a Lua error
                // whose message starts with the fixed prefix.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // The error names ReportPlayer so the Lua side can tell which wrapper rejected its
            // arguments.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.ReportPlayer!");
        }
        
        /// <summary>
        /// Wraps RestoreIOSPurchases with the same three call shapes and the same order of checks.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RestoreIOSPurchases_xlua_st_(System.IntPtr L)
        {
            // Translator for this Lua state, used for both the type checks and the conversions.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
        
            try {
                {
                    // The request must be assignable to RestoreIOSPurchasesRequest and the success
                    // callback to an Action of RestoreIOSPurchasesResult.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.RestoreIOSPurchasesRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RestoreIOSPurchasesResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)) 
                    {
                        PlayFab.ClientModels.RestoreIOSPurchasesRequest request = (PlayFab.ClientModels.RestoreIOSPurchasesRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RestoreIOSPurchasesRequest));
                        System.Action<PlayFab.ClientModels.RestoreIOSPurchasesResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RestoreIOSPurchasesResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // The full five-argument call, headers included.
                        PlayFab.PlayFabClientAPI.RestoreIOSPurchases(request, resultCallback, errorCallback, customData, extraHeaders);
                        
                        
                        
                        // Nothing is pushed for Lua.
                        return 0;
                    }
                    // Four-argument shape, without the header dictionary.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.RestoreIOSPurchasesRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RestoreIOSPurchasesResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                    {
                        PlayFab.ClientModels.RestoreIOSPurchasesRequest request = (PlayFab.ClientModels.RestoreIOSPurchasesRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RestoreIOSPurchasesRequest));
                        System.Action<PlayFab.ClientModels.RestoreIOSPurchasesResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RestoreIOSPurchasesResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        
                        PlayFab.PlayFabClientAPI.RestoreIOSPurchases(request, resultCallback, errorCallback, customData);
                        
                        
                        
                        return 0;
                    }
                    // Three-argument shape with no customData.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.RestoreIOSPurchasesRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.RestoreIOSPurchasesResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.RestoreIOSPurchasesRequest request = (PlayFab.ClientModels.RestoreIOSPurchasesRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.RestoreIOSPurchasesRequest));
                        System.Action<PlayFab.ClientModels.RestoreIOSPurchasesResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.RestoreIOSPurchasesResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.RestoreIOSPurchases(request, resultCallback, errorCallback);
                        
                        
                        
                        return 0;
                    }
                }
            }
            catch(System.Exception gen_e) {
                // Turns an exception into a Lua error.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Raised when no branch accepted the argument list.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.RestoreIOSPurchases!");
        }
        
        /// <summary>
        /// Wraps SendAccountRecoveryEmail. Only the request and success-result types differ from
        /// the other wrappers in this file.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SendAccountRecoveryEmail_xlua_st_(System.IntPtr L)
        {
            // Gets this state's translator before anything is read from the stack.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
        
            try {
                {
                    // The branch is taken only when all five slots pass their checks; otherwise
                    // the four-argument test runs next.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.SendAccountRecoveryEmailRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.SendAccountRecoveryEmailResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)) 
                    {
                        PlayFab.ClientModels.SendAccountRecoveryEmailRequest request = (PlayFab.ClientModels.SendAccountRecoveryEmailRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SendAccountRecoveryEmailRequest));
                        // Converts the Lua function at slot 2 into an Action of
                        // SendAccountRecoveryEmailResult.
                        System.Action<PlayFab.ClientModels.SendAccountRecoveryEmailResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.SendAccountRecoveryEmailResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // Passes the headers dictionary read from slot 5.
                        PlayFab.PlayFabClientAPI.SendAccountRecoveryEmail(request, resultCallback, errorCallback, customData, extraHeaders);
                        
                        
                        
                        return 0;
                    }
                    // Four arguments, no header dictionary.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.SendAccountRecoveryEmailRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.SendAccountRecoveryEmailResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                    {
                        PlayFab.ClientModels.SendAccountRecoveryEmailRequest request = (PlayFab.ClientModels.SendAccountRecoveryEmailRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SendAccountRecoveryEmailRequest));
                        System.Action<PlayFab.ClientModels.SendAccountRecoveryEmailResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.SendAccountRecoveryEmailResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        
                        PlayFab.PlayFabClientAPI.SendAccountRecoveryEmail(request, resultCallback, errorCallback, customData);
                        
                        
                        
                        return 0;
                    }
                    // Three arguments, the smallest accepted form.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.SendAccountRecoveryEmailRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.SendAccountRecoveryEmailResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.SendAccountRecoveryEmailRequest request = (PlayFab.ClientModels.SendAccountRecoveryEmailRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SendAccountRecoveryEmailRequest));
                        System.Action<PlayFab.ClientModels.SendAccountRecoveryEmailResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.SendAccountRecoveryEmailResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.SendAccountRecoveryEmail(request, resultCallback, errorCallback);
                        
                        
                        
                        return 0;
                    }
                }
            }
            catch(System.Exception gen_e) {
                // The fixed prefix plus the exception text forms the Lua error message.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Error raised for an unmatched argument list.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.SendAccountRecoveryEmail!");
        }
        
        /// <summary>
        /// Wraps SetFriendTags with the same dispatch as the wrappers above.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetFriendTags_xlua_st_(System.IntPtr L)
        {
            // Translator lookup by Lua state pointer.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
        
            try {
                {
                    // Five-argument form with SetFriendTagsRequest and an Action of
                    // SetFriendTagsResult.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.SetFriendTagsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.SetFriendTagsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)) 
                    {
                        PlayFab.ClientModels.SetFriendTagsRequest request = (PlayFab.ClientModels.SetFriendTagsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SetFriendTagsRequest));
                        System.Action<PlayFab.ClientModels.SetFriendTagsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.SetFriendTagsResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // Full overload, including extraHeaders.
                        PlayFab.PlayFabClientAPI.SetFriendTags(request, resultCallback, errorCallback, customData, extraHeaders);
                        
                        
                        
                        return 0;
                    }
                    // Four-argument form, customData only.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.SetFriendTagsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.SetFriendTagsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                    {
                        PlayFab.ClientModels.SetFriendTagsRequest request = (PlayFab.ClientModels.SetFriendTagsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SetFriendTagsRequest));
                        System.Action<PlayFab.ClientModels.SetFriendTagsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.SetFriendTagsResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        
                        PlayFab.PlayFabClientAPI.SetFriendTags(request, resultCallback, errorCallback, customData);
                        
                        
                        
                        return 0;
                    }
                    // Three-argument form.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.SetFriendTagsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.SetFriendTagsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.SetFriendTagsRequest request = (PlayFab.ClientModels.SetFriendTagsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SetFriendTagsRequest));
                        System.Action<PlayFab.ClientModels.SetFriendTagsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.SetFriendTagsResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.SetFriendTags(request, resultCallback, errorCallback);
                        
                        
                        
                        return 0;
                    }
                }
            }
            catch(System.Exception gen_e) {
                // Exception text goes back to Lua as an error.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Message names SetFriendTags.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.SetFriendTags!");
        }
        
        /// <summary>
        /// Wraps SetPlayerSecret; the checks and conversions follow the same three-shape pattern.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetPlayerSecret_xlua_st_(System.IntPtr L)
        {
            // Finds the translator for L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
        
            try {
                {
                    // Needs exactly five values whose types match SetPlayerSecretRequest, its
                    // result callback, the error callback, an object and the header dictionary.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.SetPlayerSecretRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.SetPlayerSecretResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)) 
                    {
                        PlayFab.ClientModels.SetPlayerSecretRequest request = (PlayFab.ClientModels.SetPlayerSecretRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SetPlayerSecretRequest));
                        System.Action<PlayFab.ClientModels.SetPlayerSecretResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.SetPlayerSecretResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // The request object from Lua is passed through as received, without being
                        // inspected here.
                        PlayFab.PlayFabClientAPI.SetPlayerSecret(request, resultCallback, errorCallback, customData, extraHeaders);
                        
                        
                        
                        return 0;
                    }
                    // Four values, leaving out the headers.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.SetPlayerSecretRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.SetPlayerSecretResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                    {
                        PlayFab.ClientModels.SetPlayerSecretRequest request = (PlayFab.ClientModels.SetPlayerSecretRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SetPlayerSecretRequest));
                        System.Action<PlayFab.ClientModels.SetPlayerSecretResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.SetPlayerSecretResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        
                        PlayFab.PlayFabClientAPI.SetPlayerSecret(request, resultCallback, errorCallback, customData);
                        
                        
                        
                        return 0;
                    }
                    // Three values, the request and two callbacks.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.SetPlayerSecretRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.SetPlayerSecretResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.SetPlayerSecretRequest request = (PlayFab.ClientModels.SetPlayerSecretRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SetPlayerSecretRequest));
                        System.Action<PlayFab.ClientModels.SetPlayerSecretResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.SetPlayerSecretResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.SetPlayerSecret(request, resultCallback, errorCallback);
                        
                        
                        
                        return 0;
                    }
                }
            }
            catch(System.Exception gen_e) {
                // Exception becomes a Lua error.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Error raised when SetPlayerSecret got an argument list that fits no shape.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.SetPlayerSecret!");
        }
        
        /// <summary>
        /// Wraps StartGame, the last of the seven forwarders, with the same shape dispatch.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_StartGame_xlua_st_(System.IntPtr L)
        {
            // Translator for this Lua state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
        
            try {
                {
                    // Five-argument test using StartGameRequest and an Action of StartGameResult.
                    if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.StartGameRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.StartGameResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)) 
                    {
                        PlayFab.ClientModels.StartGameRequest request = (PlayFab.ClientModels.StartGameRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.StartGameRequest));
                        System.Action<PlayFab.ClientModels.StartGameResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.StartGameResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                        
                        // Full call with headers; the StartGameResult reaches Lua through
                        // resultCallback.
                        PlayFab.PlayFabClientAPI.StartGame(request, resultCallback, errorCallback, customData, extraHeaders);
                        
                        
                        
                        return 0;
                    }
                    // Four-argument test without the dictionary.
                    if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.StartGameRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.StartGameResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                    {
                        PlayFab.ClientModels.StartGameRequest request = (PlayFab.ClientModels.StartGameRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.StartGameRequest));
                        System.Action<PlayFab.ClientModels.StartGameResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.StartGameResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        System.Object customData = (System.Object)translator.GetObject(L, 4, typeof(System.Object));
                        
                        PlayFab.PlayFabClientAPI.StartGame(request, resultCallback, errorCallback, customData);
                        
                        
                        
                        return 0;
                    }
                    // Three-argument test.
                    if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.StartGameRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.StartGameResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                    {
                        PlayFab.ClientModels.StartGameRequest request = (PlayFab.ClientModels.StartGameRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.StartGameRequest));
                        System.Action<PlayFab.ClientModels.StartGameResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.StartGameResult>>(L, 2);
                        System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                        
                        PlayFab.PlayFabClientAPI.StartGame(request, resultCallback, errorCallback);
                        
                        
                        
                        return 0;
                    }
                }
            }
            catch(System.Exception gen_e) {
                // Converts any exception raised while handling StartGame.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no shape matched, for example a call with one argument.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.StartGame!");
        }
        
        
        
    }
}
