/*
 * Holds one shop offer's data, with the same fields as GameShopWnd_HotTemplateData plus
 * m_TreasureChest. The constructor copies each argument into its field without validation.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using BRASABEX.Engine.Common;

public class GameShopWnd_ItemsTemplateData
{
    public int m_Id;
    public int m_ItemTemplateId;
    public string m_ItemName;
    public string m_ItemImgPath;
    public float m_Discount;
    public string m_discountValueStr;
    public string m_discountDescStr;
    public float m_oriPrice;
    public float m_Price;
    public string m_MoneyIcon;
    public string m_TreasureChest;
    public bool m_IsSpecialStyle;
    public string m_TitleBgIcon;
    public string m_TitleLogoIcon;
    public float m_TitleLogoOffsetX;
    public float m_TitleLogoOffsetY;
    public string m_TitleFontColor;
    public string m_TitleFontOutLineColor;

    /// <summary>
    /// Argument order matters: treasureChest comes between moneyIcon and isSpecialStyle, so callers
    /// of the hot-sale constructor's order must add it there.
    /// </summary>
    public GameShopWnd_ItemsTemplateData(int id, int itemTemplateId, string itemName, string itemImgPath, float discount,
        string discountValueStr, string discountDescStr, float oriPrice, float price, string moneyIcon, string treasureChest, bool isSpecialStyle,
        string TitleBgIcon, string TitleLogoIcon, float TitleLogoOffsetX, float TitleLogoOffsetY, string TitleFontColor, string TitleFontOutLineColor)
    {
        m_Id = id;
        m_ItemTemplateId = itemTemplateId;
        m_ItemName = itemName;
        m_ItemImgPath = itemImgPath;
        m_Discount = discount;
        m_discountValueStr = discountValueStr;
        m_discountDescStr = discountDescStr;
        m_oriPrice = oriPrice;
        m_Price = price;
        m_MoneyIcon = moneyIcon;
        m_TreasureChest = treasureChest;
        m_IsSpecialStyle = isSpecialStyle;
        m_TitleBgIcon = TitleBgIcon;
        m_TitleFontColor = TitleFontColor;
        m_TitleFontOutLineColor = TitleFontOutLineColor;

        m_TitleLogoIcon = TitleLogoIcon;
        m_TitleLogoOffsetX = TitleLogoOffsetX;
        m_TitleLogoOffsetY = TitleLogoOffsetY;
    }
}
