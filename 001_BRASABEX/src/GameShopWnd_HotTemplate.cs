/*
 * Holds hot-sale offer data and draws one row of the hot-sale list. UpdateData reads
 * GameShopWndMain.hotDataList[idx] and sets the icon, the classic or special title style, the
 * name, the discount badge, and the price with its currency. The first UpdateData call on a row
 * saves the title colour and the logo position from the prefab. Later calls restore that colour or
 * add offsets to that position. Clicks go to Lua with the row index and the value 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using BRASABEX.Engine.Common;
using BRASABEX.UI;

/// <summary>
/// Plain record for one hot-sale offer. The constructor copies each argument into its field without
/// checks.
/// </summary>
public class GameShopWnd_HotTemplateData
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
    public bool m_IsSpecialStyle;
    public string m_TitleBgIcon;
    public string m_TitleLogoIcon;
    public float m_TitleLogoOffsetX;
    public float m_TitleLogoOffsetY;
    public string m_TitleFontColor;
    public string m_TitleFontOutLineColor;

    public GameShopWnd_HotTemplateData(int id, int itemTemplateId, string itemName, string itemImgPath, float discount,
        string discountValueStr, string discountDescStr, float oriPrice, float price, string moneyIcon, bool isSpecialStyle,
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
        m_IsSpecialStyle = isSpecialStyle;
        m_TitleBgIcon = TitleBgIcon;
        m_TitleFontColor = TitleFontColor;
        m_TitleFontOutLineColor = TitleFontOutLineColor;

        m_TitleLogoIcon = TitleLogoIcon;
        m_TitleLogoOffsetX = TitleLogoOffsetX;
        m_TitleLogoOffsetY = TitleLogoOffsetY;
    }
};

public class GameShopWnd_HotTemplate : MonoBehaviour, ILoopScrollRectGoIdx
{
    private int m_Index = 0;
    /// <summary>
    /// Guards the one-time capture of the two defaults below.
    /// </summary>
    private bool m_DefaultsSaved;
    /// <summary>
    /// Prefab title colour, restored when a row returns to the classic style.
    /// </summary>
    private Color m_TitleDefaultColor;
    /// <summary>
    /// Prefab logo position. Offsets are added to it on each update, so they never accumulate.
    /// </summary>
    private Vector3 m_LogoBasePos;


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

    private void Awake()
    {
        // Requires a Button on the root object.
        gameObject.GetComponent<Button>().onClick.AddListener(OnSaleClick);
    }

    /// <summary>
    /// Same Lua buy call as the diamond rows, with 1 in place of 5.
    /// </summary>
    private void OnSaleClick()
    {
        //热销
        GameShopWndMain.OnBuyItem.Call(324, m_Index, 1);
    }

    /// <summary>
    /// If the list is null, empty or too short, or idx holds null, nothing changes, including
    /// m_Index.
    /// </summary>
    public void UpdateData(int idx)
    {
        if (GameShopWndMain.hotDataList != null &&
            GameShopWndMain.hotDataList.Count > 0)
        {
            if (idx < GameShopWndMain.hotDataList.Count && GameShopWndMain.hotDataList[idx] != null)
            {
                string imgPath = GameShopWndMain.hotDataList[idx].m_ItemImgPath;

                GameObject itemImgGo = transform.Find("ItemIcon").gameObject;
                Image itemImg = itemImgGo.GetComponent<Image>();
                // Same as the diamond row: the icon is hidden during the async load and shown
                // again only if the object still exists. An empty path unloads the material and
                // hides the icon.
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

                //特别样式
                UiEffect.GradientColor ItemTileGradientColor = transform.Find("Text_ItemName").gameObject.GetComponent<UiEffect.GradientColor>();
                var ItemTileOutline = transform.Find("Text_ItemName").gameObject.GetComponent<OutlineOpt>();
                var ItemTileShadow = transform.Find("Text_ItemName").gameObject.GetComponent<OutlineOptShadow>();
                var ItemTitle = transform.Find("Text_ItemName").gameObject.GetComponent<Text>();
                var isSpecialStyle = GameShopWndMain.hotDataList[idx].m_IsSpecialStyle;
                // Runs before any style is applied, so it captures prefab values rather than a
                // previous offer's.
                if (!m_DefaultsSaved)
                {
                    m_TitleDefaultColor = ItemTitle.color;
                    m_LogoBasePos = transform.Find("SpecialStyle/Logo").GetComponent<RectTransform>().anchoredPosition3D;
                    m_DefaultsSaved = true;
                }

                if(isSpecialStyle)
                {
                    transform.Find("ClaasicStyle").gameObject.SetActive(false);
                    transform.Find("SpecialStyle").gameObject.SetActive(true);
                    var colorStr = GameShopWndMain.hotDataList[idx].m_TitleFontOutLineColor;
                    //描边|阴影 数组
                    var m_TitleFontOutLineColor = colorStr.Split(',');
                    Color color;
                    if (ColorUtility.TryParseHtmlString(m_TitleFontOutLineColor[0], out color))
                    {
                        ItemTileOutline.effectColor = color;
                        ItemTileOutline.OutlineWidth = 2;
                    }
                    if (ColorUtility.TryParseHtmlString(m_TitleFontOutLineColor[1], out color))
                    {
                        ItemTileShadow.effectColor = color;
                        ItemTileShadow.effectDistance = new Vector2(2, -2);
                    }


                    colorStr = GameShopWndMain.hotDataList[idx].m_TitleFontColor;
                    //描边|阴影 数组
                    var m_TitleFontColor = colorStr.Split(',');
                    if (ColorUtility.TryParseHtmlString(m_TitleFontColor[0], out color))
                    {
                        ItemTitle.color = color;
                    }

                    if (ColorUtility.TryParseHtmlString(m_TitleFontColor[1], out color))
                    {
                        ItemTileGradientColor.colorTop = color;
                    }

                    if (ColorUtility.TryParseHtmlString(m_TitleFontColor[2], out color))
                    {
                        ItemTileGradientColor.colorBottom = color;
                    }

                    Image imgBg = transform.Find("SpecialStyle/Bg").GetComponent<Image>();
                    // Sprites load from the shop atlas folder as the icon name plus ".png".
                    UIManager.Unity_UGUIImageLoadSprite(imgBg, $"Assets/Res/UI/UIAtlas/Atlas_Shop/{GameShopWndMain.hotDataList[idx].m_TitleBgIcon}.png");

                    Image imgLogo = transform.Find("SpecialStyle/Logo").GetComponent<Image>();
                    UIManager.Unity_UGUIImageLoadSprite(imgLogo, $"Assets/Res/UI/UIAtlas/Atlas_Shop/{GameShopWndMain.hotDataList[idx].m_TitleLogoIcon}.png");
                    //调整logo位置
                    RectTransform rt = imgLogo.rectTransform;
                    Vector3 tempV3 = m_LogoBasePos;
                    // The logo position is the saved base plus the offsets. For example, base (10,
                    // 20, 0) with offsets 5 and -3 gives (15, 17, 0).
                    rt.anchoredPosition3D = new Vector3(tempV3.x + GameShopWndMain.hotDataList[idx].m_TitleLogoOffsetX, tempV3.y + GameShopWndMain.hotDataList[idx].m_TitleLogoOffsetY, tempV3.z);
                }
                else
                {

                    // Restores the saved title colour and fixed outline, shadow and gradient
                    // colours, undoing any special style this row showed before.
                    transform.Find("ClaasicStyle").gameObject.SetActive(true);
                    transform.Find("SpecialStyle").gameObject.SetActive(false);

                    ItemTitle.color = m_TitleDefaultColor;

                    ItemTileOutline.effectColor = new Color(162 / 255f, 80 / 255f, 44 / 255f);
                    ItemTileOutline.OutlineWidth = 2;
                    ItemTileShadow.effectColor = new Color(162 / 255f, 80 / 255f, 44 / 255f);
                    ItemTileShadow.effectDistance = new Vector2(2, -2);

                    ItemTileGradientColor.colorTop = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                    ItemTileGradientColor.colorBottom = new Color(255 / 255f, 248 / 255f, 135 / 255f);
                }

                //默认名称
                Text textItemTemplateName = transform.Find("Text_ItemName").gameObject.GetComponent<Text>();
                textItemTemplateName.text = GameShopWndMain.hotDataList[idx].m_ItemName;

                GameObject ZheKou = transform.Find("ZheKou").gameObject;
                Text BtnSaleTextPrice = transform.Find("BtnSale/TextPrice").gameObject.GetComponent<Text>();
                ZheKou.SetActive(false);

                // Both icons are hidden first, so only the one named by m_MoneyIcon ends up
                // visible.
                transform.Find("BtnSale/GoldIcon").gameObject.SetActive(false);
                transform.Find("BtnSale/DiamondIcon").gameObject.SetActive(false);
                // A positive discount shows the badge and rounds the price to two decimals, so
                // 9.999 shows as "10". Otherwise the price uses default float formatting.
                if (GameShopWndMain.hotDataList[idx].m_Discount > 0)
                {
                    ZheKou.SetActive(true);

                    Text textZheKou = transform.Find("ZheKou/TextZheKou").gameObject.GetComponent<Text>();
                    textZheKou.text = GameShopWndMain.hotDataList[idx].m_discountDescStr;

                    Text textZheKouValue = transform.Find("ZheKou/TextZheKouValue").gameObject.GetComponent<Text>();
                    textZheKouValue.text = GameShopWndMain.hotDataList[idx].m_discountValueStr;

                    BtnSaleTextPrice = transform.Find("BtnSale/TextPrice").gameObject.GetComponent<Text>();
                    BtnSaleTextPrice.text = $"{Math.Round(GameShopWndMain.hotDataList[idx].m_Price, 2)}";

                    var moneyIcon = GameShopWndMain.hotDataList[idx].m_MoneyIcon;
                    // "GoldIcon" or "DiamondIcon" names the BtnSale child to show. Any other value
                    // prefixes "$" instead.
                    if (moneyIcon == "GoldIcon" || moneyIcon == "DiamondIcon")
                    {
                        transform.Find("BtnSale/" + moneyIcon).gameObject.SetActive(true);
                    }
                    else
                    {
                        BtnSaleTextPrice.text = "$" + BtnSaleTextPrice.text;
                    }
                }
                else
                {
                    BtnSaleTextPrice.text = $"{GameShopWndMain.hotDataList[idx].m_Price}";

                    var moneyIcon = GameShopWndMain.hotDataList[idx].m_MoneyIcon;
                    if (moneyIcon == "GoldIcon" || moneyIcon == "DiamondIcon")
                    {
                        transform.Find("BtnSale/" + moneyIcon).gameObject.SetActive(true);
                    }
                    else
                    {
                        BtnSaleTextPrice.text = "$" + BtnSaleTextPrice.text;
                    }
                }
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
            XLuaManager.notifyCallback.GameShopWnd_OnItemClick(m_Index, 1);
        }
    }
}
