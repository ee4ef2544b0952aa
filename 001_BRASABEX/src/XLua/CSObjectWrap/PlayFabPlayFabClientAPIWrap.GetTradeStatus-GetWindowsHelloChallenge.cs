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
        static int _m_GetTradeStatus_xlua_st_(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetTradeStatusRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTradeStatusResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetTradeStatusRequest _request = (PlayFab.ClientModels.GetTradeStatusRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTradeStatusRequest));
                    System.Action<PlayFab.ClientModels.GetTradeStatusResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTradeStatusResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetTradeStatus( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetTradeStatusRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTradeStatusResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetTradeStatusRequest _request = (PlayFab.ClientModels.GetTradeStatusRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTradeStatusRequest));
                    System.Action<PlayFab.ClientModels.GetTradeStatusResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTradeStatusResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetTradeStatus( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetTradeStatusRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTradeStatusResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetTradeStatusRequest _request = (PlayFab.ClientModels.GetTradeStatusRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTradeStatusRequest));
                    System.Action<PlayFab.ClientModels.GetTradeStatusResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTradeStatusResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetTradeStatus( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetTradeStatus!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetUserData_xlua_st_(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetUserData( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetUserData( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetUserData( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetUserData!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetUserInventory_xlua_st_(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetUserInventoryRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserInventoryResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetUserInventoryRequest _request = (PlayFab.ClientModels.GetUserInventoryRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserInventoryRequest));
                    System.Action<PlayFab.ClientModels.GetUserInventoryResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserInventoryResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetUserInventory( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetUserInventoryRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserInventoryResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetUserInventoryRequest _request = (PlayFab.ClientModels.GetUserInventoryRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserInventoryRequest));
                    System.Action<PlayFab.ClientModels.GetUserInventoryResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserInventoryResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetUserInventory( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetUserInventoryRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserInventoryResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetUserInventoryRequest _request = (PlayFab.ClientModels.GetUserInventoryRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserInventoryRequest));
                    System.Action<PlayFab.ClientModels.GetUserInventoryResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserInventoryResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetUserInventory( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetUserInventory!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetUserPublisherData_xlua_st_(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetUserPublisherData( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetUserPublisherData( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetUserPublisherData( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetUserPublisherData!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetUserPublisherReadOnlyData_xlua_st_(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetUserPublisherReadOnlyData( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetUserPublisherReadOnlyData( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetUserPublisherReadOnlyData( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetUserPublisherReadOnlyData!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetUserReadOnlyData_xlua_st_(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetUserReadOnlyData( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetUserReadOnlyData( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetUserDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetUserDataRequest _request = (PlayFab.ClientModels.GetUserDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetUserDataRequest));
                    System.Action<PlayFab.ClientModels.GetUserDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetUserDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetUserReadOnlyData( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetUserReadOnlyData!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetWindowsHelloChallenge_xlua_st_(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetWindowsHelloChallengeRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetWindowsHelloChallengeResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetWindowsHelloChallengeRequest _request = (PlayFab.ClientModels.GetWindowsHelloChallengeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetWindowsHelloChallengeRequest));
                    System.Action<PlayFab.ClientModels.GetWindowsHelloChallengeResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetWindowsHelloChallengeResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetWindowsHelloChallenge( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetWindowsHelloChallengeRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetWindowsHelloChallengeResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetWindowsHelloChallengeRequest _request = (PlayFab.ClientModels.GetWindowsHelloChallengeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetWindowsHelloChallengeRequest));
                    System.Action<PlayFab.ClientModels.GetWindowsHelloChallengeResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetWindowsHelloChallengeResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetWindowsHelloChallenge( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetWindowsHelloChallengeRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetWindowsHelloChallengeResponse>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetWindowsHelloChallengeRequest _request = (PlayFab.ClientModels.GetWindowsHelloChallengeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetWindowsHelloChallengeRequest));
                    System.Action<PlayFab.ClientModels.GetWindowsHelloChallengeResponse> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetWindowsHelloChallengeResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetWindowsHelloChallenge( _request, _resultCallback, _errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetWindowsHelloChallenge!");
        }
        
		
		
		
    }
}
