using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using DG.Tweening;
using BRASABEX;
using DG.Tweening.Core;
#if UNITY_EDITOR || UNITY_STANDALONE_WIN || UNITY_IOS || UNITY_ANDROID
#endif


[ReflectionUse]
public class GameShopWndMain : MonoBehaviour
{
    public static GameShopWndMain Inst { get; private set; }

    public LoopScrollRect coinsScrollRect;
    public LoopScrollRect diamondsScrollRect;
    public LoopScrollRect itemsScrollRect;
    public LoopScrollRect oranamentsScrollRect;
    public LoopScrollRect hotScrollRect;

    //金币数据
    public static List<GameShopWnd_CoinsTemplateData> coinsDataList = new List<GameShopWnd_CoinsTemplateData>();
    //钻石数据
    public static List<GameShopWnd_DiamondsTemplateData> diamondsDataList = new List<GameShopWnd_DiamondsTemplateData>();
    //道具数据
    public static List<GameShopWnd_ItemsTemplateData> itemsDataList = new List<GameShopWnd_ItemsTemplateData>();
    //装饰数据
    public static List<GameShopWnd_OranamentsTemplateData> oranamentsDataList = new List<GameShopWnd_OranamentsTemplateData>();
    //热卖数据
    public static List<GameShopWnd_HotTemplateData> hotDataList = new List<GameShopWnd_HotTemplateData>();

    public static LuaFunction OnBuyItem;
    public static LuaFunction OnAdItem;
    public static LuaFunction OnAdsItemClick;
    public static LuaFunction OnMonthlyCardItemClick;
    public static LuaFunction OnOranamentItemClick;


    private void Awake()
    {
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
        if (OnBuyItem == null)
        {
            OnBuyItem = LuaEnv.Instance.Global.Get<LuaFunction>("GameShopWnd_OnBuyItem");
        }

        if (OnAdItem == null)
        {
            OnAdItem = LuaEnv.Instance.Global.Get<LuaFunction>("GameShopWnd_OnAdItem");
        }

        if (OnAdsItemClick == null)
        {
            OnAdsItemClick = LuaEnv.Instance.Global.Get<LuaFunction>("GameShopWnd_OnAdsItemClick");
        }

        if (OnMonthlyCardItemClick == null)
        {
            OnMonthlyCardItemClick = LuaEnv.Instance.Global.Get<LuaFunction>("GameShopWnd_OnMonthlyCardItemClick");
        }

        if (OnOranamentItemClick == null)
        {
            OnOranamentItemClick = LuaEnv.Instance.Global.Get<LuaFunction>("GameShopWnd_OnOranamentItemClick");
        }
    }

    private void OnDestroy()
    {
        if (OnBuyItem != null)
        {
            OnBuyItem.Dispose();
            OnBuyItem = null;
        }

        if (OnAdItem != null)
        {
            OnAdItem.Dispose();
            OnAdItem = null;
        }

        if (OnAdsItemClick != null)
        {
            OnAdsItemClick.Dispose();
            OnAdsItemClick = null;
        }

        if (OnMonthlyCardItemClick != null)
        {
            OnMonthlyCardItemClick.Dispose();
            OnMonthlyCardItemClick = null;
        }
    }

    /// <summary>
    /// 刷新金币数据
    /// </summary>
    public void UpdateCoinsDetailData(LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        coinsDataList.Clear();
        for (int i = 1; i <= info.Length; i++)
        {
            LuaTable item;
            info.Get<int, LuaTable>(i, out item);
            int goldsAvailable; item.Get<string, int>("goldsAvailable", out goldsAvailable);
            string resUrl; item.Get<string, string>("imgPath", out resUrl);
            string price; item.Get<string, string>("diamondPrice", out price);
            string benefitDisplay; item.Get<string, string>("benefitDisplay", out benefitDisplay);
            int getGoldNum; item.Get<string, int>("getGoldNum", out getGoldNum);
            long timeStamp; item.Get<string, long>("timeStamp", out timeStamp);
            int getGoldState; item.Get<string, int>("getGoldState", out getGoldState);
            int adsId; item.Get<string, int>("adsId", out adsId);
            long deltaTime; item.Get<string, long>("deltaTime", out deltaTime);
            int maximumNO; item.Get<string, int>("maximumNO", out maximumNO);
            coinsDataList.Add(new GameShopWnd_CoinsTemplateData(goldsAvailable, resUrl, price, benefitDisplay, getGoldNum, timeStamp, getGoldState, adsId, deltaTime, maximumNO));
        }
        if (coinsDataList.Count > 0)
        {
            coinsScrollRect.totalCount = coinsDataList.Count;
            coinsScrollRect.RefreshCells();
            if (bNeedRefill)
            {
                coinsScrollRect.RefillCells(0, animate);
            }
        }
    }

