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
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(PlayFab.PlayFabClientAPI);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
            
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 137, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsClientLoggedIn", _m_IsClientLoggedIn_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ForgetAllCredentials", _m_ForgetAllCredentials_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AcceptTrade", _m_AcceptTrade_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddFriend", _m_AddFriend_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddGenericID", _m_AddGenericID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddOrUpdateContactEmail", _m_AddOrUpdateContactEmail_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddSharedGroupMembers", _m_AddSharedGroupMembers_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddUsernamePassword", _m_AddUsernamePassword_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddUserVirtualCurrency", _m_AddUserVirtualCurrency_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AndroidDevicePushNotificationRegistration", _m_AndroidDevicePushNotificationRegistration_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AttributeInstall", _m_AttributeInstall_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CancelTrade", _m_CancelTrade_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ConfirmPurchase", _m_ConfirmPurchase_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ConsumeItem", _m_ConsumeItem_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CreateSharedGroup", _m_CreateSharedGroup_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ExecuteCloudScript", _m_ExecuteCloudScript_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAccountInfo", _m_GetAccountInfo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAllUsersCharacters", _m_GetAllUsersCharacters_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCatalogItems", _m_GetCatalogItems_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCharacterData", _m_GetCharacterData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCharacterInventory", _m_GetCharacterInventory_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCharacterLeaderboard", _m_GetCharacterLeaderboard_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCharacterReadOnlyData", _m_GetCharacterReadOnlyData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCharacterStatistics", _m_GetCharacterStatistics_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetContentDownloadUrl", _m_GetContentDownloadUrl_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCurrentGames", _m_GetCurrentGames_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFriendLeaderboard", _m_GetFriendLeaderboard_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFriendLeaderboardAroundPlayer", _m_GetFriendLeaderboardAroundPlayer_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFriendsList", _m_GetFriendsList_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGameServerRegions", _m_GetGameServerRegions_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetLeaderboard", _m_GetLeaderboard_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetLeaderboardAroundCharacter", _m_GetLeaderboardAroundCharacter_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetLeaderboardAroundPlayer", _m_GetLeaderboardAroundPlayer_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetLeaderboardForUserCharacters", _m_GetLeaderboardForUserCharacters_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPaymentToken", _m_GetPaymentToken_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPhotonAuthenticationToken", _m_GetPhotonAuthenticationToken_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayerCombinedInfo", _m_GetPlayerCombinedInfo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayerProfile", _m_GetPlayerProfile_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayerSegments", _m_GetPlayerSegments_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayerStatistics", _m_GetPlayerStatistics_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayerStatisticVersions", _m_GetPlayerStatisticVersions_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayerTags", _m_GetPlayerTags_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayerTrades", _m_GetPlayerTrades_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayFabIDsFromFacebookIDs", _m_GetPlayFabIDsFromFacebookIDs_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayFabIDsFromGameCenterIDs", _m_GetPlayFabIDsFromGameCenterIDs_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayFabIDsFromGenericIDs", _m_GetPlayFabIDsFromGenericIDs_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayFabIDsFromGoogleIDs", _m_GetPlayFabIDsFromGoogleIDs_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayFabIDsFromKongregateIDs", _m_GetPlayFabIDsFromKongregateIDs_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayFabIDsFromSteamIDs", _m_GetPlayFabIDsFromSteamIDs_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayFabIDsFromTwitchIDs", _m_GetPlayFabIDsFromTwitchIDs_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPublisherData", _m_GetPublisherData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPurchase", _m_GetPurchase_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSharedGroupData", _m_GetSharedGroupData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStoreItems", _m_GetStoreItems_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTime", _m_GetTime_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTitleData", _m_GetTitleData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTitleNews", _m_GetTitleNews_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTitlePublicKey", _m_GetTitlePublicKey_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTradeStatus", _m_GetTradeStatus_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUserData", _m_GetUserData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUserInventory", _m_GetUserInventory_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUserPublisherData", _m_GetUserPublisherData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUserPublisherReadOnlyData", _m_GetUserPublisherReadOnlyData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUserReadOnlyData", _m_GetUserReadOnlyData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetWindowsHelloChallenge", _m_GetWindowsHelloChallenge_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GrantCharacterToUser", _m_GrantCharacterToUser_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LinkAndroidDeviceID", _m_LinkAndroidDeviceID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LinkCustomID", _m_LinkCustomID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LinkFacebookAccount", _m_LinkFacebookAccount_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LinkGameCenterAccount", _m_LinkGameCenterAccount_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LinkGoogleAccount", _m_LinkGoogleAccount_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LinkIOSDeviceID", _m_LinkIOSDeviceID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LinkKongregate", _m_LinkKongregate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LinkSteamAccount", _m_LinkSteamAccount_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LinkTwitch", _m_LinkTwitch_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LinkWindowsHello", _m_LinkWindowsHello_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithAndroidDeviceID", _m_LoginWithAndroidDeviceID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithCustomID", _m_LoginWithCustomID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithEmailAddress", _m_LoginWithEmailAddress_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithFacebook", _m_LoginWithFacebook_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithGameCenter", _m_LoginWithGameCenter_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithGoogleAccount", _m_LoginWithGoogleAccount_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithIOSDeviceID", _m_LoginWithIOSDeviceID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithKongregate", _m_LoginWithKongregate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithPlayFab", _m_LoginWithPlayFab_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithSteam", _m_LoginWithSteam_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithTwitch", _m_LoginWithTwitch_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginWithWindowsHello", _m_LoginWithWindowsHello_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Matchmake", _m_Matchmake_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OpenTrade", _m_OpenTrade_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PayForPurchase", _m_PayForPurchase_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PurchaseItem", _m_PurchaseItem_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RedeemCoupon", _m_RedeemCoupon_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RegisterForIOSPushNotification", _m_RegisterForIOSPushNotification_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RegisterPlayFabUser", _m_RegisterPlayFabUser_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RegisterWithWindowsHello", _m_RegisterWithWindowsHello_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RemoveContactEmail", _m_RemoveContactEmail_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RemoveFriend", _m_RemoveFriend_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RemoveGenericID", _m_RemoveGenericID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RemoveSharedGroupMembers", _m_RemoveSharedGroupMembers_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ReportDeviceInfo", _m_ReportDeviceInfo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ReportPlayer", _m_ReportPlayer_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RestoreIOSPurchases", _m_RestoreIOSPurchases_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SendAccountRecoveryEmail", _m_SendAccountRecoveryEmail_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetFriendTags", _m_SetFriendTags_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetPlayerSecret", _m_SetPlayerSecret_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "StartGame", _m_StartGame_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "StartPurchase", _m_StartPurchase_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SubtractUserVirtualCurrency", _m_SubtractUserVirtualCurrency_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlinkAndroidDeviceID", _m_UnlinkAndroidDeviceID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlinkCustomID", _m_UnlinkCustomID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlinkFacebookAccount", _m_UnlinkFacebookAccount_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlinkGameCenterAccount", _m_UnlinkGameCenterAccount_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlinkGoogleAccount", _m_UnlinkGoogleAccount_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlinkIOSDeviceID", _m_UnlinkIOSDeviceID_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlinkKongregate", _m_UnlinkKongregate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlinkSteamAccount", _m_UnlinkSteamAccount_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlinkTwitch", _m_UnlinkTwitch_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlinkWindowsHello", _m_UnlinkWindowsHello_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlockContainerInstance", _m_UnlockContainerInstance_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnlockContainerItem", _m_UnlockContainerItem_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UpdateAvatarUrl", _m_UpdateAvatarUrl_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UpdateCharacterData", _m_UpdateCharacterData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UpdateCharacterStatistics", _m_UpdateCharacterStatistics_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UpdatePlayerStatistics", _m_UpdatePlayerStatistics_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UpdateSharedGroupData", _m_UpdateSharedGroupData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UpdateUserData", _m_UpdateUserData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UpdateUserPublisherData", _m_UpdateUserPublisherData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UpdateUserTitleDisplayName", _m_UpdateUserTitleDisplayName_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ValidateAmazonIAPReceipt", _m_ValidateAmazonIAPReceipt_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ValidateGooglePlayPurchase", _m_ValidateGooglePlayPurchase_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ValidateIOSReceipt", _m_ValidateIOSReceipt_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ValidateWindowsStoreReceipt", _m_ValidateWindowsStoreReceipt_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "WriteCharacterEvent", _m_WriteCharacterEvent_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "WritePlayerEvent", _m_WritePlayerEvent_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "WriteTitleEvent", _m_WriteTitleEvent_xlua_st_);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(PlayFab.PlayFabClientAPI));
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			return LuaAPI.luaL_error(L, "PlayFab.PlayFabClientAPI does not have a constructor!");
        }
        
		
        
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_IsClientLoggedIn_xlua_st_(RealStatePtr L)
        {
            
            try {
                
            
                
                {
                    
                        bool __cl_gen_ret = PlayFab.PlayFabClientAPI.IsClientLoggedIn(  );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_ForgetAllCredentials_xlua_st_(RealStatePtr L)
        {
            
            try {
                
            
                
                {
                    PlayFab.PlayFabClientAPI.ForgetAllCredentials(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_AcceptTrade_xlua_st_(RealStatePtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            
            
            try {
                
                if(__gen_param_count == 5&& (translator.Assignable<PlayFab.ClientModels.AcceptTradeRequest>(L, 1))&& (translator.Assignable<System.Action<PlayFab.ClientModels.AcceptTradeResponse>>(L, 2))&& (translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))&& (translator.Assignable<object>(L, 4))&& (translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)))
                {
                    PlayFab.ClientModels.AcceptTradeRequest __gen_request = (PlayFab.ClientModels.AcceptTradeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AcceptTradeRequest));
                    System.Action<PlayFab.ClientModels.AcceptTradeResponse> __gen_resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AcceptTradeResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object __gen_customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> __gen_extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.AcceptTrade( __gen_request, __gen_resultCallback, __gen_errorCallback, __gen_customData, __gen_extraHeaders );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4&& (translator.Assignable<PlayFab.ClientModels.AcceptTradeRequest>(L, 1))&& (translator.Assignable<System.Action<PlayFab.ClientModels.AcceptTradeResponse>>(L, 2))&& (translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3))&& (translator.Assignable<object>(L, 4)))
                {
                    PlayFab.ClientModels.AcceptTradeRequest __gen_request = (PlayFab.ClientModels.AcceptTradeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AcceptTradeRequest));
                    System.Action<PlayFab.ClientModels.AcceptTradeResponse> __gen_resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AcceptTradeResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object __gen_customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.AcceptTrade( __gen_request, __gen_resultCallback, __gen_errorCallback, __gen_customData );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3&& (translator.Assignable<PlayFab.ClientModels.AcceptTradeRequest>(L, 1))&& (translator.Assignable<System.Action<PlayFab.ClientModels.AcceptTradeResponse>>(L, 2))&& (translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)))
                {
                    PlayFab.ClientModels.AcceptTradeRequest __gen_request = (PlayFab.ClientModels.AcceptTradeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.AcceptTradeRequest));
                    System.Action<PlayFab.ClientModels.AcceptTradeResponse> __gen_resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.AcceptTradeResponse>>(L, 2);
                    System.Action<PlayFab.PlayFabError> __gen_errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.AcceptTrade( __gen_request, __gen_resultCallback, __gen_errorCallback );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.AcceptTrade!");
            
        }
        
		
		
		
		
    }
}
