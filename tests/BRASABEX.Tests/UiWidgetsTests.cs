#if START_HOST
// The UI components (U10-U18) on the UI root the started program creates, driven by Lua and the engine's messages.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.UI;
using Host;
using Picker;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;
using Xunit;

namespace BRASABEX.Tests
{
    public class UiWidgetsTests : IDisposable
    {
        static StartSession s_Session;
        readonly List<string> m_Log = new List<string>();
        readonly LuaEnv m_Lua;

        public UiWidgetsTests()
        {
            s_Session = StartTests.FreshProcess(s_Session, "uiw-tests-");
            VoiceManager.onUpdateRecordPermission = null;
            Application.logMessageReceived += Logged;
            FirstScene.Load();
            Assert.True(Run(() => Launcher.Inst.Status == EnumLauncherStatus.Done));
            Assert.True(StartSession.Launched, s_Session.Report());
            EngineLoop.Tick(1f / 30f);
            m_Lua = XLuaManager.GetLuaEnv();
        }

        public void Dispose()
        {
            Application.logMessageReceived -= Logged;
            Screen.width = 1280;
            Screen.height = 720;
            Application.Quit();
            EngineLoop.Reset();
        }

        void Logged(string condition, string stackTrace, LogType type)
        {
            lock (m_Log)
            {
                m_Log.Add(condition);
            }
        }