    /// <summary>
    /// 刷新钻石数据
    /// </summary>
    public void UpdateDiamondsDetailData(LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        diamondsDataList.Clear();
        for (int i = 1; i <= info.Length; i++)
        {
            LuaTable item;
            info.Get<int, LuaTable>(i, out item);
            int diamondsAvailable; item.Get<string, int>("diamondsAvailable", out diamondsAvailable);
            string resUrl; item.Get<string, string>("imgPath", out resUrl);
            string price; item.Get<string, string>("dollarPrice", out price);
            float dollar; item.Get<string, float>("dollar", out dollar);
            string benefitDisplay; item.Get<string, string>("benefitDisplay", out benefitDisplay);
            int getGoldNum; item.Get<string, int>("getGoldNum", out getGoldNum);
            long timeStamp; item.Get<string, long>("timeStamp", out timeStamp);
            int getGoldState; item.Get<string, int>("getGoldState", out getGoldState);
            int adsId; item.Get<string, int>("adsId", out adsId);
            long deltaTime; item.Get<string, long>("deltaTime", out deltaTime);
            bool isFirst; item.Get<string, bool>("isFirst", out isFirst);
            int maximumNO; item.Get<string, int>("maximumNO", out maximumNO);
            diamondsDataList.Add(new GameShopWnd_DiamondsTemplateData(diamondsAvailable, resUrl, price, dollar, benefitDisplay, getGoldNum, timeStamp, getGoldState, adsId, deltaTime, isFirst, maximumNO));
        }
        if (diamondsDataList.Count > 0)
        {
            diamondsScrollRect.totalCount = diamondsDataList.Count;
            diamondsScrollRect.RefreshCells();
            if (bNeedRefill)
            {
                diamondsScrollRect.RefillCells(0, animate);
            }
        }
    }

    /// <summary>
    /// 刷新道具数据
    /// </summary>
    public void UpdateItemsDetailData(LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        itemsDataList.Clear();
        for (int i = 1; i <= info.Length; i++)
        {
            LuaTable item;
            info.Get<int, LuaTable>(i, out item);
            int id; item.Get<string, int>("id", out id);
            int itemTemplateId; item.Get<string, int>("itemTemplateId", out itemTemplateId);
            string itemName; item.Get<string, string>("itemName", out itemName);
            string imgPath; item.Get<string, string>("imgPath", out imgPath);
            float discount; item.Get<string, float>("discount", out discount);
            string discountValueStr; item.Get<string, string>("discountValueStr", out discountValueStr);
            string discountDescStr; item.Get<string, string>("discountDescStr", out discountDescStr);
            float oriPrice; item.Get<string, float>("oriPrice", out oriPrice);
            float price; item.Get<string, float>("price", out price);
            string moneyIcon; item.Get<string, string>("moneyIcon", out moneyIcon);
            string treasureChest; item.Get<string, string>("treasureChest", out treasureChest);
            bool isSpecialStyle; item.Get<string, bool>("isSpecialStyle", out isSpecialStyle);
            string titleBgIcon = null;
            string titleLogoIcon = null;
            float titleLogoOffsetX = 0;
            float titleLogoOffsetY = 0;
            string titleFontColor = null;
            string titleFontOutLineColor = null;
            if (isSpecialStyle)
            {
                item.Get<string, string>("titleBgIcon", out titleBgIcon);
                item.Get<string, string>("titleLogoIcon", out titleLogoIcon);
                item.Get<string, float>("titleLogoOffsetX", out titleLogoOffsetX);
                item.Get<string, float>("titleLogoOffsetY", out titleLogoOffsetY);
                item.Get<string, string>("titleFontColor", out titleFontColor);
                item.Get<string, string>("titleFontOutLineColor", out titleFontOutLineColor);
            }

            itemsDataList.Add(new GameShopWnd_ItemsTemplateData(id, itemTemplateId, itemName, imgPath, discount, discountValueStr, discountDescStr, oriPrice, price, moneyIcon, treasureChest, isSpecialStyle, titleBgIcon, titleLogoIcon, titleLogoOffsetX, titleLogoOffsetY, titleFontColor, titleFontOutLineColor));
        }
        if (itemsDataList.Count > 0)
        {
            itemsScrollRect.totalCount = itemsDataList.Count;
            itemsScrollRect.RefreshCells();
            if (bNeedRefill)
            {
                itemsScrollRect.RefillCells(0, animate);
            }
        }
    }

