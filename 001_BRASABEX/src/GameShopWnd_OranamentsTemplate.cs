/*
 * Holds one decoration entry and draws it into a reusable cell of the decorations scroll list.
 * UpdateData copies the name, icon, discount badge and price from
 * GameShopWndMain.oranamentsDataList, which GameShopWndMain fills from a Lua table. Tapping the
 * cell's own Button sends the entry's item template id to Lua through OnOranamentItemClick, while
 * OnItemClick reports the cell index through the XLua notify callback. Both values are set only by
 * a successful UpdateData, so a click before that sends 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRASABEX;
using BRASABEX.UI;
using BRASABEX.Engine.Common;

/// <summary>
/// A plain data row built by GameShopWndMain.UpdateOranamentsDetailData. It has a single discount
/// text, unlike the items row with its separate value and description strings.
/// </summary>
public class GameShopWnd_OranamentsTemplateData
{
    public int m_Id;
    public int m_ItemTemplateId;
    public string m_ItemName;
    public string m_ItemImgPath;
    public float m_Discount;
    public string m_DiscountStr;
    public float m_Price;
    public string m_MoneyIcon;

    public GameShopWnd_OranamentsTemplateData(int id, int itemTemplateId, string itemName, string itemImgPath, float discount, string discountStr, float price, string moneyIcon)
    {
        m_Id = id;
        m_ItemTemplateId = itemTemplateId;
        m_ItemName = itemName;
        m_ItemImgPath = itemImgPath;
        m_Discount = discount;
        m_DiscountStr = discountStr;
        m_Price = price;
        m_MoneyIcon = moneyIcon;
    }
}

public class GameShopWnd_OranamentsTemplate : MonoBehaviour, ILoopScrollRectGoIdx
{
    private int m_Index;
    /// <summary>
    /// The item template id of the shown entry, not its m_Id; this is what the button click sends.
    /// </summary>
    private int m_OranamentsID;
    private GameObject m_MoneyIconGo;
    public int GetIndex() { return m_Index; }
    public GameObject GetGo() { return gameObject; }

    private void Awake()
    {
        // Expects a Button on the same GameObject; the listener is added once for the component's
        // lifetime.
        Button gameWheelSale_Button = gameObject.GetComponent<Button>();
        gameWheelSale_Button.onClick.AddListener(OnOranamentItemClick);
    }

    private void OnOranamentItemClick()
    {
        GameShopWndMain.OnOranamentItemClick.Call(m_OranamentsID);
    }

    public void UpdateData(int idx)
    {
        // Same guard as the items cell: an empty list, an index at or past Count, or a null entry
        // leaves the cell untouched.
        if (GameShopWndMain.oranamentsDataList != null && GameShopWndMain.oranamentsDataList.Count > 0 && idx < GameShopWndMain.oranamentsDataList.Count && GameShopWndMain.oranamentsDataList[idx] != null)
        {
            string imgPath = GameShopWndMain.oranamentsDataList[idx].m_ItemImgPath;
            GameObject itemImgGo = transform.Find("ItemBg/ItemIcon").gameObject;
            Image itemImage = itemImgGo.GetComponent<Image>();
            if (!string.IsNullOrEmpty(imgPath))
            {
                // The icon stays hidden until the async load callback runs, which shows it only if
                // the object still exists.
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
                UIManager.Unity_UGUIImageUnloadUIMaterial(itemImage);
                itemImgGo.SetActive(false);
            }
            Text itemName = transform.Find("Text_ItemName").gameObject.GetComponent<Text>();
            itemName.text = GameShopWndMain.oranamentsDataList[idx].m_ItemName;
            Text itemPrice = transform.Find("BtnSale/TextPrice").gameObject.GetComponent<Text>();
            m_OranamentsID = GameShopWndMain.oranamentsDataList[idx].m_ItemTemplateId;
            GameObject Discount = transform.Find("ZheKou").gameObject;
            // The badge is hidden first so a reused cell does not keep a previous discount.
            Discount.SetActive(false);
            if (m_MoneyIconGo != null)
            {
                m_MoneyIconGo.SetActive(false);
                m_MoneyIconGo = null;
            }
            itemPrice.text = GameShopWndMain.oranamentsDataList[idx].m_Price + "";
            if (GameShopWndMain.oranamentsDataList[idx].m_Discount > 0)
            {
                Discount.SetActive(true);
                Text TextZheKou = transform.Find("ZheKou/TextZheKou").gameObject.GetComponent<Text>();
                TextZheKou.text = GameShopWndMain.oranamentsDataList[idx].m_DiscountStr;
                itemPrice = transform.Find("BtnSale/TextPrice").gameObject.GetComponent<Text>();
                // The discounted price is rounded to two decimals, e.g. 3.456 shows as 3.46.
                itemPrice.text = Math.Round(GameShopWndMain.oranamentsDataList[idx].m_Price, 2) + "";

                string moneyIcon = GameShopWndMain.oranamentsDataList[idx].m_MoneyIcon;
                // Any non-empty moneyIcon is used as a child name under BtnSale and activated, so
                // it must match an existing child.
                if (!string.IsNullOrEmpty(moneyIcon))
                {
                    m_MoneyIconGo = transform.Find("BtnSale/" + moneyIcon).gameObject;
                    m_MoneyIconGo.SetActive(true);
                }
            }
                else
                {
                    // Unrounded price, the same text already set before the discount check.
                    itemPrice.text = GameShopWndMain.oranamentsDataList[idx].m_Price + "";
                string moneyIcon = GameShopWndMain.oranamentsDataList[idx].m_MoneyIcon;
                    if (!string.IsNullOrEmpty(moneyIcon))
                    {
                        m_MoneyIconGo = transform.Find("BtnSale/" + moneyIcon).gameObject;
                        m_MoneyIconGo.SetActive(true);
                    }
                }

            m_Index = idx;
        }
    }
    /// <summary>
    /// Reports the stored index to Lua with a fixed second argument, only when the handler is set.
    /// </summary>
    public void OnItemClick()
    {
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnItemClick != null)
            XLuaManager.notifyCallback.GameShopWnd_OnItemClick(m_Index, 6);
    }
}
