/*
 * Draws one coin-shop entry from GameShopWndMain.coinsDataList and, on the first row, keeps an
 * ad-reward status line and countdown current every frame. UpdateData resets the row to the plain
 * sale layout and then switches on m_GetGoldState to show the reward button, the countdown or the
 * monthly card. It fills the amount and price, loads the icon asynchronously, and copies the ad
 * timestamp, count and delay from entry 0. Update polls a notify callback for the latest ad count
 * and timestamp, then rewrites the countdown and the localized count text. Clicks are forwarded to
 * Lua functions held by GameShopWndMain.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.UI;
using XLua;
using BRASABEX.Game;
using UnityEngine.EventSystems;

/// <summary>
/// One coin-shop entry. The ad-related fields (count, timestamp, delay, ad id, maximum) are read by
/// the template only from entry 0.
/// </summary>
public class GameShopWnd_CoinsTemplateData
{
    public int m_GoldsAvailable;
    public string m_ItemImgPath;
    public string m_DiamondPrice;
    public string m_BenefitDisplay;
    public int m_GetGoldState;
    public int m_GetGoldNum;
    public long m_TimeStamp;

    public int m_AdsID;

    /// <summary>
    /// Length of the ad cooldown. Update subtracts elapsed global time from it and then treats the
    /// result as seconds.
    /// </summary>
    public long m_DeltaTime;
    public int m_maximumNO;
    public GameShopWnd_CoinsTemplateData(int goldsAvailable, string itemImgPath, string diamondPrice, string benefitDisplay,int getGoldNum, long timeStamp, int getGoldState, int adsID, long deltaTime, int maximumNO)
    {
        m_GoldsAvailable = goldsAvailable;
        m_ItemImgPath = itemImgPath;
        m_DiamondPrice = diamondPrice;
        m_BenefitDisplay = benefitDisplay;
        m_GetGoldNum = getGoldNum;
        m_TimeStamp = timeStamp;
        m_GetGoldState = getGoldState;
        m_AdsID = adsID;
        m_DeltaTime = deltaTime;
        m_maximumNO = maximumNO;
    }
}

/// <summary>
/// Implements ILoopScrollRectGoIdx through GetIndex and GetGo.
/// </summary>
public class GameShopWnd_CoinsTemplate : MonoBehaviour, ILoopScrollRectGoIdx
{
    int m_Index;
    long m_TimeStamp;
    int m_GetGoldNum;
    public long m_DeltaTime;
    /// <summary>
    /// Static, so it is shared by every row and re-fetched from the Lua global table on each Awake.
    /// If the Lua environment throws NullReferenceException, the exception is swallowed and the
    /// field keeps whatever value it already had.
    /// </summary>
    private static LuaFunction GetLocalizeDesignData;

    public int GetIndex()
    {
        return m_Index;
    }
    public GameObject GetGo()
    {
        return this.gameObject;
    }
    /// <summary>
    /// The root Button triggers a purchase, AdDetail the ad reward and ImageMonthlyCard the monthly
    /// card.
    /// </summary>
    void Awake()
    {     
        Button button = this.gameObject.GetComponent<Button>();
        
        button.onClick.AddListener(OnSaleClick);
        
        Button adsButton = transform.Find("AdDetail").gameObject.GetComponent<Button>();        
        Button monthlyCard = transform.Find("ImageMonthlyCard").gameObject.GetComponent<Button>();
        adsButton.onClick.AddListener(OnAdsItemClick);  
        monthlyCard.onClick.AddListener(OnMonthlyCardItemClick);

        try{
            GetLocalizeDesignData = LuaEnv.Instance.Global.Get<LuaFunction>("g_GetLocalizeDesignData");
        }
        catch (NullReferenceException)
        {
        }
    }
    void OnSaleClick()
    {
        // The row index travels as the middle argument; the other two values are passed as they
        // stand.
        GameShopWndMain.OnBuyItem.Call(324, m_Index, 4);
    }

    void OnAdsItemClick()
    {        
        // Every row sends the ad id of entry 0, whatever its own index.
        GameShopWndMain.OnAdsItemClick.Call(GameShopWndMain.coinsDataList[0].m_AdsID);
    }

    void OnMonthlyCardItemClick()
    {
        GameShopWndMain.OnMonthlyCardItemClick.Call();
    }

    private static Int64 ConvertToTimestamp(DateTime value)
    {
        //create Timespan by subtracting the value provided from
        //the Unix Epoch
        TimeSpan span = (value - new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime());

        //return the total seconds (which is a UNIX timestamp)
        return (Int64)span.TotalSeconds;
    }
    void Update(){
        
	    // Only the row showing index 0 polls; the other rows never update their ad text here.
	    if (m_Index == 0 && XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnNotifyGetCoinAdsInfo != null)
	    {
            string getGoldNum, timeStamp;
            XLuaManager.notifyCallback.GameShopWnd_OnNotifyGetCoinAdsInfo(out getGoldNum,out timeStamp);
            // When both out values are the literal string "null", there is no new state and the
            // frame changes nothing. Otherwise the timestamp must be numeric, or Convert.ToInt64
            // throws.
            if (getGoldNum.Equals("null") && timeStamp.Equals("null"))
            {
                return;
            }

            m_TimeStamp = Convert.ToInt64(timeStamp);

            Text txtInfo = transform.Find("AdDetail/TextRange").gameObject.GetComponent<Text>(); 

            // 普通用户每天观看视频的次数是有限的
            
            string language = BRASABEX.Engine.CAppClient.Inst.GetLocalData().Language;
            // The localized template holds two %d markers. Each Replace call swaps only the first
            // one it finds, so "%d/%d" becomes "{0}/{1}"; with a count of 2 and a maximum of 5 it
            // reads "2/5".
            object[] languageText =  GetLocalizeDesignData.Call("LanguageText", language, "GAME_STORE_HOME_LEFT");

            String videoFormatStr = languageText[0].ToString();
            Regex regex = new Regex("%d");
    		videoFormatStr = regex.Replace(videoFormatStr,"{0}", 1);
            videoFormatStr = regex.Replace(videoFormatStr,"{1}", 1);

            
            // A count of "0" shows the countdown. Example: with m_DeltaTime 3600, m_TimeStamp 1000
            // and a current time of 1900, the result is 3600 - 900 = 2700, shown as 00:45:00. A
            // negative result is clamped and shows 00:00:00.
            if (getGoldNum.Equals("0"))
            {
                GameObject BtnTimeShowInfo = transform.Find("AdDetail/BtnTimeShowInfo").gameObject; 
                GameObject BtnGetShowInfo = transform.Find("AdDetail/BtnGetShowInfo").gameObject;
                BtnTimeShowInfo.SetActive(true);
                BtnGetShowInfo.SetActive(false); 

                
                Text txtTime = transform.Find("AdDetail/BtnTimeShowInfo/TextInfo").gameObject.GetComponent<Text>(); 
                long currTimeStamp = GameMain.g_App_GetGlobalTime();
	            long deltaTime = m_DeltaTime - (currTimeStamp - m_TimeStamp);
                if (deltaTime < 0 ){
                    deltaTime = 0;
                } 
                TimeSpan ts=new TimeSpan(0,0,(int)deltaTime);     
                txtTime.text =ts.Hours.ToString("D2")+":"+ts.Minutes.ToString("D2")+":"+ts.Seconds.ToString("D2");

                // With nothing left to claim, the count part of the text is always 0.
                string formatStr = String.Format(videoFormatStr, 0, GameShopWndMain.coinsDataList[0].m_maximumNO);
                txtInfo.text = formatStr;
            }
            else
            {   
                GameObject BtnGetShowInfo = transform.Find("AdDetail/BtnGetShowInfo").gameObject;
                GameObject BtnTimeShowInfo = transform.Find("AdDetail/BtnTimeShowInfo").gameObject; 
                BtnGetShowInfo.SetActive(true);
                BtnTimeShowInfo.SetActive(false);

                // The count must parse as an int. It is capped at the maximum, so 7 with a maximum
                // of 5 shows "5/5".
                int iGetGoldNum = int.Parse(getGoldNum);
                if (iGetGoldNum > GameShopWndMain.coinsDataList[0].m_maximumNO)
                {
                    iGetGoldNum = GameShopWndMain.coinsDataList[0].m_maximumNO;
                }
                String formatStr = String.Format(videoFormatStr, iGetGoldNum, GameShopWndMain.coinsDataList[0].m_maximumNO);
                txtInfo.text = formatStr;
            }
		}   
	}
	
    /// <summary>
    /// The coin background is set before the data check, so it changes even for an index with no
    /// data. Indexes 0 and 1 hide it and index 2 onward show it.
    /// </summary>
    public void UpdateData(int idx)
    {
        GameObject bg = transform.Find("CoinBg").gameObject;

        if (idx > 1)
        {
            bg.SetActive(true);
        }
        else
        {
            bg.SetActive(false);
        }

        if (GameShopWndMain.coinsDataList != null && GameShopWndMain.coinsDataList.Count > 0 && idx < GameShopWndMain.coinsDataList.Count && GameShopWndMain.coinsDataList[idx] != null)
        {
            // Every row copies the ad state from entry 0, not from its own entry.
            this.m_TimeStamp = GameShopWndMain.coinsDataList[0].m_TimeStamp;
            this.m_GetGoldNum = GameShopWndMain.coinsDataList[0].m_GetGoldNum;
            this.m_DeltaTime = GameShopWndMain.coinsDataList[0].m_DeltaTime;
          
            #region 图标加载
            string itemImgPath = GameShopWndMain.coinsDataList[idx].m_ItemImgPath;

            GameObject itemImgGo = transform.Find("ItemIcon").gameObject;
            Image itemImg = itemImgGo.GetComponent<Image>();

            // The icon stays hidden until the async load calls back. The callback checks that the
            // object still exists, because the row may be destroyed by then.
            if (!string.IsNullOrEmpty(itemImgPath))
            {
                itemImgGo.SetActive(false);
                UIManager.Unity_UGUIImageLoadUIMaterialAsync(itemImg, itemImgPath, delegate(bool success)
                {
                    if (Extensions.IsUnityObjectValid(itemImgGo))
                    {                       
                        itemImgGo.SetActive(true);
                    }                    
                });
            }
            else
            {
                // With no path, any material loaded for a previous entry on this recycled row is
                // unloaded.
                UIManager.Unity_UGUIImageUnloadUIMaterial(itemImg);
                itemImgGo.SetActive(false);
            }
            #endregion
            // The row is reset to the plain sale layout first so a recycled row drops the previous
            // entry's state. The branches below then override parts of it, and any other state
            // value keeps this layout.
            transform.Find("AdDetail").gameObject.SetActive(false);
            transform.Find("ImageMonthlyCard").gameObject.SetActive(false);
            transform.Find("BtnSale").gameObject.SetActive(true);
            transform.Find("Text_ItemName").gameObject.SetActive(true);
            // GetGoldState=0 代表任何状态都不显示
            // 显示领取
            if (GameShopWndMain.coinsDataList[idx].m_GetGoldState == 1)
            {
                GameObject btnSale = transform.Find("BtnSale").gameObject;
                GameObject btnGetShowInfo = transform.Find("AdDetail/BtnGetShowInfo").gameObject;
                btnSale.SetActive(false);
                btnGetShowInfo.SetActive(true);
                transform.Find("AdDetail").gameObject.SetActive(true);
            }
            // 时间
            else if (GameShopWndMain.coinsDataList[idx].m_GetGoldState == 2)
            {
                GameObject btnSale = transform.Find("BtnSale").gameObject;
                GameObject btnTimeShowInfo = transform.Find("AdDetail/BtnTimeShowInfo").gameObject;
                btnSale.SetActive(false);
                btnTimeShowInfo.SetActive(true);
                transform.Find("AdDetail").gameObject.SetActive(true);
            }
            // 显示月卡
            else if (GameShopWndMain.coinsDataList[idx].m_GetGoldState == 3)
            {
                GameObject btnSale = transform.Find("BtnSale").gameObject;
                GameObject btnAdSale = transform.Find("ImageMonthlyCard").gameObject;
                GameObject btnItemName = transform.Find("Text_ItemName").gameObject;
                
                btnSale.SetActive(false);
                btnItemName.SetActive(false);
                btnAdSale.SetActive(true);

                // In the monthly-card layout the price goes to the card's own price text, not to
                // BtnSale/TextPrice.
                transform.Find("ImageMonthlyCard/BtnSale/TextPrice").gameObject.GetComponent<Text>().text = GameShopWndMain.coinsDataList[idx].m_DiamondPrice;
                Text txtVIPValue = transform.Find("ImageMonthlyCard/txtVIPValue").gameObject.GetComponent<Text>();
                txtVIPValue.text = "+" + 799 + " ";
                string language = BRASABEX.Engine.CAppClient.Inst.GetLocalData().Language;
                // Japanese text gets its own anchor position for txtVIPStr; every other language
                // shares one position.
                if (language == "JP")
                {
                    transform.Find("ImageMonthlyCard/txtVIPStr").GetComponent<RectTransform>().anchoredPosition = new Vector2(224, -231);
                }
                else
                {
                    transform.Find("ImageMonthlyCard/txtVIPStr").GetComponent<RectTransform>().anchoredPosition = new Vector2(201, -231);
                }
            }

            Text txtItemName = transform.Find("Text_ItemName").gameObject.GetComponent<Text>();
            txtItemName.text = GameShopWndMain.coinsDataList[idx].m_GoldsAvailable + "";            
            Text txtPrice = transform.Find("BtnSale/TextPrice").gameObject.GetComponent<Text>();
            
            // 价格可能是格式化后的字符串，能解析为数字时才保留两位小数
            float price;
            // TryParse uses the current culture. For example, "4.999" becomes "5", while a string
            // it cannot parse, such as one carrying a currency sign, is shown unchanged.
            if (float.TryParse(GameShopWndMain.coinsDataList[idx].m_DiamondPrice, out price)){
                txtPrice.text = Math.Round(price, 2)+"";
            }
            else{
                txtPrice.text = GameShopWndMain.coinsDataList[idx].m_DiamondPrice;
            }
            
            // Amounts below 10000 and amounts of 10000 or more use different positions for the
            // coin icon and the amount text.
            if (GameShopWndMain.coinsDataList[idx].m_GoldsAvailable < 10000)
            {
                transform.Find("CoinIcon").GetComponent<RectTransform>().anchoredPosition = new Vector2(78, -198);
                transform.Find("Text_ItemName").GetComponent<RectTransform>().anchoredPosition = new Vector2(193, -199);
            }
            else
            {
                transform.Find("CoinIcon").GetComponent<RectTransform>().anchoredPosition = new Vector2(69, -198);
                transform.Find("Text_ItemName").GetComponent<RectTransform>().anchoredPosition = new Vector2(200, -199);
            }

            GameObject btnMore = transform.Find("More").gameObject;
            string benefitDisplay = GameShopWndMain.coinsDataList[idx].m_BenefitDisplay;
            // 达人优惠，额外的金币数量
            if (string.IsNullOrEmpty(benefitDisplay))
            {
                btnMore.SetActive(false);
            } else 
            {
                btnMore.SetActive(true);
                Text txtMore = transform.Find("More/TextMore").gameObject.GetComponent<Text>();
                txtMore.text = benefitDisplay;
            }
            // The index updates only when the entry is valid, so an invalid index leaves the
            // earlier index in place for the click handlers.
            m_Index = idx;
        }
    }

    /// <summary>
    /// Invokes the Lua notify callback only when both the callback object and its member are set,
    /// passing the row index and 4.
    /// </summary>
    public void OnItemClick()
    {
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnItemClick != null)
        {
            XLuaManager.notifyCallback.GameShopWnd_OnItemClick(m_Index, 4);
        }
    }
}
