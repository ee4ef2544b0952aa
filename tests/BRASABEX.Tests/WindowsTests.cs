#if START_HOST
// Game windows opened the way the game's Lua does: UIManager.LoadWidget on a prefab held in the UI bundle cache,
// then Update...Data(LuaTable); rows are filled by the scroll view and clicks reach Lua.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.UI;
using Host;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Xunit;
using static BRASABEX.Tests.StartTests;

namespace BRASABEX.Tests
{
    public class WindowsTests : IDisposable
    {
        static StartSession s_Session;
        readonly LuaEnv m_Lua;

        public WindowsTests()
        {
            s_Session = StartTests.FreshProcess(s_Session, "wnd-tests-");
            FirstScene.Load();
            Assert.True(RunUntil(() => Launcher.Inst.Status == EnumLauncherStatus.Done));
            Assert.True(StartSession.Launched, s_Session.Report());
            EngineLoop.Tick(1f / 30f);
            m_Lua = XLuaManager.GetLuaEnv();
            m_Lua.DoString("function LoadWidgetOkCallback(go) opened = go end\nfunction g_GetLocalizeDesignData(t, lang, key) return ({ PLAYER_INFO_LV_1 = 'Lv', UNO_RELATION_DISTANCEDESC_M = 'm', GAME_STORE_HOME_LEFT = '%d/%d left' })[key] or key end\nclicks = {}");
            UIManager.RegLuaGlobalFunctions(m_Lua);
        }

        public void Dispose()
        {
            Application.Quit();
            EngineLoop.Reset();
        }

        void Lua(string chunk)
        {
            m_Lua.DoString(chunk);
        }

        T Get<T>(string path)
        {
            return m_Lua.Global.GetInPath<T>(path);
        }

        static Type TypeOf(string n)
        {
            return typeof(Image).Assembly.GetType("UnityEngine.UI." + n) ?? typeof(Image).Assembly.GetType("UnityEngine." + n)
                ?? typeof(UiEffect.GradientColor).Assembly.GetType("UiEffect." + n) ?? typeof(AchievementWndMain).Assembly.GetType(n) ?? typeof(AchievementWndMain).Assembly.GetType("BRASABEX.UI." + n);
        }

        // Creates the nodes "a/b:Type1,Type2" under root (":Type" is the root itself), as a prefab holds them.
        static GameObject Nodes(GameObject root, params string[] specs)
        {
            foreach (string spec in specs)
            {
                string[] parts = spec.Split(':');
                Transform t = root.transform;
                foreach (string name in parts[0].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Transform c = t.Find(name);
                    if (c == null)
                    {
                        c = new GameObject(name, typeof(RectTransform)).transform;
                        c.SetParent(t, false);
                    }
                    t = c;
                }
                if (parts.Length > 1)
                {
                    foreach (string type in parts[1].Split(','))
                    {
                        t.gameObject.AddComponent(TypeOf(type));
                    }
                }
            }
            return root;
        }

