/*
 * Wraps an Audience Network rewarded video as an AdShowInterface for one placement. InitAd creates
 * the SDK ad, registers it with this GameObject, and wires callbacks that log each SDK event and
 * pass load, error, impression, click and close on to XLuaManager.notifyCallback. TryLoadAd asks
 * the SDK for an ad, the load callback sets isLoaded, and ShowAd uses up that loaded ad. ClearAd,
 * which OnDestroy also runs, disposes of the SDK object.
 */
using System;
using AudienceNetwork;
using UnityEngine;
using BRASABEX.Engine.Common;

public class AudienceRewardedVideoAd : MonoBehaviour, AdShowInterface
{
  private RewardedVideoAd rewardedVideoAd;
  /// <summary>
  /// True only between the SDK's load callback and the next ShowAd or ClearAd.
  /// </summary>
  private bool isLoaded;

  public bool Initialized { get; set; }

  public void InitAd(bool isOfficial, string placementID)
  {
    // Reset so that a flag left over from an earlier ad cannot let ShowAd play a new ad that has
    // not loaded.
    this.isLoaded = false;
    this.rewardedVideoAd = new RewardedVideoAd(placementID);
    this.rewardedVideoAd.Register(((Component) this).gameObject);
    Debugger.LogOutput((object) ("~~~~~~~~~~~~~~RewardedVideo InitAd." + placementID + ";" + isOfficial), (UnityEngine.Object) null);
    // Each callback checks both the notify hub and its own delegate for null, so an event with no
    // Lua handler is only logged.
    this.rewardedVideoAd.RewardedVideoAdDidLoad = (FBRewardedVideoAdBridgeCallback) (() =>
    {
      Debugger.LogOutput((object) "~~~~~~~~~~~~~~RewardedVideo ad loaded.", (UnityEngine.Object) null);
      this.isLoaded = true;
      if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidLoad != null)
        XLuaManager.notifyCallback.OnAdDidLoad("AudienceNetwork");
    });
    this.rewardedVideoAd.RewardedVideoAdDidFailWithError = (FBRewardedVideoAdBridgeErrorCallback) (error =>
    {
      Debugger.LogOutput((object) ("~~~~~~~~~~~~~~RewardedVideo ad failed to load with error: " + error), (UnityEngine.Object) null);
      if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidFailWithError != null)
        XLuaManager.notifyCallback.OnAdDidFailWithError(error, "AudienceNetwork");
    });
    this.rewardedVideoAd.RewardedVideoAdWillLogImpression = (FBRewardedVideoAdBridgeCallback) (() =>
    {
      Debugger.LogOutput((object) "~~~~~~~~~~~~~~RewardedVideo ad logged impression.", (UnityEngine.Object) null);
      if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdWillLogImpressio != null)
        XLuaManager.notifyCallback.OnAdWillLogImpressio();
    });
    this.rewardedVideoAd.RewardedVideoAdDidClick = (FBRewardedVideoAdBridgeCallback) (() =>
    {
      Debugger.LogOutput((object) "~~~~~~~~~~~~~~RewardedVideo ad clicked.", (UnityEngine.Object) null);
      if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidClick != null)
        XLuaManager.notifyCallback.OnAdDidClick();
    });
    this.rewardedVideoAd.RewardedVideoAdDidClose = (FBRewardedVideoAdBridgeCallback) (() =>
    {
      Debugger.LogOutput((object) "~~~~~~~~~~~~~~RewardedVideo ad DidClose.", (UnityEngine.Object) null);
      if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidClose != null)
        XLuaManager.notifyCallback.OnAdDidClose();
    });
    // Set as soon as the callbacks are wired, before any ad has loaded, so it means set up rather
    // than ready.
    this.Initialized = true;
  }

  public void TryLoadAd()
  {
    // Needs InitAd first. Before InitAd or after ClearAd, rewardedVideoAd is null and this call
    // throws.
    this.rewardedVideoAd.LoadAd();
  }

  public void ShowAd()
  {
    // With no loaded ad the call returns silently and raises no event.
    if (!this.isLoaded)
      return;
    this.rewardedVideoAd.Show();
    // Cleared after Show so that each load allows one showing. Another TryLoadAd and load callback
    // are needed before the next one.
    this.isLoaded = false;
  }

  public void ClearAd()
  {
    // The null check lets ClearAd run more than once, for example explicitly and again from
    // OnDestroy.
    if (this.rewardedVideoAd != null)
    {
      this.rewardedVideoAd.Dispose();
      this.rewardedVideoAd = (RewardedVideoAd) null;
    }
    this.isLoaded = false;
    Debugger.LogOutput((object) "~~~~~~~~~~~~~~RewardedVideoAdTest was destroyed!", (UnityEngine.Object) null);
  }

  public string GetAdType()
  {
    return "AudienceNetwork";
  }

  private void OnDestroy()
  {
    this.ClearAd();
    Debugger.LogOutput((object) "~~~~~~~~~~~~~~OnDestroy", (UnityEngine.Object) null);
  }
}
