/*
 * Wraps Vungle rewarded video as an AdShowInterface. Awake starts the SDK with a fixed app ID and
 * three placements, then subscribes to Vungle's static events. After the SDK reports that it is
 * initialized, and again after each ad finishes, CacheAd preloads every placement flagged true.
 * InitAd only selects the placementID used by TryLoadAd, ShowAd and the playable filter. TryLoadAd
 * reports the result to XLuaManager.notifyCallback at once instead of waiting for a load callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRASABEX.Engine.Common;

internal class VungleRewardedVideoAd : MonoBehaviour, AdShowInterface
{
  /// <summary>
  /// Maps each placement ID to whether CacheAd preloads it. The default placement is false, so it
  /// loads only when TryLoadAd requests it.
  /// </summary>
  private Dictionary<string, bool> placementIdList;
  private string placementID;
  private bool isOfficial;

  public bool Initialed { get; set; }

  private void Awake()
  {
    this.InitAdOnStart();
  }

  private void InitAdOnStart()
  {
    string appID = "YOUR_VUNGLE_APP_ID";
    VungleRewardedVideoAd videoAd = this;
    Dictionary<string, bool> dictionary = new Dictionary<string, bool>();
    dictionary.Add("YOUR_DEFAULT_PLACEMENT_ID", false);
    dictionary.Add("YOUR_FREECOINS_PLACEMENT_ID",  true);
    dictionary.Add("YOUR_FREEDIAMONDS_PLACEMENT_ID",  true);
    videoAd.placementIdList = dictionary;
    // The keys are copied into an array because Vungle.init takes a string array; their order
    // follows the dictionary's enumeration.
    string[] placements = new string[this.placementIdList.Keys.Count];
    this.placementIdList.Keys.CopyTo(placements, 0);
    Vungle.init(appID, placements);
    // add listener

    Vungle.onInitializeEvent += (Action) (() =>
    {
      Debugger.LogOutput((object) "~~~~~~~~~~~~~~Vungle RewardedVideo ad inited.", (UnityEngine.Object) null);
      this.CacheAd();
    });
    Vungle.adPlayableEvent += (Action<string, bool>) ((placementID, adPlayable) =>
    {
      Debugger.LogOutput((object) string.Format("~~~~~~~~~~~~~~Vungle RewardedVideo ad PlayableEvent. id:{0}; playAble:{1}", (object) placementID, (object) adPlayable), (UnityEngine.Object) null);
      // Only a not-playable report for the selected placement becomes an error. With "A" selected,
      // ("B", false) and ("A", true) are only logged, while ("A", false) raises
      // OnAdDidFailWithError("Vungle Load Fail", "Vungle").
      if (!(this.placementID == placementID) || adPlayable)
        return;
      if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidFailWithError != null)
        XLuaManager.notifyCallback.OnAdDidFailWithError("Vungle Load Fail", "Vungle");
    });
    Vungle.onAdStartedEvent += (Action<string>) (placementID =>
    {
      Debugger.LogOutput((object) string.Format("~~~~~~~~~~~~~~Vungle RewardedVideo ad StartedEvent. id:{0}", (object) placementID), (UnityEngine.Object) null);
    });
    Vungle.onAdFinishedEvent += (Action<string, AdFinishedEventArgs>) ((placementID, finishArgs) =>
    {
      Debugger.LogOutput((object) string.Format("~~~~~~~~~~~~~~Vungle RewardedVideo ad DidClose. Time:{0}; IsCompledted:{1}", (object) finishArgs.TimeWatched, (object) finishArgs.IsCompletedView), (UnityEngine.Object) null);
      // The impression is raised only for a completed view, and always before the close event,
      // which fires on every finish.
      if (finishArgs.IsCompletedView && XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdWillLogImpressio != null)
        XLuaManager.notifyCallback.OnAdWillLogImpressio();
      if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidClose != null)
        XLuaManager.notifyCallback.OnAdDidClose();
      // Reloads the flagged placements so that the next ShowAd can find one ready.
      this.CacheAd();
    });
    // Set right after init is requested, before onInitializeEvent fires, so it does not mean the
    // SDK has finished starting.
    this.Initialed = true;
  }

  private void CacheAd()
  {
    foreach (KeyValuePair<string, bool> keyValuePair in this.placementIdList)
    {
      if (keyValuePair.Value)
        Vungle.loadAd(keyValuePair.Key);
    }
  }

  public void InitAd(bool isOfficial, string placementID)
  {
    this.isOfficial = isOfficial;
    this.placementID = placementID;
  }

  public void TryLoadAd()
  {
    // When an ad is available, success is reported at once. Otherwise a load is requested and
    // failure is reported immediately, so the caller has to call TryLoadAd again later to see the
    // result.
    if (Vungle.isAdvertAvailable(this.placementID))
    {
      if (XLuaManager.notifyCallback == null || XLuaManager.notifyCallback.OnAdDidLoad == null)
        return;
      XLuaManager.notifyCallback.OnAdDidLoad("Vungle");
    }
    else
    {
      Vungle.loadAd(this.placementID);
      if (XLuaManager.notifyCallback == null || XLuaManager.notifyCallback.OnAdDidFailWithError == null)
        return;
      XLuaManager.notifyCallback.OnAdDidFailWithError("Vungle is not ready.", "Vungle");
    }
  }

  public void ShowAd()
  {
    // When no ad is available, the error is only logged and no notify event reaches Lua.
    if (Vungle.isAdvertAvailable(this.placementID))
      Vungle.playAd(this.placementID);
    else
      Debugger.LogError((object) ("~~~~~~~~~~~~~~Vungle RewardedVideo Play Fail. isAdvertAvailable = false; " + this.placementID), (UnityEngine.Object) null);
  }

  public void ClearAd()
  {
    // Clears only the selected placement. Initialed and the SDK event handlers are left as they
    // are.
    this.placementID = string.Empty;
  }

  public string GetAdType()
  {
    return "Vungle";
  }

  private void OnDestroy()
  {
  }
}