        // The window prefab in the main UI bundle: an inactive root, woken when Lua shows the loaded copy.
        static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name, typeof(RectTransform));
            go.SetActive(false);
            AtlasCacheManager.Instance.AddResource(CResourceMgr.UnifyPath("ui/prefab/" + name + ".prefab"), go);
            return go;
        }

        // A vertical loop scroll view of 1000 px whose cells are copies of a 100 px row template under the window.
        static LoopScrollRect Scroll(GameObject wnd, string name, params string[] row)
        {
            return Scroll<LoopVerticalScrollRect>(wnd, name, row);
        }

        static LoopScrollRect Scroll<T>(GameObject wnd, string name, params string[] row) where T : LoopScrollRect
        {
            GameObject view = Nodes(wnd, name + "/Content")
                .transform.Find(name).gameObject;
            ((RectTransform)view.transform).sizeDelta = new Vector2(500, 500);
            GameObject cell = Nodes(new GameObject(name + "Row", typeof(RectTransform)), row);
            cell.SetActive(false);
            cell.transform.SetParent(wnd.transform, false);
            ((RectTransform)cell.transform).sizeDelta = new Vector2(100, 100);
            LoopScrollRect scroll = view.AddComponent<T>();
            scroll.content = (RectTransform)view.transform.Find("Content");
            scroll.prefabSource.prefab = cell;
            return scroll;
        }

        // Lua loads and shows the window, and keeps its main component as the global wnd.
        GameObject Open(GameObject prefab, string type)
        {
            Lua("opened = nil\nCS.BRASABEX.UI.UIDefine.GenerateUIData(930, 'ui/prefab/" + prefab.name + ".prefab', 'W', true, 0, 0, 2)\nCS.BRASABEX.UI.UIManager.LoadWidget(9301, 930, 'w', 1)");
            Assert.True(RunUntil(() => Get<GameObject>("opened") != null));
            Lua("CS.BRASABEX.UI.UIManager.SetVisible_s(9301, true)\nwnd = opened:GetComponent(typeof(CS." + type + "))");
            return Get<GameObject>("opened");
        }

        static Transform Cell(LoopScrollRect scroll, int i)
        {
            return scroll.content.GetChild(i);
        }

        static string Text(Transform row, string path)
        {
            return row.Find(path).GetComponent<Text>().text;
        }

        static bool On(Transform row, string path)
        {
            return row.Find(path).gameObject.activeSelf;
        }

        static void Click(Transform row, string path)
        {
            (path == "" ? row : row.Find(path)).GetComponent<Button>().onClick.Invoke();
        }

        [Fact]
        public void W1_AchievementRowsShowProgressAndClaimSendsId()
        {
            GameObject p = Prefab("achievement");
            p.AddComponent<AchievementWndMain>().DetailScrollListView = Scroll(p, "List", "ImgIcon:Image", "TextName:Text", "TextDesc:Text", "Progress/Mask/Front:UGUISlicedProgressBar",
                "Progress/TextProgress:Text", "BtnClaimReward:Button", "BtnClaimReward/Text:Text", "RewardList/CoinsReward:Button", "RewardList/CoinsReward/TextNum:Text",
                "RewardList/DiamondReward:Button", "RewardList/DiamondReward/TextNum:Text", "RewardList/ItemReward:Button", "RewardList/ItemReward/Image:Image",
                "RewardList/ItemReward/TextNum:Text", "ImgHasClaimReward", ":AchievementWnd_AchievementItemTemplate");
            Lua(@"function GetMoneyAfterFormatStr(v) return v .. 'k' end
function AchievementWnd_OnBtnClaimRewardClick(id) clicks.claim = id end
function AchievementWnd_OnItemRewardClick(go, id) clicks.item = id end");
            GameObject go = Open(p, "AchievementWndMain");
            Lua(@"wnd:UpdateAchievementItemList({
 { id = 11, iconPath = 'a.mat', name = 'Win', desc = 'win 3', progressValue = 1, needProgressValue = 4, coinsReward = 50, diamondReward = 0, itemRewardIconPath = '', itemReward = 0, itemID = 0, hasCompleted = false, canClaimReward = false },
 { id = 12, iconPath = 'b.mat', name = 'Play', desc = 'play 9', progressValue = 9, needProgressValue = 9, coinsReward = 0, diamondReward = 5, itemRewardIconPath = 'i.mat', itemReward = 2, itemID = 77, hasCompleted = true, canClaimReward = true } }, true, false)");
            LoopScrollRect scroll = go.GetComponent<AchievementWndMain>().DetailScrollListView;
            Transform r0 = Cell(scroll, 0), r1 = Cell(scroll, 1);
            Assert.Equal(new[] { "Win", "1k/4k", "50" }, new[] { Text(r0, "TextName"), Text(r0, "Progress/TextProgress"), Text(r0, "RewardList/CoinsReward/TextNum") });
            Assert.Equal(0.25f, r0.Find("Progress/Mask/Front").GetComponent<UGUISlicedProgressBar>().Progress);
            Assert.Equal(new[] { true, false, false, true, false }, new[] { On(r0, "Progress"), On(r0, "BtnClaimReward"), On(r1, "Progress"), On(r1, "BtnClaimReward"), On(r1, "RewardList/CoinsReward") });
            Click(r1, "BtnClaimReward");
            Click(r1, "RewardList/ItemReward");
            Assert.Equal(12L, Get<long>("clicks.claim"));
            Assert.Equal(77L, Get<long>("clicks.item"));
            Lua("row = wnd:GetItemGameObject(2)\nbad = wnd:GetItemGameObject(3)");
            Assert.Same(r1.gameObject, Get<GameObject>("row"));
            Assert.Null(Get<GameObject>("bad"));
        }

        [Fact]
        public void W2_BuildUpRowsFollowStatusAndFirstFrameScrollsToLevel()
        {
            GameObject p = Prefab("buildup");
            p.AddComponent<BuildUpWndMain>().DetailScrollListView = Scroll<LoopHorizontalScrollRect>(p, "List", "ArrowImg:Toggle", "TitleText:Text", "LevelText:Text", "Medal/MedalImg:Image", "Medal/LockImg:Image",
                "Status/InProText", "Status/HasGotlImg", "Status/LockedText", ":BuildUpWnd_BuildUpItemTemplate");
            GameObject go = Open(p, "BuildUpWndMain");
            Lua(@"local t = {}
for i = 1, 12 do t[i] = { id = i, maxCount = 12, status = i < 6 and 1 or (i == 6 and 2 or 3), title = 'T' .. i, level = 'L' .. i, iconPath = 'm.mat' } end
wnd:UpdateBuildUpItemList(t, 6)");
            LoopScrollRect scroll = go.GetComponent<BuildUpWndMain>().DetailScrollListView;
            EngineLoop.Tick(1f / 30f);
            Transform progress = Cell(scroll, 0), locked = Cell(scroll, 1);
            Assert.Equal(new[] { "T6", "L6", "T7" }, new[] { Text(progress, "TitleText"), Text(progress, "LevelText"), Text(locked, "TitleText") });
            Assert.Equal(-29f, scroll.content.anchoredPosition.x);
            Assert.Equal(new[] { true, false, true, false, true, false },
                new[] { On(progress, "Status/InProText"), On(progress, "Status/HasGotlImg"), On(progress, "Medal/LockImg"), progress.Find("ArrowImg").GetComponent<Toggle>().interactable,
                    On(locked, "Status/LockedText"), On(locked, "Status/InProText") });
            scroll.RefillCells(0);
            Transform got = Cell(scroll, 0);
            Assert.Equal(new[] { true, false, true, true }, new[] { On(got, "Status/HasGotlImg"), On(got, "Medal/LockImg"), got.Find("ArrowImg").GetComponent<Toggle>().interactable, On(got, "ArrowImg") });
            scroll.RefillCells(11);
            Assert.False(On(scroll.content.GetChild(scroll.content.childCount - 1), "ArrowImg"));
        }

        [Fact]
        public void W3_ChatPanelRowsDrawnByLuaHeadClickAndDragToTop()
        {
            GameObject p = Prefab("chatpanel");
            p.AddComponent<ChatPanelWndMain>().rankScrollRect = Scroll(p, "List", "OtherChat/Head/Img_Head:Button", "SystemChat/ItemTemplate:Button", ":ScrollID,ChatPanelWndMain_Template");
            Lua(@"g_ClientChatMgr = { drawn = {} }
function g_ClientChatMgr.OnHeadClick(mgr, idx) clicks.head = idx end
function g_ClientChatMgr.OnSysItemClick(mgr, idx, go) clicks.sys = idx clicks.go = go end
function g_ClientChatMgr.OnChatListDrag(mgr, top) clicks.top = top end
CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.ChatPanelWndMain_OnUpdateItem = function(idx, row) g_ClientChatMgr.drawn['r' .. idx] = row return idx ~= 1 end");
            GameObject go = Open(p, "ChatPanelWndMain");
            Lua("wnd:UpdateDetailData(3)");
            LoopScrollRect scroll = go.GetComponent<ChatPanelWndMain>().rankScrollRect;
            Transform r0 = Cell(scroll, 0), r1 = Cell(scroll, 1);
            Assert.Same(r1.GetComponent<ChatPanelWndMain_Template>(), Get<ChatPanelWndMain_Template>("g_ClientChatMgr.drawn.r1"));
            Assert.Equal(new[] { 0, -1 }, new[] { r0.GetComponent<ScrollID>().id, r1.GetComponent<ScrollID>().id });
            Click(r1, "OtherChat/Head/Img_Head");
            Click(Cell(scroll, 2), "SystemChat/ItemTemplate");
            Assert.Equal(new object[] { 1L, 2L, Cell(scroll, 2).Find("SystemChat/ItemTemplate").gameObject }, new object[] { Get<long>("clicks.head"), Get<long>("clicks.sys"), Get<GameObject>("clicks.go") });
            scroll.OnBeginDrag(null);
            Lua("wnd:OnScrollBarValueChanged()");
            Assert.True(Get<bool>("clicks.top"));
        }

        [Fact]
        public void W5_BagGridShowsCountsSelectionAndReportsTap()
        {
            GameObject p = Prefab("bag");
            p.AddComponent<GameBagWndMain>().scrollRect = Scroll(p, "List", "itemImg:Image", "count:Text", "selectImg", "RedPoint", ":GameBagWnd_BagItemTemplate");
            Lua("CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.ProfileBagWnd_OnItemClick = function(idx) clicks.bag = idx end");
            GameObject go = Open(p, "GameBagWndMain");
            Lua("wnd:UpdateBagItemDetailData({ { itemImgPath = 'x.mat', countStr = 'x3', bSelect = true, bRedPoint = false }, { itemImgPath = '', countStr = 'x9', bSelect = false, bRedPoint = true } })");
            LoopScrollRect scroll = go.GetComponent<GameBagWndMain>().scrollRect;
            Transform r0 = Cell(scroll, 0), r1 = Cell(scroll, 1);
            Assert.Equal(new[] { "x3", "x9" }, new[] { Text(r0, "count"), Text(r1, "count") });
            Assert.Equal(new[] { true, false, false, true, false }, new[] { On(r0, "selectImg"), On(r0, "RedPoint"), On(r1, "selectImg"), On(r1, "RedPoint"), On(r1, "itemImg") });
            r1.GetComponent<GameBagWnd_BagItemTemplate>().OnItemClick();
            Assert.Equal(1L, Get<long>("clicks.bag"));
        }

        [Fact]
        public void W10_ProfileMailRowsPickIconAndTapIsOneBased()
        {
            GameObject p = Prefab("mail");
            p.AddComponent<ProfileWndMain>().MailListScrollRect = Scroll(p, "List", "TextTitle:Text", "TextReceiveTime:Text", "IconUnread", "IconHasRead", "IconUnreadWithItem", "IconHasReadWithItem", ":ProfileWndMain_MailInfoTemplate");
            Lua("CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.ProfileWnd_OnMailItemClick = function(idx) clicks.mail = idx end");
            GameObject go = Open(p, "ProfileWndMain");
            Lua("wnd:UpdateMailInfoList({ { MailId = 'm1', MsgTitle = 'Hi', ReceiveTime = '1d', IsRead = true, HasItem = false }, { MailId = 'm2', MsgTitle = 'Gift', ReceiveTime = '2d', IsRead = false, HasItem = true } })");
            LoopScrollRect scroll = go.GetComponent<ProfileWndMain>().MailListScrollRect;
            Transform r0 = Cell(scroll, 0), r1 = Cell(scroll, 1);
            Assert.Equal(new[] { "Hi", "1d", "Gift" }, new[] { Text(r0, "TextTitle"), Text(r0, "TextReceiveTime"), Text(r1, "TextTitle") });
            Assert.Equal(new[] { true, false, false, true, false }, new[] { On(r0, "IconHasRead"), On(r0, "IconHasReadWithItem"), On(r1, "IconUnread"), On(r1, "IconUnreadWithItem"), On(r1, "IconHasReadWithItem") });
            r1.GetComponent<ProfileWndMain_MailInfoTemplate>().OnItemClick();
            Assert.Equal(2L, Get<long>("clicks.mail"));
        }

        [Fact]
        public void W11_PromoteAniRowsFilledByLuaHook()
        {
            GameObject p = Prefab("promoteani");
            p.AddComponent<PromoteAniWndMain>().rankScrollRect = Scroll(p, "List", "Name:Text", ":ScrollID,PromoteAniWnd_ItemTemplate");
            GameObject row = p.transform.Find("ListRow").gameObject;
            row.GetComponent<PromoteAniWnd_ItemTemplate>().txtTemplate = new[] { row.transform.Find("Name").GetComponent<Text>() };
            Lua("CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.PromoteAniWnd_OnUpdateItem = function(idx, row) row.txtTemplate[0].text = 'rank' .. idx return true end");
            GameObject go = Open(p, "PromoteAniWndMain");
            Lua("wnd:UpdateRankDetailData(2)");
            LoopScrollRect scroll = go.GetComponent<PromoteAniWndMain>().rankScrollRect;
            Assert.Equal(2, scroll.content.childCount);
            Assert.Equal(new[] { "rank0", "rank1" }, new[] { Text(Cell(scroll, 0), "Name"), Text(Cell(scroll, 1), "Name") });
            Assert.Equal(1, Cell(scroll, 1).GetComponent<ScrollID>().id);
        }

        const string HeadNodes = "Img_Head:Image,Button|Img_Head/Xunzhang|Img_Head/VIP|Img_Head/FB|Text_Name:Text";

        [Fact]
        public void W6_FriendRowsShowPlayersHideEmptyHeadAndClicksReachHandler()
        {
            GameObject p = Prefab("friend");
            GameFriendWndMain main = p.AddComponent<GameFriendWndMain>();
            main.nearByFriendScrollRect = Scroll(p, "Near", (HeadNodes + "|Text_Lv:Text|Text_Distance:Text|BtnAdd:UGUIButtonWithCD|:GameFriendWnd_NearByFriendTemplate").Split('|'));
            main.requestFriendScrollRect = Scroll(p, "Req", (HeadNodes + "|Text_Lv:Text|BtnAccept:Button|BtnRefuse:Button|:GameFriendWnd_RequestFriendTemplate").Split('|'));
            GameObject go = Open(p, "GameFriendWndMain");
            Lua(@"local h = CS.GameFriendWndMainHandler()
h.OnHeadClick = function(t, i) clicks.head = t * 10 + i end
h.OnAddFriend = function(i) clicks.add = i end
h.OnAcceptFriend = function(i) clicks.accept = i end
h.UpdateVipLevelById = function(go, lv, hide) clicks.vip = (clicks.vip or '') .. lv .. hide end
wnd.notifyHandler = h
wnd:UpdateNearByFriendDetailData({ { PlayerName = 'Ann', HeadImage = '3', HeadImageUrl = '', Grade = 7, DistanceDesc = '40', VipLevel = 2, VipHideFlag = 0 },
 { PlayerName = 'Bob', HeadImage = '', HeadImageUrl = '', Grade = 9, DistanceDesc = '5', VipLevel = 1, VipHideFlag = 1 } })
wnd:UpdateRequestFriendDetailData({ { PlayerName = 'Cid', HeadImage = '1', Grade = 2 }, { PlayerName = 'Dee', HeadImage = '2', Grade = 4 } })");
            GameFriendWndMain wnd = go.GetComponent<GameFriendWndMain>();
            Transform a = Cell(wnd.nearByFriendScrollRect, 0), b = Cell(wnd.nearByFriendScrollRect, 1), d = Cell(wnd.requestFriendScrollRect, 1);
            Assert.Equal(new[] { "Ann", "Lv7", "40m", "Bob", "Dee", "Lv4" }, new[] { Text(a, "Text_Name"), Text(a, "Text_Lv"), Text(a, "Text_Distance"), Text(b, "Text_Name"), Text(d, "Text_Name"), Text(d, "Text_Lv") });
            Assert.Equal(new[] { true, false }, new[] { On(a, "Img_Head"), On(b, "Img_Head") });
            Assert.Equal("2011", Get<string>("clicks.vip").Substring(0, 4));
            Click(a, "Img_Head");
            Click(b, "BtnAdd");
            Click(d, "BtnAccept");
            Assert.Equal(new[] { 10L, 1L, 1L }, new[] { Get<long>("clicks.head"), Get<long>("clicks.add"), Get<long>("clicks.accept") });
        }

        [Fact]
        public void W12_CountryTogglesShowCurrentCountryAndReportToggle()
        {
            GameObject p = Prefab("country");
            p.AddComponent<PromotionCountryWndMain>().rankScrollRect = Scroll(p, "List", "CountryIcon:Image", "CountryName:Text", ":Toggle,PromotionCountryWnd_Template");
            p.transform.Find("List/Content").gameObject.AddComponent<ToggleGroup>();
            Lua(@"g_ClientPromotionMgr = { cur = 86 }
function g_ClientPromotionMgr.GetCurSelectCountry(mgr) return mgr.cur end
function g_ClientPromotionMgr.OnCountryToggleClick(mgr, on, code) clicks.country = code clicks.on = on end");
            GameObject go = Open(p, "PromotionCountryWndMain");
            Lua("wnd:UpdateCountryDetailData({ { 'Brazil', 'br.mat', 'br.png', 55 }, { 'China', 'cn.mat', 'cn.png', 86 } })");
            LoopScrollRect scroll = go.GetComponent<PromotionCountryWndMain>().rankScrollRect;
            Transform br = Cell(scroll, 0), cn = Cell(scroll, 1);
            Assert.Equal(new[] { "Brazil", "China" }, new[] { Text(br, "CountryName"), Text(cn, "CountryName") });
            Assert.Equal(new[] { false, true }, new[] { br.GetComponent<Toggle>().isOn, cn.GetComponent<Toggle>().isOn });
            Assert.Same(scroll.content.GetComponent<ToggleGroup>(), br.GetComponent<Toggle>().group);
            br.GetComponent<Toggle>().isOn = true;
            Assert.Equal(55L, Get<long>("clicks.country"));
            Assert.True(Get<bool>("clicks.on"));
        }

        // Entries as the rank manager sends them: 1 rank, 2 id, 3 name, 5 head, 6 grade, 7 value, 8 friend, 9 online, 10 url, 14 me.
        [Fact]
        public void W13_LeaderboardRowsBadgesThroughFriendWindowButtonsAndClicks()
        {
            new GameObject("friend", typeof(RectTransform), typeof(GameFriendWndMain));
            GameObject p = Prefab("rank");
            p.AddComponent<RankWndMain>().rankScrollRect = Scroll(p, "List", (HeadNodes + "|Img_HeadBg:Button|Btn/BtnAdd:UGUIButtonWithCD|Btn/BtnCoin:Button|Btn/BtnCoin/Label:Text|TxtLev:Text|RankValue:Text"
                + "|rankNo/No1|rankNo/No2|rankNo/No3|rankNo/TxtNo:Text|rankType/Exp|rankType/Zan|rankType/Meili|rankType/Honor|rankType/Coin|rankType/Huanying|Bg/Normal|Bg/Disable|Hilight|:ScrollID,RankWnd_RankTemplate").Split('|'));
            Lua(@"g_ClientRankMgr = { friends = { p2 = true } }
function g_ClientRankMgr.IsFriend(mgr, id) return mgr.friends[id] == true end
function g_ClientRankMgr.OnHeadClick(mgr, id) clicks.head = id end
function g_ClientRankMgr.AddFriend(mgr, id, name) clicks.add = id .. name end
function g_ClientRankMgr.UpdateCoinStatus(mgr, id, btn) clicks.coin = id end
local h = CS.GameFriendWndMainHandler()
h.UpdateVipLevelById = function(go, lv, hide) clicks.vip = (clicks.vip or '') .. go.name .. ';' end
CS.GameFriendWndMain.Inst.notifyHandler = h");
            GameObject go = Open(p, "RankWndMain");
            Lua(@"wnd:UpdateRankDetailData(4, 2, { { 1, 'p1', 'Ann', 0, 'h.mat', 30, '900', false, true, '', 0, 0, 0, false },
 { 2, 'p2', 'Bob', 0, 'h.mat', 20, '800', true, false, '', 0, 0, 0, false }, { 7, 'p7', 'Me', 0, 'h.mat', 9, '100', false, true, '', 0, 0, 0, true } })");
            LoopScrollRect scroll = go.GetComponent<RankWndMain>().rankScrollRect;
            Transform ann = Cell(scroll, 0), bob = Cell(scroll, 1), me = Cell(scroll, 2);
            Assert.Equal(new[] { "Ann", "Lv30", "900", "7" }, new[] { Text(ann, "Text_Name"), Text(ann, "TxtLev"), Text(ann, "RankValue"), Text(me, "rankNo/TxtNo") });
            Assert.Equal("VIP;VIP;VIP;", Get<string>("clicks.vip"));
            Assert.Equal(new[] { true, false, true, true, false, true, false, true, true },
                new[] { On(ann, "rankNo/No1"), On(ann, "rankNo/TxtNo"), On(bob, "rankNo/No2"), On(ann, "rankType/Exp"), On(ann, "rankType/Honor"), On(bob, "Bg/Disable"),
                    On(me, "Btn/BtnAdd"), On(me, "Hilight"), ann.Find("Btn/BtnAdd").GetComponent<Button>().interactable });
            Assert.False(bob.Find("Btn/BtnAdd").GetComponent<Button>().interactable);
            Assert.False(me.Find("Img_Head").GetComponent<Button>().interactable);
            Click(bob, "Img_Head");
            Click(ann, "Btn/BtnAdd");
            Assert.Equal(new[] { "p2", "p1Ann" }, new[] { Get<string>("clicks.head"), Get<string>("clicks.add") });
            Lua("wnd:UpdateRankDetailData(-1, 3, { { 4, 'p4', 'Inv', 0, '', 5, '1', false, true, '', 0, 0, 0, false } })");
            Transform inv = Cell(scroll, 0);
            Assert.Equal(new[] { true, false, false, true }, new[] { On(inv, "Btn/BtnCoin"), On(inv, "Btn/BtnAdd"), On(inv, "Img_Head"), On(inv, "rankType/Coin") });
            Assert.Equal("p4", Get<string>("clicks.coin"));
        }

        [Fact]
        public void W7_ScoringTablesAndTicketRowCallsLuaWithFinalScore()
        {
            GameObject p = Prefab("scoring");
            GameScoringWndMain main = p.AddComponent<GameScoringWndMain>();
            main.scrollRect = Scroll(p, "Round", "bg:Image", "name:Text", "score:Text", "round:Text", ":GameScoringWnd_ScoreDetailTemplate");
            main.quickMatchScrollRect = Scroll(p, "Quick", "bg:Image", "name:Text", "score:Text", "bonus:Text", "total:Text", "btnBroke:Button", "btnPeak:Button", "btnTicketInfo:Image,Button", "VIP:Image",
                ":GameScoringWnd_QuickMatchScoreDetailTemplate");
            Lua(@"CS.GameScoringWndMain.OnBtnTicketInfoClick_t = function(score, go, duration) clicks.ticket = score .. '/' .. duration end
CS.GameScoringWndMain.OnBtnBrokePeakClick_t = function(bp, point, final, go) clicks.broke = bp .. '/' .. point .. '/' .. final end");
            GameObject go = Open(p, "GameScoringWndMain");
            Lua(@"wnd:UpdateScoreDetailData({ { bShowBg = false, name = 'Ann', score = '120', round = 3, bgColor = '#FF0000' }, { bShowBg = false, name = 'Bob', score = '-40', round = 3 } })
wnd:UpdateQuickMatchScoreDetailData({ { name = 'Ann', point = 50, bonus = 10, finalScore = -5, bUseTicket = true, ticketMatPath = 't.mat', VipLevel = 2, VipHideFlag = 0 },
 { name = 'Bob', point = 30, bonus = 0, finalScore = 30, brokeOrPeak = -1, VipLevel = 3, VipHideFlag = 1 } })");
            main = go.GetComponent<GameScoringWndMain>();
            Transform ann = Cell(main.scrollRect, 0), bob = Cell(main.scrollRect, 1), qa = Cell(main.quickMatchScrollRect, 0), qb = Cell(main.quickMatchScrollRect, 1);
            Assert.Equal(new[] { "Ann", "120", "3", "-40" }, new[] { Text(ann, "name"), Text(ann, "score"), Text(ann, "round"), Text(bob, "score") });
            Assert.Equal(new[] { true, false }, new[] { On(ann, "bg"), On(bob, "bg") });
            Assert.Equal(Color.red, ann.Find("bg").GetComponent<Image>().color);
            Assert.Equal(new[] { "50", "10", "0", "30" }, new[] { Text(qa, "score"), Text(qa, "bonus"), Text(qa, "total"), Text(qb, "total") });
            Assert.Equal(new[] { true, false, true, false, true, false }, new[] { On(qa, "btnTicketInfo"), On(qa, "btnBroke"), On(qa, "VIP"), On(qb, "btnTicketInfo"), On(qb, "btnBroke"), On(qb, "VIP") });
            Assert.Equal("-5/3.0", Get<string>("clicks.ticket"));
            Click(qa, "btnTicketInfo");
            Click(qb, "btnBroke");
            Assert.Equal(new[] { "-5/0.0", "-1/30/30" }, new[] { Get<string>("clicks.ticket"), Get<string>("clicks.broke") });
        }

        [Fact]
        public void W8_ShopCoinAdCountdownAndBuyClicksOnCoinAndHotTabs()
        {
            GameObject p = Prefab("shop");
            GameShopWndMain main = p.AddComponent<GameShopWndMain>();
            main.coinsScrollRect = Scroll(p, "Coins", ":Button,GameShopWnd_CoinsTemplate", "AdDetail:Button", "AdDetail/BtnGetShowInfo", "AdDetail/BtnTimeShowInfo/TextInfo:Text", "AdDetail/TextRange:Text",
                "ImageMonthlyCard:Button", "ImageMonthlyCard/BtnSale/TextPrice:Text", "ImageMonthlyCard/txtVIPValue:Text", "ImageMonthlyCard/txtVIPStr", "CoinBg", "ItemIcon:Image", "CoinIcon",
                "BtnSale/TextPrice:Text", "Text_ItemName:Text", "More/TextMore:Text");
            main.hotScrollRect = Scroll(p, "Hot", ":Button,GameShopWnd_HotTemplate", "ItemIcon:Image", "Text_ItemName:Text,GradientColor,OutlineOpt,OutlineOptShadow", "ClaasicStyle", "SpecialStyle/Bg:Image",
                "SpecialStyle/Logo:Image", "ZheKou/TextZheKou:Text", "ZheKou/TextZheKouValue:Text", "BtnSale/TextPrice:Text", "BtnSale/GoldIcon", "BtnSale/DiamondIcon");
            Lua(@"function GameShopWnd_OnBuyItem(code, idx, tab) clicks.buy = code .. '/' .. idx .. '/' .. tab end
function GameShopWnd_OnAdsItemClick(id) clicks.ads = id end
local now = CS.BRASABEX.Game.GameMain.g_App_GetGlobalTime()
CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.GameShopWnd_OnNotifyGetCoinAdsInfo = function() return '0', tostring(now - 100) end");
            GameObject go = Open(p, "GameShopWndMain");
            Lua(@"wnd:UpdateCoinsDetailData({ { goldsAvailable = 500, imgPath = '', diamondPrice = '0', getGoldNum = 0, getGoldState = 2, adsId = 31, deltaTime = 3700, maximumNO = 5 },
 { goldsAvailable = 12000, imgPath = 'c.mat', diamondPrice = '1.999', benefitDisplay = '+20%', getGoldState = 0, adsId = 31, maximumNO = 5 } })
wnd:UpdateHotDetailData({ { id = 1, itemName = 'Box', imgPath = '', discount = 0, price = 4.5, moneyIcon = 'USD', isSpecialStyle = false },
 { id = 2, itemName = 'Gem', imgPath = '', discount = 0.5, discountValueStr = '50%', discountDescStr = 'off', price = 30, moneyIcon = 'GoldIcon', isSpecialStyle = false } })");
            EngineLoop.Tick(1f / 30f);
            main = go.GetComponent<GameShopWndMain>();
            Transform ad = Cell(main.coinsScrollRect, 0), pack = Cell(main.coinsScrollRect, 1), box = Cell(main.hotScrollRect, 0), gem = Cell(main.hotScrollRect, 1);
            Assert.Equal(new[] { true, false, false, true }, new[] { On(ad, "AdDetail"), On(ad, "BtnSale"), On(pack, "AdDetail"), On(pack, "More") });
            Assert.Contains(Text(ad, "AdDetail/BtnTimeShowInfo/TextInfo"), new[] { "01:00:00", "00:59:59" });
            Assert.Equal(new[] { "0/5 left", "12000", "2", "+20%" }, new[] { Text(ad, "AdDetail/TextRange"), Text(pack, "Text_ItemName"), Text(pack, "BtnSale/TextPrice"), Text(pack, "More/TextMore") });
            Assert.Equal(new[] { "Box", "$4.5", "30", "50%" }, new[] { Text(box, "Text_ItemName"), Text(box, "BtnSale/TextPrice"), Text(gem, "BtnSale/TextPrice"), Text(gem, "ZheKou/TextZheKouValue") });
            Assert.Equal(new[] { false, true, true }, new[] { On(box, "ZheKou"), On(gem, "ZheKou"), On(gem, "BtnSale/GoldIcon") });
            Click(ad, "AdDetail");
            Click(pack, "");
            Assert.Equal(31L, Get<long>("clicks.ads"));
            Assert.Equal("324/1/4", Get<string>("clicks.buy"));
            Click(gem, "");
            Assert.Equal("324/1/1", Get<string>("clicks.buy"));
        }

        // The other player's info window and the own profile hold the same list under two Lua tables, which give
        // the replay-file and material flags in opposite orders; the duel row has a replay file and no material.
        [Theory]
        [InlineData("NetRecentRecordMain", "NetRecentRecord_ReplayItemTemplate", "CNetPlayerInfoWnd", "true, false")]
        [InlineData("RecentMatchReplayWndMain", "RecentMatchReplayWnd_ReplayItemTemplate", "CProfileWnd", "false, true")]
        public void W9_RecentMatchRowsReplayClickAndLoadMoreAtEnd(string type, string row, string lua, string duelFlags)
        {
            GameObject p = Prefab("recent");
            LoopScrollRect scroll = Scroll(p, "List", "BtnCheck:Button", "BtnReplay:Button", "BtnReplay/Image:Button", "WinIcon", "LoseIcon", "Single_Title/Text_Time:Text", "Double_Title/Double_Title2:Text",
                "Double_Title/Text_Time:Text", "Single_Title:Text", "Double_Title:Text", "Text_Rank:Text", "Icon_Award/Icon:Image", "Icon_Award/Icon_mat:Image", "Icon_Award/TextNum:Text", "Icon_Award/Text_Broke:Text", ":" + row);
            p.AddComponent(TypeOf(type)).GetType().GetField("replayListScrollRect").SetValue(p.GetComponent(TypeOf(type)), scroll);
            Lua(lua + @" = { more = 0 }
function " + lua + @".OnBtnScoreClick(idx) clicks.score = idx end
function " + lua + @".OnBtnReplayClick(idx) clicks.replay = idx end
function " + lua + @".OnScrollRect2Bottom() " + lua + @".more = " + lua + @".more + 1 end");
            GameObject go = Open(p, type);
            Lua(@"local t = { { 501, true, 'Cup', '', '10:00', '1st', 'r.mat', 'x100', '', true, true }, { 502, false, 'Duel', 'Final', '11:00', '4th', 'r.mat', 'x0', 'broke', " + duelFlags + @" } }
for i = 3, 12 do t[i] = { 500 + i, true, 'M' .. i, '', '', '', 'r.mat', '', '', true, true } end
wnd:UpdateRecentMatchReplayData(t, true)");
            scroll = (LoopScrollRect)go.transform.Find("List").GetComponent<LoopVerticalScrollRect>();
            Transform cup = Cell(scroll, 0), duel = Cell(scroll, 1);
            Assert.Equal(new[] { "Cup", "10:00", "Duel", "Final", "4th", "broke" }, new[] { Text(cup, "Single_Title"), Text(cup, "Single_Title/Text_Time"), Text(duel, "Double_Title"), Text(duel, "Double_Title/Double_Title2"), Text(duel, "Text_Rank"), Text(duel, "Icon_Award/Text_Broke") });
            Assert.Equal(new[] { true, false, true, false, true, true, true },
                new[] { On(cup, "WinIcon"), On(cup, "Double_Title"), On(duel, "LoseIcon"), On(duel, "Single_Title"), On(cup, "Icon_Award/Icon_mat"), On(duel, "Icon_Award/Icon"), duel.Find("BtnReplay").GetComponent<Button>().interactable });
            Click(duel, "BtnCheck");
            Click(cup, "BtnReplay");
            Assert.Equal(new[] { 502L, 501L }, new[] { Get<long>("clicks.score"), Get<long>("clicks.replay") });
            Lua("wnd:OnScrollViewValueChanged()");
            scroll.verticalNormalizedPosition = 0f;
            Lua("wnd:OnScrollViewValueChanged()");
            Assert.Equal(1L, Get<long>(lua + ".more"));
        }

        [Fact]
        public void W14_SpectatorFriendRowsModeTitleFbHookAndWatchClick()
        {
            GameObject p = Prefab("spectator");
            p.AddComponent<SpectatorWndMain>().friendListScrollRect = Scroll(p, "Friends", "Btn_PlayerInfo:Button", "Img_CharmBg:Button", "Img_CharmBg/Text_Charm:Text", "Img_PeopleNumBg/Text_PeopleNum:Text",
                "TitlePanel/Mode1:Image", "TitlePanel/Mode2:Image", "TitlePanel/Mode3:Image", "Img_Sex:Image", "Tex_Grade:Text", "Img_Head:Image", ":ScrollID,SpectatorWnd_FriendItemTemplate");
            Lua(@"CCommunityWnd = { more = 0 }
function CCommunityWnd.OnBtnWatchFriendClick(playId, playerId, name) clicks.watch = playId .. playerId .. name end
function CCommunityWnd.OnBtnCharmTipClick(go) clicks.charm = go end
function CCommunityWnd.OnFriendScrollRect2Bottom() CCommunityWnd.more = CCommunityWnd.more + 1 end
CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.UpdateSpectatorFBFriendIcon = function(go, id) clicks.fb = (clicks.fb or '') .. id end");
            GameObject go = Open(p, "SpectatorWndMain");
            Lua(@"local t = { { PlayerId = 'u1', PlayerName = 'Ann', Grade = '12', FullPathHeadImage = 'h.mat', HeadImageUrl = '', Gender = '2', CharmNum = '33', WatchNum = '4', PlayMode = '3', PlayId = 'g1' },
 { PlayerId = 'u2', PlayerName = 'Bob', Grade = '5', FullPathHeadImage = '', HeadImageUrl = '', Gender = '1', CharmNum = '0', WatchNum = '1', PlayMode = '1', PlayId = 'g2' } }
for i = 3, 12 do t[i] = { PlayerId = 'u' .. i, Grade = '1', Gender = '0', PlayMode = '1', PlayId = 'g' } end
wnd:UpdateFriendListData(t)");
            LoopScrollRect scroll = go.GetComponent<SpectatorWndMain>().friendListScrollRect;
            Transform ann = Cell(scroll, 0), bob = Cell(scroll, 1);
            Assert.Equal(new[] { "Lv12", "4", "33", "Lv5" }, new[] { Text(ann, "Tex_Grade"), Text(ann, "Img_PeopleNumBg/Text_PeopleNum"), Text(ann, "Img_CharmBg/Text_Charm"), Text(bob, "Tex_Grade") });
            Assert.Equal(new[] { false, true, true, false, true, false }, new[] { On(ann, "TitlePanel/Mode1"), On(ann, "TitlePanel/Mode3"), On(ann, "Img_Head"), On(bob, "Img_Head"), On(bob, "TitlePanel/Mode1"), On(bob, "TitlePanel/Mode3") });
            Assert.StartsWith("u1u2", Get<string>("clicks.fb"));
            Click(bob, "Btn_PlayerInfo");
            Click(ann, "Img_CharmBg");
            Assert.Equal("g2u2Bob", Get<string>("clicks.watch"));
            Assert.Same(ann.Find("Img_CharmBg").gameObject, Get<GameObject>("clicks.charm"));
            Lua("wnd:OnFriendScrollViewValueChanged()");
            scroll.verticalNormalizedPosition = 0f;
            Lua("wnd:OnFriendScrollViewValueChanged()");
            Assert.Equal(1L, Get<long>("CCommunityWnd.more"));
        }

        // Serves /N.png as a PNG header of N x 2 pixels; anything else is 404.
        static HttpListener Serve(out string root)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            HttpListener http = new HttpListener();
            http.Prefixes.Add(root);
            http.Start();
            new Thread(() =>
            {
                while (http.IsListening)
                {
                    HttpListenerContext c;
                    try { c = http.GetContext(); } catch (Exception) { return; }
                    string name = c.Request.Url.AbsolutePath.Trim('/');
                    int w;
                    byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 0, 0, 0, 0, 2, 8, 6, 0, 0, 0 };
                    if (name.EndsWith(".png") && int.TryParse(name.Substring(0, name.Length - 4), out w))
                    {
                        png[19] = (byte)w;
                        c.Response.OutputStream.Write(png, 0, png.Length);
                    }
                    else
                    {
                        c.Response.StatusCode = 404;
                    }
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return http;
        }

        [Fact]
        public void W15_WebTextureShowsDownloadKeepsLast20AndReleasesUnused()
        {
            string root;
            using (HttpListener http = Serve(out root))
            {
                GameObject head = Nodes(new GameObject("Head", typeof(RectTransform)), ":Image,WebTextureImage");
                Image img = head.GetComponent<Image>();
                Material shared = img.material;
                m_Lua.Global.Set("head", img);
                Lua("function load(url) CS.BRASABEX.UI.UIManager.LoadWebTextureByURL_New(head, url, 'Assets/Res/def.mat', function() loads = (loads or 0) + 1 end) end");
                Lua("loads = 0\nload('" + root + "1.png')");
                Assert.True(RunUntil(() => Get<int>("loads") == 1));
                Texture first = img.material.GetTexture("_MainTex");
                Assert.Equal(1, first.width);
                Assert.NotSame(shared, img.material);

                for (int i = 2; i <= 21; i++)
                {
                    Lua("load('" + root + i + ".png')");
                    Assert.True(RunUntil(() => Get<int>("loads") == i));
                    EngineLoop.Tick(1f / 30f);
                    Assert.True((first != null) == (i < 21), "first texture alive after " + i);
                }
                Texture last = img.material.GetTexture("_MainTex");
                Assert.Equal(21, last.width);

                Lua("load('" + root + "missing.png')");
                Assert.True(RunUntil(() => Get<int>("loads") == 22));
                Assert.Equal("Assets/Res/def.mat", head.GetComponent<KeyInfo>().KeyValue);
                head.SetActive(false);
                Assert.Same(shared, img.material);
                Lua("CS.BRASABEX.UI.UIManager.ClearLRUWebTexture()");
                EngineLoop.Tick(1f / 30f);
                Assert.True(last == null);
            }
        }

        [Fact]
        public void W16_VideoFromMediaFolderShowsOnImageUntilDestroyed()
        {
            Directory.CreateDirectory(PatchMgr.Inst.MediaPath);
            File.WriteAllBytes(PatchMgr.Inst.MediaPath + "intro.mp4", new byte[16]);
            Image img = new GameObject("Video", typeof(RectTransform)).AddComponent<Image>();
            m_Lua.Global.Set("img", img);
            Lua("CS.VideoPlayManager.Inst:LoadVideo(img, 'intro.mp4', 64, 32)");
            UnityEngine.Video.VideoPlayer player = img.GetComponent<UnityEngine.Video.VideoPlayer>();
            Assert.Equal(PatchMgr.Inst.MediaPath + "intro.mp4", player.url);
            Assert.True(player.isLooping);
            Assert.True(RunUntil(() => player.isPlaying && img.material != null && img.material.GetTexture("_MainTex") != null));
            RenderTexture rt = (RenderTexture)img.material.GetTexture("_MainTex");
            Assert.Equal(new[] { 64, 32 }, new[] { rt.width, rt.height });
            Assert.Null(img.sprite);
            Assert.NotNull(img.material.shader);
            Assert.Same(VideoPlayManager.Inst.rtShader, img.material.shader);

            Lua("CS.VideoPlayManager.Inst:DestroyVideo(img.gameObject)");
            Assert.False(player.isPlaying);
            Assert.Null(img.GetComponent<VideoEntity>());
            Assert.Same(rt, RenderTexture.GetTemporary(64, 32, 24, RenderTextureFormat.ARGB32));
        }

        // Events from the launch path are queued and, after the start's login, sent five every two seconds.
        [Fact]
        public void W17_PlayFabEventsCarrySessionAndLeaveFiveEveryTwoSeconds()
        {
            System.Collections.ICollection queue = (System.Collections.ICollection)typeof(PlayFabCacheManager).GetField("m_Requests", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            System.Collections.Generic.List<string> failed = new System.Collections.Generic.List<string>();
            Application.LogCallback log = (c, st, t) => { if (c.Contains("EventFail")) failed.Add(c); };
            Application.logMessageReceived += log;
            try
            {
                Assert.True(RunUntil(() => queue.Count == 0));
                System.Collections.Generic.Dictionary<string, object> title = new System.Collections.Generic.Dictionary<string, object>();
                PlayFabLoginManager.Inst.RequestWriteClientTitleEventForCSharp("client_launch", title);
                for (int i = 0; i < 11; i++)
                {
                    PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_step", new System.Collections.Generic.Dictionary<string, object>());
                }
                Assert.Equal(PlayFabLoginManager.PLAYFAB_SDK_SESSION_TICKET, title["SessionTicket"]);
                Assert.False(string.IsNullOrEmpty((string)title["SessionTicket"]));
                Assert.Equal(CAppClient.LoadUUIDFromLocal(), title["UniqueDeviceId"]);

                System.Collections.Generic.List<int> drops = new System.Collections.Generic.List<int>(), gaps = new System.Collections.Generic.List<int>();
                int left = queue.Count, frames = 0;
                for (int f = 0; f < 300 && left > 0; f++)
                {
                    EngineLoop.Tick(1f / 30f);
                    frames++;
                    if (queue.Count != left)
                    {
                        drops.Add(left - queue.Count);
                        gaps.Add(frames);
                        left = queue.Count;
                        frames = 0;
                    }
                }
                Assert.Equal(new[] { 5, 5, 2 }, drops);
                Assert.InRange(gaps[1], 59, 61);
                Assert.InRange(gaps[2], 59, 61);
                Assert.Empty(failed);
            }
            finally
            {
                Application.logMessageReceived -= log;
            }
        }

        // The notification plugin's popup, as Lua would drive it; nothing in the program creates one.
        [Fact]
        public void W18_PopupFormatsOnlyWithArgumentsAndHides()
        {
            GameObject go = new GameObject("Popup", typeof(RectTransform));
            go.SetActive(false);
            Assets.SimpleAndroidNotifications.Helpers.Popup popup = go.AddComponent<Assets.SimpleAndroidNotifications.Helpers.Popup>();
            popup.CanvasGroup = go.AddComponent<CanvasGroup>();
            popup.Message = Nodes(go, "Msg:Text").transform.Find("Msg").GetComponent<Text>();
            go.SetActive(true);
            Lua("local P = CS.Assets.SimpleAndroidNotifications.Helpers.Popup.Instance\nP:ShowMessage('{0} cards left', 3)\nshown = P.Message.text\nP:ShowMessage('{raw}')");
            Assert.Equal("3 cards left", Get<string>("shown"));
            Assert.Equal("{raw}", popup.Message.text);
            Assert.Equal(new object[] { 1f, true }, new object[] { popup.CanvasGroup.alpha, popup.CanvasGroup.blocksRaycasts });
            Lua("CS.Assets.SimpleAndroidNotifications.Helpers.Popup.Instance:Hide()");
            Assert.Equal(new object[] { 0f, false }, new object[] { popup.CanvasGroup.alpha, popup.CanvasGroup.blocksRaycasts });
        }

        [Fact]
        public void W4_VoiceHistoryKeepsLastTenSidesByOwnerAndAnimatesPlayingRow()
        {
            GameObject p = Prefab("voicechat");
            p.AddComponent<ChatWndMain>().ChatListScrollRect = Scroll(p, "List", "ImgIcon:Image", "VoiceItem/Anim:Image,UGUISpriteAnimation", "Name:Text", ":ChatWndMain_ChatInfoTemplate");
            ChatWndMain_ChatInfoTemplate row = p.transform.Find("ListRow").GetComponent<ChatWndMain_ChatInfoTemplate>();
            row.m_UIHeadImage = row.transform.Find("ImgIcon").GetComponent<Image>();
            row.m_HeadPosX_Left = -300;
            row.m_HeadPosX_Right = 300;
            typeof(ChatWndMain_ChatInfoTemplate).GetField("spriteAni", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(row, row.transform.Find("VoiceItem/Anim").GetComponent<UGUISpriteAnimation>());
            Directory.CreateDirectory(BRASABEX.Engine.Network.HTTPHelper.VOICE_CACHE_DIR);
            File.WriteAllBytes(BRASABEX.Engine.Network.HTTPHelper.VOICE_CACHE_DIR + "v12", new byte[8]);
            GameObject go = Open(p, "ChatWndMain");
            Lua(@"local t = {}
for i = 1, 12 do t[i] = { VoiceID = 'v' .. i, HeadImage = 'h.mat', HeadImageUrl = '', IsMe = i == 12, PlayerName = 'P' .. i } end
wnd:AddChatInfoList(t, false)");
            LoopScrollRect scroll = go.GetComponent<ChatWndMain>().ChatListScrollRect;
            Assert.Equal(10, ChatWndMain.chatInfoDataList.Count);
            Transform mine = Cell(scroll, scroll.content.childCount - 1), other = Cell(scroll, scroll.content.childCount - 2);
            Assert.Equal(new[] { "P12", "P11" }, new[] { Text(mine, "Name"), Text(other, "Name") });
            Assert.Equal(new[] { 300f, -300f }, new[] { ((RectTransform)mine.Find("ImgIcon")).anchoredPosition.x, ((RectTransform)other.Find("ImgIcon")).anchoredPosition.x });
            Assert.Equal(TextAnchor.MiddleRight, mine.Find("Name").GetComponent<Text>().alignment);
            UGUISpriteAnimation mineAni = mine.Find("VoiceItem/Anim").GetComponent<UGUISpriteAnimation>(), otherAni = other.Find("VoiceItem/Anim").GetComponent<UGUISpriteAnimation>();
            mine.GetComponent<ChatWndMain_ChatInfoTemplate>().OnItemClick();
            Assert.Equal(new[] { true, false }, new[] { mineAni.enabled, otherAni.enabled });
            EventManager.Broadcast(EnumEventType.OnVoicePlayFinish, "v12");
            Assert.False(mineAni.enabled);
        }
    }
}
#endif
