/*
 * Lets Lua scripts call seven static PlayFab client requests, from GetPlayerSegments to
 * GetPlayFabIDsFromGameCenterIDs. Each wrapper reads how many arguments Lua passed. It then tests
 * the five-, four- and three-argument overloads in that order against the expected types, converts
 * the values through the Lua state's ObjectTranslator and calls PlayFabClientAPI. The wrappers
 * push nothing back to Lua, so the outcome reaches the script only through the success or error
 * callback it passed. Arguments that fit no overload, and any C# exception during conversion or
 * the call, become a Lua error.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public partial class PlayFabPlayFabClientAPIWrap
    {
        /// <summary>
        /// This is the Lua-callable wrapper for PlayFabClientAPI.GetPlayerSegments.
        /// MonoPInvokeCallback marks it as a static function that native Lua code calls through a
        /// lua_CSFunction pointer, which ahead-of-time builds such as IL2CPP need for calls from
        /// native code.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    private static int _m_GetPlayerSegments_xlua_st_(RealStatePtr L)
    {
        // Looks up the ObjectTranslator bound to this Lua state, so every conversion below uses
        // the same object mapping as the calling state.
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        // lua_gettop gives the number of values on this call's stack, which is the argument count.
        // A Lua call with a request, a success function and an error function gives 3.
        int __gen_param_count = LuaAPI.lua_gettop(L);
    
        // The try covers both the argument conversion and the PlayFab call, so a throw from either
        // becomes a Lua error.
        try {
            // Overloads are tried longest first. Each test needs the exact count and every
            // argument assignable, and Lua stack indexes start at 1 for the first argument.
            if(__gen_param_count == 5 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerSegmentsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerSegmentsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)
                && translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)){
                // Values are converted only after every check has passed. The cast matches the
                // type that Assignable just tested at index 1.
                PlayFab.ClientModels.GetPlayerSegmentsRequest _request = (PlayFab.ClientModels.GetPlayerSegmentsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerSegmentsRequest));
                // GetDelegate turns the Lua value at index 2 into the C# success callback that
                // PlayFab later invokes with a GetPlayerSegmentsResult.
                System.Action<PlayFab.ClientModels.GetPlayerSegmentsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerSegmentsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                // Index 5 carries extra HTTP headers as a string-to-string dictionary, which is
                // handed to PlayFab as converted.
                System.Collections.Generic.Dictionary<System.String, System.String> _extraHeaders = (System.Collections.Generic.Dictionary<System.String, System.String>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
                
                // The call returns nothing to the wrapper; its outcome arrives later through
                // _resultCallback or _errorCallback.
                PlayFab.PlayFabClientAPI.GetPlayerSegments( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                
                
                
                // Returning 0 tells Lua that no results were pushed, so a Lua caller that assigns
                // the call's value gets nil.
                return 0;
            }
            // This is the same call without the headers dictionary. Five arguments never reach
            // this branch with success, because the count test fails first.
            if(__gen_param_count == 4 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerSegmentsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerSegmentsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)){
                PlayFab.ClientModels.GetPlayerSegmentsRequest _request = (PlayFab.ClientModels.GetPlayerSegmentsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerSegmentsRequest));
                System.Action<PlayFab.ClientModels.GetPlayerSegmentsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerSegmentsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                
                PlayFab.PlayFabClientAPI.GetPlayerSegments( _request, _resultCallback, _errorCallback, _customData );
                
                
                
                return 0;
            }
            // This is the shortest form: the request and both callbacks, with no custom data or
            // headers.
            if(__gen_param_count == 3 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerSegmentsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerSegmentsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)){
                PlayFab.ClientModels.GetPlayerSegmentsRequest _request = (PlayFab.ClientModels.GetPlayerSegmentsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerSegmentsRequest));
                System.Action<PlayFab.ClientModels.GetPlayerSegmentsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerSegmentsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                
                PlayFab.PlayFabClientAPI.GetPlayerSegments( _request, _resultCallback, _errorCallback );
                
                
                
                return 0;
            }
            
        } catch(System.Exception gen_e) {
            // The string concatenation uses the exception's ToString, so the Lua error carries the
            // exception type, message and stack trace after the "c# exception:" prefix.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // This is reached when the count is not 3, 4 or 5, or when any argument fails its
        // Assignable test. For example, a call with only a request and a success function (2
        // arguments) ends here.
        return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayerSegments!");
    }
    
    /// <summary>
    /// Lua-callable wrapper for PlayFabClientAPI.GetPlayerStatistics, with the same count-then-type
    /// dispatch as GetPlayerSegments above.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    private static int _m_GetPlayerStatistics_xlua_st_(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        // The count picks the overload before any type test: 5 tries the form with headers, 4 the
        // form with custom data, and 3 the basic form.
        int __gen_param_count = LuaAPI.lua_gettop(L);
    
        try {
            // All five tests must pass. If the fifth value cannot be assigned to
            // Dictionary<string,string>, neither shorter branch matches the count of 5, so the
            // call ends in the invalid-arguments error.
            if(__gen_param_count == 5 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerStatisticsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerStatisticsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)
                && translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)){
                // Index 1 becomes the GetPlayerStatisticsRequest that is handed to PlayFab.
                PlayFab.ClientModels.GetPlayerStatisticsRequest _request = (PlayFab.ClientModels.GetPlayerStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerStatisticsRequest));
                System.Action<PlayFab.ClientModels.GetPlayerStatisticsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerStatisticsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                // customData is read as a plain object, so any Lua value that converts to object
                // is passed through to PlayFab.
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                System.Collections.Generic.Dictionary<System.String, System.String> _extraHeaders = (System.Collections.Generic.Dictionary<System.String, System.String>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
                
                // Every argument is passed in PlayFab's own parameter order: request, success,
                // error, custom data, headers.
                PlayFab.PlayFabClientAPI.GetPlayerStatistics( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                
                
                
                // No value is pushed; statistics reach Lua only through the success callback.
                return 0;
            }
            // The four-argument form differs from the five-argument form only by leaving out the
            // headers.
            if(__gen_param_count == 4 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerStatisticsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerStatisticsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)){
                PlayFab.ClientModels.GetPlayerStatisticsRequest _request = (PlayFab.ClientModels.GetPlayerStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerStatisticsRequest));
                System.Action<PlayFab.ClientModels.GetPlayerStatisticsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerStatisticsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                
                PlayFab.PlayFabClientAPI.GetPlayerStatistics( _request, _resultCallback, _errorCallback, _customData );
                
                
                
                return 0;
            }
            // Three arguments pass just the request and the two callbacks to the shortest
            // overload.
            if(__gen_param_count == 3 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerStatisticsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerStatisticsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)){
                PlayFab.ClientModels.GetPlayerStatisticsRequest _request = (PlayFab.ClientModels.GetPlayerStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerStatisticsRequest));
                System.Action<PlayFab.ClientModels.GetPlayerStatisticsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerStatisticsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                
                PlayFab.PlayFabClientAPI.GetPlayerStatistics( _request, _resultCallback, _errorCallback );
                
                
                
                return 0;
            }
            
        } catch(System.Exception gen_e) {
            // An exception thrown by a conversion or by GetPlayerStatistics itself ends here and
            // is raised in Lua with its full text.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // Any argument list that matched none of the three forms gets this error naming
        // GetPlayerStatistics.
        return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayerStatistics!");
    }
    
    /// <summary>
    /// Lua-callable wrapper for PlayFabClientAPI.GetPlayerStatisticVersions, dispatched by argument
    /// count and type in the same way as the wrappers above.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    private static int _m_GetPlayerStatisticVersions_xlua_st_(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        // The argument count is read once and compared against 5, 4 and 3 in turn.
        int __gen_param_count = LuaAPI.lua_gettop(L);
    
        try {
            // The first branch needs five values whose types, checked in stack order, fit the
            // request, both callbacks, custom data and the headers dictionary.
            if(__gen_param_count == 5 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerStatisticVersionsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerStatisticVersionsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)
                && translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)){
                PlayFab.ClientModels.GetPlayerStatisticVersionsRequest _request = (PlayFab.ClientModels.GetPlayerStatisticVersionsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerStatisticVersionsRequest));
                System.Action<PlayFab.ClientModels.GetPlayerStatisticVersionsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerStatisticVersionsResult>>(L, 2);
                // Index 3 becomes the error callback that PlayFab invokes with a PlayFabError when
                // the request fails.
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                System.Collections.Generic.Dictionary<System.String, System.String> _extraHeaders = (System.Collections.Generic.Dictionary<System.String, System.String>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
                
                // This is the five-argument call, which includes the extra headers.
                PlayFab.PlayFabClientAPI.GetPlayerStatisticVersions( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                
                
                
                return 0;
            }
            // With four values the headers are left out and PlayFab's four-parameter overload is
            // used.
            if(__gen_param_count == 4 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerStatisticVersionsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerStatisticVersionsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)){
                PlayFab.ClientModels.GetPlayerStatisticVersionsRequest _request = (PlayFab.ClientModels.GetPlayerStatisticVersionsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerStatisticVersionsRequest));
                System.Action<PlayFab.ClientModels.GetPlayerStatisticVersionsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerStatisticVersionsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                
                PlayFab.PlayFabClientAPI.GetPlayerStatisticVersions( _request, _resultCallback, _errorCallback, _customData );
                
                
                
                return 0;
            }
            // With three values only the request and the two callbacks are passed.
            if(__gen_param_count == 3 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerStatisticVersionsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerStatisticVersionsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)){
                PlayFab.ClientModels.GetPlayerStatisticVersionsRequest _request = (PlayFab.ClientModels.GetPlayerStatisticVersionsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerStatisticVersionsRequest));
                System.Action<PlayFab.ClientModels.GetPlayerStatisticVersionsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerStatisticVersionsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                
                PlayFab.PlayFabClientAPI.GetPlayerStatisticVersions( _request, _resultCallback, _errorCallback );
                
                
                
                // Returns 0 results to Lua, as the other branches do.
                return 0;
            }
            
        } catch(System.Exception gen_e) {
            // The Lua error is raised in place of the C# exception and carries the "c# exception:"
            // prefix.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // The message names GetPlayerStatisticVersions, so a Lua caller can see which wrapper
        // rejected its arguments.
        return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayerStatisticVersions!");
    }
    
    /// <summary>
    /// Lua-callable wrapper for PlayFabClientAPI.GetPlayerTags.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    private static int _m_GetPlayerTags_xlua_st_(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        // Lua passes arguments by position, so the count alone separates the three overloads
        // below.
        int __gen_param_count = LuaAPI.lua_gettop(L);
    
        try {
            // All five types must fit. A value at index 2 that cannot become
            // Action<GetPlayerTagsResult> sends the call to the invalid-arguments error.
            if(__gen_param_count == 5 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerTagsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerTagsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)
                && translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)){
                PlayFab.ClientModels.GetPlayerTagsRequest _request = (PlayFab.ClientModels.GetPlayerTagsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerTagsRequest));
                // The Lua success function is wrapped so that PlayFab can invoke it with the
                // GetPlayerTagsResult.
                System.Action<PlayFab.ClientModels.GetPlayerTagsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerTagsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                System.Collections.Generic.Dictionary<System.String, System.String> _extraHeaders = (System.Collections.Generic.Dictionary<System.String, System.String>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
                
                // The tags request is sent with custom data and headers.
                PlayFab.PlayFabClientAPI.GetPlayerTags( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                
                
                
                return 0;
            }
            // The four-argument branch: the same checks as above without the headers dictionary at
            // index 5.
            if(__gen_param_count == 4 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerTagsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerTagsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)){
                PlayFab.ClientModels.GetPlayerTagsRequest _request = (PlayFab.ClientModels.GetPlayerTagsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerTagsRequest));
                System.Action<PlayFab.ClientModels.GetPlayerTagsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerTagsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                
                PlayFab.PlayFabClientAPI.GetPlayerTags( _request, _resultCallback, _errorCallback, _customData );
                
                
                
                return 0;
            }
            // The three-argument branch: no custom data and no headers.
            if(__gen_param_count == 3 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerTagsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerTagsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)){
                PlayFab.ClientModels.GetPlayerTagsRequest _request = (PlayFab.ClientModels.GetPlayerTagsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerTagsRequest));
                System.Action<PlayFab.ClientModels.GetPlayerTagsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerTagsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                
                PlayFab.PlayFabClientAPI.GetPlayerTags( _request, _resultCallback, _errorCallback );
                
                
                
                return 0;
            }
            
        } catch(System.Exception gen_e) {
            // A C# exception from any branch is reported to Lua here.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // Raised when no branch matched the count and types of the arguments.
        return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayerTags!");
    }
    
    /// <summary>
    /// Lua-callable wrapper for PlayFabClientAPI.GetPlayerTrades. Unlike the other calls here, its
    /// success callback takes a GetPlayerTradesResponse.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    private static int _m_GetPlayerTrades_xlua_st_(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        // The number of Lua arguments selects the overload.
        int __gen_param_count = LuaAPI.lua_gettop(L);
    
        try {
            // Index 2 is tested against Action<GetPlayerTradesResponse>, the success callback type
            // that this call uses.
            if(__gen_param_count == 5 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerTradesRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerTradesResponse>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)
                && translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)){
                PlayFab.ClientModels.GetPlayerTradesRequest _request = (PlayFab.ClientModels.GetPlayerTradesRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerTradesRequest));
                // The success callback is built for GetPlayerTradesResponse, matching the test
                // above.
                System.Action<PlayFab.ClientModels.GetPlayerTradesResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerTradesResponse>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                System.Collections.Generic.Dictionary<System.String, System.String> _extraHeaders = (System.Collections.Generic.Dictionary<System.String, System.String>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
                
                // The trades request is sent with both optional arguments.
                PlayFab.PlayFabClientAPI.GetPlayerTrades( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                
                
                
                return 0;
            }
            // The four-argument form: custom data without headers.
            if(__gen_param_count == 4 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerTradesRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerTradesResponse>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)){
                PlayFab.ClientModels.GetPlayerTradesRequest _request = (PlayFab.ClientModels.GetPlayerTradesRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerTradesRequest));
                System.Action<PlayFab.ClientModels.GetPlayerTradesResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerTradesResponse>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                
                PlayFab.PlayFabClientAPI.GetPlayerTrades( _request, _resultCallback, _errorCallback, _customData );
                
                
                
                return 0;
            }
            // The three-argument form: request and callbacks only.
            if(__gen_param_count == 3 
                && translator.Assignable<PlayFab.ClientModels.GetPlayerTradesRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerTradesResponse>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)){
                PlayFab.ClientModels.GetPlayerTradesRequest _request = (PlayFab.ClientModels.GetPlayerTradesRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerTradesRequest));
                System.Action<PlayFab.ClientModels.GetPlayerTradesResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerTradesResponse>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                
                PlayFab.PlayFabClientAPI.GetPlayerTrades( _request, _resultCallback, _errorCallback );
                
                
                
                // Nothing is returned to Lua; the trades arrive through the callback.
                return 0;
            }
            
        } catch(System.Exception gen_e) {
            // Conversion or call failures surface in Lua as an error with the exception text.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // Raised for argument lists that fit none of the three overloads.
        return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayerTrades!");
    }
    
    /// <summary>
    /// Lua-callable wrapper for PlayFabClientAPI.GetPlayFabIDsFromFacebookIDs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    private static int _m_GetPlayFabIDsFromFacebookIDs_xlua_st_(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        // The argument count drives the choice among the overloads tested below.
        int __gen_param_count = LuaAPI.lua_gettop(L);
    
        try {
            // Five arguments: every value, including the headers dictionary, must pass its type
            // test.
            if(__gen_param_count == 5 
                && translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)
                && translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)){
                // Index 1 becomes the GetPlayFabIDsFromFacebookIDsRequest that is handed to
                // PlayFab.
                PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest _request = (PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest));
                System.Action<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                System.Collections.Generic.Dictionary<System.String, System.String> _extraHeaders = (System.Collections.Generic.Dictionary<System.String, System.String>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
                
                // PlayFab is called with custom data and extra headers.
                PlayFab.PlayFabClientAPI.GetPlayFabIDsFromFacebookIDs( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                
                
                
                return 0;
            }
            // Four arguments: custom data, no headers.
            if(__gen_param_count == 4 
                && translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)){
                PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest _request = (PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest));
                System.Action<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                
                PlayFab.PlayFabClientAPI.GetPlayFabIDsFromFacebookIDs( _request, _resultCallback, _errorCallback, _customData );
                
                
                
                return 0;
            }
            // Three arguments: request and both callbacks.
            if(__gen_param_count == 3 
                && translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)){
                PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest _request = (PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsRequest));
                System.Action<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromFacebookIDsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                
                PlayFab.PlayFabClientAPI.GetPlayFabIDsFromFacebookIDs( _request, _resultCallback, _errorCallback );
                
                
                
                // Returns no values to Lua; the lookup result comes through the success callback.
                return 0;
            }
            
        } catch(System.Exception gen_e) {
            // Exceptions become a Lua error that includes the exception's full text.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // The error names GetPlayFabIDsFromFacebookIDs for argument lists that match no overload.
        return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayFabIDsFromFacebookIDs!");
    }
    
    /// <summary>
    /// Lua-callable wrapper for PlayFabClientAPI.GetPlayFabIDsFromGameCenterIDs, dispatched like
    /// the other six wrappers.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    private static int _m_GetPlayFabIDsFromGameCenterIDs_xlua_st_(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        // The argument count is taken from the Lua stack before any conversion.
        int __gen_param_count = LuaAPI.lua_gettop(L);
    
        try {
            // The five-argument branch requires the request, both callbacks, custom data and
            // headers, in that stack order.
            if(__gen_param_count == 5 
                && translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)
                && translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)){
                PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest _request = (PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest));
                // The success callback is typed for GetPlayFabIDsFromGameCenterIDsResult.
                System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                System.Collections.Generic.Dictionary<System.String, System.String> _extraHeaders = (System.Collections.Generic.Dictionary<System.String, System.String>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
                
                // The request is sent with custom data and headers.
                PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGameCenterIDs( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                
                
                
                return 0;
            }
            // The four-argument branch leaves out the headers.
            if(__gen_param_count == 4 
                && translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)
                && translator.Assignable<System.Object>(L, 4)){
                PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest _request = (PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest));
                System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                
                PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGameCenterIDs( _request, _resultCallback, _errorCallback, _customData );
                
                
                
                return 0;
            }
            // The three-argument branch passes only the request and both callbacks.
            if(__gen_param_count == 3 
                && translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest>(L, 1)
                && translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsResult>>(L, 2)
                && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)){
                PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest _request = (PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsRequest));
                System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGameCenterIDsResult>>(L, 2);
                System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                
                PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGameCenterIDs( _request, _resultCallback, _errorCallback );
                
                
                
                // No results are pushed; the IDs reach Lua through the callback.
                return 0;
            }
            
        } catch(System.Exception gen_e) {
            // Any C# exception in this wrapper is turned into a Lua error.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // Raised when the arguments match none of the three GetPlayFabIDsFromGameCenterIDs
        // overloads.
        return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGameCenterIDs!");
    }
    }
}