    /// <summary>
    /// 刷新装饰数据
    /// </summary>
    public void UpdateOranamentsDetailData(LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        oranamentsDataList.Clear();
        for (int i = 1; i <= info.Length; i++)
        {
            LuaTable item;
            info.Get<int, LuaTable>(i, out item);
            int id; item.Get<string, int>("id", out id);
            int itemTemplateId; item.Get<string, int>("itemTemplateId", out itemTemplateId);
            string itemName; item.Get<string, string>("itemName", out itemName);
            string imgPath; item.Get<string, string>("imgPath", out imgPath);
            float discount; item.Get<string, float>("discount", out discount);
            string discountStr; item.Get<string, string>("discountStr", out discountStr);
            float price; item.Get<string, float>("price", out price);
            string moneyIcon; item.Get<string, string>("moneyIcon", out moneyIcon);
            oranamentsDataList.Add(new GameShopWnd_OranamentsTemplateData(id, itemTemplateId, itemName, imgPath, discount, discountStr, price, moneyIcon));
        }
        if (oranamentsDataList.Count > 0)
        {
            oranamentsScrollRect.totalCount = oranamentsDataList.Count;
            oranamentsScrollRect.RefreshCells();
            if (bNeedRefill)
            {
                oranamentsScrollRect.RefillCells(0, animate);
            }
        }
    }

    /// <summary>
    /// 刷新热卖数据
    /// </summary>
    public void UpdateHotDetailData(LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        hotDataList.Clear();
        for (int i = 1; i <= info.Length; i++)
        {
            LuaTable item;
            info.Get<int, LuaTable>(i, out item);
            int id; item.Get<string, int>("id", out id);
            int itemTemplateId; item.Get<string, int>("itemTemplateId", out itemTemplateId);
            string itemName; item.Get<string, string>("itemName", out itemName);
            string imgPath; item.Get<string, string>("imgPath", out imgPath);
            float discount; item.Get<string, float>("discount", out discount);
            string discountValueStr; item.Get<string, string>("discountValueStr", out discountValueStr);
            string discountDescStr; item.Get<string, string>("discountDescStr", out discountDescStr);
            float oriPrice; item.Get<string, float>("oriPrice", out oriPrice);
            float price; item.Get<string, float>("price", out price);
            string moneyIcon; item.Get<string, string>("moneyIcon", out moneyIcon);
            bool isSpecialStyle; item.Get<string, bool>("isSpecialStyle", out isSpecialStyle);
            string titleBgIcon = null;
            string titleLogoIcon = null;
            float titleLogoOffsetX = 0;
            float titleLogoOffsetY = 0;
            string titleFontColor = null;
            string titleFontOutLineColor = null;
            if (isSpecialStyle)
            {
                item.Get<string, string>("titleBgIcon", out titleBgIcon);
                item.Get<string, string>("titleLogoIcon", out titleLogoIcon);
                item.Get<string, float>("titleLogoOffsetX", out titleLogoOffsetX);
                item.Get<string, float>("titleLogoOffsetY", out titleLogoOffsetY);
                item.Get<string, string>("titleFontColor", out titleFontColor);
                item.Get<string, string>("titleFontOutLineColor", out titleFontOutLineColor);
            }
            hotDataList.Add(new GameShopWnd_HotTemplateData(id, itemTemplateId, itemName, imgPath, discount, discountValueStr, discountDescStr, oriPrice, price, moneyIcon, isSpecialStyle, titleBgIcon, titleLogoIcon, titleLogoOffsetX, titleLogoOffsetY, titleFontColor, titleFontOutLineColor));
        }
        if (hotDataList.Count > 0)
        {
            hotScrollRect.totalCount = hotDataList.Count;
            hotScrollRect.RefreshCells();
            if (bNeedRefill)
            {
                hotScrollRect.RefillCells(0, animate);
            }
        }
    }

    /// <summary>
    /// 热卖列表调整位置
    /// </summary>
    public void UpdateArrayChangeByClick(Vector2 position, Vector2 offsets)
    {
        hotScrollRect.ChangeContentAnchoredPosition(position, offsets);
    }

}
