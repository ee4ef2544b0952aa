/*
 * Loads UI windows and sub-components on request from Lua and hands the results back to Lua, and
 * bridges voice recording and playback between VoiceManager, EventManager and Lua. Lua calls
 * static entry points such as LoadWidget or LoadComponent, which record per-id info and then start
 * an asynchronous resource load tracked in a "loading" dictionary. On completion the prefab
 * instance moves to a "loaded" dictionary, is parented and laid out, and is passed to a stored
 * LuaFunction callback. Awake sets the single static instance that the static methods dereference.
 * OnDestroy unsubscribes voice events, destroys views, disposes the Lua callbacks and unregisters
 * the Unity event listeners kept for Lua.
 */
using BRASABEX.Game;
using BRASABEX.Engine;
using BRASABEX.Engine.Network;
using BRASABEX.Engine.Common;
using XLua;
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace BRASABEX.UI
{
    [ReflectionUse]
    public partial class UIManager : MonoBehaviour
    {

        /// <summary>
        /// Set in Awake to the newest manager. Only IsLoaded(int), Visible and PlayVoice check it
        /// for null; the other static entry points dereference it directly, so they need a live
        /// manager.
        /// </summary>
        public static UIManager instance;

       

        [SerializeField]
        public Camera MainCamera;

        //用于显示gps占位    
        [SerializeField]
        public Camera WorldCamera;

        /// <summary>
        /// Fetched from ARKitManager in Awake and used there only to look up its blur component.
        /// </summary>
        private Camera _arCamera;

        [SerializeField]
        public RectTransform CommonUIRoot;

        [SerializeField]
        public Transform ResourceLoadRoot;

        [SerializeField]
        public RectTransform DragUIRoot;

        /// <summary>
        /// Both blur components are looked up once in Awake, from WorldCamera and from the AR
        /// camera.
        /// </summary>
        private UnoBlurCommandBuffer _worldBlurCommandBuffer;
        private UnoBlurCommandBuffer _arBlurCommandBuffer;

        /// <summary>
        /// Lua callbacks set from outside through these public fields. Each is null-checked before
        /// Call, so an unset one makes its caller a no-op, and each is disposed in OnDestroy.
        /// </summary>
        public LuaFunction m_loadWidgetOk;
        public LuaFunction m_loadWidgetFail;
        public LuaFunction m_ShowWndById;
        public LuaFunction m_ShowSimpleMessage;
        public LuaFunction m_SendVoiceMsg;
        public LuaFunction m_RequestBroadcastTranslationResult;
        public LuaFunction m_UpdateRecordPermission;
        public LuaFunction m_Traceback;
        public LuaFunction m_GetResolutionType;

        public LuaFunction m_loadCompOk;
        public LuaFunction m_loadCompFail;

        /// <summary>
        /// Proxies the flag stored in the client's local data; the setter writes only when the
        /// value actually changes.
        /// </summary>
        public bool FirstEnterGoWild {
            get {
                return CAppClient.Inst.GetLocalData().FirstEnterGoWild;
            }
            set {
                var current = CAppClient.Inst.GetLocalData().FirstEnterGoWild;
                if(current != value) {
                    CAppClient.Inst.GetLocalData().FirstEnterGoWild = value;
                }
            }
        }

        /// <summary>
        /// m_dicLoaded maps a widget id to its instantiated view, and m_dicLoading maps an id to
        /// the coroutine still loading it. LoadView checks both so that one id is never loaded
        /// twice at the same time.
        /// </summary>
        public Dictionary<int, GameObject> m_dicLoaded = new Dictionary<int, GameObject>();
        public Dictionary<int, CCoroutine> m_dicLoading = new Dictionary<int, CCoroutine>();
        public int renderObjectOrthographicCamsCount = 0;


        /// <summary>
        /// Filled by LoadWidget before any load starts; OnViewLoadFinish reads widget type,
        /// variable name and table index from here for both callbacks.
        /// </summary>
        public Dictionary<int, UIWndInfo> m_dicWndInfo = new Dictionary<int, UIWndInfo>();

        /// <summary>
        /// Maps the index returned by GenNewFuncIndex to the registered listener, so Lua can later
        /// remove it by that index alone.
        /// </summary>
        public Dictionary<int, UnityActionDataBase> m_dicFuns = new Dictionary<int, UnityActionDataBase>();

        bool m_Inited = false;

        private static MethodInfo _toggleSetMethodInfo;

        /// <summary>
        /// recordInfo is the context of the current recording: StartRecord replaces it and
        /// OnRecordSuccess uploads with it. playInfo is the voice now playing, and a null voiceId
        /// means nothing is playing.
        /// </summary>
        VoiceRecordInfo recordInfo = new VoiceRecordInfo(1, string.Empty);
        VoicePlayInfo playInfo = new VoicePlayInfo(null, null); //正在播放的语音

        void Awake()
        {

            // An older manager is destroyed along with its GameObject. instance is reassigned
            // before that object's OnDestroy runs, so its instance == this check fails and the new
            // manager stays registered.
            if (null != instance)
            {
                GameObject.Destroy(instance.gameObject);
            }
            instance = this;

            #region 语音相关事件添加

            // Each handler added here is removed with the same delegate in OnDestroy.
            VoiceManager.onRecordSuccess += OnRecordSuccess;     //录音成功
            VoiceManager.onRecordFailed += OnRecordFailed;       //录音失败

            VoiceManager.onPlayError += OnPlayError;             //播放失败
            VoiceManager.onPlayCompletion += OnPlayCompletion;   //播放完毕
            VoiceManager.onPlayInterrupt += OnPlayInterrupt;     //播放打断，不会走播放完毕的callback

            VoiceManager.onUpdateRecordPermission += OnUpdateRecordPermission; //更新录音权限

            #endregion

            // Awake dereferences WorldCamera and the AR camera returned here, so both must exist
            // by the time this component wakes.
            _arCamera = ARKitManager.Instance.GetARCamera();
            _worldBlurCommandBuffer = WorldCamera.GetComponent<UnoBlurCommandBuffer>();
            _arBlurCommandBuffer = _arCamera.GetComponent<UnoBlurCommandBuffer>();
        }

        void Start()
        {
            UIBinding.InitBindingRegTable();
        }

        void OnDestroy()
        {
            VoiceManager.onRecordSuccess -= OnRecordSuccess;
            VoiceManager.onRecordFailed -= OnRecordFailed;
            VoiceManager.onPlayError -= OnPlayError;
            VoiceManager.onPlayCompletion -= OnPlayCompletion;
            VoiceManager.onPlayInterrupt -= OnPlayInterrupt;
            VoiceManager.onUpdateRecordPermission -= OnUpdateRecordPermission;
            // Only the live manager shuts down the Lua main window and clears the static
            // reference; a replaced one skips this.
            if (instance == this)
            {
                XLuaManager.OnDestroyGameMainWindow();
                instance = null;
            }
            // Must run before the dictionaries are set to null below, because it iterates both of
            // them.
            CloseAllViews();
           
            m_dicLoaded = null;

            m_dicLoading = null;

            // Dispose releases the Lua function references held by each callback field.
            if (m_loadWidgetOk != null)
            {
                m_loadWidgetOk.Dispose();
            }

            if (m_loadWidgetFail != null)
            {
                m_loadWidgetFail.Dispose();
            }

            if (m_ShowWndById != null)
            {
                m_ShowWndById.Dispose();
            }

            if (m_ShowSimpleMessage != null)
            {
                m_ShowSimpleMessage.Dispose();
            }

            if (m_SendVoiceMsg != null)
            {
                m_SendVoiceMsg.Dispose();
            }

            if (m_RequestBroadcastTranslationResult != null)
            {
                m_RequestBroadcastTranslationResult.Dispose();
            }

            if (m_UpdateRecordPermission != null)
            {
                m_UpdateRecordPermission.Dispose();
            }

            if (m_Traceback != null)
            {
                m_Traceback.Dispose();
            }

            if (m_loadCompOk != null)
            {
                m_loadCompOk.Dispose();
            }

            if (m_loadCompFail != null)
            {
                m_loadCompFail.Dispose();
            }

            // Unregisters every listener in m_dicFuns and then drops the registry.
            ClearAllLuaUIEventRefrence();
        }

        /// <summary>
        /// Returns true and the view only for a finished load; an id that is still loading gives
        /// false and a null view.
        /// </summary>
        public bool IsLoaded(int wndid, out GameObject val)
        {
            val = null;
            if (m_dicLoaded.ContainsKey(wndid))
            {
                val = m_dicLoaded[wndid];
                return true;
            }

            return false;
        }

        // static method, 方便其他脚本调用, 不用每次FindObjectOfType
        public static bool IsLoaded(int wndid)
        {
            // Returns false when no manager exists instead of throwing.
            if (instance != null)
            {
                return instance.m_dicLoaded.ContainsKey(wndid);
            }
            return false;
        }

        /// <summary>
        /// Counts only window loads; pending component loads in m_CompLoading are not considered.
        /// </summary>
        public bool IsLoading()
        {
            return (m_dicLoading.Count != 0);
        }

        /// <summary>
        /// Builds a one-bit mask for the layer. For example, layer 5 gives 32: OR sets that bit in
        /// cullingMask and AND with its complement clears it. C# masks the shift count to five
        /// bits, so layer 32 would act as layer 0.
        /// </summary>
        public void DoShowUICameraLayer(int layer, bool bShow)
        {
            if (MainCamera != null)
            {
                int target = 1 << layer;
                if (bShow) {
                    MainCamera.cullingMask |= target;
                }
                else {
                    MainCamera.cullingMask &= ~target;
                }
            }
        }

        /// <summary>
        /// Gives false when MainCamera is unset, the same answer as for a hidden layer.
        /// </summary>
        public bool IsCameraShowLayer(int layer)
        {
            if (MainCamera != null)
            {
                int layerMask = 1 << layer;
                return (MainCamera.cullingMask & layerMask) != 0;
            }

            return false;
        }

        /// <summary>
        /// Shows or hides the manager's whole GameObject. The getter gives false and the setter
        /// does nothing when no manager exists.
        /// </summary>
        static public bool Visible
        {
            get { return instance != null && instance.gameObject.activeSelf; }
            set
            {
                if (instance != null && instance.gameObject.activeSelf != value)
                {
                    instance.gameObject.SetActive(value);
                }
            }
        }

        /// <summary>
        /// A cached view re-runs OnViewLoadFinish at once, so the Lua success callback fires again
        /// with the same object. A pending load is ignored. Otherwise a coroutine starts, and its
        /// handle is stored only while IsReady is false, so m_dicLoading holds only loads that are
        /// still pending.
        /// </summary>
        private void LoadView(int id, int type)
        {
            if (m_dicLoaded.ContainsKey(id))
            {
                this.OnViewLoadFinish(id, type, m_dicLoaded[id]);
                return;
            }

            if (m_dicLoading.ContainsKey(id))
            {
                return;
            }

            CCoroutine handle = CCoroutineMgr.Inst.StartCoroutine(this.LoadViewAsync(id, type));
            if (!handle.IsReady())
            {
                m_dicLoading.Add(id, handle);
            }
        }

        #region component

        /// <summary>
        /// Works like LoadView but for components: it uses the component dictionaries and loads
        /// from the given resPath instead of a path derived from the type.
        /// </summary>
        private void LoadComp(int id, int typeID , string resPath)
        {
            if(m_CompLoaded.ContainsKey(id))
            {
                this.OnCompLoadFinish(id, typeID, m_CompLoaded[id], resPath);
                return;
            }

            if(m_CompLoading.ContainsKey(id))
            {
                return;
            }

            CCoroutine handle = CCoroutineMgr.Inst.StartCoroutine(LoadCompAsync(id, typeID, resPath));
            if (!handle.IsReady())
            {
                m_CompLoading.Add(id, handle);
            }

        }

        /// <summary>
        /// Cancels a pending load and destroys a loaded component after clearing its references; an
        /// unknown id does nothing. The m_CompInfoDic entry is left in place.
        /// </summary>
        private void UnLoadComp(int id)
        {
            if (m_CompLoading.ContainsKey(id))
            {
                CCoroutineMgr.Inst.CancelCoroutine(m_CompLoading[id]);
                m_CompLoading.Remove(id);
            }

            if (m_CompLoaded.ContainsKey(id))
            {
                GameObject view = m_CompLoaded[id];
                m_CompLoaded.Remove(id);
                CleanupRef(view);
                GameObject.Destroy(view);
            }


        }

        /// <summary>
        /// All three dictionaries are keyed by the uniqueId passed to LoadComponent.
        /// </summary>
        public Dictionary<int, GameObject> m_CompLoaded = new Dictionary<int, GameObject>();  //已经加载的组件
        public Dictionary<int, CCoroutine> m_CompLoading = new Dictionary<int, CCoroutine>(); //正在加载的组件
        public Dictionary<int, UICompInfo> m_CompInfoDic = new Dictionary<int, UICompInfo>(); //组件信息显示

        #endregion


        /// <summary>
        /// Widget type ids whose opening may trigger UnloadUnusedAssets; filled by
        /// ParseUnloadDesignData.
        /// </summary>
        private HashSet<int> m_unLoadResourcePanelSet = new HashSet<int>();

        /// <summary>
        /// Clears the set and reparses it. An exception is logged rather than thrown, so the set
        /// can end up partly filled: for "3,x", 3 is added before "x" fails.
        /// </summary>
        public void InitializeCleanResourcePanel()
        {
            try
            {
                m_unLoadResourcePanelSet.Clear();
                ParseUnloadDesignData();
            }
            catch(System.Exception ex)
            {
                Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Reads the Lua global GameSetting_Client.RESOURCE_CLEAN_WND.value as a comma-separated
        /// list, so "101,205" yields {101, 205}. If either table is missing, the set stays empty.
        /// </summary>
        private void ParseUnloadDesignData()
        {
            var luaEnv = XLuaManager.GetLuaEnv();
            LuaTable gameSettingClient = null;
            luaEnv.Global.Get<string, LuaTable>("GameSetting_Client", out gameSettingClient);
            if(gameSettingClient != null)
            {
                LuaTable resourceCleanWnd = null;
                gameSettingClient.Get<string, LuaTable>("RESOURCE_CLEAN_WND", out resourceCleanWnd);
                if(resourceCleanWnd != null)
                {
                    string widgetIssToUnload = null;
                    resourceCleanWnd.Get<string, string>("value", out widgetIssToUnload);
                    string[] widgetIdSplits = widgetIssToUnload.Split(new char[]{ ','});
                    for(int i = 0, count = widgetIdSplits.Length; i < count; ++i)
                    {
                        // Convert.ToInt32 throws FormatException for non-numeric or empty entries
                        // such as the middle of "1,,2"; InitializeCleanResourcePanel catches it.
                        int widgetId = Convert.ToInt32(widgetIdSplits[i]);
                        m_unLoadResourcePanelSet.Add(widgetId);
                    }
                }
            }
        }

        /// <summary>
        /// Starting at float.MinValue makes the first qualifying call always pass the interval
        /// check.
        /// </summary>
        private float m_lastCleanTime = float.MinValue;

        /// <summary>
        /// Unloads only for listed widget types, and at most once per s_CleanResourceTime seconds
        /// of Time.time; a listed type requested too soon is simply skipped.
        /// </summary>
        public void TryUnloadUnsedAssets(int widgetTypeId)
        {
            if(m_unLoadResourcePanelSet.Contains(widgetTypeId))
            {
                if(Time.time - m_lastCleanTime >= s_CleanResourceTime)
                {
                    CResourceMgr.Inst.UnloadUnusedAssets();
                    m_lastCleanTime = Time.time;
                }
            }
        }

        /// <summary>
        /// 读取指定面板资源并加载到指定根节点
        /// </summary>
        private IEnumerator<IWaitable> LoadViewAsync(int id, int type)
        {
            // The path comes from the window type. A missing resource leaves view null, and
            // OnViewLoadFinish then reports failure.
            WaitForResourceLoad wait = CResourceMgr.Inst.Load<GameObject>(UIDefine.GetHWndPath(type), false, false);
            yield return wait;
            
            GameObject view = null;
            if (wait.Resource != null)
            {
                view = GameObject.Instantiate(wait.Resource, Vector3.zero, Quaternion.identity) as GameObject;
            }

            this.OnViewLoadFinish(id, type, view);
        }

        private IEnumerator<IWaitable> LoadCompAsync(int id, int type, string resPath)
        {
            // Same flow as LoadViewAsync, but resPath is used directly; layout is done in
            // OnCompLoadFinish.
            WaitForResourceLoad wait = CResourceMgr.Inst.Load<GameObject>(resPath, false, false);
            yield return wait;

            GameObject view = null;
            if (wait.Resource != null)
            {
                view = GameObject.Instantiate(wait.Resource, Vector3.zero, Quaternion.identity) as GameObject;
            }

            this.OnCompLoadFinish(id, type, view, resPath);
        }

        /// <summary>
        /// The loading entry is dropped first so IsLoading and the empty-queue check below see the
        /// finished state. m_dicWndInfo[id] must exist, which LoadWidget ensures, because both
        /// callbacks read it.
        /// </summary>
        private void OnViewLoadFinish(int id, int type, GameObject view)
        {
            if (m_dicLoading.ContainsKey(id))
            {
                m_dicLoading[id] = null;
                m_dicLoading.Remove(id);
            }

            if (view == null)
            {
                Debugger.LogError("Load UIModule Error:" + UIDefine.GetHWndPath(type), null);
                if (m_loadWidgetFail != null)
                {
                    m_loadWidgetFail.Call(id, m_dicWndInfo[id].m_nWidgetType, false,
                                            m_dicWndInfo[id].m_szVariableName, m_dicWndInfo[id].m_nTblIndex);
                }
                return;
            }

            // Broadcast when the last pending window load succeeds, and also on a cache hit while
            // nothing is loading. The failure path returns before this point.
            if (m_dicLoading.Count == 0)
            {
                EventManager.Broadcast(EnumEventType.UILoadingQueueFinish);
            }

            // A cache-hit re-run passes the view that is already stored, and this guard keeps Add
            // from throwing on the duplicate key.
            if (!m_dicLoaded.ContainsKey(id))
            {
                m_dicLoaded.Add(id, view);
            }

            ResetAspectRatioFitterAnchorMax(view);


            // Anchors 0..1 with zero offsets stretch the view to the full size of CommonUIRoot.
            // The prefab root must have a RectTransform.
            var viewTrans = view.GetComponent<RectTransform>();

            viewTrans.SetParent(CommonUIRoot);

            viewTrans.localScale = Vector3.one;
            viewTrans.localPosition = Vector3.zero;
            viewTrans.anchorMin = Vector2.zero;
            viewTrans.anchorMax = Vector2.one;
            viewTrans.pivot = new Vector2(0.5f, 0.5f);
            viewTrans.offsetMin = Vector2.zero;
            viewTrans.offsetMax = Vector2.zero;

            //调整Canvas的sortingLayer
            WidgetInfo info = UIDefine.GetHWndInfo(type);

            // Raises the canvas order by ORDER_IN_LAYER_GAP per m_sortingInLayer step and keeps
            // the prefab's own order as the remainder: a previous order of 2 at step 3 becomes 3 ×
            // gap + 2. A value of 0 or less leaves the order unchanged.
            Canvas newCmp = view.GetComponent<Canvas>();
            if (null != newCmp && info.m_sortingInLayer > 0)
            {
                int prevSortingOrder = newCmp.sortingOrder;
                newCmp.sortingOrder = ORDER_IN_LAYER_GAP * info.m_sortingInLayer + prevSortingOrder;
            }

            // Views are handed to Lua inactive; SetVisible_s can show them later.
            if (null != view && view.activeSelf)
            {
                view.SetActive(false);
            }

            // Lua receives the view, id, widget type, whether the widget is a window, variable
            // name and table index.
            if (null != m_loadWidgetOk)
            {
                m_loadWidgetOk.Call(view.gameObject, id, m_dicWndInfo[id].m_nWidgetType, info.m_bIswindow,
                                    m_dicWndInfo[id].m_szVariableName, m_dicWndInfo[id].m_nTblIndex);
            }
        }

        /// <summary>
        /// 组件加载完成后
        /// </summary>
        private void OnCompLoadFinish(int id, int type, GameObject view , string resPath)
        {

            // m_CompInfoDic[id] is read before the null check, so LoadComponent must have
            // registered the id even when loading fails.
            if (m_CompLoading.ContainsKey(id))
            {
                m_CompLoading[id] = null;
                m_CompLoading.Remove(id);
            }

            UICompInfo wndInfo = this.m_CompInfoDic[id];

            if (view == null)
            {
                Debugger.LogError("Load UIModule Error:" + resPath, null);

                if (null != m_loadCompFail)
                {
                    m_loadCompFail.Call(id, type);
                }
                return;
            }

            if (!m_CompLoaded.ContainsKey(id))
            {
                m_CompLoaded.Add(id, view);
            }

            var viewTrans = view.GetComponent<RectTransform>();

            viewTrans.SetParent(wndInfo.m_Parent);

            // Centre anchors and pivot with a zero anchoredPosition centre the component in its
            // parent at its prefab size, unlike windows, which stretch.
            viewTrans.anchorMin = new Vector2(0.5f, 0.5f);
            viewTrans.anchorMax = new Vector2(0.5f, 0.5f);
            viewTrans.pivot = new Vector2(0.5f,0.5f);

            viewTrans.localScale = Vector3.one;

            viewTrans.anchoredPosition = Vector3.zero;

            if(null != m_loadCompOk)
            {
                m_loadCompOk.Call(view , id , type);
            }


        }

        /// <summary>
        /// 解决lua代码控制ui时的比例适配问题
        /// </summary>
        /// <param name="view"></param>
        private void ResetAspectRatioFitterAnchorMax(GameObject view)
        {
            // Only active children are searched, since includeInactive is not set. FitInParent and
            // EnvelopeParent fitters get anchorMax (1,1); other modes are left alone.
            if (view)
            {
                AspectRatioFitter[] aspRationComps = view.GetComponentsInChildren<AspectRatioFitter>();
                if (aspRationComps != null)
                {
                    for (int i = 0, count = aspRationComps.Length; i < count; ++i)
                    {
                        AspectRatioFitter aspRatio = aspRationComps[i];
                        if(aspRatio.aspectMode == AspectRatioFitter.AspectMode.FitInParent ||
                            aspRatio.aspectMode == AspectRatioFitter.AspectMode.EnvelopeParent)
                        {
                            RectTransform aspRatioRect = aspRatio.gameObject.GetComponent<RectTransform>();
                            if(aspRatioRect)
                            {
                                aspRatioRect.anchorMax = new Vector2(1f, 1f);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ShowUI and CloseUI both forward to the same Lua function with true or false, and do
        /// nothing when it is unset.
        /// </summary>
        public void ShowUI(int wndId)
        {
            if(m_ShowWndById != null)
            {
                m_ShowWndById.Call(wndId, true);
            }
        }

        public void CloseUI(int wndId)
        {
            if (m_ShowWndById != null)
            {
                m_ShowWndById.Call(wndId, false);
            }
        }

        public void ShowSimpleMessage(string msgName)
        {
            if(m_ShowSimpleMessage != null)
            {
                m_ShowSimpleMessage.Call(msgName);
            }
        }

        /// <summary>
        /// The same Lua function also serves SendIMVoiceMsg, which passes (context, receiveId, msg)
        /// instead of (channelId, msg), so the Lua side receives either form.
        /// </summary>
        public void SendVoiceMsg(int channelId, string msg)
        {
            if (m_SendVoiceMsg != null)
            {
                m_SendVoiceMsg.Call(channelId, msg);
            }
        }

        public void SendIMVoiceMsg(EnumRecordContext context, UInt64 receiveId, string msg)
        {
            if (m_SendVoiceMsg != null)
            {
                m_SendVoiceMsg.Call(context, receiveId, msg);
            }
        }

        public void RequestBroadcastTranslationResult(int channelId, string voiceId, double voiceDuration, string translationResultStr)
        {
            if (m_RequestBroadcastTranslationResult != null)
            {
                //This is ChatPanel. IM use custom logic.
                m_RequestBroadcastTranslationResult.Call(EnumRecordContext.Chat, channelId, voiceId, voiceDuration, translationResultStr);
            }
        }

        /// <summary>
        /// The IM variant tags the call with EnumRecordContext.IM and puts the user id in the slot
        /// that chat uses for the channel id.
        /// </summary>
        public void RequestIMBroadcastTranslationResult(UInt64 toUserId, string voiceId, double voiceDuration, string translationResultStr)
        {
            if (m_RequestBroadcastTranslationResult != null)
            {
                m_RequestBroadcastTranslationResult.Call(EnumRecordContext.IM, toUserId, voiceId, voiceDuration, translationResultStr);
            }
        }

        /// <summary>
        /// Cancels a pending load, then clears references and destroys the loaded view. An unknown
        /// id returns quietly, and the m_dicWndInfo entry is kept.
        /// </summary>
        private void CloseView(int id)
        {
            if (m_dicLoading.ContainsKey(id))
            {
                CCoroutineMgr.Inst.CancelCoroutine(m_dicLoading[id]);
                m_dicLoading.Remove(id);
            }
            GameObject view;
            if (!m_dicLoaded.TryGetValue(id, out view))
            {
                return;
            }
            m_dicLoaded.Remove(id);

            CleanupRef(view);

            GameObject.Destroy(view);
        }

        /// <summary>
        /// Public entry to the reference cleanup used before a view or component is destroyed.
        /// </summary>
        public void CleanupRef(GameObject asset)
        {
            CleanupInstanceRef(asset);
        }

        private void CleanupInstanceRef(GameObject asset)
        {
            CleanImage(asset);
            CleanRawImage(asset);
            CleanTimeline(asset);
        }

        private static void CleanImage(GameObject asset)
        {
            // Passing true includes inactive children, so hidden images also drop their materials.
            var images = asset.GetComponentsInChildren<Image>(true);
            for (int i = 0, count = images.Length; i < count; ++i) {
                images[i].material = null;
            }
        }

        private void CleanRawImage(GameObject asset)
        {
            // Drops both texture and material from each RawImage, inactive ones included.
            var rawimages = asset.GetComponentsInChildren<RawImage>(true);
            for (int i = 0, count = rawimages.Length; i < count; ++i) {
                rawimages[i].texture = null;
                rawimages[i].material = null;
            }
        }

        private void CleanTimeline(GameObject asset)
        {
            // Without includeInactive, only listeners on active objects are found and destroyed.
            var playableDirectorListeners = asset.GetComponentsInChildren<PlayableDirectorListener>();
            for (int i = 0; i < playableDirectorListeners.Length; ++i)
            {
                GameObject.Destroy(playableDirectorListeners[i]);
            }
        }

        /// <summary>
        /// Moves the view's Canvas onto the eTop sorting layer. Views that aren't loaded or have no
        /// Canvas are left unchanged.
        /// </summary>
        private void BringToLayerTop(int id, int type)
        {
            GameObject nextWnd = null;
            bool val = m_dicLoaded.TryGetValue(id, out nextWnd);
            if (val && nextWnd != null)
            {
                var child_canvas = nextWnd.GetComponent<Canvas>();
                if (child_canvas != null)
                {
                    var childSor = child_canvas.sortingLayerName;
                    child_canvas.sortingLayerName = EnumSortingLayer.eTop;
                }
            }
        }

        #region Voice Related

        /// <summary>
        /// Raises the flag, stores the context and broadcasts the start, then cancels any recording
        /// in progress before starting a new one. It needs a live manager.
        /// </summary>
        public static void StartRecord(VoiceRecordInfo recordInfo)
        {
            SoundManager.Inst.IsRecordingOrSpeaking = true;
            instance.recordInfo = recordInfo;
            EventManager.Broadcast(EnumEventType.OnVoiceRecordStart);
            VoiceManager.CancelRecord();
            VoiceManager.StartRecord();
        }

        /// <summary>
        /// Cancel discards the recording while the other branch stops it normally; the recording
        /// flag is cleared in both cases.
        /// </summary>
        public static void StopRecord(bool cancel)
        {
            if (cancel)
            {
                VoiceManager.CancelRecord();
            }
            else
            {
                VoiceManager.StopRecord();
            }
            SoundManager.Inst.IsRecordingOrSpeaking = false;
        }

        public static void PlayVoice(string voiceId)
        {
            // Null or empty ids are ignored.
            if (!string.IsNullOrEmpty(voiceId)) {
                VoicePlayInfo playInfo = new VoicePlayInfo(voiceId, null);
                UIManager.PlayVoice(playInfo);
            }
        }

        /// <summary>
        /// Requesting the voice that is already playing stops it and runs the completion path, so a
        /// second tap toggles it off. Any other id replaces playInfo and plays from the cache file
        /// at VOICE_CACHE_DIR + voiceId, downloading the file first if it is missing.
        /// </summary>
        public static void PlayVoice(VoicePlayInfo playInfo)
        {
            if (instance == null)
                return;

            var fileName = HTTPHelper.VOICE_CACHE_DIR + playInfo.voiceId;

            // 内容相同, 停止播放 
            if (instance.playInfo.voiceId == playInfo.voiceId)
            {
                StopPlay();
                instance.OnPlayCompletion(fileName);
            }
            else
            {
                var voiceId = playInfo.voiceId;
                instance.playInfo = playInfo;
                SoundManager.Inst.IsRecordingOrSpeaking = true;

                if (File.Exists(fileName))
                {
                    CVoiceMgr.Inst.SetAlreadyBeenPlayed(voiceId);
                    EventManager.Broadcast<string>(EnumEventType.OnVoicePlayStart, voiceId);
                    VoiceManager.Play(fileName);
                }
                else
                {
                    SingletonBehaviour<AmazonS3Manager>.Instance.GetVoice(voiceId, HTTPHelper.CACHE_DIR, (success, result) =>
                    {
                        // The result is dropped if the manager is gone or the download succeeded
                        // for a different voice. A failed download resets playInfo and the flag so
                        // the next request starts clean.
                        if (instance != null && (!success || result.EndsWith(voiceId)))
                        {
                            if (success)
                            {
                                CVoiceMgr.Inst.SetAlreadyBeenPlayed(voiceId);
                                EventManager.Broadcast<string>(EnumEventType.OnVoicePlayStart, voiceId);
                                VoiceManager.Play(fileName);
                            }
                            else
                            {
                                instance.playInfo = new VoicePlayInfo(null, null);
                                SoundManager.Inst.IsRecordingOrSpeaking = false;
                            }
                        }
                    });
                }
            }
        }

        // 停止语音播放
        private static void StopPlay()
        {
            // Stops playback through AndroidVoice directly.
            AndroidVoice.StopPlay();
        }

        /// <summary>
        /// "noSaveFileCondition" only clears the flag; any other failure shows RECORDDING_FAILED
        /// and broadcasts an unsuccessful finish.
        /// </summary>
        private void OnRecordFailed(string arg)
        {
            SoundManager.Inst.IsRecordingOrSpeaking = false;
            var isNoSaveFileCondition = arg.Equals("noSaveFileCondition", StringComparison.Ordinal);
            if (isNoSaveFileCondition)
            {
                return;
            }

            UIManager.instance.ShowSimpleMessage("RECORDDING_FAILED");
            EventManager.Broadcast(EnumEventType.OnVoiceRecordFinish, false);
        }

        /// <summary>
        /// Success args are "path,duration". "/v/a.amr,3.2" is uploaded with 3.2 seconds, while a
        /// duration under 1, including one that fails to parse and stays 0, shows a message and
        /// deletes the file. The finish event is broadcast before this validation.
        /// </summary>
        private void OnRecordSuccess(string arg)
        {
            SoundManager.Inst.IsRecordingOrSpeaking = false;
            var isNoSaveFileCondition = arg.Equals("noSaveFileCondition", StringComparison.Ordinal);
            Debug.LogWarning("[OnRecordSuccess] " + isNoSaveFileCondition + " arg=" + arg);
            if (isNoSaveFileCondition)
            {
                return;
            }

			EventManager.Broadcast<bool>(EnumEventType.OnVoiceRecordFinish, true);
            string[] result = arg.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (result.Length != 2)
            {
                Debugger.LogError("Voice Record Callback Params Error!");
                return;
            }

            //成功: 文件路径 , 时长
			String path = result[0];
            double duration = 0;
            double.TryParse(result[1], out duration);

            if (duration < 1)
            {
                UIManager.instance.ShowSimpleMessage("RECORDING_TIME_TOO_SHORT");
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                return;
            }
            HTTPHelper.UploadVoice(path, instance.recordInfo, duration);
        }

        private void OnPlayCompletion(string arg)
        {
            // arg is a file path, and its file name is taken as the voice id: ".../abc" gives
            // "abc".
            var voiceId = Path.GetFileName(arg);

            EventManager.Broadcast<string>(EnumEventType.OnVoicePlayFinish, voiceId);

            CVoiceMgr.RemoveAutoPlayVoice(voiceId);

            // Resetting to a null id lets PlayVoice treat the next request as a new voice.
            instance.playInfo = new VoicePlayInfo(null, null);      //目前置为空
            SoundManager.Inst.IsRecordingOrSpeaking = false;
        }

        /// <summary>
        /// Errors and interrupts reuse the completion path so the play state and flag are reset the
        /// same way.
        /// </summary>
        private void OnPlayError(string arg)
        {
            Debugger.Log("play error:" + arg, null);
            this.OnPlayCompletion(arg);
        }

        private void OnPlayInterrupt(string arg)
        {
            this.OnPlayCompletion(arg);
        }

        /// <summary>
        /// Forwards VoiceManager.m_bRecordPermitted to Lua; the event's arg is not used.
        /// </summary>
        private void OnUpdateRecordPermission(string arg)
        {
            if (m_UpdateRecordPermission != null)
            {
                m_UpdateRecordPermission.Call(VoiceManager.m_bRecordPermitted);
            }
        }

        #endregion

        /// <summary>
        /// Cancels pending window loads only; component loads are left untouched.
        /// </summary>
        private void StopLoadingUIs()
        {
            foreach (CCoroutine routine in m_dicLoading.Values) {
                CCoroutineMgr.Inst.CancelCoroutine(routine);
            }
            m_dicLoading.Clear();
        }

        /// <summary>
        /// Unlike CloseView, views are destroyed here without CleanupRef.
        /// </summary>
        private void CloseAllViews()
        {    
            StopLoadingUIs();

			foreach (GameObject gameObject in m_dicLoaded.Values) {
				GameObject.Destroy(gameObject);
			}
            m_dicLoaded.Clear();
        }

        /// <summary>
        /// Does nothing for an unknown id or when the view is already in the requested state.
        /// </summary>
        private void SetVisible(int id, bool bVisible)
        {
            GameObject gameObject = null; 
			if (m_dicLoaded.TryGetValue(id, out gameObject) && gameObject.activeSelf != bVisible) {
				gameObject.SetActive(bVisible);
			}
        }

        public static void TryUnloadAssets(int widgetTypeId)
        {
            // Like the static wrappers below, this dereferences instance without a null check.
            instance.TryUnloadUnsedAssets(widgetTypeId);
        }

        /// <summary>
        /// 加载一个窗体
        /// 引擎供lua调用
        /// </summary>
        public static void LoadWidget(int nWidgetId, int nWidgetType, string szVariableName, int nTblIndex)
        {
            // The info is stored, overwriting any earlier entry, before loading starts, because
            // OnViewLoadFinish reads it even on a cache hit.
            var wndInfo = new UIWndInfo(nWidgetId, nWidgetType, szVariableName, nTblIndex);

            instance.m_dicWndInfo[nWidgetId] = wndInfo;
            instance.LoadView(nWidgetId, nWidgetType);
        }

        public static void UnloadWidget(int nWidgetId)
        {
            instance.CloseView(nWidgetId);
        }

        public static void ShowUICameraLayer(int layer, bool bShow)
        {
            instance.DoShowUICameraLayer(layer, bShow);
        }

        public static bool IsCameraShowLayer_s(int layer)
        {
            bool ret = instance.IsCameraShowLayer(layer);
            return ret;
        }

        public static void BringWndToTop(int nWidgetId, int nWidgetType)
        {
            instance.BringToLayerTop(nWidgetId, nWidgetType);
        }

        public static void SetVisible_s(int nWidgetId, bool nVisible)
        {
            instance.SetVisible(nWidgetId, nVisible);
        }

        /// <summary>
        /// Copies len bytes from unmanaged memory into a managed array, and LoadImage replaces the
        /// texture with the decoded image. strbuf must stay valid for len bytes during the copy.
        /// </summary>
        public static void UpdateTexture2DData(Texture2D tex_ref, IntPtr strbuf, int len)
        {
            byte[] loadBytes = new byte[len];
            Marshal.Copy(strbuf, loadBytes, 0, len);

            tex_ref.LoadImage(loadBytes);

            //disturbe the image for 16777215
            CTextureUtility.DisturbCaptchaImage(tex_ref, 0xFFFFFF, 0);

        }

        public static Camera Unity_GetMainCamera()
        {
            // Returns CMainCamera.Main, or null when it is unset.
            var main = CMainCamera.Main == null ? null : CMainCamera.Main;
            return main;
        }

        public static void LoadComponent(int uniqueId , int compTypeId , GameObject parent , string resPath)
        {
            // parent must not be null, since its transform becomes the component's parent in
            // OnCompLoadFinish.
            UICompInfo info = new UICompInfo
            {
                m_UniqueId = uniqueId,
                m_CompTypeId = compTypeId,
                m_Parent = parent.transform,
            };

            instance.m_CompInfoDic[uniqueId] = info;
            instance.LoadComp(uniqueId, compTypeId, resPath);
      
        }

        public static void UnLoadComponent(int uniqueId)
        {
            instance.UnLoadComp(uniqueId);
        }

        #region register listener for unity and lua delegate
        #region register

        /// <summary>
        /// Each RegUnityAction variant wraps the event and action, stores them under a fresh index,
        /// hooks the action up and returns the index Lua needs for Unity_UnRegisterLuaFun. A reused
        /// index would make Add throw.
        /// </summary>
        private int RegUnityAction(ref UnityEvent objEvent, ref UnityAction action)
        {
            UnityActionData data = new UnityActionData(ref objEvent, ref action);
            int funcIndex = data.GenNewFuncIndex();
            m_dicFuns.Add(funcIndex, data);
            data.RegistAction();
            return funcIndex;
        }

        private int RegUnityAction(ref UnityEvent<string> objEvent, ref UnityAction<string> action)
        {
            UnityActionData<string> data = new UnityActionData<string>(ref objEvent, ref action);
            int funcIndex = data.GenNewFuncIndex();
            m_dicFuns.Add(funcIndex, data);
            data.RegistAction();
            return funcIndex;
        }

        private int RegUnityActionBool(ref UnityEvent<bool> objEvent, ref UnityAction<bool> action)
        {
            UnityActionData<bool> data = new UnityActionData<bool>(ref objEvent, ref action);
            int funcIndex = data.GenNewFuncIndex();
            m_dicFuns.Add(funcIndex, data);
            data.RegistAction();
            return funcIndex;
        }

        private int RegUnityActionVector2(ref UnityEvent<Vector2> objEvent, ref UnityAction<Vector2> action)
        {
            UnityActionData<Vector2> data = new UnityActionData<Vector2>(ref objEvent, ref action);
            int funcIndex = data.GenNewFuncIndex();
            m_dicFuns.Add(funcIndex, data);
            data.RegistAction();
            return funcIndex;
        }

        private int RegUnityAction(ref UnityEvent<int> objEvent, ref UnityAction<int> action)
        {
            UnityActionData<int> data = new UnityActionData<int>(ref objEvent, ref action);
            int funcIndex = data.GenNewFuncIndex();
            m_dicFuns.Add(funcIndex, data);
            data.RegistAction();
            return funcIndex;
        }

        public static void Unity_UnRegisterLuaFun(int n)
        {
            // Unknown indexes are ignored, so a repeated unregister is harmless.
            if (instance.m_dicFuns.ContainsKey(n))
            {
                var delegateHandler = instance.m_dicFuns[n];

                //移除事件
                delegateHandler.UnregistAction();
                instance.m_dicFuns.Remove(n);
            }
        }

        private void ClearAllLuaUIEventRefrence()
        {
            // The loop only unregisters without changing m_dicFuns, so enumerating Keys stays
            // valid.
            foreach (var n in m_dicFuns.Keys)
            {
                var delegateHandler = m_dicFuns[n];
                //移除事件
                delegateHandler.UnregistAction();
            }
            m_dicFuns = null;

        }

        public static void Unity_ClearClickCallback(Button button)
        {

            // A null button is logged and ignored; otherwise every runtime listener on onClick is
            // removed.
            if (button == null) {
                Debugger.LogError("button in Unity_ClearClickCallback is null, please check");
                return;
            }
            button.onClick.RemoveAllListeners();
        }

        #endregion

        #endregion
    }
}
