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
        static int _m_StartPurchase_xlua_st_(RealStatePtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
        
            try {
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.StartPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.StartPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.StartPurchaseRequest request = (PlayFab.ClientModels.StartPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.StartPurchaseRequest));
                    System.Action<PlayFab.ClientModels.StartPurchaseResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.StartPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.StartPurchase( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.StartPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.StartPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.StartPurchaseRequest request = (PlayFab.ClientModels.StartPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.StartPurchaseRequest));
                    System.Action<PlayFab.ClientModels.StartPurchaseResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.StartPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.StartPurchase( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.StartPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.StartPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.StartPurchaseRequest request = (PlayFab.ClientModels.StartPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.StartPurchaseRequest));
                    System.Action<PlayFab.ClientModels.StartPurchaseResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.StartPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.StartPurchase( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.StartPurchase!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_SubtractUserVirtualCurrency_xlua_st_(RealStatePtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
        
            try {
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest request = (PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest));
                    System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.SubtractUserVirtualCurrency( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest request = (PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest));
                    System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.SubtractUserVirtualCurrency( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest request = (PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest));
                    System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ModifyUserVirtualCurrencyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.SubtractUserVirtualCurrency( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.SubtractUserVirtualCurrency!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlinkAndroidDeviceID_xlua_st_(RealStatePtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
        
            try {
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkAndroidDeviceIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest request = (PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.UnlinkAndroidDeviceIDResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkAndroidDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlinkAndroidDeviceID( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkAndroidDeviceIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest request = (PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.UnlinkAndroidDeviceIDResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkAndroidDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.UnlinkAndroidDeviceID( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkAndroidDeviceIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest request = (PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkAndroidDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.UnlinkAndroidDeviceIDResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkAndroidDeviceIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlinkAndroidDeviceID( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlinkAndroidDeviceID!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlinkCustomID_xlua_st_(RealStatePtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
        
            try {
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlinkCustomIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkCustomIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlinkCustomIDRequest request = (PlayFab.ClientModels.UnlinkCustomIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkCustomIDRequest));
                    System.Action<PlayFab.ClientModels.UnlinkCustomIDResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkCustomIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlinkCustomID( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlinkCustomIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkCustomIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlinkCustomIDRequest request = (PlayFab.ClientModels.UnlinkCustomIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkCustomIDRequest));
                    System.Action<PlayFab.ClientModels.UnlinkCustomIDResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkCustomIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.UnlinkCustomID( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlinkCustomIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkCustomIDResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlinkCustomIDRequest request = (PlayFab.ClientModels.UnlinkCustomIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkCustomIDRequest));
                    System.Action<PlayFab.ClientModels.UnlinkCustomIDResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkCustomIDResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlinkCustomID( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlinkCustomID!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlinkFacebookAccount_xlua_st_(RealStatePtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
        
            try {
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlinkFacebookAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkFacebookAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlinkFacebookAccountRequest request = (PlayFab.ClientModels.UnlinkFacebookAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkFacebookAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkFacebookAccountResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkFacebookAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlinkFacebookAccount( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlinkFacebookAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkFacebookAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlinkFacebookAccountRequest request = (PlayFab.ClientModels.UnlinkFacebookAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkFacebookAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkFacebookAccountResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkFacebookAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.UnlinkFacebookAccount( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlinkFacebookAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkFacebookAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlinkFacebookAccountRequest request = (PlayFab.ClientModels.UnlinkFacebookAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkFacebookAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkFacebookAccountResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkFacebookAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlinkFacebookAccount( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlinkFacebookAccount!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlinkGameCenterAccount_xlua_st_(RealStatePtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
        
            try {
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlinkGameCenterAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkGameCenterAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlinkGameCenterAccountRequest request = (PlayFab.ClientModels.UnlinkGameCenterAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkGameCenterAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkGameCenterAccountResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkGameCenterAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlinkGameCenterAccount( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlinkGameCenterAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkGameCenterAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlinkGameCenterAccountRequest request = (PlayFab.ClientModels.UnlinkGameCenterAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkGameCenterAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkGameCenterAccountResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkGameCenterAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.UnlinkGameCenterAccount( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlinkGameCenterAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkGameCenterAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlinkGameCenterAccountRequest request = (PlayFab.ClientModels.UnlinkGameCenterAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkGameCenterAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkGameCenterAccountResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkGameCenterAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlinkGameCenterAccount( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlinkGameCenterAccount!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_UnlinkGoogleAccount_xlua_st_(RealStatePtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
        
            try {
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.UnlinkGoogleAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkGoogleAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.UnlinkGoogleAccountRequest request = (PlayFab.ClientModels.UnlinkGoogleAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkGoogleAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkGoogleAccountResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkGoogleAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.UnlinkGoogleAccount( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.UnlinkGoogleAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkGoogleAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.UnlinkGoogleAccountRequest request = (PlayFab.ClientModels.UnlinkGoogleAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkGoogleAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkGoogleAccountResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkGoogleAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.UnlinkGoogleAccount( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.UnlinkGoogleAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.UnlinkGoogleAccountResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.UnlinkGoogleAccountRequest request = (PlayFab.ClientModels.UnlinkGoogleAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.UnlinkGoogleAccountRequest));
                    System.Action<PlayFab.ClientModels.UnlinkGoogleAccountResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.UnlinkGoogleAccountResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.UnlinkGoogleAccount( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.UnlinkGoogleAccount!");
            
        }
        
		
		
		
		
    }
}
