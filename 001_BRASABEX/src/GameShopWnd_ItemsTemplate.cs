/*
 * Fills one reusable cell of the items scroll list from GameShopWndMain.itemsDataList at a given
 * index, writing into child objects found by path: the icon, the name text with classic or special
 * title styling, the discount badge, and the price with its currency. The same cell can show
 * different entries, so UpdateData resets style roots, the badge and currency icons on every call
 * before choosing what to show. The index it stores is what purchases report to Lua through
 * OnBuyItem, and what taps report through the XLua notify callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRASABEX;
using BRASABEX.UI;
using BRASABEX.Engine.Common;

/// <summary>
/// Implements ILoopScrollRectGoIdx so the loop list can ask which data index and GameObject this
/// cell currently holds.
/// </summary>
public class GameShopWnd_ItemsTemplate : MonoBehaviour, ILoopScrollRectGoIdx
{
    /// <summary>
    /// Index into itemsDataList of the entry last shown; it is set only after a successful
    /// UpdateData, so a rejected index keeps the previous value.
    /// </summary>
    private int m_Index;
    private bool m_DefaultsSaved;
    private Color m_TitleDefaultColor;
    private Vector3 m_LogoBasePos;
    public int GetIndex() { return m_Index; }
    public GameObject GetGo() { return gameObject; }

    private void Awake()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(OnSaleClick);
    }

    /// <summary>
    /// Sends the stored index to the Lua purchase function fetched in GameShopWndMain.Awake, with
    /// fixed leading and trailing arguments.
    /// </summary>
    private void OnSaleClick()
    {
        GameShopWndMain.OnBuyItem.Call(324, m_Index, 6);
    }

    public void UpdateData(int idx)
    {
        // Proceeds only when the list exists, is non-empty, idx is below Count and the entry is
        // non-null; otherwise the cell is left exactly as it was.
        if (GameShopWndMain.itemsDataList != null && GameShopWndMain.itemsDataList.Count > 0 && idx < GameShopWndMain.itemsDataList.Count && GameShopWndMain.itemsDataList[idx] != null)
        {
            string imgPath = GameShopWndMain.itemsDataList[idx].m_ItemImgPath;
            GameObject itemImgGo = transform.Find("ItemIcon").gameObject;
            Image itemImage = itemImgGo.GetComponent<Image>();
            if (!string.IsNullOrEmpty(imgPath))
            {
                // The icon stays hidden while the material loads so the previous entry's picture
                // is not seen. The callback shows it whatever the success flag, after checking
                // that the object still exists.
                itemImgGo.SetActive(false);
                UIManager.Unity_UGUIImageLoadUIMaterialAsync(itemImage, imgPath, (success) =>
                {
                    if (itemImgGo.IsUnityObjectValid()) 
                    {
                        itemImgGo.SetActive(true);
                    }
                });
            }
            else
            {
                // With no path, the material is unloaded and the icon hidden.
                UIManager.Unity_UGUIImageUnloadUIMaterial(itemImage);
                itemImgGo.SetActive(false);
            }

            // All four components live on Text_ItemName. Both style branches set them so a reused
            // cell never keeps another entry's title look.
            UiEffect.GradientColor titleGradientColor = transform.Find("Text_ItemName").gameObject.GetComponent<UiEffect.GradientColor>();
            OutlineOpt titleOutlineOpt = transform.Find("Text_ItemName").gameObject.GetComponent<OutlineOpt>();
            OutlineOptShadow titleOutlineOptShadow = transform.Find("Text_ItemName").gameObject.GetComponent<OutlineOptShadow>();
            Text titleFontColor = transform.Find("Text_ItemName").gameObject.GetComponent<Text>();
            if (!m_DefaultsSaved)
            {
                m_TitleDefaultColor = titleFontColor.color;
                m_LogoBasePos = transform.Find("SpecialStyle/Logo").GetComponent<RectTransform>().anchoredPosition3D;
                m_DefaultsSaved = true;
            }
            bool isSpecialStyle = GameShopWndMain.itemsDataList[idx].m_IsSpecialStyle;
            if (isSpecialStyle)
            {
                transform.Find("ClaasicStyle").gameObject.SetActive(false);
                transform.Find("SpecialStyle").gameObject.SetActive(true);

                string titleFontOutLineColor = GameShopWndMain.itemsDataList[idx].m_TitleFontOutLineColor;
                // Comma-separated: part 0 is the outline colour and part 1 the shadow colour, e.g.
                // "#FFFFFF,#000000", so at least two parts are expected. A part that fails to
                // parse leaves the earlier colour and width in place.
                string[] titleFontOutLineColorArr = titleFontOutLineColor.Split(',');
                Color res;
                if (ColorUtility.TryParseHtmlString(titleFontOutLineColorArr[0], out res))
                {
                    titleOutlineOpt.effectColor = res;
                    titleOutlineOpt.OutlineWidth = 2;
                }
                if (ColorUtility.TryParseHtmlString(titleFontOutLineColorArr[1], out res))
                {
                    titleOutlineOptShadow.effectColor = res;
                    titleOutlineOptShadow.effectDistance = new Vector2(2, -2);
                }


                string titleFontColorStr = GameShopWndMain.itemsDataList[idx].m_TitleFontColor;
                // Three comma-separated parts are read: text colour, gradient top and gradient
                // bottom.
                string[] titleFontColorArr = titleFontColorStr.Split(',');
                if (ColorUtility.TryParseHtmlString(titleFontColorArr[0], out res))
                {
                    titleFontColor.color = res;
                }
                if (ColorUtility.TryParseHtmlString(titleFontColorArr[1], out res))
                {
                    titleGradientColor.colorTop = res;
                }
                if (ColorUtility.TryParseHtmlString(titleFontColorArr[2], out res))
                {
                    titleGradientColor.colorBottom = res;
                }

                Image titleBg = transform.Find("SpecialStyle/Bg").GetComponent<Image>();
                // Sprite names from the data are joined into a path under the shop atlas folder
                // with a .png suffix.
                UIManager.Unity_UGUIImageLoadSprite(titleBg, "Assets/Res/UI/UIAtlas/Atlas_Shop/" + GameShopWndMain.itemsDataList[idx].m_TitleBgIcon + ".png");
                Image titleLogo = transform.Find("SpecialStyle/Logo").GetComponent<Image>();
                UIManager.Unity_UGUIImageLoadSprite(titleLogo, "Assets/Res/UI/UIAtlas/Atlas_Shop/" + GameShopWndMain.itemsDataList[idx].m_TitleLogoIcon + ".png");
                RectTransform logo_rt = titleLogo.rectTransform;
                Vector3 logo_rt_pos = m_LogoBasePos;
                // The offsets are added to the logo's original anchored x and y; z is kept.
                logo_rt.anchoredPosition3D = new Vector3(logo_rt_pos.x + GameShopWndMain.itemsDataList[idx].m_TitleLogoOffsetX, logo_rt_pos.y + GameShopWndMain.itemsDataList[idx].m_TitleLogoOffsetY, logo_rt_pos.z);
            }
            else
            {
                transform.Find("ClaasicStyle").gameObject.SetActive(true);
                transform.Find("SpecialStyle").gameObject.SetActive(false);
                // The classic branch restores fixed default outline, shadow and gradient colours.
                titleOutlineOpt.effectColor = new Color(162f / 255f, 80f / 255f, 44f / 255f);
                titleOutlineOpt.OutlineWidth = 2;
                titleOutlineOptShadow.effectColor = new Color(162f / 255f, 80f / 255f, 44f / 255f);
                titleOutlineOptShadow.effectDistance = new Vector2(2, -2);
                titleFontColor.color = m_TitleDefaultColor;
                titleGradientColor.colorTop = new Color(1f, 1f, 1f);
                titleGradientColor.colorBottom = new Color(1f, 248f / 255f, 135f / 255f);
            }

            Text itemName = transform.Find("Text_ItemName").gameObject.GetComponent<Text>();
            itemName.text = GameShopWndMain.itemsDataList[idx].m_ItemName;

            GameObject Discount = transform.Find("ZheKou").gameObject;
            Text itemProce = transform.Find("BtnSale/TextPrice").gameObject.GetComponent<Text>();
            // The badge and both currency icons are hidden first, so only the ones chosen below
            // end up active.
            Discount.SetActive(false);
            transform.Find("BtnSale/GoldIcon").gameObject.SetActive(false);
            transform.Find("BtnSale/DiamondIcon").gameObject.SetActive(false);
            if (GameShopWndMain.itemsDataList[idx].m_Discount > 0)
            {
                Discount.SetActive(true);
                Text TextZheKou = transform.Find("ZheKou/TextZheKou").gameObject.GetComponent<Text>();
                TextZheKou.text = GameShopWndMain.itemsDataList[idx].m_discountDescStr;
                Text TextZheKouValue = transform.Find("ZheKou/TextZheKouValue").gameObject.GetComponent<Text>();
                TextZheKouValue.text = GameShopWndMain.itemsDataList[idx].m_discountValueStr;
                itemProce = transform.Find("BtnSale/TextPrice").gameObject.GetComponent<Text>();
                // The discounted price is rounded to two decimals, e.g. 9.999 shows as 10 and 4.5
                // as 4.5.
                itemProce.text = Math.Round(GameShopWndMain.itemsDataList[idx].m_Price, 2) + "";
                string moneyIcon = GameShopWndMain.itemsDataList[idx].m_MoneyIcon;
                // Only GoldIcon and DiamondIcon map to child icons. Any other value shows the
                // price with a "$" prefix, e.g. 0.99 becomes "$0.99".
                if (moneyIcon == "GoldIcon" || moneyIcon == "DiamondIcon")
                {
                    transform.Find("BtnSale/" + moneyIcon).gameObject.SetActive(true);
                }
                else
                {
                    itemProce.text = "$" + itemProce.text;
                }
            }
            else
            {
                // Without a discount, the float is printed unrounded through string concatenation.
                itemProce.text = GameShopWndMain.itemsDataList[idx].m_Price + "";
                string moneyIcon = GameShopWndMain.itemsDataList[idx].m_MoneyIcon;
                if (moneyIcon == "GoldIcon" || moneyIcon == "DiamondIcon")
                {
                    transform.Find("BtnSale/" + moneyIcon).gameObject.SetActive(true);
                }
                else
                {
                    itemProce.text = "$" + itemProce.text;
                }
            }

            m_Index = idx;
        }
    }
    /// <summary>
    /// Reports the stored index to Lua with a fixed second argument, and only when both the
    /// callback table and its handler are set.
    /// </summary>
    public void OnItemClick()
    {
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnItemClick != null)
            XLuaManager.notifyCallback.GameShopWnd_OnItemClick(m_Index, 6);
    }
}