        static bool Run(Func<bool> done, float maxSeconds = 5)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > maxSeconds || EngineLoop.QuitRequested)
                {
                    return false;
                }
                EngineLoop.Tick(1f / 30f);
                Thread.Sleep(1);
            }
            return true;
        }

        static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                EngineLoop.Tick(1f / 30f);
            }
        }

        object[] Lua(string chunk)
        {
            return m_Lua.DoString("local UI = CS.BRASABEX.UI\nlocal M = UI.UIManager\n" + chunk);
        }

        T Get<T>(string path)
        {
            return m_Lua.Global.GetInPath<T>(path);
        }

        static GameObject Go(string name, Transform parent, params Type[] components)
        {
            GameObject go = new GameObject(name, components);
            if (go.GetComponent<RectTransform>() == null)
            {
                go.AddComponent<RectTransform>();
            }
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            return go;
        }

        static T Cache<T>(string path, T asset) where T : UnityEngine.Object
        {
            AtlasCacheManager.Instance.AddResource(CResourceMgr.UnifyPath(path), asset);
            return asset;
        }

        static void Click(GameObject go)
        {
            ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left }, ExecuteEvents.pointerClickHandler);
        }

        // U10
        [Fact]
        public void LuaShowsWheelModelThroughRenderTextureAndDestroysIt()
        {
            GameObject billboard = Go("billboard", null, typeof(Canvas));
            Cache("ui/prefab/component/billboard.prefab", billboard);
            RawImage raw = Go("Wheel", null, typeof(RawImage)).GetComponent<RawImage>();
            raw.material = new Material((Shader)null);
            m_Lua.Global.Set("raw", raw);
            Lua(@"owner = {}
M.Unity_UGUICreateWheelModelTexture('WheelCam', raw, function(self, ro, camGo) self.ro, self.cam = ro, camGo end,
    function(self, bb, cam) self.bb, self.bbCam = bb, cam end, owner)");
            Assert.True(Run(() => Get<GameObject>("owner.bb") != null));

            Transform cam = UIManager.instance.transform.Find("WheelCam");
            CRenderObject ro = Get<CRenderObject>("owner.ro");
            Assert.Same(cam.gameObject, Get<GameObject>("owner.cam"));
            Assert.Same(cam.GetComponent<Camera>(), Get<Camera>("owner.bbCam"));
            Assert.Same(cam.Find("BillBoard").gameObject, Get<GameObject>("owner.bb"));
            Assert.Equal(LayerDefine.ModelForUGUI_3D, ro.gameObject.layer);
            Assert.Same(cam.Find("ModelRoot"), ro.transform.parent);
            Assert.Equal(0.034f, cam.Find("ModelRoot").localScale.x, 4); // 1280x720 is 16:9
            RenderTexture rt = cam.GetComponent<Camera>().targetTexture;
            Assert.Equal(1280, rt.width);
            Assert.Same(rt, raw.material.GetTexture("_MainTex"));
            Assert.True(raw.gameObject.activeSelf);

            Lua("M.Unity_UGUIDestroyWheelModelTexture('WheelCam', raw)");
            EngineLoop.Tick(1f / 30f);
            Assert.True(cam == null);
            Assert.True(ro == null);
        }

        // Head and earth cameras stand 3 apart along z while both live (an unlock-FX camera made and dropped
        // in between gives back only its own slot); destroying them frees the slots; an unknown identifier logs.
        [Fact]
        public void OrthographicModelCamerasStackAndFreeTheirSlots()
        {
            Cache("Assets/Res/UI/Texture/Material/ModelMatAlpha.mat", new Material((Shader)null));
            Image head = Go("Head", null, typeof(Image)).GetComponent<Image>();
            RawImage earth = Go("Earth", null, typeof(RawImage)).GetComponent<RawImage>();
            earth.material = new Material((Shader)null);
            m_Lua.Global.Set("head", head);
            m_Lua.Global.Set("earth", earth);
            int before = UIManager.instance.renderObjectOrthographicCamsCount;
            Lua(@"owner = {}
M.Unity_UGUICreate3DHeadImageTexture('HeadCam', head, 90, function(self, id, ro, cam) self.id, self.headRo = id, ro end, owner)
M.Unity_UGUICreatePlayModeUnLockFxTexture('UnlockCam', earth, 'none', nil, owner)
M.Unity_UGUIDestroyPlayModeUnLockFxTexture('UnlockCam', earth)
M.Unity_UGUICreateEarthModelTexture('EarthCam', earth, 0, function(self, ro) self.earthRo = ro end, owner)");
            Assert.True(Run(() => Get<string>("owner.id") != null));
            Transform headCam = UIManager.instance.transform.Find("HeadCam"), earthCam = UIManager.instance.transform.Find("EarthCam");
            Assert.Equal(3f, earthCam.position.z - headCam.position.z, 3);
            Assert.Equal(LayerDefine.UIFX, Get<CRenderObject>("owner.earthRo").gameObject.layer);
            Assert.Same(earthCam.GetComponent<Camera>().targetTexture, earth.material.GetTexture("_MainTex"));
            Assert.Same(headCam.GetComponent<Camera>().targetTexture, head.material.GetTexture("_MainTex"));
            Lua("M.Unity_UGUICreateEarthModelTexture('EarthCam', earth, 0, function(self, ro) self.earthRo2 = ro end, owner)");
            Assert.Equal(LayerDefine.UIFX, Get<CRenderObject>("owner.earthRo2").gameObject.layer);

            Lua("M.Unity_UGUIDestroy3DHeadImageTexture('HeadCam', head)");
            Assert.Equal(before + 1, UIManager.instance.renderObjectOrthographicCamsCount);
            Lua("M.Unity_UGUIDestroyEarthModelTexture('EarthCam', earth)");
            EngineLoop.Tick(1f / 30f);
            Lua("M.Unity_UGUIDestroyEarthModelTexture('EarthCam', earth)");
            Assert.Equal(before, UIManager.instance.renderObjectOrthographicCamsCount);
            Assert.True(headCam == null && earthCam == null);
            Assert.Null(earth.material.GetTexture("_MainTex"));
            Assert.Contains(m_Log, l => l.Contains("Cannot Found"));
        }

        // U11
        [Fact]
        public void LuaBindingTableIsWeakAndWindowRegistryKeepsLatestDefinition()
        {
            Lua(@"local t = __g_UGUIBindingRegTable__
t[1] = {}
collectgarbage()
collected = t[1] == nil
r1, r2 = UI.UIBinding.GenRef(0), UI.UIBinding.GenRef(0)
local D = UI.UIDefine
D.GenerateUIData(611, 'ui/old', 'Old', true, 1, 2, 3)
D.GenerateUIData(611, 'ui/new', 'New', false, 4, 5, 6)
D.UpdateUIDataCoord(611, 7, 8)
D.UpdateUIDataCoord(612, 9, 9)
local w = D.GetUIData(611)
wnd = { path = D.GetHWndPath(611), win = w.m_bIswindow, x = w.m_xcoord, y = w.m_ycoord, sorting = w.m_sortingInLayer }
unknown = D.GetUIData(612) == nil and D.GetUIData() == nil and D.GetHWndPath(612) == nil");
            Assert.True(Get<bool>("collected"));
            Assert.Equal(Get<int>("r1") + 1, Get<int>("r2"));
            Assert.Equal("ui/new", Get<string>("wnd.path"));
            Assert.False(Get<bool>("wnd.win"));
            Assert.Equal(new[] { 7, 8, 6 }, new[] { Get<int>("wnd.x"), Get<int>("wnd.y"), Get<int>("wnd.sorting") });
            Assert.True(Get<bool>("unknown"));
        }

        // A list view as a window prefab holds it: 250 high view, content, 100 high rows that fade and slide in.
        UGUILoopListView LoopList(out RectTransform content)
        {
            GameObject root = Go("Wnd", null);
            GameObject list = Go("List", root.transform);
            list.SetActive(false);
            content = Go("Content", list.transform).GetComponent<RectTransform>();
            GameObject item = Go("Item", null, typeof(CanvasGroup));
            item.SetActive(false);
            item.GetComponent<RectTransform>().sizeDelta = new Vector2(200, 100);
            UGUIListItemAnimatorController anim = item.AddComponent<UGUIListItemAnimatorController>();
            anim.MaxAnimatorIndex = 10;
            anim.ContentPanel = Go("Panel", item.transform);
            UGUILoopListView view = list.AddComponent<UGUILoopListView>();
            view.content = content;
            view.prefabSource.prefab = item;
            list.GetComponent<RectTransform>().sizeDelta = new Vector2(200, 250);
            list.SetActive(true);
            m_Lua.Global.Set("root", root);
            Lua(@"filled = {}
lv = M.Unity_GetUGUILoopListView(root, 'List')
lv.uGUILoopListViewHelper.InstantiateItemByIndex = function(idx, first, go) filled[#filled + 1] = idx .. (first and '+' or '') end");
            return view;
        }

        string Filled()
        {
            return (string)m_Lua.DoString("local s = table.concat(filled, ',')\nfilled = {}\nreturn s")[0];
        }

        // U12
        [Fact]
        public void LuaFillsLoopListAroundViewWithStaggeredEntry()
        {
            UGUILoopListView view = LoopList(out RectTransform content);
            Lua("lv:UpdateLoopListItem(20, true, 0, true)");
            Assert.Equal(3, content.childCount);
            Assert.StartsWith("0+,1+,2+", Filled());
            GameObject second = view.GetItemGoByIndex(1);
            Assert.Equal(1, second.GetComponent<ScrollID>().id);
            Assert.Equal(-10f, second.transform.Find("Panel").localPosition.y);
            Frames(4);
            float first = view.GetItemGoByIndex(0).GetComponent<CanvasGroup>().alpha;
            Assert.InRange(first, 0.01f, 0.99f);
            Assert.True(second.GetComponent<CanvasGroup>().alpha < first);
            Frames(30);
            Assert.Equal(1f, second.GetComponent<CanvasGroup>().alpha);
            Assert.Equal(0f, second.transform.Find("Panel").localPosition.y);
        }

        // Scrolling recycles rows (filled again, not as first time), refresh refills in place, clearing empties it,
        // and rows past MaxAnimatorIndex appear at once.
        [Fact]
        public void LoopListRecyclesRowsRefreshesAndClears()
        {
            UGUILoopListView view = LoopList(out RectTransform content);
            Lua("lv:UpdateLoopListItem(20, true, 0, false)\nlv:UpdateLoopListItem(2, false, 0)");
            Assert.Equal(2, content.childCount);
            Assert.EndsWith(",0,1", Filled());
            Lua("lv:UpdateLoopListItem(20, true, 0, false)");
            Filled();
            PointerEventData drag = new PointerEventData(EventSystem.current) { delta = new Vector2(0, 230) };
            view.OnBeginDrag(drag);
            view.OnDrag(drag);
            Assert.Null(view.GetItemGoByIndex(0));
            Assert.Equal(4, view.GetItemGoByIndex(4).GetComponent<ScrollID>().id);
            Assert.EndsWith(",4", Filled());

            Lua("lv:UpdateLoopListItem(20, true, 12, true)");
            Assert.Equal(1f, view.GetItemGoByIndex(12).GetComponent<CanvasGroup>().alpha);
            Lua("lv:ClearList()");
            Assert.Equal(0, content.childCount);
        }

        TabButton Tab(string name, Transform parent, TabButtonGroup group)
        {
            TabButton tab = Go(name, parent, typeof(TabButton)).GetComponent<TabButton>();
            tab.OnGo = Go("On", tab.transform);
            tab.OffGo = Go("Off", tab.transform);
            tab.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 40);
            tab.group = group;
            return tab;
        }

        // U13
        [Fact]
        public void ClickedTabTurnsOthersOffAndTellsLua()
        {
            GameObject root = Go("Wnd", null);
            TabButtonGroup group = Go("Tabs", root.transform, typeof(TabButtonGroup)).GetComponent<TabButtonGroup>();
            TabButton a = Tab("A", group.transform, group), b = Tab("B", group.transform, group);
            a.isOn = true;
            m_Lua.Global.Set("root", root);
            Lua(@"seen = {}
local tab = M.Unity_GetUGUITabButton(root, 'Tabs/B')
M.Unity_RegisterUGUITabButtonOnValueChanged(tab, function(on) seen[#seen + 1] = tostring(on) end)");
            Click(b.gameObject);
            Click(b.gameObject);
            Assert.False(a.isOn);
            Assert.True(b.isOn);
            Assert.True(a.OffGo.activeSelf && !a.OnGo.activeSelf);
            Assert.True(b.OnGo.activeSelf && !b.OffGo.activeSelf);
            Assert.Equal("true,true", (string)m_Lua.DoString("return table.concat(seen, ',')")[0]);
        }

        // A tab given to another group leaves the old one; the group's slide-in and fade-in bring tabs to rest.
        [Fact]
        public void TabChangesGroupAndGroupAnimatesTabsIn()
        {
            TabButtonGroup one = Go("One", null, typeof(TabButtonGroup)).GetComponent<TabButtonGroup>();
            TabButtonGroup two = Go("Two", null, typeof(TabButtonGroup)).GetComponent<TabButtonGroup>();
            TabButton a = Tab("A", one.transform, one), moved = Tab("Moved", one.transform, one);
            TabButton c = Tab("C", two.transform, two);
            c.isOn = true;
            moved.isOn = true;
            moved.group = two;
            a.isOn = true;
            Assert.True(moved.isOn);
            Assert.False(c.isOn);

            c.transform.localPosition = new Vector3(5, 0, 0);
            two.BeginToggleItemMoveFx();
            two.BeginToggleItemAlphaFx();
            Assert.Equal(0f, c.GetComponent<CanvasGroup>().alpha);
            Assert.True(c.transform.localPosition.x > 50);
            Frames(30);
            Assert.Equal(5f, c.transform.localPosition.x, 3);
            Assert.Equal(1f, moved.GetComponent<CanvasGroup>().alpha);
        }

        // U14
        [Fact]
        public void LocalizeFontFollowsLanguageOnStartAndLanguageChange()
        {
            Font arial = Cache("UIDynamicFont/Arial.ttf", new Font("Arial"));
            Font french = Cache("UIDynamicFont/Chalk.ttf", new Font("Chalk"));
            // The game's globals; LocalizeFont fetches them once per process, so they go into notifyCallback too.
            Lua(@"local rows = { { 'EN', 'UIDynamicFont/Arial.ttf' }, { 'FR', 'UIDynamicFont/Chalk.ttf' } }
function g_LocalizeKeyIsAvailable(t, i) return rows[i] ~= nil end
function g_GetLocalizeDesignData(t, f, i) return f == 'LanguageType' and rows[i][1] or rows[i][2] end
local cb = CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback
cb.LocalizeFont_LocalizeKeyIsAvailable, cb.LocalizeFont_GetLocalizeDesignData = g_LocalizeKeyIsAvailable, g_GetLocalizeDesignData
UI.LocalizeFont.ForceUpdateFontConvertTable()");
            string language = CAppClient.Inst.GetLocalData().Language; // kept by PatchMgr for the whole process
            CAppClient.Inst.GetLocalData().Language = "FR";
            GameObject go = Go("Label", UIManager.instance.CommonUIRoot, typeof(Text));
            Text text = go.GetComponent<Text>();
            text.font = arial;
            go.SetActive(false);
            go.AddComponent<LocalizeFont>().originalFontName = "Arial";
            go.SetActive(true);
            Assert.True(Run(() => text.font == french));

            CAppClient.Inst.GetLocalData().Language = "EN";
            Lua("M.ApplyLanguageChange()");
            Assert.True(Run(() => text.font == arial));
            CAppClient.Inst.GetLocalData().Language = language;
        }

        // U14
        [Fact]
        public void DisabledButtonGreysItsTextsAndGetsThemBack()
        {
            Button button = Go("Buy", null, typeof(Image), typeof(Button)).GetComponent<Button>();
            Text label = Go("Label", button.transform, typeof(Text)).GetComponent<Text>();
            label.color = Color.red;
            Outline outline = label.gameObject.AddComponent<Outline>();
            outline.effectColor = Color.blue;
            Shadow shadow = label.gameObject.AddComponent<Shadow>();
            shadow.effectColor = Color.green;
            Button inner = Go("Inner", button.transform, typeof(Image), typeof(Button)).GetComponent<Button>();
            m_Lua.Global.Set("button", button);
            button.interactable = false;
            Lua("CS.FontDisableManager.UpdateTextState(7, button)\nCS.FontDisableManager.UpdateTextState(7, button)");
            Assert.NotEqual(Color.red, label.color);
            Assert.Equal(new Color(99f / 255f, 99f / 255f, 99f / 255f), outline.effectColor);
            Assert.Equal(Color.black, shadow.effectColor);
            Assert.False(inner.interactable);

            button.interactable = true;
            Lua("CS.FontDisableManager.UpdateTextState(7, button)");
            Assert.Equal(Color.red, label.color);
            Assert.Equal(Color.blue, outline.effectColor);
            Assert.Equal(Color.green, shadow.effectColor);
            Assert.True(inner.interactable);

            // Colours dropped by CleanTextDisableState are not written back.
            button.interactable = false;
            Lua("CS.FontDisableManager.UpdateTextState(8, button)\nCS.FontDisableManager.CleanTextDisableState(8)");
            button.interactable = true;
            Lua("CS.FontDisableManager.UpdateTextState(8, button)");
            Assert.NotEqual(Color.red, label.color);
        }

        static UGUISoundEffectUnit Sound(GameObject go, string type, Action<UGUISoundEffectUnit> set = null)
        {
            go.SetActive(false);
            UGUISoundEffectUnit unit = go.AddComponent<UGUISoundEffectUnit>();
            unit.SoundType = type;
            if (set != null)
            {
                set(unit);
            }
            go.SetActive(true);
            return unit;
        }

        // U15
        [Fact]
        public void ClickSoundReachesLuaHandler()
        {
            Button button = Go("Ok", null, typeof(Image), typeof(Button)).GetComponent<Button>();
            Sound(button.gameObject, "click");
            Lua("sounds = {}\nUI.UGUISoundEffectUnit.RegistSoundEffectTriggerHandle(function(c, t) sounds[#sounds + 1] = { c = c, t = t } end)");
            Click(button.gameObject);
            Assert.Same(button, m_Lua.DoString("return sounds[1].c")[0]);
            Assert.Equal("click", m_Lua.DoString("return sounds[1].t")[0]);
        }

        // A tab on the unit's own object reports itself; toggles sound only when turned on; dropdowns on every change.
        [Fact]
        public void SoundUnitReportsItsControlOnlyForSoundingChanges()
        {
            TabButton tab = Go("Tab", null, typeof(TabButton)).GetComponent<TabButton>();
            Sound(tab.gameObject, "tab");
            Toggle toggle = Go("Toggle", null, typeof(Toggle)).GetComponent<Toggle>();
            Sound(Go("Unit", null), "toggle", u => u.DestToggle = toggle);
            Dropdown dropdown = Go("Drop", null, typeof(Dropdown)).GetComponent<Dropdown>();
            dropdown.options.Add(new Dropdown.OptionData("a"));
            dropdown.options.Add(new Dropdown.OptionData("b"));
            Sound(Go("Unit2", null), "drop", u => u.DestDropDown = dropdown);
            Lua("sounds, ctrls = {}, {}\nUI.UGUISoundEffectUnit.RegistSoundEffectTriggerHandle(function(c, t) sounds[#sounds + 1], ctrls[#ctrls + 1] = t, c end)");
            tab.isOn = true;
            toggle.isOn = true;
            toggle.isOn = false;
            dropdown.value = 1;
            dropdown.value = 0;
            Assert.Equal("tab,toggle,drop,drop", (string)m_Lua.DoString("return table.concat(sounds, ',')")[0]);
            Assert.Same(tab, m_Lua.DoString("return ctrls[1]")[0]);
            Assert.Same(dropdown, m_Lua.DoString("return ctrls[4]")[0]);
        }

        // U16
        [Fact]
        public void LuaReadsBirthYearAndMonthFromPicker()
        {
            GameObject root = Go("Birth", null);
            root.SetActive(false);
            DatePicker picker = root.AddComponent<DatePicker>();
            picker.m_pickerGameObject = Go("Columns", root.transform);
            picker.m_pickerGameObject.SetActive(false);
            picker.m_yearPicker = Go("Year", picker.m_pickerGameObject.transform, typeof(MassivePickerScrollRect)).GetComponent<MassivePickerScrollRect>();
            picker.m_monthPicker = Go("Month", picker.m_pickerGameObject.transform, typeof(MassivePickerScrollRect)).GetComponent<MassivePickerScrollRect>();
            picker.m_monthOffset = -1;
            DatePickerItem row = Go("Row", picker.m_monthPicker.transform, typeof(Text)).AddComponent<DatePickerItem>();
            row.zoomItem = Go("Zoom", row.transform, typeof(Text)).GetComponent<RectTransform>();
            foreach (var field in new[] { ("m_Picker", (object)picker), ("m_ColumnIndex", 1) }) // serialized private fields
            {
                typeof(DatePickerItem).GetField(field.Item1, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(row, field.Item2);
            }
            root.SetActive(true);
            EngineLoop.Tick(1f / 30f);
            int year = DateTime.UtcNow.Year;
            Assert.True(picker.m_pickerGameObject.activeSelf);
            Assert.Equal(year - 1900 + 1, picker.m_yearPicker.itemCount);
            Lua("local p = CS.DatePicker.Inst\ny, m = p:GetYear(), p:GetMonth()");
            Assert.Equal(year - 12, Get<int>("y"));
            Assert.Equal(12, Get<int>("m"));
            Assert.Equal("12", row.GetComponent<Text>().text);
            Assert.Equal("12", row.zoomItem.GetComponent<Text>().text);

            picker.m_yearPicker.SelectItemByIndex(picker.m_yearPicker.itemCount - 1);
            Lua("m = CS.DatePicker.Inst:GetMonth()\nlabel = CS.DatePicker.Inst:GetText(0, 5)");
            Assert.Equal(DateTime.UtcNow.Month, Get<int>("m"));
            Assert.Equal("1905", Get<string>("label"));
        }

        static GameObject LevelModel(string name)
        {
            GameObject go = Go(name, null);
            go.SetActive(false);
            Go("Levelmodel_a", go.transform, typeof(Animator));
            Go(name + "Mark", go.transform);
            return go;
        }

        // U17
        [Fact]
        public void LuaBuildsLevelMapWithModelsBadgesAndCurrentLevelFx()
        {
            GameObject root = Go("Story", null);
            LevelMgr mgr = Go("Map", root.transform, typeof(LevelMgr)).GetComponent<LevelMgr>();
            mgr.m_LevelRoot = Go("Levels", mgr.transform);
            mgr.m_LevelInfoRoot = Go("Badges", mgr.transform);
            for (int i = 1; i <= 3; i++)
            {
                Go("LevelMode_" + i, mgr.m_LevelRoot.transform).transform.localPosition = new Vector3(i * 10, 0, 0);
            }
            mgr.m_BlueLevelPrefab = LevelModel("Blue");
            mgr.m_YellowLevelPrefab = LevelModel("Yellow");
            mgr.m_GrayLevelPrefab = LevelModel("Gray");
            mgr.m_OrangeLevelPrefab = LevelModel("Orange");
            GameObject badge = Go("Badge", null, typeof(UIAttachModel), typeof(LevelInfoUpdate));
            foreach (string path in new[] { "NumLst/Number1", "NumLst/Number2", "FootLst/Foot1", "FootLst/Foot2", "FootLst/Foot3" })
            {
                string[] parts = path.Split('/');
                Transform list = badge.transform.Find(parts[0]) ?? Go(parts[0], badge.transform).transform;
                Go(parts[1], list, typeof(Image));
            }
            m_Lua.Global.Set("root", root);
            m_Lua.Global.Set("badge", badge);
            Lua("local lm = M.Unity_GetUGUILevelMgr(root, 'Map')\nlm:InitPoint({ { 1, 1, 1 }, { 12, 2, 0 }, { 3, 3, 3 } }, badge)\nway = lm:GetWayPos(1)");
            EngineLoop.Tick(1f / 30f);

            Transform levels = mgr.m_LevelRoot.transform;
            Assert.Equal(20f, Get<Vector3>("way").x);
            Assert.NotNull(levels.Find("LevelMode_1/LevelMode_1/BlueMark"));
            Assert.NotNull(levels.Find("LevelMode_2/LevelMode_2/YellowMark"));
            Assert.NotNull(levels.Find("LevelMode_3/LevelMode_3/OrangeMark"));
            Assert.True(levels.Find("LevelMode_2/LevelMode_2/Levelmodel_a").GetComponent<Animator>().enabled);
            Assert.False(levels.Find("LevelMode_1/LevelMode_1/Levelmodel_a").GetComponent<Animator>().enabled);

            Transform badges = mgr.m_LevelInfoRoot.transform;
            Assert.Equal(3, badges.childCount);
            LevelInfoUpdate twelve = badges.GetChild(1).GetComponent<LevelInfoUpdate>();
            Assert.Equal(12, twelve.m_LevelNum);
            Assert.True(twelve.transform.Find("NumLst/Number1").gameObject.activeSelf);
            Assert.False(twelve.transform.Find("FootLst/Foot1").gameObject.activeSelf);
            LevelInfoUpdate one = badges.GetChild(2).GetComponent<LevelInfoUpdate>();
            Assert.False(one.transform.Find("NumLst/Number1").gameObject.activeSelf);
            Assert.True(one.transform.Find("FootLst/Foot1").gameObject.activeSelf);
            Assert.Equal(levels.Find("LevelMode_1/LevelMode_1/Levelmodel_a").position, one.transform.position);
        }

        // U18
        [Fact]
        public void SmallWidgetsRunOnEngineMessages()
        {
            GameObject canvas = Go("UICanvas", null, typeof(Canvas), typeof(GraphicRaycaster));
            GameObject tips = Go("TipsPanel", canvas.transform, typeof(TipPanelWnd));
            Go("Text", tips.transform, typeof(Text));
            Button bg = Go("BgBtn", tips.transform, typeof(Image), typeof(Button)).GetComponent<Button>();
            GameObject point = Go("Point", Go("Level7", canvas.transform).transform, typeof(Empty4Raycast), typeof(PointClick));
            point.GetComponent<RectTransform>().sizeDelta = new Vector2(50, 50);
            Frames(2);
            point.transform.position = new Vector3(100, 100, 0); // the overlay canvas now lies over the screen, a unit a pixel
            Assert.False(tips.activeSelf);

            PointerEventData at = new PointerEventData(EventSystem.current) { position = new Vector2(110, 90) };
            List<RaycastResult> hits = new List<RaycastResult>();
            EventSystem.current.RaycastAll(at, hits);
            Assert.Same(point, hits[0].gameObject);
            List<UIVertex> verts = new List<UIVertex>();
            point.GetComponent<CanvasRenderer>().GetMesh(verts, new List<int>());
            Assert.Empty(verts);
            Click(point);
            Assert.True(tips.activeSelf);
            Assert.Equal("Level7", tips.transform.Find("Text").GetComponent<Text>().text);
            bg.onClick.Invoke();
            Assert.False(tips.activeSelf);

            InputField input = Go("Name", null, typeof(InputField)).GetComponent<InputField>();
            input.gameObject.SetActive(false);
            Type type = typeof(UIManager).Assembly.GetType("BRASABEX.Engine.ValidateInputDetector"); // internal
            Component detector = input.gameObject.AddComponent(type);
            type.GetField("targetInputField").SetValue(detector, input);
            type.GetField("filterType").SetValue(detector, Enum.ToObject(type.GetField("filterType").FieldType, 1));
            input.gameObject.SetActive(true);
            EngineLoop.Tick(1f / 30f);
            input.Append("a\U0001F600b");
            Assert.Equal("ab", input.text);

            Screen.width = 2436;
            Screen.height = 1125;
            GameObject bar = Go("Bar", null);
            bar.SetActive(false);
            bar.AddComponent<TransformAdapterForX>().adaptPixel = 60;
            bar.SetActive(true);
            Assert.Equal(new Vector2(60, 0), bar.GetComponent<RectTransform>().offsetMin);
            Assert.Equal(new Vector2(-60, 0), bar.GetComponent<RectTransform>().offsetMax);
        }

        // Over-long lines end in the suffix, short ones stay.
        [Fact]
        public void TruncatedTextKeepsShortLines()
        {
            TruncateWithSuffixText text = Go("Name", null, typeof(TruncateWithSuffixText)).GetComponent<TruncateWithSuffixText>();
            text.font = new Font("Arial");
            text.fontSize = 20;
            text.rectTransform.sizeDelta = new Vector2(100, 60);
            text.text = "A very long player name here\nBob";
            string shown = (string)typeof(TruncateWithSuffixText).GetField("outputText", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(text);
            string[] lines = shown.Split('\n');
            Assert.EndsWith("...", lines[0]);
            Assert.StartsWith("A very", lines[0]);
            Assert.Equal("Bob", lines[1]);
        }
    }
}
#endif
