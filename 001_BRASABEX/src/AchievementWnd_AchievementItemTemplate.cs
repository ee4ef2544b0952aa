/*
 * Binds one row of the achievement scroll list to an entry of
 * AchievementWndMain.achievementItemDataList and forwards the row's button clicks to Lua functions
 * held by AchievementWndMain. Awake wires the claim and reward buttons once, and UpdateData later
 * fills the same child objects from the entry at a given position. The click handlers read fields
 * at click time, so a click reports the ids of the entry bound last, and a row can be rebound
 * without rewiring. The Lua functions they call are set in AchievementWndMain.Awake and cleared in
 * its OnDestroy.
 */
using UnityEngine;
using System;
using System.Linq;
using BRASABEX.UI;
using XLua;
using UnityEngine.UI;
using UnityEngine.Video;
using BRASABEX.Engine;

public class AchievementWnd_AchievementItemTemplate : MonoBehaviour
{
    [SerializeField]
    public int WidgetId = 333;

    /// <summary>
    /// Holds the bound entry's m_Id rather than its list position, and GetIndex returns this id.
    /// </summary>
    private int m_Index;
    
    /// <summary>
    /// Static, so every row shares it. Each Awake overwrites it, and a failed lookup leaves the
    /// previous value in place.
    /// </summary>
    static LuaFunction GetLocalizeDesignData;

    /// <summary>
    /// Written by UpdateData and read by the item reward handler only when the button is clicked.
    /// </summary>
    int m_itemID;
    

    public int GetIndex()
    {
        return m_Index;
    }

    void Awake()
    {
        var btnClaimReward = transform.Find("BtnClaimReward");
        // A row without a BtnClaimReward child still gets its reward handlers, but the three
        // reward children below must exist.
        if (btnClaimReward != null)
        {
            Button btn = btnClaimReward.gameObject.GetComponent<Button>();
            btn.onClick.AddListener(OnBtnClaimRewardClick);
        }

        Button diamondRewardGo = transform.Find("RewardList/DiamondReward").GetComponent<Button>();
        Button coinsRewardGo = transform.Find("RewardList/CoinsReward").GetComponent<Button>();
        Button itemRewardGo = transform.Find("RewardList/ItemReward").GetComponent<Button>();
        diamondRewardGo.onClick.AddListener(() => {
            AchievementWndMain.OnDiamondRewardClick.Call(new object[1]{ diamondRewardGo.gameObject });
        });
        coinsRewardGo.onClick.AddListener(() => {
            AchievementWndMain.OnCoinRewardClick.Call(new object[1]{ coinsRewardGo.gameObject });
        });
        itemRewardGo.onClick.AddListener(() => {
            // Passes the row's GameObject and the current m_itemID, so Lua receives the item id
            // bound by the latest UpdateData.
            AchievementWndMain.OnItemRewardClick.Call(new object[2]{ itemRewardGo.gameObject, m_itemID });
        });

        // If the Lua environment or its globals are null, the NullReferenceException is swallowed
        // and the row still finishes Awake.
        try {
            GetLocalizeDesignData = XLua.LuaEnv.Instance.Global.Get<XLua.LuaFunction>("g_GetLocalizeDesignData");
        }
        catch (System.NullReferenceException) { }
    }

    void OnBtnClaimRewardClick() {
        // Sends the achievement id, not the row position, because m_Index holds data.m_Id.
        AchievementWndMain.OnBtnClaimRewardClick.Call(new object[1]{ GetIndex() });
    }

