#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;
using System.Collections.Generic;
using XLua;

namespace XLua.CSObjectWrap
{
    public partial class PlayFabPlayFabClientAPIWrap 
    {
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_AddFriend_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.AddFriendRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddFriendResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.AddFriendRequest _request = (PlayFab.ClientModels.AddFriendRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddFriendRequest));
                    System.Action<PlayFab.ClientModels.AddFriendResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddFriendResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.AddFriend( _request, _callback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.AddFriendRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddFriendResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.AddFriendRequest _request = (PlayFab.ClientModels.AddFriendRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddFriendRequest));
                    System.Action<PlayFab.ClientModels.AddFriendResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddFriendResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.AddFriend( _request, _callback, _errorCallback, _customData, null );
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.AddFriendRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddFriendResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.AddFriendRequest _request = (PlayFab.ClientModels.AddFriendRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddFriendRequest));
                    System.Action<PlayFab.ClientModels.AddFriendResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddFriendResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.AddFriend( _request, _callback, _errorCallback, null, null );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.AddFriend!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_AddGenericID_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.AddGenericIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddGenericIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.AddGenericIDRequest _request = (PlayFab.ClientModels.AddGenericIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddGenericIDRequest));
                    System.Action<PlayFab.ClientModels.AddGenericIDResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddGenericIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.AddGenericID( _request, _callback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.AddGenericIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddGenericIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.AddGenericIDRequest _request = (PlayFab.ClientModels.AddGenericIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddGenericIDRequest));
                    System.Action<PlayFab.ClientModels.AddGenericIDResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddGenericIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.AddGenericID( _request, _callback, _errorCallback, _customData, null );
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.AddGenericIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddGenericIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.AddGenericIDRequest _request = (PlayFab.ClientModels.AddGenericIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddGenericIDRequest));
                    System.Action<PlayFab.ClientModels.AddGenericIDResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddGenericIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.AddGenericID( _request, _callback, _errorCallback, null, null );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.AddGenericID!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_AddOrUpdateContactEmail_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.AddOrUpdateContactEmailRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddOrUpdateContactEmailResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.AddOrUpdateContactEmailRequest _request = (PlayFab.ClientModels.AddOrUpdateContactEmailRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddOrUpdateContactEmailRequest));
                    System.Action<PlayFab.ClientModels.AddOrUpdateContactEmailResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddOrUpdateContactEmailResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.AddOrUpdateContactEmail( _request, _callback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.AddOrUpdateContactEmailRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddOrUpdateContactEmailResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.AddOrUpdateContactEmailRequest _request = (PlayFab.ClientModels.AddOrUpdateContactEmailRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddOrUpdateContactEmailRequest));
                    System.Action<PlayFab.ClientModels.AddOrUpdateContactEmailResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddOrUpdateContactEmailResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.AddOrUpdateContactEmail( _request, _callback, _errorCallback, _customData, null );
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.AddOrUpdateContactEmailRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddOrUpdateContactEmailResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.AddOrUpdateContactEmailRequest _request = (PlayFab.ClientModels.AddOrUpdateContactEmailRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddOrUpdateContactEmailRequest));
                    System.Action<PlayFab.ClientModels.AddOrUpdateContactEmailResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddOrUpdateContactEmailResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.AddOrUpdateContactEmail( _request, _callback, _errorCallback, null, null );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.AddOrUpdateContactEmail!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_AddSharedGroupMembers_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.AddSharedGroupMembersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddSharedGroupMembersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.AddSharedGroupMembersRequest _request = (PlayFab.ClientModels.AddSharedGroupMembersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddSharedGroupMembersRequest));
                    System.Action<PlayFab.ClientModels.AddSharedGroupMembersResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddSharedGroupMembersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.AddSharedGroupMembers( _request, _callback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.AddSharedGroupMembersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddSharedGroupMembersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.AddSharedGroupMembersRequest _request = (PlayFab.ClientModels.AddSharedGroupMembersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddSharedGroupMembersRequest));
                    System.Action<PlayFab.ClientModels.AddSharedGroupMembersResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddSharedGroupMembersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.AddSharedGroupMembers( _request, _callback, _errorCallback, _customData, null );
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.AddSharedGroupMembersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddSharedGroupMembersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.AddSharedGroupMembersRequest _request = (PlayFab.ClientModels.AddSharedGroupMembersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddSharedGroupMembersRequest));
                    System.Action<PlayFab.ClientModels.AddSharedGroupMembersResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddSharedGroupMembersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.AddSharedGroupMembers( _request, _callback, _errorCallback, null, null );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.AddSharedGroupMembers!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_AddUsernamePassword_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.AddUsernamePasswordRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddUsernamePasswordResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.AddUsernamePasswordRequest _request = (PlayFab.ClientModels.AddUsernamePasswordRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddUsernamePasswordRequest));
                    System.Action<PlayFab.ClientModels.AddUsernamePasswordResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddUsernamePasswordResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.AddUsernamePassword( _request, _callback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.AddUsernamePasswordRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddUsernamePasswordResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.AddUsernamePasswordRequest _request = (PlayFab.ClientModels.AddUsernamePasswordRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddUsernamePasswordRequest));
                    System.Action<PlayFab.ClientModels.AddUsernamePasswordResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddUsernamePasswordResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.AddUsernamePassword( _request, _callback, _errorCallback, _customData, null );
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.AddUsernamePasswordRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AddUsernamePasswordResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.AddUsernamePasswordRequest _request = (PlayFab.ClientModels.AddUsernamePasswordRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddUsernamePasswordRequest));
                    System.Action<PlayFab.ClientModels.AddUsernamePasswordResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AddUsernamePasswordResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.AddUsernamePassword( _request, _callback, _errorCallback, null, null );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.AddUsernamePassword!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_AddUserVirtualCurrency_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.AddUserVirtualCurrencyRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.AddUserVirtualCurrencyRequest _request = (PlayFab.ClientModels.AddUserVirtualCurrencyRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddUserVirtualCurrencyRequest));
                    System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.AddUserVirtualCurrency( _request, _callback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.AddUserVirtualCurrencyRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.AddUserVirtualCurrencyRequest _request = (PlayFab.ClientModels.AddUserVirtualCurrencyRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddUserVirtualCurrencyRequest));
                    System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.AddUserVirtualCurrency( _request, _callback, _errorCallback, _customData, null );
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.AddUserVirtualCurrencyRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.AddUserVirtualCurrencyRequest _request = (PlayFab.ClientModels.AddUserVirtualCurrencyRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AddUserVirtualCurrencyRequest));
                    System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.AddUserVirtualCurrency( _request, _callback, _errorCallback, null, null );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.AddUserVirtualCurrency!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_AndroidDevicePushNotificationRegistration_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest _request = (PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest));
                    System.Action<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.AndroidDevicePushNotificationRegistration( _request, _callback, _errorCallback, _customData, _extraHeaders );
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest _request = (PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest));
                    System.Action<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.AndroidDevicePushNotificationRegistration( _request, _callback, _errorCallback, _customData, null );
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest _request = (PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationRequest));
                    System.Action<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationResult> _callback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AndroidDevicePushNotificationRegistrationResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.AndroidDevicePushNotificationRegistration( _request, _callback, _errorCallback, null, null );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.AndroidDevicePushNotificationRegistration!");
            
        }
        
    }
}
