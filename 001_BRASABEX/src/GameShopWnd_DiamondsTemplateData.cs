/*
 * Holds one diamond-shop entry exactly as its constructor receives it. It mirrors the coin entry,
 * but carries the price both as a display string and as a float, plus a first-purchase flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.UI;
using XLua;
using BRASABEX.Game;

public class GameShopWnd_DiamondsTemplateData
{
    public int m_DiamondsAvailable;
    public string m_ItemImgPath;
    /// <summary>
    /// The display string and the float are set separately, so nothing here keeps them in
    /// agreement.
    /// </summary>
    public string m_DollarPrice;
    public float m_Dollar;
    public string m_BenefitDisplay;
    public int m_GetGoldState;
    public int m_GetGoldNum;
    public long m_TimeStamp;
    public int m_AdsID;

    public long m_DeltaTime;
    public bool m_IsFirst;

    public int m_maximumNO;
    public GameShopWnd_DiamondsTemplateData(int diamondsAvailable, string itemImgPath, string dollarPrice, float dollar, string benefitDisplay, int getGoldNum, long timeStamp, int getGoldState, int adsID, long deltaTime, bool isFirst, int maximumNO)
    {
        m_DiamondsAvailable = diamondsAvailable;
        m_ItemImgPath = itemImgPath;
        m_DollarPrice = dollarPrice;
        m_Dollar = dollar;
        m_BenefitDisplay = benefitDisplay;
        m_GetGoldNum = getGoldNum;
        m_TimeStamp = timeStamp;
        m_GetGoldState = getGoldState;
        m_AdsID = adsID;
        m_DeltaTime = deltaTime;
        m_IsFirst = isFirst;
        m_maximumNO = maximumNO;
    }
}
