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
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLeaderboardAroundCharacter_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardAroundCharacterResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest request = (PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardAroundCharacterResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardAroundCharacterResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboardAroundCharacter( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardAroundCharacterResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest request = (PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardAroundCharacterResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardAroundCharacterResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboardAroundCharacter( request, resultCallback, errorCallback, customData );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardAroundCharacterResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest request = (PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardAroundCharacterRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardAroundCharacterResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardAroundCharacterResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboardAroundCharacter( request, resultCallback, errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetLeaderboardAroundCharacter!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLeaderboardAroundPlayer_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardAroundPlayerResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest request = (PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardAroundPlayerResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardAroundPlayerResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboardAroundPlayer( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardAroundPlayerResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest request = (PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardAroundPlayerResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardAroundPlayerResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboardAroundPlayer( request, resultCallback, errorCallback, customData );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardAroundPlayerResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest request = (PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardAroundPlayerResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardAroundPlayerResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboardAroundPlayer( request, resultCallback, errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetLeaderboardAroundPlayer!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLeaderboardForUserCharacters_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardForUsersCharactersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest request = (PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardForUsersCharactersResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardForUsersCharactersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboardForUserCharacters( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardForUsersCharactersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest request = (PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardForUsersCharactersResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardForUsersCharactersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboardForUserCharacters( request, resultCallback, errorCallback, customData );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardForUsersCharactersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest request = (PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardForUsersCharactersRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardForUsersCharactersResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardForUsersCharactersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboardForUserCharacters( request, resultCallback, errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetLeaderboardForUserCharacters!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPaymentToken_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPaymentTokenRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPaymentTokenResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetPaymentTokenRequest request = (PlayFab.ClientModels.GetPaymentTokenRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPaymentTokenRequest));
                    System.Action<PlayFab.ClientModels.GetPaymentTokenResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPaymentTokenResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetPaymentToken( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPaymentTokenRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPaymentTokenResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPaymentTokenRequest request = (PlayFab.ClientModels.GetPaymentTokenRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPaymentTokenRequest));
                    System.Action<PlayFab.ClientModels.GetPaymentTokenResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPaymentTokenResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetPaymentToken( request, resultCallback, errorCallback, customData );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPaymentTokenRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPaymentTokenResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPaymentTokenRequest request = (PlayFab.ClientModels.GetPaymentTokenRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPaymentTokenRequest));
                    System.Action<PlayFab.ClientModels.GetPaymentTokenResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPaymentTokenResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPaymentToken( request, resultCallback, errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPaymentToken!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPhotonAuthenticationToken_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPhotonAuthenticationTokenResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest request = (PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest));
                    System.Action<PlayFab.ClientModels.GetPhotonAuthenticationTokenResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPhotonAuthenticationTokenResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetPhotonAuthenticationToken( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPhotonAuthenticationTokenResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest request = (PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest));
                    System.Action<PlayFab.ClientModels.GetPhotonAuthenticationTokenResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPhotonAuthenticationTokenResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetPhotonAuthenticationToken( request, resultCallback, errorCallback, customData );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPhotonAuthenticationTokenResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest request = (PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPhotonAuthenticationTokenRequest));
                    System.Action<PlayFab.ClientModels.GetPhotonAuthenticationTokenResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPhotonAuthenticationTokenResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPhotonAuthenticationToken( request, resultCallback, errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPhotonAuthenticationToken!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPlayerCombinedInfo_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPlayerCombinedInfoRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerCombinedInfoResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetPlayerCombinedInfoRequest request = (PlayFab.ClientModels.GetPlayerCombinedInfoRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerCombinedInfoRequest));
                    System.Action<PlayFab.ClientModels.GetPlayerCombinedInfoResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerCombinedInfoResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetPlayerCombinedInfo( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPlayerCombinedInfoRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerCombinedInfoResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPlayerCombinedInfoRequest request = (PlayFab.ClientModels.GetPlayerCombinedInfoRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerCombinedInfoRequest));
                    System.Action<PlayFab.ClientModels.GetPlayerCombinedInfoResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerCombinedInfoResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetPlayerCombinedInfo( request, resultCallback, errorCallback, customData );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPlayerCombinedInfoRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerCombinedInfoResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPlayerCombinedInfoRequest request = (PlayFab.ClientModels.GetPlayerCombinedInfoRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerCombinedInfoRequest));
                    System.Action<PlayFab.ClientModels.GetPlayerCombinedInfoResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerCombinedInfoResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPlayerCombinedInfo( request, resultCallback, errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayerCombinedInfo!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPlayerProfile_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPlayerProfileRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerProfileResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetPlayerProfileRequest request = (PlayFab.ClientModels.GetPlayerProfileRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerProfileRequest));
                    System.Action<PlayFab.ClientModels.GetPlayerProfileResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerProfileResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetPlayerProfile( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPlayerProfileRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerProfileResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPlayerProfileRequest request = (PlayFab.ClientModels.GetPlayerProfileRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerProfileRequest));
                    System.Action<PlayFab.ClientModels.GetPlayerProfileResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerProfileResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.GetPlayerProfile( request, resultCallback, errorCallback, customData );
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPlayerProfileRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPlayerProfileResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPlayerProfileRequest request = (PlayFab.ClientModels.GetPlayerProfileRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPlayerProfileRequest));
                    System.Action<PlayFab.ClientModels.GetPlayerProfileResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPlayerProfileResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPlayerProfile( request, resultCallback, errorCallback );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPlayerProfile!");
            
        }
        
        
    }
}
