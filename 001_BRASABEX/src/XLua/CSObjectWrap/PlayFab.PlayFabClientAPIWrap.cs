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
    public partial class PlayFabPlayFabClientAPIWrap 
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetPlayFabIDsFromGenericIDs_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
        
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGenericIDs( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGenericIDs( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGenericIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGenericIDs( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGenericIDs!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetPlayFabIDsFromGoogleIDs_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
        
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGoogleIDs( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGoogleIDs( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromGoogleIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGoogleIDs( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayFabIDsFromGoogleIDs!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetPlayFabIDsFromKongregateIDs_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
        
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromKongregateIDs( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromKongregateIDs( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromKongregateIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromKongregateIDs( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayFabIDsFromKongregateIDs!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetPlayFabIDsFromSteamIDs_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
        
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromSteamIDs( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromSteamIDs( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromSteamIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromSteamIDs( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayFabIDsFromSteamIDs!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetPlayFabIDsFromTwitchIDs_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
        
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromTwitchIDs( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromTwitchIDs( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest request = (PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsRequest));
                    System.Action<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayFabIDsFromTwitchIDsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPlayFabIDsFromTwitchIDs( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayFabIDsFromTwitchIDs!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetPublisherData_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
        
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPublisherDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPublisherDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetPublisherDataRequest request = (PlayFab.ClientModels.GetPublisherDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPublisherDataRequest));
                    System.Action<PlayFab.ClientModels.GetPublisherDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPublisherDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetPublisherData( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPublisherDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPublisherDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPublisherDataRequest request = (PlayFab.ClientModels.GetPublisherDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPublisherDataRequest));
                    System.Action<PlayFab.ClientModels.GetPublisherDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPublisherDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetPublisherData( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPublisherDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPublisherDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPublisherDataRequest request = (PlayFab.ClientModels.GetPublisherDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPublisherDataRequest));
                    System.Action<PlayFab.ClientModels.GetPublisherDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPublisherDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPublisherData( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPublisherData!");
            
        }
        
        
        
    }
}
