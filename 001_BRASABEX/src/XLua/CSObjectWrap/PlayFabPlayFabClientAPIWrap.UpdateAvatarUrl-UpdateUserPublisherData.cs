/*
 * Lets Lua scripts call seven static PlayFabClientAPI update operations through xLua, one wrapper
 * per operation. Each wrapper gets the translator for the calling Lua state and counts the
 * arguments on the Lua stack. It then tries the 5-, 4- and 3-argument forms, type-checking every
 * slot of a form before converting any of them. The form that matches converts the request, the
 * two callbacks and any custom data or header dictionary, calls the API and pushes zero values, so
 * results reach Lua only through the converted callbacks. A count or type mismatch and any caught
 * C# exception are both raised as Lua errors.
 */
using System;
using System.Collections.Generic;
using XLua;
using PlayFab.ClientModels;
using PlayFab;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
using XLua;
    public partial class PlayFabPlayFabClientAPIWrap 
    {
        
        
        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a C function under
        /// ahead-of-time compilation. The method must stay static, take the Lua state pointer and
        /// return the number of values it pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateAvatarUrl_xlua_st_(IntPtr L)
        {
			// The translator is looked up on every call from the Lua state pointer, so each Lua
			// state converts values with its own translator and none is kept in a field.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The stack of a C function call holds just its arguments, so lua_gettop is the
			// argument count; UpdateAvatarUrl(req, ok, fail) gives 3. Arguments start at index 1
			// because there is no receiver. Calling with colon syntax would put the class table at
			// index 1 and shift every argument one slot.
			int __gen_param_count = LuaAPI.lua_gettop(L);
            
            // The try covers every conversion and the API call itself. An exception thrown by a
            // callback after this method has returned never reaches this catch.
            try {
                
                // All five slots are checked before any is converted, and the && chain stops at
                // the first failure, so a mismatch builds nothing. The count must be exactly 5.
                // For example, five arguments whose fifth is a Lua number fail here, and they also
                // fail the 4- and 3-argument tests on count. The call then ends in the
                // invalid-arguments error instead of dropping the extra value.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UpdateAvatarUrlRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    // GetObject returns object, so this cast relies on the Assignable check above
                    // having passed for index 1.
                    PlayFab.ClientModels.UpdateAvatarUrlRequest request = (PlayFab.ClientModels.UpdateAvatarUrlRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateAvatarUrlRequest));
                    // GetDelegate turns the Lua value at index 2 into a C# Action that the API
                    // receives as its success callback. This is the only path by which a response
                    // comes back to Lua.
                    System.Action<PlayFab.ClientModels.EmptyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Index 4 is read as plain Object with no narrower type, so the API receives
                    // whatever object the translator produces for that Lua value.
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    // The header dictionary must have string keys and string values. A Lua value
                    // is accepted only if the translator reported it assignable to that exact
                    // Dictionary type in the check above.
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // The converted values are passed in the order they were read: request,
                    // success callback, error callback, custom data, extra headers.
                    PlayFab.PlayFabClientAPI.UpdateAvatarUrl( request, resultCallback, errorCallback, customData, extraHeaders );
                    // Returning 0 tells Lua that nothing was pushed, so the Lua call expression
                    // yields no values.
                    return 0;
                }
                // The 4-argument form reads no header dictionary, so index 5 is never touched and
                // the API is called without extraHeaders.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UpdateAvatarUrlRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UpdateAvatarUrlRequest request = (PlayFab.ClientModels.UpdateAvatarUrlRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateAvatarUrlRequest));
                    System.Action<PlayFab.ClientModels.EmptyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    // This calls the same API as above, minus the headers argument.
                    PlayFab.PlayFabClientAPI.UpdateAvatarUrl( request, resultCallback, errorCallback, customData );
                    return 0;
                }
                // This is the minimal form: request, success callback and error callback. Each
                // branch tests an exact count, so the three forms never compete for one call, and
                // their order does not change which one matches. A call with 0, 1, 2 or more than
                // 5 arguments matches none of them.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UpdateAvatarUrlRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UpdateAvatarUrlRequest request = (PlayFab.ClientModels.UpdateAvatarUrlRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateAvatarUrlRequest));
                    System.Action<PlayFab.ClientModels.EmptyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.EmptyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Custom data and headers are left out rather than passed as null, so those
                    // parameters take whatever the called overload supplies.
                    PlayFab.PlayFabClientAPI.UpdateAvatarUrl( request, resultCallback, errorCallback );
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // Any exception from conversion or from the API call becomes a Lua error whose
                // text is "c# exception:" followed by the exception's ToString. That text carries
                // the exception's type, message and stack trace. A Lua caller can therefore catch
                // it with pcall, and the exception does not cross into native code.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // This is reached when no form matched by count or type. luaL_error raises a Lua error
            // naming the API method; its result is returned only to follow the usual Lua idiom for
            // C functions.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UpdateAvatarUrl!");
            
        }
        
        /// <summary>
        /// Wraps the character-data update with the same count-then-type dispatch as the avatar
        /// wrapper. It differs only in the request and result types it checks and converts.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateCharacterData_xlua_st_(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                // Slot 2 must be assignable to an Action taking UpdateCharacterDataResult, so a C#
                // delegate of a different Action type held by Lua fails here. With no other form
                // accepting five arguments, that call fails as invalid arguments.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UpdateCharacterDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateCharacterDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UpdateCharacterDataRequest request = (PlayFab.ClientModels.UpdateCharacterDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateCharacterDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateCharacterDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateCharacterDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // For example, UpdateCharacterData(req, onOk, onErr, tag, headers) from Lua
                    // lands here and returns nothing to Lua.
                    PlayFab.PlayFabClientAPI.UpdateCharacterData( request, resultCallback, errorCallback, customData, extraHeaders );
                    return 0;
                }
                // With four arguments, slot 4 becomes custom data and no header dictionary is
                // read.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UpdateCharacterDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateCharacterDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UpdateCharacterDataRequest request = (PlayFab.ClientModels.UpdateCharacterDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateCharacterDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateCharacterDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateCharacterDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UpdateCharacterData( request, resultCallback, errorCallback, customData );
                    return 0;
                }
                // Three arguments reach this form only after the 5- and 4-argument tests have
                // failed on their counts.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UpdateCharacterDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateCharacterDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UpdateCharacterDataRequest request = (PlayFab.ClientModels.UpdateCharacterDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateCharacterDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateCharacterDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateCharacterDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UpdateCharacterData( request, resultCallback, errorCallback );
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // The message prefix is the same for every wrapper, so only the exception text
                // identifies which call failed.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // The error text names UpdateCharacterData, which tells the Lua caller which wrapper
            // rejected the arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UpdateCharacterData!");
            
        }
        
        /// <summary>
        /// Wraps the character-statistics update with the same three call forms. Its success
        /// callback must accept UpdateCharacterStatisticsResult.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateCharacterStatistics_xlua_st_(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                // A Lua call with a request, two functions, a custom-data value and a
                // string-to-string dictionary has count 5 and is tested here. If index 1 held a
                // character-data request instead, the first Assignable fails and short-circuits
                // the other four checks.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UpdateCharacterStatisticsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateCharacterStatisticsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UpdateCharacterStatisticsRequest request = (PlayFab.ClientModels.UpdateCharacterStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateCharacterStatisticsRequest));
                    System.Action<PlayFab.ClientModels.UpdateCharacterStatisticsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateCharacterStatisticsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // The converted values go straight to the API; the wrapper itself stores none
                    // of them once it returns.
                    PlayFab.PlayFabClientAPI.UpdateCharacterStatistics( request, resultCallback, errorCallback, customData, extraHeaders );
                    return 0;
                }
                // In the 4-argument form, slots are checked in index order 1 to 4, and a failure
                // at any of them skips the conversions below.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UpdateCharacterStatisticsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateCharacterStatisticsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UpdateCharacterStatisticsRequest request = (PlayFab.ClientModels.UpdateCharacterStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateCharacterStatisticsRequest));
                    System.Action<PlayFab.ClientModels.UpdateCharacterStatisticsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateCharacterStatisticsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UpdateCharacterStatistics( request, resultCallback, errorCallback, customData );
                    return 0;
                }
                // In the 3-argument form, only the request and the two callbacks are checked and
                // read.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UpdateCharacterStatisticsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateCharacterStatisticsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UpdateCharacterStatisticsRequest request = (PlayFab.ClientModels.UpdateCharacterStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateCharacterStatisticsRequest));
                    System.Action<PlayFab.ClientModels.UpdateCharacterStatisticsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateCharacterStatisticsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Nothing is pushed back, so success or failure is reported to Lua only
                    // through the two converted callbacks.
                    PlayFab.PlayFabClientAPI.UpdateCharacterStatistics( request, resultCallback, errorCallback );
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // Exceptions from the statistics request conversion or the API call surface here
                // as a Lua error.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // The rejection text names UpdateCharacterStatistics and is raised when neither the
            // count nor the types fit any form.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UpdateCharacterStatistics!");
            
        }
        
        /// <summary>
        /// Wraps the player-level statistics update. It checks for UpdatePlayerStatisticsRequest
        /// and a callback taking UpdatePlayerStatisticsResult, so a character-statistics request
        /// fails its type checks.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdatePlayerStatistics_xlua_st_(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                // The header value at index 5 is converted with a cast from GetObject. The cast is
                // valid only because the Dictionary Assignable check ran first in this condition.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UpdatePlayerStatisticsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdatePlayerStatisticsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UpdatePlayerStatisticsRequest request = (PlayFab.ClientModels.UpdatePlayerStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdatePlayerStatisticsRequest));
                    System.Action<PlayFab.ClientModels.UpdatePlayerStatisticsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdatePlayerStatisticsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    PlayFab.PlayFabClientAPI.UpdatePlayerStatistics( request, resultCallback, errorCallback, customData, extraHeaders );
                    return 0;
                }
                // Four arguments select the custom-data form, and no headers are read.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UpdatePlayerStatisticsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdatePlayerStatisticsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UpdatePlayerStatisticsRequest request = (PlayFab.ClientModels.UpdatePlayerStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdatePlayerStatisticsRequest));
                    System.Action<PlayFab.ClientModels.UpdatePlayerStatisticsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdatePlayerStatisticsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UpdatePlayerStatistics( request, resultCallback, errorCallback, customData );
                    return 0;
                }
                // The 3-argument form is the last chance before the invalid-arguments error below.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UpdatePlayerStatisticsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdatePlayerStatisticsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UpdatePlayerStatisticsRequest request = (PlayFab.ClientModels.UpdatePlayerStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdatePlayerStatisticsRequest));
                    System.Action<PlayFab.ClientModels.UpdatePlayerStatisticsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdatePlayerStatisticsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Only the request and the two callbacks reach the API here.
                    PlayFab.PlayFabClientAPI.UpdatePlayerStatistics( request, resultCallback, errorCallback );
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // A failure inside the player statistics call is reported with the same "c#
                // exception:" prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // This is reached with the wrong count, or with any slot whose value the translator
            // cannot assign to the expected type.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UpdatePlayerStatistics!");
            
        }
        
        /// <summary>
        /// Wraps the shared-group data update using the same dispatch. Its success callback takes
        /// UpdateSharedGroupDataResult.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateSharedGroupData_xlua_st_(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                // Six arguments, such as an extra trailing value, match none of the three exact
                // counts. The call then ends in the invalid-arguments error below rather than
                // ignoring the extra value.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UpdateSharedGroupDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateSharedGroupDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UpdateSharedGroupDataRequest request = (PlayFab.ClientModels.UpdateSharedGroupDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateSharedGroupDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateSharedGroupDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateSharedGroupDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    PlayFab.PlayFabClientAPI.UpdateSharedGroupData( request, resultCallback, errorCallback, customData, extraHeaders );
                    return 0;
                }
                // The four-argument form for shared-group data: request, both callbacks and custom
                // data.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UpdateSharedGroupDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateSharedGroupDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UpdateSharedGroupDataRequest request = (PlayFab.ClientModels.UpdateSharedGroupDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateSharedGroupDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateSharedGroupDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateSharedGroupDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UpdateSharedGroupData( request, resultCallback, errorCallback, customData );
                    return 0;
                }
                // In the three-argument form, the request and both callbacks are the least this
                // wrapper accepts.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UpdateSharedGroupDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateSharedGroupDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UpdateSharedGroupDataRequest request = (PlayFab.ClientModels.UpdateSharedGroupDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateSharedGroupDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateSharedGroupDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateSharedGroupDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UpdateSharedGroupData( request, resultCallback, errorCallback );
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // Conversion or API exceptions become a Lua error here instead of leaving this
                // method.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // The error names UpdateSharedGroupData so the Lua side can tell which call it made
            // wrongly.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UpdateSharedGroupData!");
            
        }
        
        
        /// <summary>
        /// Wraps the user-data update. The same request and result types are also checked by the
        /// UpdateUserPublisherData wrapper below.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateUserData_xlua_st_(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                // Index 1 must be an UpdateUserDataRequest and index 2 a callback taking
                // UpdateUserDataResult before any conversion happens.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UpdateUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UpdateUserDataRequest request = (PlayFab.ClientModels.UpdateUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateUserDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateUserDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // All five converted values are handed to UpdateUserData.
                    PlayFab.PlayFabClientAPI.UpdateUserData( request, resultCallback, errorCallback, customData, extraHeaders );
                    return 0;
                }
                // The four-argument form, without extraHeaders.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UpdateUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UpdateUserDataRequest request = (PlayFab.ClientModels.UpdateUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateUserDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateUserDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UpdateUserData( request, resultCallback, errorCallback, customData );
                    return 0;
                }
                // The three-argument form, with the request and both callbacks only.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UpdateUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UpdateUserDataRequest request = (PlayFab.ClientModels.UpdateUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateUserDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateUserDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UpdateUserData( request, resultCallback, errorCallback );
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // As in the other wrappers, the exception's full ToString text is sent to Lua.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // The error text names UpdateUserData.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UpdateUserData!");
            
        }
        
        /// <summary>
        /// Wraps the publisher-data update. It checks and converts the same UpdateUserDataRequest
        /// and UpdateUserDataResult types as the user-data wrapper, and differs from it only in the
        /// API method it calls and the name in its error text.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateUserPublisherData_xlua_st_(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                // Both wrappers accept identical argument shapes, so the same Lua arguments pass
                // here and in UpdateUserData. Which API runs depends only on which wrapper Lua
                // called.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UpdateUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UpdateUserDataRequest request = (PlayFab.ClientModels.UpdateUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateUserDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateUserDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // The converted values go to UpdateUserPublisherData rather than
                    // UpdateUserData.
                    PlayFab.PlayFabClientAPI.UpdateUserPublisherData( request, resultCallback, errorCallback, customData, extraHeaders );
                    return 0;
                }
                // In the four-argument form, custom data is read from index 4 and no headers are
                // read.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UpdateUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UpdateUserDataRequest request = (PlayFab.ClientModels.UpdateUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateUserDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateUserDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UpdateUserPublisherData( request, resultCallback, errorCallback, customData );
                    return 0;
                }
                // The three-argument form reads the request and both callbacks, then calls the
                // publisher-data API.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UpdateUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UpdateUserDataRequest request = (PlayFab.ClientModels.UpdateUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UpdateUserDataRequest));
                    System.Action<PlayFab.ClientModels.UpdateUserDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UpdateUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UpdateUserPublisherData( request, resultCallback, errorCallback );
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // An exception from conversion or from UpdateUserPublisherData is raised to Lua
                // with the "c# exception:" prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when no form matches. The message names UpdateUserPublisherData, which
            // separates this rejection from one raised by the user-data wrapper with the same
            // argument types.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UpdateUserPublisherData!");
            
        }
        
		
		
	}
}
