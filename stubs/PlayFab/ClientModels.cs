// Stand-in for the game-services client SDK: request and result models of the client API.
using System;
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
    /// <summary>
    /// The SDK's LoginResult has more members than these three, such as EntityToken and
    /// InfoResultPayload. The stub's Login fills only PlayFabId, SessionTicket and NewlyCreated.
    /// </summary>
    public class LoginResult
    {
        public string PlayFabId;
        public string SessionTicket;
        public bool NewlyCreated;
    }

    public class LoginWithAndroidDeviceIDRequest
    {
        public string TitleId;
        public string AndroidDeviceId;
        public string AndroidDevice;
        public string OS;
        public bool? CreateAccount;
    }

    public class LoginWithCustomIDRequest
    {
        public string TitleId;
        public string CustomId;
        public bool? CreateAccount;
    }

    public class LoginWithIOSDeviceIDRequest
    {
        public string TitleId;
        public string DeviceId;
        public string DeviceModel;
        public string OS;
        public bool? CreateAccount;
    }

    public class WriteClientPlayerEventRequest
    {
        public string EventName;
        public DateTime? Timestamp;
        public Dictionary<string, object> Body;
    }

    public class WriteEventResponse
    {
        public string EventId;
    }

    public class WriteTitleEventRequest
    {
        public string EventName;
        public DateTime? Timestamp;
        public Dictionary<string, object> Body;
    }

    /// <summary>
    /// Every class from here to the end is empty in this stub, while the SDK's classes of the same
    /// names carry request and result fields. Code that sets or reads those fields will not compile
    /// against this stub.
    /// </summary>
    public class AcceptTradeRequest { }
    public class AcceptTradeResponse { }
    public class AddFriendRequest { }
    public class AddFriendResult { }
    public class AddGenericIDRequest { }
    public class AddGenericIDResult { }
    public class AddOrUpdateContactEmailRequest { }
    public class AddOrUpdateContactEmailResult { }
    public class AddSharedGroupMembersRequest { }
    public class AddSharedGroupMembersResult { }
    public class AddUserVirtualCurrencyRequest { }
    public class AddUsernamePasswordRequest { }
    public class AddUsernamePasswordResult { }
    public class AndroidDevicePushNotificationRegistrationRequest { }
    public class AndroidDevicePushNotificationRegistrationResult { }
    public class AttributeInstallRequest { }
    public class AttributeInstallResult { }
    public class CancelTradeRequest { }
    public class CancelTradeResponse { }
    public class ConfirmPurchaseRequest { }
    public class ConfirmPurchaseResult { }
    public class ConsumeItemRequest { }
    public class ConsumeItemResult { }
    public class CreateSharedGroupRequest { }
    public class CreateSharedGroupResult { }
    public class CurrentGamesRequest { }
    public class CurrentGamesResult { }
    public class DeviceInfoRequest { }
    public class EmptyResult { }
    public class ExecuteCloudScriptRequest { }
    public class ExecuteCloudScriptResult { }
    public class GameServerRegionsRequest { }
    public class GameServerRegionsResult { }
    public class GetAccountInfoRequest { }
    public class GetAccountInfoResult { }
    public class GetCatalogItemsRequest { }
    public class GetCatalogItemsResult { }
    public class GetCharacterDataRequest { }
    public class GetCharacterDataResult { }
    public class GetCharacterInventoryRequest { }
    public class GetCharacterInventoryResult { }
    public class GetCharacterLeaderboardRequest { }
    public class GetCharacterLeaderboardResult { }
    public class GetCharacterStatisticsRequest { }
    public class GetCharacterStatisticsResult { }
    public class GetContentDownloadUrlRequest { }
    public class GetContentDownloadUrlResult { }
    public class GetFriendLeaderboardAroundPlayerRequest { }
    public class GetFriendLeaderboardAroundPlayerResult { }
    public class GetFriendLeaderboardRequest { }
    public class GetFriendsListRequest { }
    public class GetFriendsListResult { }
    public class GetLeaderboardAroundCharacterRequest { }
    public class GetLeaderboardAroundCharacterResult { }
    public class GetLeaderboardAroundPlayerRequest { }
    public class GetLeaderboardAroundPlayerResult { }
    public class GetLeaderboardForUsersCharactersRequest { }
    public class GetLeaderboardForUsersCharactersResult { }
    public class GetLeaderboardRequest { }
    public class GetLeaderboardResult { }
    public class GetPaymentTokenRequest { }
    public class GetPaymentTokenResult { }
    public class GetPhotonAuthenticationTokenRequest { }
    public class GetPhotonAuthenticationTokenResult { }
    public class GetPlayFabIDsFromFacebookIDsRequest { }
    public class GetPlayFabIDsFromFacebookIDsResult { }
    public class GetPlayFabIDsFromGameCenterIDsRequest { }
    public class GetPlayFabIDsFromGameCenterIDsResult { }
    public class GetPlayFabIDsFromGenericIDsRequest { }
    public class GetPlayFabIDsFromGenericIDsResult { }
    public class GetPlayFabIDsFromGoogleIDsRequest { }
    public class GetPlayFabIDsFromGoogleIDsResult { }
    public class GetPlayFabIDsFromKongregateIDsRequest { }
    public class GetPlayFabIDsFromKongregateIDsResult { }
    public class GetPlayFabIDsFromSteamIDsRequest { }
    public class GetPlayFabIDsFromSteamIDsResult { }
    public class GetPlayFabIDsFromTwitchIDsRequest { }
    public class GetPlayFabIDsFromTwitchIDsResult { }
    public class GetPlayerCombinedInfoRequest { }
    public class GetPlayerCombinedInfoResult { }
    public class GetPlayerProfileRequest { }
    public class GetPlayerProfileResult { }
    public class GetPlayerSegmentsRequest { }
    public class GetPlayerSegmentsResult { }
    public class GetPlayerStatisticVersionsRequest { }
    public class GetPlayerStatisticVersionsResult { }
    public class GetPlayerStatisticsRequest { }
    public class GetPlayerStatisticsResult { }
    public class GetPlayerTagsRequest { }
    public class GetPlayerTagsResult { }
    public class GetPlayerTradesRequest { }
    public class GetPlayerTradesResponse { }
    public class GetPublisherDataRequest { }
    public class GetPublisherDataResult { }
    public class GetPurchaseRequest { }
    public class GetPurchaseResult { }
    public class GetSharedGroupDataRequest { }
    public class GetSharedGroupDataResult { }
    public class GetStoreItemsRequest { }
    public class GetStoreItemsResult { }
    public class GetTimeRequest { }
    public class GetTimeResult { }
    public class GetTitleDataRequest { }
    public class GetTitleDataResult { }
    public class GetTitleNewsRequest { }
    public class GetTitleNewsResult { }
    public class GetTitlePublicKeyRequest { }
    public class GetTitlePublicKeyResult { }
    public class GetTradeStatusRequest { }
    public class GetTradeStatusResponse { }
    public class GetUserDataRequest { }
    public class GetUserDataResult { }
    public class GetUserInventoryRequest { }
    public class GetUserInventoryResult { }
    public class GetWindowsHelloChallengeRequest { }
    public class GetWindowsHelloChallengeResponse { }
    public class GrantCharacterToUserRequest { }
    public class GrantCharacterToUserResult { }
    public class LinkAndroidDeviceIDRequest { }
    public class LinkAndroidDeviceIDResult { }
    public class LinkCustomIDRequest { }
    public class LinkCustomIDResult { }
    public class LinkFacebookAccountRequest { }
    public class LinkFacebookAccountResult { }
    public class LinkGameCenterAccountRequest { }
    public class LinkGameCenterAccountResult { }
    public class LinkGoogleAccountRequest { }
    public class LinkGoogleAccountResult { }
    public class LinkIOSDeviceIDRequest { }
    public class LinkIOSDeviceIDResult { }
    public class LinkKongregateAccountRequest { }
    public class LinkKongregateAccountResult { }
    public class LinkSteamAccountRequest { }
    public class LinkSteamAccountResult { }
    public class LinkTwitchAccountRequest { }
    public class LinkTwitchAccountResult { }
    public class LinkWindowsHelloAccountRequest { }
    public class LinkWindowsHelloAccountResponse { }
    public class ListUsersCharactersRequest { }
    public class ListUsersCharactersResult { }
    public class LoginWithEmailAddressRequest { }
    public class LoginWithFacebookRequest { }
    public class LoginWithGameCenterRequest { }
    public class LoginWithGoogleAccountRequest { }
    public class LoginWithKongregateRequest { }
    public class LoginWithPlayFabRequest { }
    public class LoginWithSteamRequest { }
    public class LoginWithTwitchRequest { }
    public class LoginWithWindowsHelloRequest { }
    public class MatchmakeRequest { }
    public class MatchmakeResult { }
    public class ModifyUserVirtualCurrencyResult { }
    public class OpenTradeRequest { }
    public class OpenTradeResponse { }
    public class PayForPurchaseRequest { }
    public class PayForPurchaseResult { }
    public class PurchaseItemRequest { }
    public class PurchaseItemResult { }
    public class RedeemCouponRequest { }
    public class RedeemCouponResult { }
    public class RegisterForIOSPushNotificationRequest { }
    public class RegisterForIOSPushNotificationResult { }
    public class RegisterPlayFabUserRequest { }
    public class RegisterPlayFabUserResult { }
    public class RegisterWithWindowsHelloRequest { }
    public class RemoveContactEmailRequest { }
    public class RemoveContactEmailResult { }
    public class RemoveFriendRequest { }
    public class RemoveFriendResult { }
    public class RemoveGenericIDRequest { }
    public class RemoveGenericIDResult { }
    public class RemoveSharedGroupMembersRequest { }
    public class RemoveSharedGroupMembersResult { }
    public class ReportPlayerClientRequest { }
    public class ReportPlayerClientResult { }
    public class RestoreIOSPurchasesRequest { }
    public class RestoreIOSPurchasesResult { }
    public class SendAccountRecoveryEmailRequest { }
    public class SendAccountRecoveryEmailResult { }
    public class SetFriendTagsRequest { }
    public class SetFriendTagsResult { }
    public class SetPlayerSecretRequest { }
    public class SetPlayerSecretResult { }
    public class StartGameRequest { }
    public class StartGameResult { }
    public class StartPurchaseRequest { }
    public class StartPurchaseResult { }
    public class SubtractUserVirtualCurrencyRequest { }
    public class UnlinkAndroidDeviceIDRequest { }
    public class UnlinkAndroidDeviceIDResult { }
    public class UnlinkCustomIDRequest { }
    public class UnlinkCustomIDResult { }
    public class UnlinkFacebookAccountRequest { }
    public class UnlinkFacebookAccountResult { }
    public class UnlinkGameCenterAccountRequest { }
    public class UnlinkGameCenterAccountResult { }
    public class UnlinkGoogleAccountRequest { }
    public class UnlinkGoogleAccountResult { }
    public class UnlinkIOSDeviceIDRequest { }
    public class UnlinkIOSDeviceIDResult { }
    public class UnlinkKongregateAccountRequest { }
    public class UnlinkKongregateAccountResult { }
    public class UnlinkSteamAccountRequest { }
    public class UnlinkSteamAccountResult { }
    public class UnlinkTwitchAccountRequest { }
    public class UnlinkTwitchAccountResult { }
    public class UnlinkWindowsHelloAccountRequest { }
    public class UnlinkWindowsHelloAccountResponse { }
    public class UnlockContainerInstanceRequest { }
    public class UnlockContainerItemRequest { }
    public class UnlockContainerItemResult { }
    public class UpdateAvatarUrlRequest { }
    public class UpdateCharacterDataRequest { }
    public class UpdateCharacterDataResult { }
    public class UpdateCharacterStatisticsRequest { }
    public class UpdateCharacterStatisticsResult { }
    public class UpdatePlayerStatisticsRequest { }
    public class UpdatePlayerStatisticsResult { }
    public class UpdateSharedGroupDataRequest { }
    public class UpdateSharedGroupDataResult { }
    public class UpdateUserDataRequest { }
    public class UpdateUserDataResult { }
    public class UpdateUserTitleDisplayNameRequest { }
    public class UpdateUserTitleDisplayNameResult { }
    public class ValidateAmazonReceiptRequest { }
    public class ValidateAmazonReceiptResult { }
    public class ValidateGooglePlayPurchaseRequest { }
    public class ValidateGooglePlayPurchaseResult { }
    public class ValidateIOSReceiptRequest { }
    public class ValidateIOSReceiptResult { }
    public class ValidateWindowsReceiptRequest { }
    public class ValidateWindowsReceiptResult { }
    public class WriteClientCharacterEventRequest { }
}
