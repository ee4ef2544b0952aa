/*
 * Wraps the Google Mobile Ads rewarded-video singleton behind AdShowInterface and forwards its
 * lifecycle events to XLuaManager.notifyCallback. SetRequestInfo or InitAd store the official flag
 * and placement, and on first use run DoInitAd to attach the event handlers. TryLoadAd then
 * requests an ad for _adrewardPlacementID, and ShowAd shows it only once it has loaded. The
 * loaded, failed, opening, rewarded and closed handlers re-post their callback onto the game
 * thread through PlayGamesHelperObject.RunOnGameThread, and only then check that the callback
 * exists. TryLoadAd and ShowAd dereference rewardBasedVideo, so one of the two setup methods must
 * run first.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using System;
using GooglePlayGames.OurUtils;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;

class AdMobRewardBasedVideoAd:MonoBehaviour,AdShowInterface
{
    
    /// <summary>
    /// Set at the end of DoInitAd once all handlers are attached; nothing in this class sets it
    /// back to false.
    /// </summary>
    public bool Initialized { get; set; }
    /// <summary>
    /// Null until DoInitAd runs; the setup methods use this null check as the guard that attaches
    /// handlers only once.
    /// </summary>
    RewardBasedVideoAd rewardBasedVideo = null;
    private string placementID;
    private string _vunglePlacementId;
    /// <summary>
    /// The placement actually passed to LoadAd; either SetRequestInfo or InitAd can write it.
    /// </summary>
    private string _adrewardPlacementID;
    private bool isOfficial;

    public void DoInitAd()
    {
        // Instance is a shared singleton, so the handlers below attach to that shared object.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
            
        rewardBasedVideo.OnAdLoaded += (sender, args) =>
        {
            Debugger.LogOutput("~~~~~~~~~~~~~~need run in mainthread");
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidLoad != null)
                {
                    XLuaManager.notifyCallback.OnAdDidLoad("AdMob");
                }
            });
        };

        rewardBasedVideo.OnAdFailedToLoad += (sender, args) =>
        {
            Debugger.LogOutput("~~~~~~~~~~~~~~AdMob RewardedVideo ad failed to load with error: " +
                               args.Message);
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidFailWithError != null)
                {
                    XLuaManager.notifyCallback.OnAdDidFailWithError(args.Message,"AdMob");
                }
            });
        };

        rewardBasedVideo.OnAdOpening += (sender, args) =>
        {
            Debugger.LogOutput("~~~~~~~~~~~~~~AdMob RewardedVideo ad Opening");
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdOpening != null)
                {
                    XLuaManager.notifyCallback.OnAdOpening();
                }
            });
        };

        rewardBasedVideo.OnAdStarted += (sender, args) =>
        {
            Debugger.LogOutput("~~~~~~~~~~~~~~AdMob RewardedVideo ad Started");
        };

        // The reward type and amount are only logged; Lua is told through OnAdWillLogImpressio
        // with no arguments.
        rewardBasedVideo.OnAdRewarded += (sender, args) =>
        {
            string type = args.Type;
            double amount = args.Amount;
            Debugger.LogOutput("~~~~~~~~~~~~~~AdMob RewardedVideo ad Rewarded." + amount + " " + type);
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdWillLogImpressio != null)
                {
                    XLuaManager.notifyCallback.OnAdWillLogImpressio();
                }
            });
        };

        rewardBasedVideo.OnAdClosed += (sender, args) =>
        {
            Debugger.LogOutput("~~~~~~~~~~~~~~AdMob RewardedVideo ad DidClose.");
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidClose != null)
                {
                    XLuaManager.notifyCallback.OnAdDidClose();
                }
            });
        };

        rewardBasedVideo.OnAdLeavingApplication += (sender, args) =>
        {
            Debugger.LogOutput("~~~~~~~~~~~~~~AdMob RewardedVideo ad LeftApplication");
        };
        Initialized = true;//initialized is in google play system thread now. so not in unity main thread

    }
    

    // Create an empty ad request.
    AdRequest CreateAdRequest()
    {
        // Builds a request with no targeting or extras set.
        AdRequest request = new AdRequest.Builder().Build();
        return request;
    }
    
    public void SetRequestInfo(bool isOfficial, string adrewardPlacementID, string vunglePlacementId)
    {
        this.isOfficial = isOfficial;
        _vunglePlacementId = vunglePlacementId;
        _adrewardPlacementID = adrewardPlacementID;
        if (rewardBasedVideo == null)
        {
            DoInitAd();
        }
    }

    public void InitAd(bool isOfficial, string placementID)
    {
        this.isOfficial = isOfficial;
        // InitAd puts the same ID in both fields, so a later TryLoadAd loads that placement.
        this.placementID = _adrewardPlacementID = placementID;
        if (rewardBasedVideo == null)
        {
            DoInitAd();
        }
    }
    public void TryLoadAd()
    {
        Debugger.LogOutput("~~~~~~~~~~~~~~AdMob RewardedVideo InitAd." +_adrewardPlacementID+";"+isOfficial);
        // Throws NullReferenceException if neither SetRequestInfo nor InitAd has run yet.
        rewardBasedVideo.LoadAd(CreateAdRequest(), _adrewardPlacementID);

    }

    public void ShowAd()
    {
        // If no ad has loaded, this returns quietly and no callback fires.
        if (rewardBasedVideo.IsLoaded()) { 
            rewardBasedVideo.Show();
            // Reports which mediation adapter served the ad, right after Show is called.
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdMediationAdapterName != null)
            {
                XLuaManager.notifyCallback.OnAdMediationAdapterName(rewardBasedVideo.MediationAdapterClassName());
            }
        }

    }

    public void ClearAd()
    {
        
    }

    public string GetAdType()
    {
        // Matches the "AdMob" tag passed with the load and failure callbacks.
        return "AdMob";
    }

    void OnDestroy()
    {
        // Only the reference is dropped; the handlers stay attached to the shared Instance.
        rewardBasedVideo = null;
        Debugger.LogOutput("~~~~~~~~~~~~~~OnDestroy");
    }
}
