// Stand-in for the game-services client SDK: PlayFabSettings and the static client API.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using PlayFab.ClientModels;
using E = System.Action<PlayFab.PlayFabError>;
using H = System.Collections.Generic.Dictionary<string, string>;

namespace PlayFab
{
    public static class PlayFabSettings
    {
        public static string TitleId;
    }

    // Sign-in and event writes answer at once, built from the request; every other call reports that the service is absent.
    public static class PlayFabClientAPI
    {
        /// <summary>
        /// Accounts live only in this static set for the life of the process. A restart forgets
        /// every account, and the next sign-in reports NewlyCreated again, whereas the real service
        /// keeps accounts on its servers.
        /// </summary>
        static readonly HashSet<string> s_Players = new HashSet<string>();
        static string s_PlayFabId;
        static string s_SessionTicket;

        public static bool IsClientLoggedIn()
        {
            return s_SessionTicket != null;
        }

        /// <summary>
        /// This clears the current sign-in but leaves s_Players as it is. Signing in again with the
        /// same id therefore finds the account already known and reports NewlyCreated false.
        /// </summary>
        public static void ForgetAllCredentials()
        {
            s_PlayFabId = null;
            s_SessionTicket = null;
        }

        /// <summary>
        /// Unlike the real SDK, which sends the request to the service and calls back later, this
        /// runs at once and calls ok or fail before returning. It checks no credential: the same
        /// title, request type and id always yield the same PlayFabId.
        /// </summary>
        static void Login(object request, Action<LoginResult> ok, E fail, [CallerMemberName] string api = null)
        {
            string titleId = null, id = null;
            bool? create = null;
            switch (request)
            {
                case LoginWithCustomIDRequest r: titleId = r.TitleId; id = r.CustomId; create = r.CreateAccount; break;
                case LoginWithIOSDeviceIDRequest r: titleId = r.TitleId; id = r.DeviceId; create = r.CreateAccount; break;
                case LoginWithAndroidDeviceIDRequest r: titleId = r.TitleId; id = r.AndroidDeviceId; create = r.CreateAccount; break;
            }
            // A null or empty TitleId on the request falls back to PlayFabSettings.TitleId. The
            // call fails with InvalidParams only when both are empty or the request is null.
            titleId = string.IsNullOrEmpty(titleId) ? PlayFabSettings.TitleId : titleId;
            if (request == null || string.IsNullOrEmpty(titleId))
            {
                Fail(fail, api, 400, PlayFabErrorCode.InvalidParams, request == null ? "Request is null" : "TitleId is not set");
                return;
            }
            // The PlayFabId is made locally rather than issued by the service: the first eight
            // bytes of a SHA-256 hash, written as sixteen hex characters. Request types with no
            // case in the switch hash a null id, so every such sign-in on one title lands on one
            // account per request type.
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(titleId + "/" + request.GetType().Name + "/" + id));
            string playFabId = Convert.ToHexString(hash, 0, 8);
            bool known = s_Players.Contains(playFabId);
            // Only an explicit CreateAccount of false refuses an unknown id. A null value acts
            // like true here and creates the account.
            if (!known && create == false)
            {
                Fail(fail, api, 400, PlayFabErrorCode.AccountNotFound, "User not found");
                return;
            }
            s_Players.Add(playFabId);
            s_PlayFabId = playFabId;
            // Each sign-in gets a fresh ticket, the PlayFabId plus a new GUID, while the id itself
            // stays the same. IsClientLoggedIn only tests that this ticket is set.
            s_SessionTicket = playFabId + "-" + Guid.NewGuid().ToString("N");
            ok?.Invoke(new LoginResult { PlayFabId = playFabId, SessionTicket = s_SessionTicket, NewlyCreated = !known });
        }

        /// <summary>
        /// The event's name, timestamp and body are ignored, and nothing is stored or sent. A
        /// signed-in call just gets a new random EventId, whereas the real SDK posts the event to
        /// the service.
        /// </summary>
        static void WriteEvent(object request, Action<WriteEventResponse> ok, E fail, [CallerMemberName] string api = null)
        {
            if (request == null || s_SessionTicket == null)
            {
                Fail(fail, api, request == null ? 400 : 401, request == null ? PlayFabErrorCode.InvalidParams : PlayFabErrorCode.NotAuthenticated, request == null ? "Request is null" : "Must be logged in to call this method");
                return;
            }
            ok?.Invoke(new WriteEventResponse { EventId = Guid.NewGuid().ToString("N") });
        }

        /// <summary>
        /// Every API routed here fails through fail with HTTP 503 ServiceUnavailable and never
        /// calls ok, whatever the request holds. The real SDK would send the request to the service
        /// instead.
        /// </summary>
        static void No(E fail, [CallerMemberName] string api = null)
        {
            Fail(fail, api, 503, PlayFabErrorCode.ServiceUnavailable, "The game service is not available here");
        }

