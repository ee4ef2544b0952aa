#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
#endif

using XLua;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public partial class PlayFabPlayFabClientAPIWrap 
    {
		
		
		
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetContentDownloadUrl_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetContentDownloadUrlRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetContentDownloadUrlResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.GetContentDownloadUrlRequest _request = (PlayFab.ClientModels.GetContentDownloadUrlRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetContentDownloadUrlRequest));
                    System.Action<PlayFab.ClientModels.GetContentDownloadUrlResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetContentDownloadUrlResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetContentDownloadUrl( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetContentDownloadUrlRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetContentDownloadUrlResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.GetContentDownloadUrlRequest _request = (PlayFab.ClientModels.GetContentDownloadUrlRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetContentDownloadUrlRequest));
                    System.Action<PlayFab.ClientModels.GetContentDownloadUrlResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetContentDownloadUrlResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetContentDownloadUrl( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetContentDownloadUrlRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetContentDownloadUrlResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.GetContentDownloadUrlRequest _request = (PlayFab.ClientModels.GetContentDownloadUrlRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetContentDownloadUrlRequest));
                    System.Action<PlayFab.ClientModels.GetContentDownloadUrlResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetContentDownloadUrlResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetContentDownloadUrl( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetContentDownloadUrl!");
            
        }
        
		
        
		
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCurrentGames_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.CurrentGamesRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.CurrentGamesResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.CurrentGamesRequest _request = (PlayFab.ClientModels.CurrentGamesRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.CurrentGamesRequest));
                    System.Action<PlayFab.ClientModels.CurrentGamesResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.CurrentGamesResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetCurrentGames( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.CurrentGamesRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.CurrentGamesResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.CurrentGamesRequest _request = (PlayFab.ClientModels.CurrentGamesRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.CurrentGamesRequest));
                    System.Action<PlayFab.ClientModels.CurrentGamesResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.CurrentGamesResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetCurrentGames( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.CurrentGamesRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.CurrentGamesResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.CurrentGamesRequest _request = (PlayFab.ClientModels.CurrentGamesRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.CurrentGamesRequest));
                    System.Action<PlayFab.ClientModels.CurrentGamesResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.CurrentGamesResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetCurrentGames( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetCurrentGames!");
            
        }
        
		
        
		
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFriendLeaderboard_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetFriendLeaderboardRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.GetFriendLeaderboardRequest _request = (PlayFab.ClientModels.GetFriendLeaderboardRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetFriendLeaderboardRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetFriendLeaderboard( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetFriendLeaderboardRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.GetFriendLeaderboardRequest _request = (PlayFab.ClientModels.GetFriendLeaderboardRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetFriendLeaderboardRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetFriendLeaderboard( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetFriendLeaderboardRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.GetFriendLeaderboardRequest _request = (PlayFab.ClientModels.GetFriendLeaderboardRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetFriendLeaderboardRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetFriendLeaderboard( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetFriendLeaderboard!");
            
        }
        
		
        
		
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFriendLeaderboardAroundPlayer_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest _request = (PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest));
                    System.Action<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetFriendLeaderboardAroundPlayer( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest _request = (PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest));
                    System.Action<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetFriendLeaderboardAroundPlayer( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest _request = (PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerRequest));
                    System.Action<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetFriendLeaderboardAroundPlayerResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetFriendLeaderboardAroundPlayer( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetFriendLeaderboardAroundPlayer!");
            
        }
        
		
        
		
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFriendsList_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetFriendsListRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetFriendsListResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.GetFriendsListRequest _request = (PlayFab.ClientModels.GetFriendsListRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetFriendsListRequest));
                    System.Action<PlayFab.ClientModels.GetFriendsListResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetFriendsListResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetFriendsList( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetFriendsListRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetFriendsListResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.GetFriendsListRequest _request = (PlayFab.ClientModels.GetFriendsListRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetFriendsListRequest));
                    System.Action<PlayFab.ClientModels.GetFriendsListResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetFriendsListResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetFriendsList( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetFriendsListRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetFriendsListResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.GetFriendsListRequest _request = (PlayFab.ClientModels.GetFriendsListRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetFriendsListRequest));
                    System.Action<PlayFab.ClientModels.GetFriendsListResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetFriendsListResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetFriendsList( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetFriendsList!");
            
        }
        
		
        
		
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetGameServerRegions_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GameServerRegionsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GameServerRegionsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.GameServerRegionsRequest _request = (PlayFab.ClientModels.GameServerRegionsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GameServerRegionsRequest));
                    System.Action<PlayFab.ClientModels.GameServerRegionsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GameServerRegionsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetGameServerRegions( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GameServerRegionsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GameServerRegionsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.GameServerRegionsRequest _request = (PlayFab.ClientModels.GameServerRegionsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GameServerRegionsRequest));
                    System.Action<PlayFab.ClientModels.GameServerRegionsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GameServerRegionsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetGameServerRegions( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GameServerRegionsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GameServerRegionsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.GameServerRegionsRequest _request = (PlayFab.ClientModels.GameServerRegionsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GameServerRegionsRequest));
                    System.Action<PlayFab.ClientModels.GameServerRegionsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GameServerRegionsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetGameServerRegions( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetGameServerRegions!");
            
        }
        
		
        
		
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetLeaderboard_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.GetLeaderboardRequest _request = (PlayFab.ClientModels.GetLeaderboardRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboard( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4))
                {
                    PlayFab.ClientModels.GetLeaderboardRequest _request = (PlayFab.ClientModels.GetLeaderboardRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboard( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetLeaderboardRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.GetLeaderboardRequest _request = (PlayFab.ClientModels.GetLeaderboardRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetLeaderboardRequest));
                    System.Action<PlayFab.ClientModels.GetLeaderboardResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetLeaderboardResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetLeaderboard( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetLeaderboard!");
            
        }
        
    }
}
