/*
 * Static helpers that Lua calls on UIManager, and a blur component. The earth and play-mode pairs
 * render a model off screen into a RawImage. Each uses a camera GameObject, named by identifier
 * and parented to UIManager, that draws into a temporary RenderTexture. The matching Destroy call
 * finds that object by the same identifier, releases the texture, removes the camera and lowers
 * renderObjectOrthographicCamsCount. The rest measures text, maps positions between
 * RectTransforms, refreshes localised UI, loads and controls timelines, toggles blur and runs a
 * small-file write test. UnoBlurCommandBuffer attaches a command buffer that blurs the camera
 * image into _GrabBlurTexture.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using RENNOTIA;
using System.Collections.Generic;
using BRASABEX.Game;
using BRASABEX.Engine;
using BRASABEX.Engine.Network;
using XLua;
using BRASABEX.Engine.Common;
using System.IO;
using UnityEngine.Playables;

namespace BRASABEX.UI
{
    public partial class UIManager : MonoBehaviour
    {
        static private int m_JoyStickPressFingerId = -1;
        protected static int ORDER_IN_LAYER_GAP = 10000;

        /// <summary>
        /// 创建地球模型
        /// </summary>
        public static void Unity_UGUICreateEarthModelTexture(string identifier, RawImage targetRawImage, float modelRotation, XLua.LuaFunction f, XLua.LuaTable luaObj)
        {
            // A null target logs and returns before any camera or texture is created.
            if (targetRawImage == null)
            {
                Debugger.LogError("targetRawImage is NULL!!");
                return;
            }

            RenderTexture earthModelTemporary = null;
            Transform earthModelParent = null;
            if (UIManager.instance != null)
            {
                // A null identifier is replaced so Transform.Find receives a string.
                if (identifier == null)
                {
                    identifier = String.Empty;
                }

                // The container is looked up by name (or path) under UIManager's transform, where
                // the else branch creates it.
                var searchResult = instance.transform.Find(identifier);

                // Reuse path: the existing camera and texture are kept, earlier render objects are
                // destroyed and a new eEarthFx object is built under ModelRoot. modelRotation is
                // applied only when the container is first created.
                if (searchResult != null)
                {
                    earthModelTemporary = searchResult.GetComponent<Camera>().targetTexture;
                    earthModelParent = searchResult.Find("ModelRoot");
                    var earthGos = searchResult.GetComponentsInChildren<CRenderObject>(true);
                    for (int i = 0; i < earthGos.Length; ++i)
                    {
                        earthGos[i].Destroy();
                    }
                    var earthBg = CRenderObject.CreateRenderObject(EnumROType.eEarthFx, earthModelParent.gameObject, "RenderObject", 1);
                    earthBg.Layer = LayerDefine.UIFX;
                    targetRawImage.material.SetTexture("_MainTex", earthModelTemporary);
                    // The Lua function receives luaObj first and the new render object second.
                    f.Call(luaObj, earthBg);
                }
                else
                {
                    GameObject earthModelContainerGo = new GameObject(identifier);
                    Camera earthModelCamera = earthModelContainerGo.AddComponent<Camera>();
                    earthModelCamera.clearFlags = CameraClearFlags.SolidColor;
                    earthModelCamera.backgroundColor = new UnityEngine.Color(0, 0, 0, 0);
                    // The camera draws only the UIFX layer, the layer the earth render object is
                    // put on.
                    earthModelCamera.cullingMask = 1 << LayerDefine.UIFX;
                    earthModelCamera.orthographic = false;
                    var w = 762;
                    var h = 407;
                    earthModelCamera.fieldOfView = 30;
                    earthModelCamera.farClipPlane = 100;
                    earthModelCamera.nearClipPlane = 0.1f;
                    earthModelCamera.depth = -10;
                    earthModelCamera.transform.parent = UIManager.instance.transform;
                    earthModelCamera.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    earthModelCamera.transform.localScale = Vector3.one;
                    earthModelCamera.transform.localPosition = Vector3.zero;

                    earthModelCamera.orthographicSize = 1;
                    // Each new container is placed 3 units further along z by the camera count.
                    // Example: with a count of 2, the camera sits at z = 6 and the count becomes
                    // 3. This world position overrides the localPosition set above.
                    earthModelCamera.transform.position = new Vector3(0, 0, UIManager.instance.renderObjectOrthographicCamsCount * 3);
                    UIManager.instance.renderObjectOrthographicCamsCount++;

                    var _earthModelParent = new GameObject("ModelRoot");
                    _earthModelParent.transform.parent = earthModelContainerGo.transform;
                    // modelRotation becomes the yaw of ModelRoot, turning the earth inside the
                    // camera's view.
                    _earthModelParent.transform.localRotation = Quaternion.Euler(0f, modelRotation, 0);
                    _earthModelParent.transform.localScale = Vector3.one;
                    _earthModelParent.transform.localPosition = new Vector3(0, 0, 0);

                    //模型RenderTexture
                    var modelRenderTexture = RenderTexture.GetTemporary(w, h, 24, RenderTextureFormat.ARGB32);
                    // The texture is bound to the camera, where later Create and Destroy calls
                    // find it through targetTexture. Destroy hands it back with ReleaseTemporary.
                    modelRenderTexture.wrapMode = TextureWrapMode.Clamp;
                    modelRenderTexture.filterMode = FilterMode.Bilinear;
                    modelRenderTexture.anisoLevel = 0;
                    earthModelCamera.targetTexture = modelRenderTexture;
                    earthModelTemporary = modelRenderTexture;

                    earthModelParent = _earthModelParent.transform;
                    var earthBg = CRenderObject.CreateRenderObject(EnumROType.eEarthFx, earthModelParent.gameObject, "RenderObject", 1);
                    earthBg.Layer = LayerDefine.UIFX;
                    var lF = f; var lS = luaObj;
                    targetRawImage.material.SetTexture("_MainTex", earthModelTemporary);
                    lF.Call(lS, earthBg);
                }
            }
        }

        /// <summary>
        /// 销毁地球模型
        /// </summary>
        public static void Unity_UGUIDestroyEarthModelTexture(string identifier, RawImage targetRawImage)
        {
            if (targetRawImage == null)
            {
                Debugger.LogError("targetRawImage is NULL!!");
                return;
            }


            if (UIManager.instance != null)
            {
                if (identifier == null)
                {
                    identifier = String.Empty;
                }
                var searchResult = instance.transform.Find(identifier);
                if (searchResult != null)
                {
                    // The RawImage is cleared first so it stops showing the texture released
                    // below.
                    targetRawImage.material.SetTexture("_MainTex", null);

                    //RenderTexture
                    RenderTexture _renderTexture = searchResult.GetComponent<Camera>().targetTexture;
                    // Render objects are destroyed through their own Destroy before the container
                    // GameObject is removed.
                    var earthGos = searchResult.GetComponentsInChildren<CRenderObject>(true);
                    for (int i = 0; i < earthGos.Length; ++i)
                    {
                        earthGos[i].Destroy();
                    }

                    // Object.Destroy takes effect at the end of the frame, while the texture is
                    // released immediately after this call.
                    UnityEngine.Object.Destroy(searchResult.gameObject);

                    if (_renderTexture != null)
                    {
                        RenderTexture.ReleaseTemporary(_renderTexture);
                    }



                    // The count is lowered but never below 0. Example: destroying with a count of
                    // 0 leaves it at 0.
                    UIManager.instance.renderObjectOrthographicCamsCount--;
                    if (UIManager.instance.renderObjectOrthographicCamsCount < 0)
                    {
                        UIManager.instance.renderObjectOrthographicCamsCount = 0;
                    }
                }
                else
                {
                    // An unknown identifier logs an error and leaves the count unchanged.
                    Debugger.LogError("Specified identifier GameObject Cannot Found!!2");
                    return;
                }
            }
        }


        public static Vector3 ScreenToWorldPoint(Vector3 pos, GameObject billBoard)
        {
            // The billboard's Canvas must be present; its worldCamera does the conversion. With no
            // world camera the result is Vector3.zero.
            var canvasRoot = billBoard.GetComponent<Canvas>();
            var uiCam = canvasRoot.worldCamera;
            if (uiCam == null)
            {
                return Vector3.zero;
            }

            return uiCam.ScreenToWorldPoint(pos);
        }

        /// <summary>
        /// 创建解锁模式模型
        /// </summary>
        public static void Unity_UGUICreatePlayModeUnLockFxTexture(string identifier, RawImage targetRawImage, string playModeResPath, XLua.LuaFunction f, XLua.LuaTable luaObj)
        {
            if (targetRawImage == null)
            {
                Debugger.LogError("targetRawImage is NULL!!");
                return;
            }

            RenderTexture playModeUnLockTemporary = null;
            if (UIManager.instance != null)
            {
                if (identifier == null)
                {
                    identifier = String.Empty;
                }
                var searchResult = instance.transform.Find(identifier);

                // If the container already exists, only its children are destroyed. No prefab is
                // loaded and the Lua function is not called on this path.
                if (searchResult != null)
                {
                    Extensions.DestroyChildren(searchResult);
                }
                else
                {
                    GameObject playModeUnLockContainerGo = new GameObject(identifier);
                    Camera modelCamera = playModeUnLockContainerGo.AddComponent<Camera>();
                    modelCamera.clearFlags = CameraClearFlags.SolidColor;
                    modelCamera.backgroundColor = new UnityEngine.Color(0, 0, 0, 0);
                    // This camera draws only the Effect_3D layer, the layer CanvasBg is put on.
                    modelCamera.cullingMask = 1 << LayerDefine.Effect_3D;
                    modelCamera.orthographic = false;
                    int w = 910;
                    int h = 512;
                    modelCamera.fieldOfView = 60;
                    modelCamera.farClipPlane = 1000;
                    modelCamera.nearClipPlane = 0.3f;
                    modelCamera.depth = -10;
                    modelCamera.transform.parent = UIManager.instance.transform;
                    modelCamera.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    modelCamera.transform.localScale = Vector3.one;
                    modelCamera.transform.localPosition = Vector3.zero;
                    // The count is raised, but unlike the earth camera this one stays at
                    // UIManager's origin.
                    UIManager.instance.renderObjectOrthographicCamsCount++;

                    // CanvasBg is a holder at a fixed scale and offset in front of the camera; the
                    // loaded prefab is placed under it.
                    var _canvasBg = new GameObject("CanvasBg");
                    _canvasBg.transform.parent = playModeUnLockContainerGo.transform;
                    _canvasBg.transform.localRotation = Quaternion.Euler(0f, 0f, 0);
                    _canvasBg.transform.localScale = Vector3.one * 0.009611134f;
                    _canvasBg.transform.localPosition = new Vector3(0, 0.669f, 8.929f);
                    _canvasBg.layer = LayerDefine.Effect_3D;

                    // The prefab path is built from playModeResPath. Example: "Lock" gives
                    // ui/prefab/component/Lock.prefab.
                    CCoroutineMgr.Inst.StartCoroutine(instance.LoadUIPrefabAsync(string.Format("ui/prefab/component/{0}.prefab",playModeResPath), delegate (GameObject playModeGo)
                    {
                        if (playModeGo == null)
                        {
                            Debugger.LogError("LoadUIPrefabAsync:PlayModeImg is NULL!!");
                            return;
                        }

                        // A RawImage destroyed during the load logs an error; no texture is
                        // created.
                        if (targetRawImage == null)
                        {
                            Debugger.LogError("LoadUIPrefabAsync:targetRawImage is Destroy!!");
                            return;
                        }

                        // If the container was destroyed before the load finished, the loaded
                        // prefab is destroyed too and nothing else happens.
                        if (modelCamera == null)
                        {
                            UnityEngine.Object.Destroy(playModeGo);
                            return;
                        }

                        //模型RenderTexture
                        var modelRenderTexture = RenderTexture.GetTemporary(w, h, 24, RenderTextureFormat.ARGB32);
                        // The texture is created only after the prefab has arrived; mipmaps are
                        // turned off below.
                        modelRenderTexture.wrapMode = TextureWrapMode.Clamp;
                        modelRenderTexture.filterMode = FilterMode.Bilinear;
                        modelRenderTexture.anisoLevel = 0;
                        modelRenderTexture.autoGenerateMips = false;
                        modelRenderTexture.useMipMap = false;
                        modelCamera.targetTexture = modelRenderTexture;
                        playModeUnLockTemporary = modelRenderTexture;

                        var lF = f; var lS = luaObj;
                        targetRawImage.material.SetTexture("_MainTex", playModeUnLockTemporary);
                        playModeGo.transform.parent = _canvasBg.transform;
                        playModeGo.transform.localPosition = Vector3.zero;
                        playModeGo.transform.localScale = Vector3.one;
                        // The Lua function receives luaObj, the camera and the loaded prefab.
                        lF.Call(lS, modelCamera, playModeGo);
                    }));
                }
            }
        }

        /// <summary>
        /// 销毁怪物解锁模式模型
        /// </summary>
        public static void Unity_UGUIDestroyPlayModeUnLockFxTexture(string identifier, RawImage targetRawImage)
        {
            if (targetRawImage == null)
            {
                Debugger.LogError("targetRawImage is NULL!!");
                return;
            }


            if (UIManager.instance != null)
            {
                if (identifier == null)
                {
                    identifier = String.Empty;
                }
                var searchResult = instance.transform.Find(identifier);
                if (searchResult != null)
                {
                    targetRawImage.material.SetTexture("_MainTex", null);

                    //RenderTexture.
                    RenderTexture playModeUnLockTemporary = searchResult.GetComponent<Camera>().targetTexture;
                    // The texture is released before the container is removed.
                    if (playModeUnLockTemporary != null)
                    {
                        RenderTexture.ReleaseTemporary(playModeUnLockTemporary);
                    }

                    // DestroyImmediate, unlike the earth path, removes the container at once, so a
                    // Create with the same identifier later in the frame builds a fresh one.
                    UnityEngine.Object.DestroyImmediate(searchResult.gameObject);

                    UIManager.instance.renderObjectOrthographicCamsCount--;
                    if (UIManager.instance.renderObjectOrthographicCamsCount < 0)
                    {
                        UIManager.instance.renderObjectOrthographicCamsCount = 0;
                    }
                }
                else
                {
                    Debugger.LogError("Specified identifier GameObject Cannot Found!!2");
                    return;
                }
            }
        }

        public static void Unity_UGUIRotate(Transform transform, Vector3 eulerAngles)
        {
            // Transform.Rotate turns by the given Euler angles relative to the current rotation,
            // in local space by default.
            transform.Rotate(eulerAngles);
        }

        public static float GetAngleFromYAxis(Vector3 pos)
        {
            // The angle is measured between up and -pos in the xy plane, unsigned from 0 to 180.
            // Example: pos (0, -1) gives 0, and pos (1, 0) gives 90.
            var right2D = new Vector2(pos.x, pos.y);
            right2D = Vector2.zero - right2D;

            float a = Vector2.Angle(Vector2.up, right2D);
            return a;
        }

        public static int GetTextContentLength(string txt)
        {
            // Counts UTF-16 code units, so a character outside the basic plane counts as 2.
            return txt.Length;
        }

        public static void SetStr4TextByIdx(Text txt, int idx, string content)
        {
            // Appends the single character at idx. Example: content "abc" with idx 1 appends "b";
            // idx 3 appends nothing.
            if (content.Length < (idx + 1))
                return;
            txt.text = string.Format("{0}{1}", txt.text, content.Substring(idx, 1));
        }

        public static bool Unity_InRaycastScope(GameObject go, PointerEventData eventData)
        {
            List<RaycastResult> rets = new List<RaycastResult>();
            // Raycasts through every raycaster at the pointer's position. The result is true only
            // if go itself is hit; a hit on one of its children does not count.
            UnityEngine.EventSystems.EventSystem.current.RaycastAll(eventData, rets);
            if (rets.Count > 0)
            {
                foreach (RaycastResult ret in rets)
                {
                    if (ret.gameObject == go)
                        return true;
                }
            }
            return false;
        }

        public static void Unity_EnableMainCameraBlur(bool enable)
        {
            // The blur components react in their next Update, where the command buffer is built or
            // removed.
            instance._worldBlurCommandBuffer.EnabledBlur = enable;
        }

        public static void Unity_EnableARCameraBlur(bool enable)
        {
            instance._arBlurCommandBuffer.EnabledBlur = enable;
        }

        /// <summary>
        /// 切换RectTransform的父节点，i.e. `from`目前是`to`的子节点，执行完此函数后
        /// `from`跳转到`to`的子节点下，但是其位置与操作前的视觉位置相同。
        /// 注意：`from`与`to`必须有相同的父亲
        /// </summary>
        /// <returns>返回from归属于to的localPosition</returns>
        public static Vector3 SwitchToRectTransform(RectTransform from, RectTransform to)
        {
            if (from == null || to == null)
            {
                Debugger.LogError("SwitchToRectTransform from == null or to == null, please check");
                return Vector3.zero;
            }
            Vector2 localPos;
            // The offset runs from the pivot to the rect centre. Example: width 100 with pivot at
            // the left edge has xMin 0 and gives 50; with a centred pivot, xMin -50 gives 0.
            Vector2 fromPivotDerivedOffset = new Vector2(from.rect.width * 0.5f + from.rect.xMin,
                from.rect.height * 0.5f + from.rect.yMin);
            // A null camera in both RectTransformUtility calls treats the canvas as screen-space
            // overlay.
            Vector2 screenP = RectTransformUtility.WorldToScreenPoint(null, from.position);
            screenP += fromPivotDerivedOffset;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(to, screenP, null, out localPos);
            Vector2 pivotDerivedOffset = new Vector2(to.rect.width * 0.5f + to.rect.xMin,
                to.rect.height * 0.5f + to.rect.yMin);
            // The screen point of from's centre is turned into to's local space, taken relative to
            // to's centre and added to to.anchoredPosition.
            Vector2 result = to.anchoredPosition + localPos - pivotDerivedOffset;
            return new Vector3(result.x, result.y);
        }

        /// <summary>
        /// 获取文本的宽与高，必须要Fixed Height
        /// </summary>
        /// <returns>
        /// 返回Vector2， x:Preferred Width, y: Preferred Height
        /// </returns>
        public static Vector2 Unity_GetTextPreferredSize(Text obj, string str, float preferredWidth = 0f)
        {
            if (obj == null)
            {
                Debugger.LogError("Unity_GetTextPreferredSize obj == null");
                return Vector2.zero;
            }
            // The text's layout generator measures str, not the text the component currently
            // shows.
            TextGenerator textGen = obj.cachedTextGeneratorForLayout;
            var extents = new Vector2(preferredWidth, 0);
            var settings = obj.GetGenerationSettings(extents);

            float width = preferredWidth;
            float height = 0;
            // With preferredWidth 0, the unconstrained width is measured first and the height is
            // measured at that width. Otherwise width returns preferredWidth and the height is for
            // text wrapped to it.
            if (preferredWidth == 0)
            {
                width = textGen.GetPreferredWidth(str, settings);
                extents.x = width;
                settings = obj.GetGenerationSettings(extents);
            }
            height = textGen.GetPreferredHeight(str, settings);
            return new Vector2(width, height);
        }

        /// <summary>
        /// 加载公告信息
        /// </summary>
        /// <param name="eType">公告类型</param>
        /// <param name="handler">加载完成回调</param>
        public static void LoadBulletinInfo(int eType, LoadCompletedHandler handler, string urlName = "")
        {
            // Nothing starts without a handler and its completion callback. The coroutine runs on
            // GameMain, not on UIManager.
            if (handler == null || handler.OnLoadCompleted == null)
                return;
            GameMain.Inst.StartCoroutine(HTTPHelper.LoadBulletinInfo(eType, handler, urlName));
        }


        /// <summary>
        /// 应用语言变化
        /// </summary>
        public static void ApplyLanguageChange()
        {
            // CommonUIRoot is refreshed first, then everything under ResourceManager's transform
            // when that object exists.
            _DoApplyLanguageChange();
            if (ResourceManager.Instance != null)
            {
                _DoApplyLanguageChange(ResourceManager.Instance.transform);
            }
        }

        public static void _DoApplyLanguageChange(Transform transform = null)
        {
            // A null transform means CommonUIRoot. The starting transform itself is never checked,
            // only its descendants.
            if (transform == null)
                transform = instance.CommonUIRoot;

            int cnt = transform.childCount;
            for (int i = 0; i < cnt; i++)
            {
                Transform childTransform = transform.GetChild(i);
                LocalizeText ut = childTransform.GetComponent<LocalizeText>();
                if (ut != null)
                {
                    ut.ApplayLanguageSetting();
                }
                LocalizeImage ui = childTransform.GetComponent<LocalizeImage>();
                if (ui != null)
                {
                    ui.ApplayLanguageSetting();
                }
                LocalizeFont uf = childTransform.GetComponent<LocalizeFont>();
                if(uf != null)
                {
                    uf.ApplyFontSetting();
                }
                // Depth-first: each child is refreshed before its own children, including inactive
                // children.
                _DoApplyLanguageChange(childTransform);
            }
        }

        public static float s_TimeScale = 1f;

        public static void SetTimeScale(float scale)
        {
            // Clamped to 0..10. Example: 12 becomes 10 and -1 becomes 0. The value is only stored
            // here.
            s_TimeScale = Math.Max(0f, Math.Min(scale, 10f));
        }

        public static float s_CleanResourceTime = 60f;

        public static float GetTimeScale()
        {
            return s_TimeScale;
        }

        public static string GetRandomStr()
        {
            // A new random GUID string on each call.
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 函数取一个GameObject下面所有的ScrollRect,并返回一个Lua可用的Table
        /// </summary>
        /// <param name="go">父节点GameObject</param>
        /// <returns>返回给Lua使用的table</returns>
        public static XLua.LuaTable GetAllScrollRect(GameObject go)
        {
            if (go == null)
                return null;

            // GetComponentsInChildren without true skips inactive objects. The table maps each
            // component to its current enabled flag.
            var result = go.GetComponentsInChildren<ScrollRect>();
            var ret = XLuaManager.GetLuaEnv().NewTable();
            for (int i = 0; i < result.Length; ++i)
            {
                ret.Set<MonoBehaviour, bool>(result[i], result[i].enabled);
            }

            var loopResult = go.GetComponentsInChildren<LoopHorizontalScrollRect>();
            for (int i = 0; i < loopResult.Length; ++i)
            {
                ret.Set<MonoBehaviour, bool>(loopResult[i], loopResult[i].enabled);
            }

            return ret;
        }
        /// <summary>
        /// 加载TimeLine所需的PlayableDirector组件
        /// </summary>
        /// <param name="obj">需要加载PlayableDirector组件的GameObject</param>
        /// <param name="path">需要加载的资源路径</param>
        /// <param name="loadCb">加载完成的回调</param>
        /// <param name="endCb">播放完成回调</param>
        public static CCoroutine LoadPlayableDirector(GameObject obj, string path, Action loadCb, Action endCb)
        {
            // On load, an existing PlayableDirectorListener on obj is reused or a new one added,
            // Restore receives the asset and endCb, and loadCb runs last.
            Action<TimelineScriptObject> cb = delegate (TimelineScriptObject asset)
            {
                var listener = obj.GetComponent<PlayableDirectorListener>();
                if (listener == null)
                {
                    listener = obj.AddComponent<PlayableDirectorListener>();
                }

                listener.Restore(asset, endCb);

                loadCb?.Invoke();
            };
            // The returned coroutine can be passed to CancelLoadPlayableDirector. A cancelled or
            // failed load never runs cb, so neither loadCb nor Restore happen.
            var coroutine = CCoroutineMgr.Inst.StartCoroutine(_LoadPlayableDirector(path, cb));
            return coroutine;
        }

        public static void CancelLoadPlayableDirector(CCoroutine co)
        {
            CCoroutineMgr.Inst.CancelCoroutine(co);
        }

        public static void StopTimeline(GameObject obj)
        {
            if (obj == null)
            {
                Debugger.LogFormat("StopTimeline failed, obj is nil");
                return;
            }

            var listener = obj.GetComponent<PlayableDirectorListener>();
            if (listener != null)
            {
                // With no listener on obj, nothing is stopped.
                listener.Stop();
            }
        }
        public static void ClearTimeline(GameObject obj)
        {
            if (obj == null)
            {
                Debugger.LogFormat("ClearTimeline failed, obj is nil");
                return;
            }

            var listener = obj.GetComponent<PlayableDirectorListener>();
            if (listener != null)
            {
                // The listener is destroyed at the end of the frame.
                UnityEngine.Object.Destroy(listener);
            }
        }

        private static IEnumerator<IWaitable> _LoadPlayableDirector(string prefabPath, Action<TimelineScriptObject> OnPrefabLoadFinish)
        {
            WaitForResourceLoad wait = CResourceMgr.Inst.Load<TimelineScriptObject>(prefabPath, false, false);

            yield return wait;

            // A null resource ends the coroutine silently, without calling back.
            if (wait.Resource != null)
            {
                OnPrefabLoadFinish((wait.Resource as TimelineScriptObject));
            }
        }

        public static void SetPlayDirectorWrapMode(GameObject obj, int mode)
        {
            if (obj == null)
            {
                return;
            }

            var director = obj.GetComponent<PlayableDirector>();
            // mode is cast to DirectorWrapMode: 0 Hold, 1 Loop, 2 None.
            director.extrapolationMode = (DirectorWrapMode)mode;
        }

        public static bool IsTimelinePlay(GameObject obj)
        {
            if (obj == null)
            {
                return false;
            }

            var director = obj.GetComponent<PlayableDirector>();
            if(director == null)
            {
                return false;
            }

            // True only when the director's graph is valid and currently playing.
            return director.playableGraph.IsValid() && director.playableGraph.IsPlaying();
        }


        public void StartWriteSmallFilesTest(int size, int fileNum)
        {
            // Writes fileNum files of size bytes each under TestSmallFiles in the native absolute
            // path, logging progress.
            StartCoroutine(_DoStartWriteSmallFilesTest(size, fileNum));
        }

        private IEnumerator _DoStartWriteSmallFilesTest(int size, int fileNum)
        {
            Debugger.LogOutput("Test Start");
            yield return 1;
            string dirPath = NativeUtility.GetAbosolutePath() + "/TestSmallFiles/";
            // One shared buffer of size × fileNum bytes holds a repeating byte pattern. File idx
            // receives the slice starting at idx × size. Example: size 4 and idx 2 write bytes 8
            // to 11.
            byte[] data = new byte[size * fileNum];
            for (int i = 0; i < size * fileNum; ++i)
            {
                data[i] = (byte)(i % 256);
            }
            Debugger.LogOutput("Data Init Done");
            yield return 1;

            for (int idx = 0; idx < fileNum; ++idx)
            {
                string filename = string.Format("{0}{1}.data", dirPath, idx.ToString());
                bool writeDone = false;
                // loopNum runs from 1 to 4, giving up to 4 attempts per file with a 0.5 s wait
                // after each failed one.
                for (int loopNum = 1; loopNum < 5; ++loopNum)
                {
                    writeDone = WriteAllBytes(filename, data, idx * size, size);
                    if (writeDone)
                    {
                        break;
                    }
                    Debugger.LogErrorFormat("write file fail, wait 0.5 second: {0}", filename);
                    yield return new WaitForSeconds(0.5f);
                }
                Debugger.LogOutputFormat("Write Small File Done:{0} / {1}", writeDone.ToString(), filename);

                // Yields a frame at files 0, 20, 40 and so on.
                if (idx % 20 == 0)
                {
                    yield return 1;
                }
            }

            yield return null;
        }

        private bool WriteAllBytes(string path, byte[] data, int start, int count)
        {
            var dir = Path.GetDirectoryName(path);
            CreateDirIfNotExist(dir);
            // The old file is deleted first, because OpenOrCreate does not truncate; a shorter
            // write would otherwise leave old trailing bytes.
            if (File.Exists(path))
            {
                Debugger.LogFormat("Delete exists file: {0}", path);
                File.Delete(path);
            }
            FileStream fs = CreateOrOpenFile(path, FileAccess.Write);
            if (fs == null)
            {
                return false;
            }
            fs.Write(data, start, count);
            fs.Close();
            return true;
        }

        private void CreateDirIfNotExist(string dir)
        {
            if (!Directory.Exists(dir))
            {
                Debugger.LogOutput("CreateDirIfNotExist:" + dir);
                Directory.CreateDirectory(dir);
            }
        }

        private FileStream CreateOrOpenFile(string path, FileAccess fileAccess)
        {
            FileStream fs = null;
            try
            {
                // FileShare.None opens the file exclusively. Any exception is logged and turned
                // into null, which the caller counts as a failed attempt.
                fs = new FileStream(path, FileMode.OpenOrCreate, fileAccess, FileShare.None);
                return fs;
            }
            catch (System.Exception e)
            {
                Debugger.LogErrorFormat("WriteAllBytes: Create File Fail: {0}.{1}", e.GetType().ToString(), e.Message);
                return null;
            }
        }
    }
}

/// <summary>
/// ExecuteInEditMode makes Update, OnEnable and OnDisable run in the editor as well. Blur is built
/// lazily in Update when EnabledBlur is on and torn down by Cleanup when it is off.
/// </summary>
[ExecuteInEditMode]
public class UnoBlurCommandBuffer : MonoBehaviour
{
    public Shader m_BlurShader;
    /// <summary>
    /// Set from UIManager's blur toggles and read on every Update.
    /// </summary>
    public bool EnabledBlur { get; set; }
    private Material m_Material;
    private Camera _camera;
    /// <summary>
    /// Maps each camera to the buffer attached to it. Presence in the map means the buffer is
    /// already attached, so Update builds it once per enabled period.
    /// </summary>
    private Dictionary<Camera, CommandBuffer> m_Cameras = new Dictionary<Camera, CommandBuffer>();

    void Awake()
    {
        _camera = gameObject.GetComponent<Camera>();
    }

    /// <summary>
    /// Buffers are removed only from cameras still alive; the bool test fails for destroyed
    /// cameras. The map is cleared and the material destroyed, so the next enabled Update rebuilds
    /// both.
    /// </summary>
    private void Cleanup()
    {
        if (m_Cameras.Count > 0)
        {
            foreach (var cam in m_Cameras)
            {
                if (cam.Key)
                    cam.Key.RemoveCommandBuffer(CameraEvent.AfterEverything, cam.Value);
            }
            m_Cameras.Clear();
        }
        Destroy(m_Material);
    }

    public void OnEnable()
    {
        // OnEnable and OnDisable both reset, so enabling the component always starts without an
        // attached buffer.
        Cleanup();
    }

    public void OnDisable()
    {
        Cleanup();
    }

    public void Update()
    {
        var enabledBlur = EnabledBlur;

        if (!enabledBlur)
        {
            // Runs on every frame while blur is off.
            Cleanup();
            return;
        }

        Camera cam = _camera;
        if (!cam) return;

        // Offsets are computed from Screen size when the buffer is built. They are not updated
        // while the buffer stays attached.
        if (m_Cameras.ContainsKey(cam))
            return;

        if (!m_Material)
        {
            m_Material = new Material(m_BlurShader);
            // HideAndDontSave keeps the material out of the hierarchy and out of saved scenes,
            // which matters when running in edit mode.
            m_Material.hideFlags = HideFlags.HideAndDontSave;
        }

        CommandBuffer buf = new CommandBuffer();
        buf.name = "MainCamera Blur";
        m_Cameras.Add(cam, buf);

        int screenCopyID = Shader.PropertyToID("_ScreenCopyTexture");
        // -1 asks for a temporary texture at the camera's full pixel size; the -2 below asks for
        // half size.
        buf.GetTemporaryRT(screenCopyID, -1, -1, 0, FilterMode.Bilinear);
        buf.Blit(BuiltinRenderTextureType.CurrentActive, screenCopyID);

        int temp1 = Shader.PropertyToID("_Temp1");
        int temp2 = Shader.PropertyToID("_Temp2");
        buf.GetTemporaryRT(temp1, -2, -2, 0, FilterMode.Bilinear);
        buf.GetTemporaryRT(temp2, -2, -2, 0, FilterMode.Bilinear);
        // The full-size copy is downsampled into half-size temp1 and then released.
        buf.Blit(screenCopyID, temp1);
        buf.ReleaseTemporaryRT(screenCopyID);

        //HorizontalBlur
        buf.SetGlobalVector("offsets", new Vector4(2f / Screen.width, 0, 0, 0));
        // The shader reads the global offsets vector. Four separable passes run: horizontal and
        // vertical with a step of 2 screen pixels, then again with 4. Example: Screen.width 1920
        // gives a first horizontal step of about 0.00104 in UV. The result ends in temp1.
        buf.Blit(temp1, temp2, m_Material);
        //VerticalBlur
        buf.SetGlobalVector("offsets", new Vector4(0, 2f / Screen.height, 0, 0));
        buf.Blit(temp2, temp1, m_Material);
        //HorizontalBlur
        buf.SetGlobalVector("offsets", new Vector4(4f / Screen.width, 0, 0, 0));
        buf.Blit(temp1, temp2, m_Material);
        //VerticalBlur
        buf.SetGlobalVector("offsets", new Vector4(0, 4f / Screen.height, 0, 0));
        buf.Blit(temp2, temp1, m_Material);

        // temp1 is exposed to all shaders as _GrabBlurTexture.
        buf.SetGlobalTexture("_GrabBlurTexture", temp1);

        // The buffer runs after everything else this camera renders, on every frame until Cleanup
        // removes it.
        cam.AddCommandBuffer(CameraEvent.AfterEverything, buf);
    }
}
