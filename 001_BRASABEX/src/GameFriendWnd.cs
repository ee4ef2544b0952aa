/*
 * Drives two recycled friend lists from Lua, one for nearby players and one for incoming friend
 * requests. Lua assigns a GameFriendWndMainHandler to the single GameFriendWndMain instance and
 * passes arrays of player tables to its two update methods. Each update method rebuilds its static
 * data list and resizes its LoopScrollRect. Each row template binds to an index through
 * UpdateData, fills name, level, head image and localized text, and hands medal, VIP and Facebook
 * icons back to Lua through the handler. Button clicks report the row's last bound index to that
 * same handler, and head clicks also pass a code for which list the row belongs to.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using XLua;
using System;
using BRASABEX.UI;
using Newtonsoft.Json.Linq;
using BRASABEX.Engine;

/// <summary>
/// One nearby-player row, built by UpdateNearByFriendDetailData from a Lua table; m_distance
/// arrives as display text and only gets a localized unit appended.
/// </summary>
public class GameFriendWnd_NearByFriendTemplateData
{ 
    public string m_playerName;
    public string m_playerImgPath;
    public string m_playerImgUrl;
    public string m_fbId;
    public int m_grade;
    public string m_distance;
    public int m_medalid;
    public int m_VipLevel;
    public int m_VipHideFlag;

    /// <summary>
    /// The argument order differs from the field order: the Facebook id comes last, after the two
    /// VIP values.
    /// </summary>
    public GameFriendWnd_NearByFriendTemplateData(string playerName,string playerImgPath,string imgUrl,int grade,string distance, int medalid,int VipLevel,int VipHideFlag,string FBID)
    {
        m_playerName = playerName;
        m_playerImgPath = playerImgPath;
        m_playerImgUrl = imgUrl;
        m_grade = grade;
        m_distance = distance;
        m_medalid = medalid;
        m_VipLevel = VipLevel;
        m_VipHideFlag = VipHideFlag;
        m_fbId = FBID;
    }
}

public class GameFriendWnd_NearByFriendTemplate : MonoBehaviour
{
    /// <summary>
    /// Row position last bound by UpdateData, read by every click handler; a rejected index leaves
    /// it unchanged.
    /// </summary>
    private int m_Index;

    /// <summary>
    /// Lua lookup function shared by every nearby row; each Awake fetches it again from the Lua
    /// globals.
    /// </summary>
    private static LuaFunction GetLocalizeDesignData;

    public int GetIndex()
    {
        return m_Index;
    }

    /// <summary>
    /// Listeners are attached once per instance, which is enough because a recycled row only
    /// rebinds its index and the handlers read m_Index at click time.
    /// </summary>
    private void Awake()
    {
        Button btnHead = transform.Find("Img_Head").gameObject.GetComponent<Button>();
        btnHead.onClick.AddListener(OnBtnHeadClick);

        Button btnAdd = transform.Find("BtnAdd").gameObject.GetComponent<Button>();
        btnAdd.onClick.AddListener(OnAddClick);

        // A NullReferenceException during the lookup is swallowed, leaving the static field with
        // whatever value it already had.
        try
        {
            GetLocalizeDesignData = XLua.LuaEnv.Instance.Global.Get<LuaFunction>("g_GetLocalizeDesignData");
        }
        catch (System.NullReferenceException)
        {
        }
    }

    // Use this for initialization
    void Start()
    {
        UGUIButtonWithCD btnAdd = transform.Find("BtnAdd").gameObject.GetComponent<UGUIButtonWithCD>();
        if (btnAdd != null)
        {
            btnAdd.SetState(0);
        }
    }

    private void OnBtnHeadClick() //按钮注册回调，不能传参，重新获取自身真实index
    {
        if(GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.OnHeadClick != null)
        {
            // Type 1 marks the nearby list so Lua knows which data list m_Index refers to; request
            // rows send 0.
            GameFriendWndMain.Inst.notifyHandler.OnHeadClick(1, m_Index);
        }
    }
    private void OnAddClick()
    {
        if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.OnAddFriend != null)
        {
            GameFriendWndMain.Inst.notifyHandler.OnAddFriend(m_Index);
        }
    }
    /// <summary>
    /// This helper and the two below forward icon updates to Lua; with no handler or no delegate
    /// they do nothing and the icon keeps its previous state.
    /// </summary>
    private void UpdateHeadMedalById(GameObject go, int id)
    {
        if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.UpdateHeadMedalById != null)
        {
            GameFriendWndMain.Inst.notifyHandler.UpdateHeadMedalById(go, id);
        }
    }
    private void UpdateVipLevelById(GameObject go, int id, int flag)
    {
        if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.UpdateVipLevelById != null)
        {
            GameFriendWndMain.Inst.notifyHandler.UpdateVipLevelById(go, id, flag);
        }
    }
    private void UpdateFBIconById(GameObject go, string id)
    {
        if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.UpdateFBIconById != null)
        {
            GameFriendWndMain.Inst.notifyHandler.UpdateFBIconById(go, id);
        }
    }

    public void UpdateData(int idx)
    {
        // Same guard as the other lists: an out-of-range index or null entry skips binding
        // entirely.
        if (GameFriendWndMain.nearByFriendDataList != null && GameFriendWndMain.nearByFriendDataList.Count > 0 && idx < GameFriendWndMain.nearByFriendDataList.Count && GameFriendWndMain.nearByFriendDataList[idx] != null)
        {
            GameObject imghead = transform.Find("Img_Head").gameObject;
            Image imgItem = imghead.GetComponent<Image>();
            string itemImgPath = GameFriendWndMain.nearByFriendDataList[idx].m_playerImgPath;
            // Builds the small head material path from the stored name, e.g. HeadImage "7" gives
            // ".../PlayerHead_7_Small.mat"; an empty name still yields a path, which is why the
            // branch below tests the raw field.
            itemImgPath = "Assets/Res/UI/Texture/UNO/PlayerHead/Material/PlayerHead_" + itemImgPath + "_Small.mat";
            // With no URL, the local material is loaded when a name exists, and otherwise the
            // material is unloaded and the head hidden.
            if (string.IsNullOrEmpty(GameFriendWndMain.nearByFriendDataList[idx].m_playerImgUrl))
            {
                if (!string.IsNullOrEmpty(GameFriendWndMain.nearByFriendDataList[idx].m_playerImgPath))
                {
                    imghead.SetActive(true);
                    UIManager.Unity_UGUIImageLoadUIMaterial(imgItem, itemImgPath);
                }
                else
                {
                    UIManager.Unity_UGUIImageUnloadUIMaterial(imgItem);
                    imghead.SetActive(false);
                }
            }
            else
            {
                //处理url加载
                UIManager.Unity_UGUIImageLoadUIMaterialByURL(imgItem, GameFriendWndMain.nearByFriendDataList[idx].m_playerImgUrl, itemImgPath);
                imghead.SetActive(true);
            }

            // Both localized strings are looked up through Lua on every rebind; each call returns
            // an object array whose first element is cast to string.
            string lan = CAppClient.Inst.GetLocalData().Language;
            object[] ret;
            ret = GetLocalizeDesignData.Call("LanguageText", lan, "PLAYER_INFO_LV_1");
            string Lv_1 = (string)ret[0];
            ret = GetLocalizeDesignData.Call("LanguageText", lan, "UNO_RELATION_DISTANCEDESC_M");
            string distance_m = (string)ret[0];


            Text playerName = transform.Find("Text_Name").gameObject.GetComponent<Text>();
            playerName.text = GameFriendWndMain.nearByFriendDataList[idx].m_playerName;

            Text grade = transform.Find("Text_Lv").gameObject.GetComponent<Text>();
            // Level text is the localized prefix followed by the number, e.g. a prefix "Lv." and
            // grade 12 give "Lv.12".
            grade.text = Lv_1 + GameFriendWndMain.nearByFriendDataList[idx].m_grade;

            Text distance = transform.Find("Text_Distance").gameObject.GetComponent<Text>();
            // Distance text is the Lua-supplied description followed by the localized unit suffix.
            distance.text = GameFriendWndMain.nearByFriendDataList[idx].m_distance + distance_m;

            // The medal, VIP and FB icons are children of the head object, so hiding the head
            // above also hides them.
            GameObject imgmedal = transform.Find("Img_Head/Xunzhang").gameObject;
            UpdateHeadMedalById(imgmedal, GameFriendWndMain.nearByFriendDataList[idx].m_medalid);

            GameObject imgvip = transform.Find("Img_Head/VIP").gameObject;
            UpdateVipLevelById(imgvip, GameFriendWndMain.nearByFriendDataList[idx].m_VipLevel, GameFriendWndMain.nearByFriendDataList[idx].m_VipHideFlag);

            GameObject imgfb = transform.Find("Img_Head/FB").gameObject;
            UpdateFBIconById(imgfb, GameFriendWndMain.nearByFriendDataList[idx].m_fbId);

            // The add button is reset to state 0 on every rebind, as in Start, so a reused row
            // does not keep the state it had for a previous player.
            UGUIButtonWithCD btnAdd = transform.Find("BtnAdd").gameObject.GetComponent<UGUIButtonWithCD>();
            if (btnAdd != null)
            {
                btnAdd.SetState(0);
            }

            // The index is stored last, after all visuals for this row are set.
            m_Index = idx;
        }
    }
}

/// <summary>
/// One friend-request row; it holds the same data as the nearby record except the distance.
/// </summary>
public class GameFriendWnd_RequestFriendTemplateData
{
    public string m_playerName;
    public string m_playerImgPath;
    public string m_playerImgUrl;
    public string m_fbId;
    public int m_grade;
    public int m_medalid;
    public int m_VipLevel;
    public int m_VipHideFlag;

    public GameFriendWnd_RequestFriendTemplateData(string playerName, string playerImgPath, string imgUrl, int grade, int medalid, int VipLevel, int VipHideFlag,string fbId)
    {
        m_playerName = playerName;
        m_playerImgPath = playerImgPath;
        m_playerImgUrl = imgUrl;
        m_grade = grade;
        m_medalid = medalid;
        m_VipLevel = VipLevel;
        m_VipHideFlag = VipHideFlag;
        m_fbId = fbId;
    }
}

public class GameFriendWnd_RequestFriendTemplate : MonoBehaviour
{
    private int m_Index;

    /// <summary>
    /// This class's own static copy of the Lua lookup, fetched and guarded the same way as in the
    /// nearby row.
    /// </summary>
    private static LuaFunction GetLocalizeDesignData;
    GameObject go;
    int id;
    public int GetIndex()
    {
        return m_Index;
    }

    /// <summary>
    /// Wires head, accept and refuse buttons once; each handler reads m_Index when clicked.
    /// </summary>
    private void Awake()
    {
        Button btnHead = transform.Find("Img_Head").gameObject.GetComponent<Button>();
        btnHead.onClick.AddListener(OnBtnHeadClick);

        Button btnAccept = transform.Find("BtnAccept").gameObject.GetComponent<Button>();
        btnAccept.onClick.AddListener(OnAcceptClick);

        Button btnRefuse = transform.Find("BtnRefuse").gameObject.GetComponent<Button>();
        btnRefuse.onClick.AddListener(OnRefuseClick);

        try
        {
            GetLocalizeDesignData = XLua.LuaEnv.Instance.Global.Get<LuaFunction>("g_GetLocalizeDesignData");
        }
        catch (System.NullReferenceException)
        {
        }
    }

    private void OnBtnHeadClick() //按钮注册回调，不能传参，重新获取自身真实index
    {
        if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.OnHeadClick != null)
        {
            // Type 0 tells Lua the index belongs to the request list.
            GameFriendWndMain.Inst.notifyHandler.OnHeadClick(0, m_Index);
        }
    }
    private void OnAcceptClick()
    {
        if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.OnAcceptFriend != null)
        {
            GameFriendWndMain.Inst.notifyHandler.OnAcceptFriend(m_Index);
        }
    }
    private void UpdateHeadMedalById(GameObject go, int id)
    {
        if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.UpdateHeadMedalById != null)
        {
            GameFriendWndMain.Inst.notifyHandler.UpdateHeadMedalById(go, id);
        }
    }
    private void UpdateVipLevelById(GameObject go, int id,int VipHideFlag)
    {
        if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.UpdateVipLevelById != null)
        {
            GameFriendWndMain.Inst.notifyHandler.UpdateVipLevelById(go, id, VipHideFlag);
        }
    }

    private void UpdateFBIconById(GameObject go, string id)
    {
        if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.UpdateFBIconById != null)
        {
            GameFriendWndMain.Inst.notifyHandler.UpdateFBIconById(go, id);
        }
    }

    /// <summary>
    /// Reports the refused row's index; like accept, it is skipped when the handler or its delegate
    /// is null.
    /// </summary>
    private void OnRefuseClick()
    {
        if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.OnRefuseFriend != null)
        {
            GameFriendWndMain.Inst.notifyHandler.OnRefuseFriend(m_Index);
        }
    }

    public void UpdateData(int idx)
    {
        // Binds like the nearby row, but without distance text and without touching a cooldown
        // button.
        if (GameFriendWndMain.requestFriendDataList != null && GameFriendWndMain.requestFriendDataList.Count > 0 && idx < GameFriendWndMain.requestFriendDataList.Count && GameFriendWndMain.requestFriendDataList[idx] != null)
        {
            GameObject imghead = transform.Find("Img_Head").gameObject;
            Image imgItem = imghead.GetComponent<Image>();
            string itemImgPath = GameFriendWndMain.requestFriendDataList[idx].m_playerImgPath;
            // Same path pattern as the nearby row; the raw field decides below whether a local
            // material is used.
            itemImgPath = "Assets/Res/UI/Texture/UNO/PlayerHead/Material/PlayerHead_" + itemImgPath + "_Small.mat";
            if (string.IsNullOrEmpty(GameFriendWndMain.requestFriendDataList[idx].m_playerImgUrl))
            {
                if (!string.IsNullOrEmpty(GameFriendWndMain.requestFriendDataList[idx].m_playerImgPath))
                {
                    imghead.SetActive(true);
                    UIManager.Unity_UGUIImageLoadUIMaterial(imgItem, itemImgPath);
                }
                else
                {
                    UIManager.Unity_UGUIImageUnloadUIMaterial(imgItem);
                    imghead.SetActive(false);
                }
            }
            else
            {
                //处理url加载
                UIManager.Unity_UGUIImageLoadUIMaterialByURL(imgItem, GameFriendWndMain.requestFriendDataList[idx].m_playerImgUrl, itemImgPath);
                imghead.SetActive(true);
            }

            string lan = CAppClient.Inst.GetLocalData().Language;
            object[] ret;
            // Only the level prefix is needed for request rows.
            ret = GetLocalizeDesignData.Call("LanguageText", lan, "PLAYER_INFO_LV_1");
			string Lv_1 = (string)ret[0];
			
            Text playerName = transform.Find("Text_Name").gameObject.GetComponent<Text>();
            playerName.text = GameFriendWndMain.requestFriendDataList[idx].m_playerName;

            Text grade = transform.Find("Text_Lv").gameObject.GetComponent<Text>();
            grade.text =Lv_1 + GameFriendWndMain.requestFriendDataList[idx].m_grade;



            GameObject img_head_xunzhang = transform.Find("Img_Head/Xunzhang").gameObject;
            UpdateHeadMedalById(img_head_xunzhang, GameFriendWndMain.requestFriendDataList[idx].m_medalid);

            GameObject img_head_VIP = transform.Find("Img_Head/VIP").gameObject;
            UpdateVipLevelById(img_head_VIP, GameFriendWndMain.requestFriendDataList[idx].m_VipLevel, GameFriendWndMain.requestFriendDataList[idx].m_VipHideFlag);

            GameObject img_head_FB = transform.Find("Img_Head/FB").gameObject;
            // The Facebook id is passed as a string; how the icon reacts is left to Lua.
            UpdateFBIconById(img_head_FB, GameFriendWndMain.requestFriendDataList[idx].m_fbId);
            m_Index = idx;
        }
    }
}
[XLua.ReflectionUse]
public class GameFriendWndMain : MonoBehaviour
{
    /// <summary>
    /// One LoopScrollRect per list, each sized from its own static data list.
    /// </summary>
    public LoopScrollRect nearByFriendScrollRect;
    public LoopScrollRect requestFriendScrollRect;

    /// <summary>
    /// Assigned from Lua; rows reach it through Inst without a null check on Inst, so Inst must
    /// already be set when rows are clicked or bound.
    /// </summary>
    public GameFriendWndMainHandler notifyHandler;

    /* 邻居列表所有要关注的变化的数据 */
    public static List<GameFriendWnd_NearByFriendTemplateData> nearByFriendDataList = new List<GameFriendWnd_NearByFriendTemplateData>();
    /// <summary>
    /// Both lists are static so row templates can read them without a reference; they are cleared
    /// at the start of each update and keep their rows after the window is destroyed.
    /// </summary>
    public static List<GameFriendWnd_RequestFriendTemplateData> requestFriendDataList = new List<GameFriendWnd_RequestFriendTemplateData>();

    public static GameFriendWndMain Inst { get; private set; }
    void Awake()
    {
        // The check receives the previous instance before this one replaces it in Inst.
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
    }

    void OnDestory()
    {

    }

    /// <summary>
    /// Rebuilds the nearby list from a 1-based Lua array of player tables.
    /// </summary>
    public void UpdateNearByFriendDetailData(XLua.LuaTable info, bool bNeedRefill = true)
    {
        nearByFriendDataList.Clear();
        // Lua index i lands at list position i-1; e.g. the third table entry becomes row 2, the
        // idx Lua later receives for that row.
        for (int i = 1; i <= info.Length; ++i)
        {
            LuaTable kvInfos;
            info.Get(i, out kvInfos);
            string playerName;
            kvInfos.Get("PlayerName", out playerName);
            string imgPath;
            kvInfos.Get("HeadImage", out imgPath);
            string imgUrl;
            kvInfos.Get("HeadImageUrl", out imgUrl);
            string FBID;
            kvInfos.Get("FacebookId", out FBID);
            int grade;
            kvInfos.Get("Grade", out grade);
            string distance;
            kvInfos.Get("DistanceDesc", out distance);
            int headMedalId;
            kvInfos.Get("HeadMedalId", out headMedalId);
            int VipLevel;
            kvInfos.Get("VipLevel", out VipLevel);
            int VipHideFlag;
            kvInfos.Get("VipHideFlag", out VipHideFlag);

            nearByFriendDataList.Add(new GameFriendWnd_NearByFriendTemplateData(playerName, imgPath, imgUrl, grade, distance, headMedalId, VipLevel, VipHideFlag, FBID));
        }

        // A count is never negative, so unlike the bag window this branch also runs for an empty
        // table and sets totalCount to 0.
        if (nearByFriendDataList.Count >= 0)
        {
            nearByFriendScrollRect.totalCount = nearByFriendDataList.Count;
            nearByFriendScrollRect.RefreshCells();

            if (bNeedRefill)
            {
                // Refill restarts the list at the first item and always animates; there is no
                // animate parameter as in the bag window.
                nearByFriendScrollRect.RefillCells(0, true);
            }
         
        }
    }
    /// <summary>
    /// Same rebuild as the nearby list, reading every key except DistanceDesc.
    /// </summary>
    public void UpdateRequestFriendDetailData(XLua.LuaTable info, bool bNeedRefill = true)
    {
        requestFriendDataList.Clear();
        for (int i = 1; i <= info.Length; ++i)
        {
            LuaTable kvInfos;
            info.Get(i, out kvInfos);
            string playerName;
            kvInfos.Get("PlayerName", out playerName);
            string imgPath;
            kvInfos.Get("HeadImage", out imgPath);
            string imgUrl;
            kvInfos.Get("HeadImageUrl", out imgUrl);
            string FBID;
            kvInfos.Get("FacebookId", out FBID);
            int grade;
            kvInfos.Get("Grade", out grade);
            int headMedalId;
            kvInfos.Get("HeadMedalId", out headMedalId);
            int VipLevel;
            kvInfos.Get("VipLevel", out VipLevel);
            int VipHideFlag;
            kvInfos.Get("VipHideFlag", out VipHideFlag);

            requestFriendDataList.Add(new GameFriendWnd_RequestFriendTemplateData(playerName, imgPath, imgUrl, grade, headMedalId, VipLevel, VipHideFlag, FBID));
        }

        if (requestFriendDataList.Count >= 0)
        {
            // An empty table also sets totalCount to 0 here.
            requestFriendScrollRect.totalCount = requestFriendDataList.Count;
            requestFriendScrollRect.RefreshCells();

            if (bNeedRefill)
            {
                requestFriendScrollRect.RefillCells(0, true);
            }

        }
    }

    /// <summary>
    /// Drops this object's reference to the Lua-backed handler when it is destroyed; the static
    /// lists are not cleared.
    /// </summary>
    private void OnDestroy()
    {
        if (notifyHandler == null)
        {
            return;
        }
        notifyHandler = null;
    }
}
/// <summary>
/// Bundle of Lua-backed callbacks; CSharpCallLua marks each delegate type for XLua so Lua functions
/// assigned to these fields can be called from C#, and a field left null is skipped by the rows'
/// checks.
/// </summary>
[XLua.ReflectionUse]
public class GameFriendWndMainHandler
{
    /// <summary>
    /// iType is 1 for nearby rows and 0 for request rows, and idx is the zero-based position in
    /// that list.
    /// </summary>
    [XLua.CSharpCallLua]
    public delegate void OnHeadClick_t(int iType, int idx);

    [XLua.CSharpCallLua]
    public delegate void OnAddFriend_t(int idx);
    [XLua.CSharpCallLua]
    public delegate void OnAcceptFriend_t(int idx);
    [XLua.CSharpCallLua]
    public delegate void OnRefuseFriend_t(int idx);
    /// <summary>
    /// Each Update...ById delegate gets the icon GameObject and leaves its appearance to Lua.
    /// </summary>
    [XLua.CSharpCallLua]
    public delegate void UpdateHeadMedalById_t(GameObject go, int headMedalId);
    [XLua.CSharpCallLua]
    public delegate void UpdateVipLevelById_t(GameObject go, int VipLevel, int VipHideFlag);
    [XLua.CSharpCallLua]
    public delegate void UpdateFBIconById_t(GameObject go, string FacebookId);

    public OnHeadClick_t OnHeadClick;

    public OnAddFriend_t OnAddFriend;
    public OnAcceptFriend_t OnAcceptFriend;
    public OnRefuseFriend_t OnRefuseFriend;
    public UpdateHeadMedalById_t UpdateHeadMedalById;
    public UpdateVipLevelById_t UpdateVipLevelById;
    public UpdateFBIconById_t UpdateFBIconById;
}
