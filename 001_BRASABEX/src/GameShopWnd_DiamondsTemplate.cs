/*
 * Draws one row of the diamond shop list and, on the row with index 0, keeps its ad panel up to
 * date. UpdateData fills the row from GameShopWndMain.diamondsDataList[idx], and every row copies
 * the ad timing from entry 0. Update polls Lua every frame for the ad count and the cooldown
 * start. Clicks go to Lua functions held by GameShopWndMain. Awake stores the Lua localization
 * helper in a static field that all rows share, and UpdateData and Update both call it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.Game;
using BRASABEX.UI;

/// <summary>
/// Implements ILoopScrollRectGoIdx, so the list can ask this row for its data index and its
/// GameObject.
/// </summary>
public class GameShopWnd_DiamondsTemplate : MonoBehaviour, ILoopScrollRectGoIdx
{
    /// <summary>
    /// Stays 0 until UpdateData accepts an index. Index 0 is also the value that lets Update run
    /// the ad logic.
    /// </summary>
    private int m_Index = 0;

    /// <summary>
    /// Start of the ad cooldown in the units GameMain.g_App_GetGlobalTime returns. UpdateData sets
    /// it from entry 0, and Update replaces it with the value Lua reports.
    /// </summary>
    private long m_TimeStamp = 0;
    private int m_GetGoldNum = 0;
    //广告冷却时间（单位秒）
    public long m_DeltaTime = 0;

    //辅助函数
    static XLua.LuaFunction GetLocalizeDesignData;
    #region ILoopScrollRectGoIdx接口实现
    public int GetIndex()
    {
        return m_Index;
    }

    public GameObject GetGo()
    {
        return gameObject;
    }
    #endregion

    /// <summary>
    /// The root Button and the AdDetail child Button must both exist, or Awake throws. If Lua is
    /// not ready, the NullReferenceException is swallowed and the static helper keeps whatever an
    /// earlier row stored.
    /// </summary>
    private void Awake()
    {
        Button btn = gameObject.GetComponent<Button>();
        btn.onClick.AddListener(OnSaleClick);

        GameObject btnPlayAd = transform.Find("AdDetail").gameObject;
        Button btnPlayAdClick = btnPlayAd.GetComponent<Button>();
        btnPlayAdClick.onClick.AddListener(OnAdsItemClick);

        try
        {
            //辅助函数
            GetLocalizeDesignData = XLua.LuaEnv.Instance.Global.Get<XLua.LuaFunction>("g_GetLocalizeDesignData");
        }
        catch (NullReferenceException) { }
    }

    /// <summary>
    /// Calls the Lua buy function with 324, the row index and 5. OnItemClick passes the same 5 with
    /// the index.
    /// </summary>
    private void OnSaleClick()
    {
        //钻石
        GameShopWndMain.OnBuyItem.Call(324, m_Index, 5);
    }
    

    /// <summary>
    /// Sends the ad ID of entry 0, whichever row was clicked.
    /// </summary>
    private void OnAdsItemClick()
    {
        GameShopWndMain.OnAdsItemClick.Call(GameShopWndMain.diamondsDataList[0].m_AdsID);
    }

    private static long ConvertToTimestamp(DateTime value)
    {
        TimeSpan elapsedTime = value - new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
        return (long)elapsedTime.TotalSeconds;
    }

    private void Update()
    {
        // Only the row showing data index 0 handles ads.
        if (m_Index == 0)
        {
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnNotifyGetDiamondAdsInfo != null)
            {
                string adNo;
                string deltaTime;

                XLuaManager.notifyCallback.GameShopWnd_OnNotifyGetDiamondAdsInfo(out adNo, out deltaTime);

                // When both outputs are the literal string "null", Lua has no ad data yet and the
                // panel is left as it is.
                if (adNo.Equals("null") && deltaTime.Equals("null"))
                {
                    return;
                }
                else
                {
                    // The second output becomes the cooldown start. Convert.ToInt64 here and
                    // Int32.Parse below throw on non-numeric text.
                    m_TimeStamp = Convert.ToInt64(deltaTime);
                    Text textAdDetail = transform.Find("AdDetail/TextRange").gameObject.GetComponent<Text>();

                    string curLanguage = CAppClient.Inst.GetLocalData().Language;
                    object[] retObjs = GetLocalizeDesignData.Call("LanguageText", curLanguage, "GAME_STORE_HOME_LEFT");
                    string strAdsRange = retObjs[0].ToString();
                    // Replaces the first two "%d" with {0} and {1} for string.Format. For example,
                    // "Left %d/%d" becomes "Left {0}/{1}".
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("%d");
                    strAdsRange = regex.Replace(strAdsRange, "{0}", 1);
                    strAdsRange = regex.Replace(strAdsRange, "{1}", 1);
                    int curAdNo = Int32.Parse(adNo);
                    // Clamps the shown count to m_maximumNO. For example, adNo "7" with a maximum
                    // of 5 displays 5 of 5.
                    if (curAdNo > GameShopWndMain.diamondsDataList[0].m_maximumNO)
                    {
                        curAdNo = GameShopWndMain.diamondsDataList[0].m_maximumNO;
                    }
                    string strOut = string.Format(strAdsRange, curAdNo, GameShopWndMain.diamondsDataList[0].m_maximumNO);
                    textAdDetail.text = strOut;

                    // The count "0" shows the countdown button; any other count shows the claim
                    // button.
                    if (adNo.Equals("0"))
                    {
                        GameObject goTimeShowInfo = transform.Find("AdDetail/BtnTimeShowInfo").gameObject;
                        GameObject goGetShowInfo = transform.Find("AdDetail/BtnGetShowInfo").gameObject;
                        goTimeShowInfo.SetActive(true);
                        goGetShowInfo.SetActive(false);

                        Text textTimerInfo = transform.Find("AdDetail/BtnTimeShowInfo/TextInfo").gameObject.GetComponent<Text>();

                        long curTimestamp = GameMain.g_App_GetGlobalTime();

                        // Seconds left is the cooldown minus the time elapsed since the start,
                        // clamped at 0. For example, m_DeltaTime 3600, m_TimeStamp 1000 and a
                        // current time of 1600 give 3000 seconds, shown as 00:50:00.
                        long leftTimestamp = m_DeltaTime - (curTimestamp - m_TimeStamp);

                        if (leftTimestamp < 0)
                        {
                            leftTimestamp = 0;
                        }
                        TimeSpan ts = new TimeSpan(0, 0, (int)leftTimestamp);

                        textTimerInfo.text = ts.Hours.ToString("D2") + ":" + ts.Minutes.ToString("D2") + ":" + ts.Seconds.ToString("D2");
                    }
                    else
                    {
                        GameObject goGetShowInfo = transform.Find("AdDetail/BtnGetShowInfo").gameObject;
                        GameObject goTimeShowInfo = transform.Find("AdDetail/BtnTimeShowInfo").gameObject;
                        goGetShowInfo.SetActive(true);
                        goTimeShowInfo.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The DiamondBg child shows only on rows after the first. AdDetail starts hidden, and
    /// m_GetGoldState may reveal it below. If the list is null, empty or too short, or idx holds
    /// null, only these toggles run and m_Index keeps its old value.
    /// </summary>
    public void UpdateData(int idx)
    {
        GameObject goBtnSale = transform.Find("DiamondBg").gameObject;
        if (idx > 0)
        {
            goBtnSale.SetActive(true);
        }
        else
        {
            goBtnSale.SetActive(false);
        }

        GameObject goAdDetail = transform.Find("AdDetail").gameObject;
        goAdDetail.SetActive(false);

        if (GameShopWndMain.diamondsDataList != null && GameShopWndMain.diamondsDataList.Count>0)
        {
            if (idx < GameShopWndMain.diamondsDataList.Count && GameShopWndMain.diamondsDataList[idx] != null)
            {
                // Ad timing always comes from entry 0, whatever idx is.
                m_TimeStamp = GameShopWndMain.diamondsDataList[0].m_TimeStamp;
                m_GetGoldNum = GameShopWndMain.diamondsDataList[0].m_GetGoldNum;
                m_DeltaTime = GameShopWndMain.diamondsDataList[0].m_DeltaTime;

                string imgPath = GameShopWndMain.diamondsDataList[idx].m_ItemImgPath;

                GameObject itemImgGo = transform.Find("ItemIcon").gameObject;
                Image itemImg = itemImgGo.GetComponent<Image>();
                // The icon stays hidden while its material loads. The callback shows it whatever
                // the success flag, but only if the object still exists. An empty path unloads the
                // old material so that no stale icon remains.
                if (!string.IsNullOrEmpty(imgPath))
                {
                    itemImgGo.SetActive(false);
                    UIManager.Unity_UGUIImageLoadUIMaterialAsync(itemImg, imgPath, (bool success) =>
                    {
                        if (itemImgGo.IsUnityObjectValid())
                        {
                            itemImgGo.SetActive(true);
                        }
                    });
                }
                else
                {
                    UIManager.Unity_UGUIImageUnloadUIMaterial(itemImg);
                    itemImgGo.SetActive(false);
                }

                // State 1 shows AdDetail with the claim button, and state 2 shows it with the
                // countdown button; both hide BtnSale. Any other state shows BtnSale and keeps
                // AdDetail hidden.
                if (GameShopWndMain.diamondsDataList[idx].m_GetGoldState == 1)
                {
                    goAdDetail.SetActive(true);

                    GameObject goBtnSale1 = transform.Find("BtnSale").gameObject;
                    GameObject goBtnGetShowInfo = transform.Find("AdDetail/BtnGetShowInfo").gameObject;
                    goBtnSale1.SetActive(false);
                    goBtnGetShowInfo.SetActive(true);
                }
                else if (GameShopWndMain.diamondsDataList[idx].m_GetGoldState == 2)
                {
                    goAdDetail.SetActive(true);

                    GameObject goBtnSale2 = transform.Find("BtnSale").gameObject;
                    GameObject goBtnTimeShowInfo = transform.Find("AdDetail/BtnTimeShowInfo").gameObject;
                    goBtnSale2.SetActive(false);
                    goBtnTimeShowInfo.SetActive(true);
                }
                else
                {
                    transform.Find("BtnSale").gameObject.SetActive(true);
                }


                Text textDiamondsAvailable = transform.Find("Text_ItemName").gameObject.GetComponent<Text>();
                textDiamondsAvailable.text = GameShopWndMain.diamondsDataList[idx].m_DiamondsAvailable.ToString();

                Text textPrice = transform.Find("BtnSale/TextPrice").gameObject.GetComponent<Text>();

                // A numeric price gets "$" and two-decimal rounding, so "4.990" shows as "$4.99".
                // Any other string is shown unchanged.
                if (float.TryParse(GameShopWndMain.diamondsDataList[idx].m_DollarPrice, out var temp))
                {
                    textPrice.text = $"${Math.Round(temp, 2)}";
                }
                else
                {
                    textPrice.text = GameShopWndMain.diamondsDataList[idx].m_DollarPrice;
                }


                // Dots are removed, so a value printed as "12.5" displays as "+125 ". Four or more
                // characters select the left-shifted layout.
                string giveDiamondValue = GameShopWndMain.diamondsDataList[idx].m_Dollar.ToString().Replace(".", string.Empty);

                Text textGiveDiamond = transform.Find("txtVIPValue").gameObject.GetComponent<Text>();
                textGiveDiamond.text = "+" + giveDiamondValue + " ";
                string curLanguage = CAppClient.Inst.GetLocalData().Language;
                // The Japanese layout differs from the other only in the x position of txtVIPStr.
                if (curLanguage == "JP")
                {
                    //日本有5-6位数的。要向左移动一点
                    if (giveDiamondValue.Length >= 4)
                    {
                        transform.Find("txtVIPValue").GetComponent<RectTransform>().anchoredPosition = new Vector2(115f, -231f);
                        transform.Find("txtVIPStr").GetComponent<RectTransform>().anchoredPosition = new Vector2(232f, -231f);
                        //赠送 字样向左移动
                        transform.Find("DiamondIcon").GetComponent<RectTransform>().anchoredPosition = new Vector2(100f, -181f);
                        transform.Find("Text_ItemName").GetComponent<RectTransform>().anchoredPosition = new Vector2(159f, -185f);
                    }
                    else
                    {
                        transform.Find("txtVIPValue").GetComponent<RectTransform>().anchoredPosition = new Vector2(106f, -231f);
                        transform.Find("txtVIPStr").GetComponent<RectTransform>().anchoredPosition = new Vector2(224f, -231f);

                        transform.Find("DiamondIcon").GetComponent<RectTransform>().anchoredPosition = new Vector2(121f, -181f);
                        transform.Find("Text_ItemName").GetComponent<RectTransform>().anchoredPosition = new Vector2(179f, -185f);
                    }
                }
                else
                {
                    if (giveDiamondValue.Length >= 4)
                    {
                        transform.Find("txtVIPValue").GetComponent<RectTransform>().anchoredPosition = new Vector2(115f, -231f);
                        transform.Find("txtVIPStr").GetComponent<RectTransform>().anchoredPosition = new Vector2(210f, -231f);

                        transform.Find("DiamondIcon").GetComponent<RectTransform>().anchoredPosition = new Vector2(100f, -181f);
                        transform.Find("Text_ItemName").GetComponent<RectTransform>().anchoredPosition = new Vector2(159f, -185f);
                    }
                    else
                    {
                        transform.Find("txtVIPValue").GetComponent<RectTransform>().anchoredPosition = new Vector2(106f, -231f);
                        transform.Find("txtVIPStr").GetComponent<RectTransform>().anchoredPosition = new Vector2(201f, -231f);

                        transform.Find("DiamondIcon").GetComponent<RectTransform>().anchoredPosition = new Vector2(121f, -181f);
                        transform.Find("Text_ItemName").GetComponent<RectTransform>().anchoredPosition = new Vector2(179f, -185f);
                    }
                }

                // FirstBuy is optional. Its text replaces every "%d" with the entry's diamond
                // count.
                Transform firstBuyGo = transform.Find("FirstBuy");

                if (firstBuyGo != null)
                {
                    firstBuyGo.gameObject.SetActive(GameShopWndMain.diamondsDataList[idx].m_IsFirst);

                    if (GameShopWndMain.diamondsDataList[idx].m_IsFirst)
                    {
                        object[] retObjs;

                        Text textFirstBuy = transform.Find("FirstBuy/Text").GetComponent<Text>();

                        retObjs = GetLocalizeDesignData.Call("LanguageText", curLanguage, "SALE_DIAMOND_1STBUY");
                        string strFirstBuy = retObjs[0].ToString();
                        string strOut = string.Format(strFirstBuy.Replace("%d", "{0}"), GameShopWndMain.diamondsDataList[idx].m_DiamondsAvailable);
                        textFirstBuy.text = strOut;
                    }
                }
                // Set only after the row is fully filled, so GetIndex and the click handlers see
                // the new index.
                m_Index = idx;
            }
        }
    }

    /// <summary>
    /// Does nothing if the Lua notify callback or its delegate is missing.
    /// </summary>
    public void OnItemClick()
    {
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnItemClick != null)
        {
            XLuaManager.notifyCallback.GameShopWnd_OnItemClick(m_Index, 5);
        }
    }
};
