#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public partial class PlayFabPlayFabClientAPIWrap 
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlinkIOSDeviceID_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlinkIOSDeviceIDRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkIOSDeviceIDResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlinkIOSDeviceIDRequest _request = (PlayFab.ClientModels.UnlinkIOSDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkIOSDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.UnlinkIOSDeviceIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkIOSDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlinkIOSDeviceID( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlinkIOSDeviceIDRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkIOSDeviceIDResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlinkIOSDeviceIDRequest _request = (PlayFab.ClientModels.UnlinkIOSDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkIOSDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.UnlinkIOSDeviceIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkIOSDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UnlinkIOSDeviceID( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlinkIOSDeviceIDRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkIOSDeviceIDResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlinkIOSDeviceIDRequest _request = (PlayFab.ClientModels.UnlinkIOSDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkIOSDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.UnlinkIOSDeviceIDResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkIOSDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlinkIOSDeviceID( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlinkIOSDeviceID!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlinkKongregate_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlinkKongregateAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkKongregateAccountResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlinkKongregateAccountRequest _request = (PlayFab.ClientModels.UnlinkKongregateAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkKongregateAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkKongregateAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkKongregateAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlinkKongregate( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlinkKongregateAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkKongregateAccountResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlinkKongregateAccountRequest _request = (PlayFab.ClientModels.UnlinkKongregateAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkKongregateAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkKongregateAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkKongregateAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UnlinkKongregate( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlinkKongregateAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkKongregateAccountResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlinkKongregateAccountRequest _request = (PlayFab.ClientModels.UnlinkKongregateAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkKongregateAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkKongregateAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkKongregateAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlinkKongregate( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlinkKongregate!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlinkSteamAccount_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlinkSteamAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkSteamAccountResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlinkSteamAccountRequest _request = (PlayFab.ClientModels.UnlinkSteamAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkSteamAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkSteamAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkSteamAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlinkSteamAccount( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlinkSteamAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkSteamAccountResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlinkSteamAccountRequest _request = (PlayFab.ClientModels.UnlinkSteamAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkSteamAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkSteamAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkSteamAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UnlinkSteamAccount( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlinkSteamAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkSteamAccountResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlinkSteamAccountRequest _request = (PlayFab.ClientModels.UnlinkSteamAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkSteamAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkSteamAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkSteamAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlinkSteamAccount( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlinkSteamAccount!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlinkTwitch_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlinkTwitchAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkTwitchAccountResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlinkTwitchAccountRequest _request = (PlayFab.ClientModels.UnlinkTwitchAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkTwitchAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkTwitchAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkTwitchAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlinkTwitch( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlinkTwitchAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkTwitchAccountResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlinkTwitchAccountRequest _request = (PlayFab.ClientModels.UnlinkTwitchAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkTwitchAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkTwitchAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkTwitchAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UnlinkTwitch( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlinkTwitchAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkTwitchAccountResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlinkTwitchAccountRequest _request = (PlayFab.ClientModels.UnlinkTwitchAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkTwitchAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkTwitchAccountResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkTwitchAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlinkTwitch( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlinkTwitch!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlinkWindowsHello_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkWindowsHelloAccountResponse>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest _request = (PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkWindowsHelloAccountResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkWindowsHelloAccountResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlinkWindowsHello( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkWindowsHelloAccountResponse>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest _request = (PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkWindowsHelloAccountResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkWindowsHelloAccountResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UnlinkWindowsHello( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkWindowsHelloAccountResponse>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest _request = (PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkWindowsHelloAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkWindowsHelloAccountResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkWindowsHelloAccountResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlinkWindowsHello( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlinkWindowsHello!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlockContainerInstance_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlockContainerInstanceRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlockContainerInstanceRequest _request = (PlayFab.ClientModels.UnlockContainerInstanceRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlockContainerInstanceRequest));
                    System.Action<PlayFab.ClientModels.UnlockContainerItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlockContainerInstance( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlockContainerInstanceRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlockContainerInstanceRequest _request = (PlayFab.ClientModels.UnlockContainerInstanceRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlockContainerInstanceRequest));
                    System.Action<PlayFab.ClientModels.UnlockContainerItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UnlockContainerInstance( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlockContainerInstanceRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlockContainerInstanceRequest _request = (PlayFab.ClientModels.UnlockContainerInstanceRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlockContainerInstanceRequest));
                    System.Action<PlayFab.ClientModels.UnlockContainerItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlockContainerInstance( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlockContainerInstance!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlockContainerItem_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlockContainerItemRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlockContainerItemRequest _request = (PlayFab.ClientModels.UnlockContainerItemRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlockContainerItemRequest));
                    System.Action<PlayFab.ClientModels.UnlockContainerItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlockContainerItem( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlockContainerItemRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlockContainerItemRequest _request = (PlayFab.ClientModels.UnlockContainerItemRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlockContainerItemRequest));
                    System.Action<PlayFab.ClientModels.UnlockContainerItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.UnlockContainerItem( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlockContainerItemRequest>(L, 1) && translator.Assignable<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2) && translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlockContainerItemRequest _request = (PlayFab.ClientModels.UnlockContainerItemRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlockContainerItemRequest));
                    System.Action<PlayFab.ClientModels.UnlockContainerItemResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlockContainerItemResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlockContainerItem( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlockContainerItem!");
            
        }
        
		
		
		
		
    }
}