    public void UpdateData(int idx)
    {
        // Leaves the row unchanged when the list is null or empty, or when idx is at or past its
        // end.
        if (AchievementWndMain.achievementItemDataList != null && AchievementWndMain.achievementItemDataList.Count > 0 && idx < AchievementWndMain.achievementItemDataList.Count)
        {
            AchievementWnd_AchievementItemData data = AchievementWndMain.achievementItemDataList[idx];
            if (data != null)
            {                
                m_Index = data.m_Id;
                LuaFunction getMoneyAfterStr = AchievementWndMain.GetMoneyAfterFormatStr;
                
                Image icon = transform.Find("ImgIcon").GetComponent<Image>();
                Text name = transform.Find("TextName").GetComponent<Text>();
                Text desc = transform.Find("TextDesc").GetComponent<Text>();
                GameObject progress = transform.Find("Progress").gameObject;
                UGUISlicedProgressBar progressBar = transform.Find("Progress/Mask/Front").GetComponent<UGUISlicedProgressBar>();
                Text progressText = transform.Find("Progress/TextProgress").GetComponent<Text>();
                Button btnClaimReward = transform.Find("BtnClaimReward").GetComponent<Button>();
                Text claimRewardText = transform.Find("BtnClaimReward/Text").GetComponent<Text>();

                Button coinsReward = transform.Find("RewardList/CoinsReward").GetComponent<Button>();
                Text coinsRewardCountText = coinsReward.transform.Find("TextNum").GetComponent<Text>();
                Button diamondReward = transform.Find("RewardList/DiamondReward").GetComponent<Button>();
                Text diamondRewardCountText = diamondReward.transform.Find("TextNum").GetComponent<Text>();
                
                Button itemReward = transform.Find("RewardList/ItemReward").GetComponent<Button>();
                Image itemRewardIcon = itemReward.transform.Find("Image").GetComponent<Image>();
                Text itemRewardCountText = itemReward.transform.Find("TextNum").GetComponent<Text>();

                GameObject hasClaimReward = transform.Find("ImgHasClaimReward").gameObject;

                UIManager.Unity_UGUIImageLoadUIMaterial(icon, data.m_IconPath);
                name.text = data.m_Name;
                desc.text = data.m_Desc;

                progress.SetActive(!data.m_HasCompleted);
                // A target of zero shows an empty bar instead of dividing by zero. Otherwise the
                // bar shows the plain ratio, e.g. 30 of 120 gives 0.25.
                progressBar.Progress = data.m_NeedProgressValue == 0 ? 0 : (float)data.m_ProgressValue/data.m_NeedProgressValue;

              // The Lua formatter returns its results as an array, and only the first result is
              // shown on each side of the slash.
              var progressValue =   getMoneyAfterStr.Call(data.m_ProgressValue, true, 3);
              var totalValue =   getMoneyAfterStr.Call(data.m_NeedProgressValue, true, 3);
                progressText.text = string.Format("{0}/{1}", progressValue[0],  totalValue[0]);
                // Exactly one of progress, claim button and claimed marker is active: progress
                // while not completed, then the button or the marker depending on
                // m_CanClaimReward.
                btnClaimReward.gameObject.SetActive(data.m_HasCompleted && data.m_CanClaimReward);
                hasClaimReward.SetActive(data.m_HasCompleted && !data.m_CanClaimReward);


                // A count of zero or less hides its button. The text is still written, so it is
                // already current if a later bind shows the button.
                coinsReward.gameObject.SetActive(data.m_CoinsReward > 0);
                coinsRewardCountText.text = string.Format("{0}", data.m_CoinsReward);
                diamondReward.gameObject.SetActive(data.m_DiamondReward > 0);
                diamondRewardCountText.text = string.Format("{0}", data.m_DiamondReward);

                itemReward.gameObject.SetActive(data.m_ItemReward > 0);
                itemRewardCountText.text = string.Format("{0}", data.m_ItemReward);

                m_itemID = data.m_ItemID;
                // With an empty path the icon is not reloaded, so the Image keeps the sprite it
                // already had.
                if (data.m_ItemRewardIconPath != string.Empty) {
                UIManager.Unity_UGUIImageLoadUIMaterial(itemRewardIcon, data.m_ItemRewardIconPath);
                }
            }
        }
    }
}
