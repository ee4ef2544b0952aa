/*
 * Starts the ad SDKs, passes consent and age-restriction choices on to them, and hands the
 * ad-network components on its own GameObject to Lua, as one scene-wide MonoBehaviour instance
 * reached through Inst. Awake registers the instance. Start caches the Dravoro component, so
 * GetAllAdComponent and InitializeDravoroAd see that component only after Start has run.
 * GetInitStatus gathers the SDK flags and the sibling components' flags into one readable string.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using BRASABEX.Engine.Common;
using XLua;

[ReflectionUse]
[Hotfix]
public class AdShowManager : MonoBehaviour
{
  public bool GDPRFlag;
  public bool AdultFlag;
  public DravoroRewardedVideoAd dravoroAd;

  public static AdShowManager Inst { get; private set; }

  private void Awake()
  {
    // Any instance registered earlier is passed to the check before this one replaces it as Inst.
    Utilities.CheckMultipleInst((UnityEngine.Object) AdShowManager.Inst);
    AdShowManager.Inst = this;
  }

  private void Start()
  {
    // Looked up once here. When the GameObject has no such component the field stays null, and the
    // Dravoro paths below skip it.
    this.dravoroAd = ((Component) ((Component) this).gameObject.transform).GetComponent<DravoroRewardedVideoAd>();
  }

  /// <summary>
  /// Builds a fresh Lua table keyed by integer slot: 2 holds AdMob, 3 holds Audience Network, and 4
  /// holds Dravoro only when it was found in Start. Slot 1 is never set here.
  /// </summary>
  public XLua.LuaTable GetAllAdComponent()
  {
    LuaEnv luaEnv = XLuaManager.GetLuaEnv();
    XLua.LuaTable luaTable = luaEnv.NewTable();
    AdMobRewardBasedVideoAd component1 = ((Component) ((Component) this).gameObject.transform).GetComponent<AdMobRewardBasedVideoAd>();
    luaTable.Set<int, MonoBehaviour>(2, component1);
    AudienceRewardedVideoAd component2 = ((Component) ((Component) this).gameObject.transform).GetComponent<AudienceRewardedVideoAd>();
    luaTable.Set<int, MonoBehaviour>(3, component2);
    if ((UnityEngine.Object) this.dravoroAd != (UnityEngine.Object) null)
      luaTable.Set<int, MonoBehaviour>(4, this.dravoroAd);
    return luaTable;
  }

  public void InitializeAd()
  {
    // AdMob is started before AppLovin; both calls take their settings from code, not from
    // GDPRFlag or AdultFlag.
    this.Initialize();
    this.InitializeAppLovin();
  }

  public void SetGDPR(bool flag)
  {
    this.GDPRFlag = flag;
  }

  public void SetAdult(bool flag)
  {
    this.AdultFlag = flag;
  }

  private void Initialize()
  {
    string appID = "YOUR_ADMOB_APP_ID";
    MobileAds.Initialize(appID);
    Debugger.LogOutput((object) ("~~~~~~~~~~~~~~MobileAds.Initialize." + appID), (UnityEngine.Object) null);
  }

  private void InitializeAppLovin()
  {
    AppLovin.InitializeSdk();
  }

  public void InitializeDravoroAd(string channelId)
  {
    if ((UnityEngine.Object) this.dravoroAd == (UnityEngine.Object) null)
      return;
    this.dravoroAd.Initialize(channelId);
  }

  public void SetUserConsent(bool hasUserConsent)
  {
    // AppLovin takes the flag as the text "true" or "false", while IronSource takes the bool
    // itself. Both receive the same consent value.
    AppLovin.SetHasUserConsent(!hasUserConsent ? "false" : "true");
    IronSource.Agent.setConsent(hasUserConsent);
  }

  public void SetIsAgeRestrictedUser(bool isRestrict)
  {
    AppLovin.SetIsAgeRestrictedUser(!isRestrict ? "false" : "true");
  }

  public void SetConsentStatus(bool agreed)
  {
    // Calls a static Java method through the Android plugin wrapper, with the bool boxed in a
    // one-element argument array.
    PlatformAndroidPlugins.Instance.CallStatic("com.zenvalor.tools.GoogleAdConsentUtil", "SetConsentStatus", new object[] { agreed });
  }

  public void SetIsUnderAgeOfConsent(bool underAge)
  {
    PlatformAndroidPlugins.Instance.CallStatic("com.zenvalor.tools.GoogleAdConsentUtil", "SetIsUnderAgeOfConsent", new object[] { underAge });
  }

  /// <summary>
  /// A missing component reports False, the same as one not yet initialized. For example, with only
  /// AdMob set up the result reads "mobileAds: True, appLovin: False, vungleAd: False, admobAd:
  /// True, audienceAd: False".
  /// </summary>
  public string GetInitStatus()
  {
    bool initialized1 = MobileAds.Initialized;
    bool initialed = AppLovin.Initialed;
    VungleRewardedVideoAd component1 = ((Component) this.transform).GetComponent<VungleRewardedVideoAd>();
    bool flag1 = (UnityEngine.Object) component1 != (UnityEngine.Object) null && component1.Initialed;
    AdMobRewardBasedVideoAd component2 = ((Component) this.transform).GetComponent<AdMobRewardBasedVideoAd>();
    bool flag2 = (UnityEngine.Object) component2 != (UnityEngine.Object) null && component2.Initialized;
    AudienceRewardedVideoAd component3 = ((Component) this.transform).GetComponent<AudienceRewardedVideoAd>();
    bool flag3 = (UnityEngine.Object) component3 != (UnityEngine.Object) null && component3.Initialized;
    return string.Format("mobileAds: {0}, appLovin: {1}, vungleAd: {2}, admobAd: {3}, audienceAd: {4}", (object) initialized1, (object) initialed, (object) flag1, (object) flag2, (object) flag3);
  }

  public void DebugIronSource()
  {
    IronSource.Agent.validateIntegration();
  }
}
