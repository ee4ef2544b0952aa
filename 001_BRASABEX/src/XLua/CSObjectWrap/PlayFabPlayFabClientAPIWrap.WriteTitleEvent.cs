/*
 * Exposes the static PlayFab client call WriteTitleEvent to Lua scripts through the XLua bridge.
 * The entry point reads how many arguments Lua passed and picks the branch with exactly that count
 * (5, 4 or 3) whose every stack slot is assignable to the matching parameter type. The branch
 * converts each slot into a C# object or delegate and forwards them to the overload that takes the
 * same parameters. Lua receives no return values, so any outcome can reach the script only through
 * the converted callbacks. A thrown exception or a call that matches no branch becomes a Lua error
 * instead.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap {
    public partial class PlayFabPlayFabClientAPIWrap {
        /// <summary>
        /// Lets this static method be handed to native Lua as a C function pointer, which
        /// ahead-of-time compiled builds require for reverse callbacks.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_WriteTitleEvent_xlua_st_(RealStatePtr L) {
            // The translator bound to this Lua state does every type check and conversion below.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Counts the values on the Lua stack, so a script call passing request, success and
            // error handlers gives 3 and selects the third branch.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            try {
                
                // The count must match exactly, and all five slots are checked before any
                // conversion happens.
                if(__gen_param_count == 5 && translator.Assignable<PlayFab.ClientModels.WriteTitleEventRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<System.String, System.String>>(L, 5)) 
                {
                    PlayFab.ClientModels.WriteTitleEventRequest _request = (PlayFab.ClientModels.WriteTitleEventRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.WriteTitleEventRequest));
                    // Lua functions for the two callbacks are wrapped as C# delegates here.
                    System.Action<PlayFab.ClientModels.WriteEventResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.WriteTitleEvent( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    // Zero results are pushed back to Lua.
                    return 0;
                }
                if(__gen_param_count == 4 && translator.Assignable<PlayFab.ClientModels.WriteTitleEventRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.WriteTitleEventRequest _request = (PlayFab.ClientModels.WriteTitleEventRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.WriteTitleEventRequest));
                    System.Action<PlayFab.ClientModels.WriteEventResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.WriteTitleEvent( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3 && translator.Assignable<PlayFab.ClientModels.WriteTitleEventRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.WriteTitleEventRequest _request = (PlayFab.ClientModels.WriteTitleEventRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.WriteTitleEventRequest));
                    System.Action<PlayFab.ClientModels.WriteEventResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.WriteEventResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.WriteTitleEvent( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception __gen_e) {
                // Turns any C# exception from conversion or from the call into a Lua error
                // carrying the exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Reached when no branch matched, for example with two arguments or a wrong type in
            // one slot.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.WriteTitleEvent!");
            
        }
    }
}