        static void Fail(E fail, string api, int httpCode, PlayFabErrorCode code, string message)
        {
            // The endpoint name comes from the public method that called Login, WriteEvent or No,
            // through their CallerMemberName parameter. For example, LoginWithCustomID gives
            // /Client/LoginWithCustomID. A null fail callback drops the error unseen.
            fail?.Invoke(new PlayFabError { ApiEndpoint = "/Client/" + api, HttpCode = httpCode, Error = code, ErrorMessage = message });
        }

        /// <summary>
        /// The data and headers arguments of every method in this class are ignored. The real SDK
        /// sends the extra headers with the request and returns data in the result's CustomData;
        /// this stub does neither.
        /// </summary>
        public static void AcceptTrade(AcceptTradeRequest request, Action<AcceptTradeResponse> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void AddFriend(AddFriendRequest request, Action<AddFriendResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void AddGenericID(AddGenericIDRequest request, Action<AddGenericIDResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void AddOrUpdateContactEmail(AddOrUpdateContactEmailRequest request, Action<AddOrUpdateContactEmailResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void AddSharedGroupMembers(AddSharedGroupMembersRequest request, Action<AddSharedGroupMembersResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void AddUserVirtualCurrency(AddUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void AddUsernamePassword(AddUsernamePasswordRequest request, Action<AddUsernamePasswordResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void AndroidDevicePushNotificationRegistration(AndroidDevicePushNotificationRegistrationRequest request, Action<AndroidDevicePushNotificationRegistrationResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void AttributeInstall(AttributeInstallRequest request, Action<AttributeInstallResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void CancelTrade(CancelTradeRequest request, Action<CancelTradeResponse> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void ConfirmPurchase(ConfirmPurchaseRequest request, Action<ConfirmPurchaseResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void ConsumeItem(ConsumeItemRequest request, Action<ConsumeItemResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void CreateSharedGroup(CreateSharedGroupRequest request, Action<CreateSharedGroupResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void ExecuteCloudScript(ExecuteCloudScriptRequest request, Action<ExecuteCloudScriptResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetAccountInfo(GetAccountInfoRequest request, Action<GetAccountInfoResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetAllUsersCharacters(ListUsersCharactersRequest request, Action<ListUsersCharactersResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetCatalogItems(GetCatalogItemsRequest request, Action<GetCatalogItemsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetCharacterData(GetCharacterDataRequest request, Action<GetCharacterDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetCharacterInventory(GetCharacterInventoryRequest request, Action<GetCharacterInventoryResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetCharacterLeaderboard(GetCharacterLeaderboardRequest request, Action<GetCharacterLeaderboardResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetCharacterReadOnlyData(GetCharacterDataRequest request, Action<GetCharacterDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetCharacterStatistics(GetCharacterStatisticsRequest request, Action<GetCharacterStatisticsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetContentDownloadUrl(GetContentDownloadUrlRequest request, Action<GetContentDownloadUrlResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetCurrentGames(CurrentGamesRequest request, Action<CurrentGamesResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetFriendLeaderboard(GetFriendLeaderboardRequest request, Action<GetLeaderboardResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetFriendLeaderboardAroundPlayer(GetFriendLeaderboardAroundPlayerRequest request, Action<GetFriendLeaderboardAroundPlayerResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetFriendsList(GetFriendsListRequest request, Action<GetFriendsListResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetGameServerRegions(GameServerRegionsRequest request, Action<GameServerRegionsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetLeaderboardAroundCharacter(GetLeaderboardAroundCharacterRequest request, Action<GetLeaderboardAroundCharacterResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetLeaderboardAroundPlayer(GetLeaderboardAroundPlayerRequest request, Action<GetLeaderboardAroundPlayerResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetLeaderboardForUserCharacters(GetLeaderboardForUsersCharactersRequest request, Action<GetLeaderboardForUsersCharactersResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPaymentToken(GetPaymentTokenRequest request, Action<GetPaymentTokenResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPhotonAuthenticationToken(GetPhotonAuthenticationTokenRequest request, Action<GetPhotonAuthenticationTokenResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayFabIDsFromFacebookIDs(GetPlayFabIDsFromFacebookIDsRequest request, Action<GetPlayFabIDsFromFacebookIDsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayFabIDsFromGameCenterIDs(GetPlayFabIDsFromGameCenterIDsRequest request, Action<GetPlayFabIDsFromGameCenterIDsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayFabIDsFromGenericIDs(GetPlayFabIDsFromGenericIDsRequest request, Action<GetPlayFabIDsFromGenericIDsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayFabIDsFromGoogleIDs(GetPlayFabIDsFromGoogleIDsRequest request, Action<GetPlayFabIDsFromGoogleIDsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayFabIDsFromKongregateIDs(GetPlayFabIDsFromKongregateIDsRequest request, Action<GetPlayFabIDsFromKongregateIDsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayFabIDsFromSteamIDs(GetPlayFabIDsFromSteamIDsRequest request, Action<GetPlayFabIDsFromSteamIDsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayFabIDsFromTwitchIDs(GetPlayFabIDsFromTwitchIDsRequest request, Action<GetPlayFabIDsFromTwitchIDsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayerCombinedInfo(GetPlayerCombinedInfoRequest request, Action<GetPlayerCombinedInfoResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayerProfile(GetPlayerProfileRequest request, Action<GetPlayerProfileResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayerSegments(GetPlayerSegmentsRequest request, Action<GetPlayerSegmentsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayerStatisticVersions(GetPlayerStatisticVersionsRequest request, Action<GetPlayerStatisticVersionsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayerStatistics(GetPlayerStatisticsRequest request, Action<GetPlayerStatisticsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayerTags(GetPlayerTagsRequest request, Action<GetPlayerTagsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPlayerTrades(GetPlayerTradesRequest request, Action<GetPlayerTradesResponse> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPublisherData(GetPublisherDataRequest request, Action<GetPublisherDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetPurchase(GetPurchaseRequest request, Action<GetPurchaseResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetSharedGroupData(GetSharedGroupDataRequest request, Action<GetSharedGroupDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetStoreItems(GetStoreItemsRequest request, Action<GetStoreItemsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetTime(GetTimeRequest request, Action<GetTimeResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetTitleData(GetTitleDataRequest request, Action<GetTitleDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetTitleNews(GetTitleNewsRequest request, Action<GetTitleNewsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetTitlePublicKey(GetTitlePublicKeyRequest request, Action<GetTitlePublicKeyResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetTradeStatus(GetTradeStatusRequest request, Action<GetTradeStatusResponse> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetUserInventory(GetUserInventoryRequest request, Action<GetUserInventoryResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetUserPublisherData(GetUserDataRequest request, Action<GetUserDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetUserPublisherReadOnlyData(GetUserDataRequest request, Action<GetUserDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetUserReadOnlyData(GetUserDataRequest request, Action<GetUserDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GetWindowsHelloChallenge(GetWindowsHelloChallengeRequest request, Action<GetWindowsHelloChallengeResponse> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void GrantCharacterToUser(GrantCharacterToUserRequest request, Action<GrantCharacterToUserResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LinkAndroidDeviceID(LinkAndroidDeviceIDRequest request, Action<LinkAndroidDeviceIDResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LinkCustomID(LinkCustomIDRequest request, Action<LinkCustomIDResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LinkFacebookAccount(LinkFacebookAccountRequest request, Action<LinkFacebookAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LinkGameCenterAccount(LinkGameCenterAccountRequest request, Action<LinkGameCenterAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LinkGoogleAccount(LinkGoogleAccountRequest request, Action<LinkGoogleAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LinkIOSDeviceID(LinkIOSDeviceIDRequest request, Action<LinkIOSDeviceIDResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LinkKongregate(LinkKongregateAccountRequest request, Action<LinkKongregateAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LinkSteamAccount(LinkSteamAccountRequest request, Action<LinkSteamAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LinkTwitch(LinkTwitchAccountRequest request, Action<LinkTwitchAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LinkWindowsHello(LinkWindowsHelloAccountRequest request, Action<LinkWindowsHelloAccountResponse> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void LoginWithAndroidDeviceID(LoginWithAndroidDeviceIDRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        /// <summary>
        /// This and the other sign-ins whose request class is empty here take the Login path with
        /// no id. They succeed without any credential check as long as a TitleId is set.
        /// </summary>
        public static void LoginWithEmailAddress(LoginWithEmailAddressRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void LoginWithFacebook(LoginWithFacebookRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void LoginWithGameCenter(LoginWithGameCenterRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void LoginWithGoogleAccount(LoginWithGoogleAccountRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void LoginWithIOSDeviceID(LoginWithIOSDeviceIDRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void LoginWithKongregate(LoginWithKongregateRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void LoginWithPlayFab(LoginWithPlayFabRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void LoginWithSteam(LoginWithSteamRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void LoginWithTwitch(LoginWithTwitchRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void LoginWithWindowsHello(LoginWithWindowsHelloRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void Matchmake(MatchmakeRequest request, Action<MatchmakeResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void OpenTrade(OpenTradeRequest request, Action<OpenTradeResponse> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void PayForPurchase(PayForPurchaseRequest request, Action<PayForPurchaseResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void PurchaseItem(PurchaseItemRequest request, Action<PurchaseItemResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void RedeemCoupon(RedeemCouponRequest request, Action<RedeemCouponResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void RegisterForIOSPushNotification(RegisterForIOSPushNotificationRequest request, Action<RegisterForIOSPushNotificationResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void RegisterPlayFabUser(RegisterPlayFabUserRequest request, Action<RegisterPlayFabUserResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void RegisterWithWindowsHello(RegisterWithWindowsHelloRequest request, Action<LoginResult> ok, E fail, object data = null, H headers = null) => Login(request, ok, fail);
        public static void RemoveContactEmail(RemoveContactEmailRequest request, Action<RemoveContactEmailResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void RemoveFriend(RemoveFriendRequest request, Action<RemoveFriendResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void RemoveGenericID(RemoveGenericIDRequest request, Action<RemoveGenericIDResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void RemoveSharedGroupMembers(RemoveSharedGroupMembersRequest request, Action<RemoveSharedGroupMembersResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void ReportDeviceInfo(DeviceInfoRequest request, Action<EmptyResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void ReportPlayer(ReportPlayerClientRequest request, Action<ReportPlayerClientResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void RestoreIOSPurchases(RestoreIOSPurchasesRequest request, Action<RestoreIOSPurchasesResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void SendAccountRecoveryEmail(SendAccountRecoveryEmailRequest request, Action<SendAccountRecoveryEmailResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void SetFriendTags(SetFriendTagsRequest request, Action<SetFriendTagsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void SetPlayerSecret(SetPlayerSecretRequest request, Action<SetPlayerSecretResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void StartGame(StartGameRequest request, Action<StartGameResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void StartPurchase(StartPurchaseRequest request, Action<StartPurchaseResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void SubtractUserVirtualCurrency(SubtractUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlinkAndroidDeviceID(UnlinkAndroidDeviceIDRequest request, Action<UnlinkAndroidDeviceIDResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlinkCustomID(UnlinkCustomIDRequest request, Action<UnlinkCustomIDResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlinkFacebookAccount(UnlinkFacebookAccountRequest request, Action<UnlinkFacebookAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlinkGameCenterAccount(UnlinkGameCenterAccountRequest request, Action<UnlinkGameCenterAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlinkGoogleAccount(UnlinkGoogleAccountRequest request, Action<UnlinkGoogleAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlinkIOSDeviceID(UnlinkIOSDeviceIDRequest request, Action<UnlinkIOSDeviceIDResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlinkKongregate(UnlinkKongregateAccountRequest request, Action<UnlinkKongregateAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlinkSteamAccount(UnlinkSteamAccountRequest request, Action<UnlinkSteamAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlinkTwitch(UnlinkTwitchAccountRequest request, Action<UnlinkTwitchAccountResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlinkWindowsHello(UnlinkWindowsHelloAccountRequest request, Action<UnlinkWindowsHelloAccountResponse> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlockContainerInstance(UnlockContainerInstanceRequest request, Action<UnlockContainerItemResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UnlockContainerItem(UnlockContainerItemRequest request, Action<UnlockContainerItemResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UpdateAvatarUrl(UpdateAvatarUrlRequest request, Action<EmptyResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UpdateCharacterData(UpdateCharacterDataRequest request, Action<UpdateCharacterDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UpdateCharacterStatistics(UpdateCharacterStatisticsRequest request, Action<UpdateCharacterStatisticsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UpdateSharedGroupData(UpdateSharedGroupDataRequest request, Action<UpdateSharedGroupDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UpdateUserPublisherData(UpdateUserDataRequest request, Action<UpdateUserDataResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void ValidateAmazonIAPReceipt(ValidateAmazonReceiptRequest request, Action<ValidateAmazonReceiptResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void ValidateGooglePlayPurchase(ValidateGooglePlayPurchaseRequest request, Action<ValidateGooglePlayPurchaseResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void ValidateIOSReceipt(ValidateIOSReceiptRequest request, Action<ValidateIOSReceiptResult> ok, E fail, object data = null, H headers = null) => No(fail);
        public static void ValidateWindowsStoreReceipt(ValidateWindowsReceiptRequest request, Action<ValidateWindowsReceiptResult> ok, E fail, object data = null, H headers = null) => No(fail);
        /// <summary>
        /// The character-event request is empty here, so this call only checks that the request is
        /// not null and that a session ticket exists.
        /// </summary>
        public static void WriteCharacterEvent(WriteClientCharacterEventRequest request, Action<WriteEventResponse> ok, E fail, object data = null, H headers = null) => WriteEvent(request, ok, fail);
        public static void WritePlayerEvent(WriteClientPlayerEventRequest request, Action<WriteEventResponse> ok, E fail, object data = null, H headers = null) => WriteEvent(request, ok, fail);
        public static void WriteTitleEvent(WriteTitleEventRequest request, Action<WriteEventResponse> ok, E fail, object data = null, H headers = null) => WriteEvent(request, ok, fail);
    }
}
