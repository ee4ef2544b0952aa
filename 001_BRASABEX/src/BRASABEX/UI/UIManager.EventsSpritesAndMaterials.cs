/*
 * Gives script code static helpers for UGUI objects: typed component lookups by path, bulk
 * enabling or recoloring of Shadow, Outline and Animator components, alpha and grey-flag changes,
 * and callback registration on buttons, toggles, scroll views, dropdowns, drag controls and
 * DOTween tweens. Sprite and material loads run through the shared UIManager instance. The static
 * wrappers accept either the component or its GameObject, then start coroutines on CCoroutineMgr
 * that wait on CResourceMgr and apply the result only if the target is still valid. Material loads
 * write the requested path into a KeyInfo component on the target, so only the latest request for
 * that object is applied. Runtime material copies for alpha texture swaps are tracked per Graphic,
 * so each new copy destroys the one it replaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using BRASABEX.Engine;
using XLua;

namespace BRASABEX.UI
{
    public partial class UIManager : MonoBehaviour
    {
        /// <summary>
        /// Unlike the other lookups here, this one goes through the InChildren variant of the
        /// shared helper; the rest use _Unity_GetUGUIElement with the same go, path and extraArgs.
        /// </summary>
        public static Animator Unity_GetUGUIAnimatorInChildren(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElementInChildren<Animator>(go, path, extraArgs);
        }

        public static ParticleMask Unity_GetUGUIParticleMask(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<ParticleMask>(go, path, extraArgs);
        }

        /// <summary>
        /// Walks up from go itself through its parents and returns the first Canvas found, or null
        /// if there is none; go must not be null, since it is dereferenced directly.
        /// </summary>
        public static Canvas Unity_GetUGUICanvasInParent(GameObject go)
        {
            Canvas comp = go.GetComponentInParent<Canvas>();
            return comp;
        }

        public static UGUISlicedProgressBar Unity_GetUGUISlicedProgressBar(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UGUISlicedProgressBar>(go, path, extraArgs);
        }

        public static LoopScrollRect Unity_GetLoopScrollRect(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<LoopScrollRect>(go, path, extraArgs);
        }

        public static HorizontalLayoutGroup Unity_GetUGUIHorizontalLayoutGroup(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<HorizontalLayoutGroup>(go, path, extraArgs);
        }

        public static AccelerationRotate Unity_GetAccelerationRotate(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<AccelerationRotate>(go, path, extraArgs);
        }

        public static Camera Unity_GetUGUICamera(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Camera>(go, path, extraArgs);
        }

        public static LocalizeText Unity_GetUGUILocalizeText(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<LocalizeText>(go, path, extraArgs);
        }

        public static FaceToCameraHelper Unity_GetFaceToCameraHelper(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<FaceToCameraHelper>(go, path, extraArgs);
        }

        public static RomaNumHelper Unity_GetRomaNumHelper(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<RomaNumHelper>(go, path, extraArgs);
        }

        public static LevelMgr Unity_GetUGUILevelMgr(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<LevelMgr>(go, path, extraArgs);
        }

        public static RollSceneControl Unity_GetUGUIRollSceneControl(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<RollSceneControl>(go, path, extraArgs);
        }

        public static CustomBezierMove Unity_GetUGUIBezierMove(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<CustomBezierMove>(go, path, extraArgs);
        }

        /// <summary>
        /// Goes through _Unity_AddUGUIElement, so it returns null after logging when go is missing
        /// or destroyed.
        /// </summary>
        public static OutlineOpt Unity_AddUGUIOutlineOpt(GameObject go)
        {
            return _Unity_AddUGUIElement<OutlineOpt>(go);
        }

        /// <summary>
        /// AddComponent is called with no check for an existing T, so calling this twice on one
        /// object asks Unity for a second component rather than returning the first.
        /// </summary>
        static T _Unity_AddUGUIElement<T>(GameObject go) where T : Component
        {
            // The two tests cover both a plain C# null and a Unity object that has been destroyed
            // but whose reference is still held.
            if (go == null || !go)
            {
                Debugger.LogErrorFormat("GameObject in _Unity_AddUGUIElement<{0}> is null, please check!", typeof(T).Name);
                return null;
            }
            return go.AddComponent<T>();
        }

        /// <summary>
        /// Disables rather than removes the Shadow components, so they can be re-enabled later.
        /// GetComponentsInChildren without includeInactive skips inactive children, and a null go
        /// is silently ignored.
        /// </summary>
        public static void Unity_ClearAllShadow(GameObject go)
        {
            if (go != null)
            {
                // Outline derives from Shadow in UnityEngine.UI, so Outline components under go
                // are disabled by this call too.
                var shadows = go.GetComponentsInChildren<Shadow>();
                for (int i = 0; i < shadows.Length; i++)
                {
                    shadows[i].enabled = false;
                }
            }
        }

        /// <summary>
        /// Despite the name, this sets every active Animator under go, including go itself, to
        /// bEnable, so passing true re-enables them.
        /// </summary>
        public static void Unity_ClearAllAnimator(GameObject go, bool bEnable)
        {
            if (go != null)
            {
                var animators = go.GetComponentsInChildren<Animator>();
                for (int i = 0; i < animators.Length; i++)
                {
                    animators[i].enabled = bEnable;
                }
            }
        }

        /// <summary>
        /// Only components on go itself are recolored, not its children. Because Outline derives
        /// from Shadow, any Outline on go receives col as well.
        /// </summary>
        public static void Unity_UGUIModifyShadowColor(GameObject go, Color col)
        {
            if (go == null || !go)
            {
                Debugger.LogErrorFormat("GameObject in Unity_UGUIModifyShadowColor is null, please check!");
                return;
            }
            // If go has no Shadow, the array is empty and the loop below simply does nothing.
            Shadow[] comps = go.GetComponents<Shadow>();
            if (comps == null)
            {
                Debugger.LogErrorFormat("GameObject-{0} in no Shadow Component, please check!", go.name);
                return;
            }
            for (int i = 0; i < comps.Length; ++i)
            {
                comps[i].effectColor = col;
            }
        }

        /// <summary>
        /// Recolors every OutlineOpt on go itself, not its children, with the same null and
        /// destroyed handling as the Shadow variant.
        /// </summary>
        public static void Unity_UGUIModifyOutlineOptColor(GameObject go, Color col)
        {
            if (go == null || !go)
            {
                Debugger.LogErrorFormat("GameObject in Unity_UGUIModifyOutlineOptColor is null, please check!");
                return;
            }
            OutlineOpt[] comps = go.GetComponents<OutlineOpt>();
            if (comps == null)
            {
                Debugger.LogErrorFormat("GameObject-{0} in no OutlineOpt Component, please check!", go.name);
                return;
            }
            for (int i = 0; i < comps.Length; ++i)
            {
                comps[i].effectColor = col;
            }
        }

        /// <summary>
        /// Replaces the dropdown's option list with the string values of a Lua table; the integer
        /// keys are only used to iterate.
        /// </summary>
        public static void Unity_UGUIDropdownSetOptions(Dropdown dropdown, LuaTable optionList)
        {
            // Clearing first makes the call a replacement; without it the new strings would be
            // appended after the old options.
            dropdown.ClearOptions();
            List<string> opiteonLst = new List<string>();
            optionList.ForEach<int, string>((int idx, string str) =>
            {
                opiteonLst.Add(str);
            })
                ;
            // All options are added in one call after collecting, so the dropdown receives the
            // whole list at once.
            dropdown.AddOptions(opiteonLst);
        }

        //设置Color字段，Image透明度
        public static void Unity_UGUISetImageAlpha(Image obj, float alpha)
        {
            // obj is the Image itself. A null reference logs and returns; otherwise only the alpha
            // of its tint color changes.
            Image img = null;
            if (obj != null)
            {
                img = obj;
            }
            if (img == null)
            {
                Debugger.LogError("Unity_UGUISetImageAlpha: Can't find Image");
                return;
            }
            // Color is a struct, so img.color hands back a copy; editing col.a alone would change
            // nothing until the copy is assigned back. For example, color (1, 0.5, 0.5, 1) with
            // alpha 0.3 becomes (1, 0.5, 0.5, 0.3).
            Color col = img.color;
            col.a = alpha;
            img.color = col;
        }

        /// <summary>
        /// Accepts any object but acts only on a Graphic (Image, RawImage, Text and so on);
        /// anything else, including a GameObject, logs an error and returns.
        /// </summary>
        public static void Unity_UGUISetGraphicAlpha(object obj, float alpha)
        {
            Graphic mg = null;
            if (obj is Graphic)
            {
                mg = obj as Graphic;
            }
            if (mg == null)
            {
                Debugger.LogError("Unity_DoTweenColor: Can't find Graphic");
                return;
            }
            Color col = mg.color;
            col.a = alpha;
            mg.color = col;
        }

        /// <summary>
        /// Flags the material with the _IsGray shader property, 1 for grey and 0 for normal. The
        /// effect depends on the material's shader reading that property.
        /// </summary>
        public static void Unity_UGUISetImageSpriteGrey(Image obj, bool b)
        {
            Image mg = null;
            if (obj != null)
            {
                mg = obj;
            }
            if (mg == null)
            {
                Debugger.LogError("Unity_UGUISetImageSpriteGrey: Can't find Image");
                return;
            }

            if (b)
            {
                // The Material returned by mg.material is modified in place with no copy made
                // here, so every Graphic sharing that Material instance changes along with this
                // one.
                mg.material.SetInt("_IsGray", 1);
            }
            else
            {
                mg.material.SetInt("_IsGray", 0);
            }
        }

        /// <summary>
        /// The event is copied into a local because a property cannot be passed by ref. UnityEvent
        /// is a class, so the local still refers to btn.onClick itself; the returned int comes from
        /// RegUnityAction.
        /// </summary>
        public static int Unity_RegisterUGUIButtonOnClick(Button btn, UnityEngine.Events.UnityAction callback)
        {
            UnityEngine.Events.UnityEvent evt = btn.onClick;
            return instance.RegUnityAction(ref evt, ref callback);
        }
    
        /// <summary>
        /// Same registration pattern as the Button version, bound to the ButtonEx press-down event.
        /// </summary>
        public static int Unity_RegisterUGUIButtonExOnClickDown(ButtonEx btn, UnityEngine.Events.UnityAction callback)
        {
            UnityEngine.Events.UnityEvent evt = btn.onClickDown;
            return instance.RegUnityAction(ref evt, ref callback);
        }

        /// <summary>
        /// ButtonEx click is registered through onClickNew, not an onClick property.
        /// </summary>
        public static int Unity_RegisterUGUIButtonExOnClick(ButtonEx btn, UnityEngine.Events.UnityAction callback)
        {
            UnityEngine.Events.UnityEvent evt = btn.onClickNew;
            return instance.RegUnityAction(ref evt, ref callback);
        }

        public static int Unity_RegisterUGUIButtonExOnClickUp(ButtonEx btn, UnityEngine.Events.UnityAction callback)
        {
            UnityEngine.Events.UnityEvent evt = btn.onClickUp;
            return instance.RegUnityAction(ref evt, ref callback);
        }

        public static int Unity_RegisterUGUIButtonExOnPointExit(ButtonEx btn, UnityEngine.Events.UnityAction callback)
        {
            UnityEngine.Events.UnityEvent evt = btn.onPointExit;
            return instance.RegUnityAction(ref evt, ref callback);
        }

        /// <summary>
        /// Fires with the full current text of the InputField on each edit; the string variant of
        /// RegUnityAction is used.
        /// </summary>
        public static int Unity_RegisterUGUITextOnValueChanged(InputField input, UnityEngine.Events.UnityAction<string> callback)
        {
            UnityEngine.Events.UnityEvent<string> evt = input.onValueChanged;
            return instance.RegUnityAction(ref evt, ref callback);
        }

        /// <summary>
        /// Toggle and TabButton use the bool-specific RegUnityActionBool, while int and string
        /// events go through RegUnityAction and Vector2 events through RegUnityActionVector2.
        /// </summary>
        public static int Unity_RegisterUGUIToggleOnValueChanged(Toggle toggle, UnityEngine.Events.UnityAction<bool> callback)
        {
            UnityEngine.Events.UnityEvent<bool> evt = toggle.onValueChanged;
            return instance.RegUnityActionBool(ref evt, ref callback);
        }

        /// <summary>
        /// Looks up Toggle's non-public instance method Set(bool, bool) once and caches it in
        /// _toggleSetMethodInfo. If the lookup fails, the cache stays null and the lookup is
        /// retried on the next call.
        /// </summary>
        private static void InitilizeToggleSetMethodInfo()
        {
            if (_toggleSetMethodInfo == null)
            {
                Type type = typeof(Toggle);
                _toggleSetMethodInfo = type.GetMethod("Set", (BindingFlags)(BindingFlags.NonPublic | BindingFlags.Instance), null,
                    new Type[] { typeof(bool), typeof(bool) }, null);
            }
        }

        /// <summary>
        /// Sets a Toggle's state through the cached private Set method, so sendCallback false
        /// changes isOn without firing onValueChanged.
        /// </summary>
        public static void Unity_SetUGUIToggleValue(Toggle toggle, bool value, bool sendCallback)
        {
            InitilizeToggleSetMethodInfo();
            // Unity's bool conversion treats a destroyed Toggle as false, so both null and
            // destroyed toggles log here instead of throwing inside Invoke.
            if (toggle)
            {
                if (_toggleSetMethodInfo != null)
                {
                    _toggleSetMethodInfo.Invoke(toggle, new object[] { value, sendCallback });
                }
                else
                {
                    Debug.LogError("!!! fail to find toggle private void Set(bool, bool)");
                }
            }
            else
            {
                Debug.LogError("!!! Unity_SetUGUIToggleValue toggle == null");
            }
        }

        public static int Unity_RegisterUGUITabButtonOnValueChanged(TabButton tabButton,UnityEngine.Events.UnityAction<bool> callback)
        {
            UnityEngine.Events.UnityEvent<bool> evt = tabButton.onValueChanged;
            return instance.RegUnityActionBool(ref evt, ref callback);
        }
    
        public static int Unity_RegisterScrollRectOnValueChange(ScrollRect scrollRect, UnityEngine.Events.UnityAction<Vector2> callback)
        {
            UnityEngine.Events.UnityEvent<Vector2> evt = scrollRect.onValueChanged;
            return instance.RegUnityActionVector2(ref evt, ref callback);
        }

        /// <summary>
        /// The int passed to the callback comes from ScrollRectCenter's own event; the three
        /// ScrollRectCenter registrations differ only in which event they bind.
        /// </summary>
        public static int Unity_RegisterScrollRectCenterOnValueChange(ScrollRectCenter scrollRectCenter, UnityEngine.Events.UnityAction<int> callback)
        {
            UnityEngine.Events.UnityEvent<int> evt = scrollRectCenter.onValueChanged;
            return instance.RegUnityAction(ref evt, ref callback);
        }

        public static int Unity_RegisterScrollRectCenterDragBegin(ScrollRectCenter scrollRectCenter, UnityEngine.Events.UnityAction<int> callback)
        {
            UnityEngine.Events.UnityEvent<int> evt = scrollRectCenter.onScrollRectCenterDragBegin;
            return instance.RegUnityAction(ref evt, ref callback);
        }

        public static int Unity_RegisterScrollRectCenterDragEnd(ScrollRectCenter scrollRectCenter, UnityEngine.Events.UnityAction<int> callback)
        {
            UnityEngine.Events.UnityEvent<int> evt = scrollRectCenter.onScrollRectCenterDragEnd;
            return instance.RegUnityAction(ref evt, ref callback);
        }

        public static int Unity_RegisterUGUIDropdownOnValueChanged(Dropdown dropdown, UnityEngine.Events.UnityAction<int> callback)
        {
            UnityEngine.Events.UnityEvent<int> evt = dropdown.onValueChanged;
            return instance.RegUnityAction(ref evt, ref callback);
        }

        /// <summary>
        /// Same Vector2 registration as for ScrollRect, but on the LoopScrollRect's own
        /// onValueChanged event.
        /// </summary>
        public static int Unity_RegisterLoopScollRectOnValueChanged(LoopScrollRect scrollRect, UnityEngine.Events.UnityAction<Vector2> callback)
        {
            UnityEngine.Events.UnityEvent<Vector2> evt = scrollRect.onValueChanged;
            return instance.RegUnityActionVector2(ref evt, ref callback);
        }

        /// <summary>
        /// Plain delegate subscription with no handle returned. Registering the same callback twice
        /// adds it twice, and nothing here removes it.
        /// </summary>
        public static void Unity_RegisterUGUIDragableBeginDrag(UGUIDragableControl control, onBeginDrag callback)
        {
            control.m_onBeginDrag += callback;
        }

        public static void Unity_RegisterUGUIDragableEndDrag(UGUIDragableControl control, onEndDrag callback)
        {
            control.m_onEndDrag += callback;
        }

        public static void Unity_RegisterUGUIDragableOnDrag(UGUIDragableControl control, onDrag callback)
        {
            control.m_onDrag += callback;
        }

        /// <summary>
        /// DOTween's OnComplete sets the tween's single completion callback, so a second call
        /// replaces the first instead of adding to it.
        /// </summary>
        public static void Unity_RegisterTweenCompleted(Tweener tweener, TweenCallback callback)
        {
            tweener.OnComplete(callback);
        } 

        //每帧调用，慎用.
        public static void Unity_RegisterTweenUpdate(Tweener tweener, TweenCallback callback)
        {
            // Runs callback on every tween update; like OnComplete, a later call replaces the
            // earlier callback.
            tweener.OnUpdate(callback);
        }

        /// <summary>
        /// Accepts an Image or a GameObject carrying one. It drops both sprite and material, and
        /// with material null the Image falls back to its default material.
        /// </summary>
        public static void Unity_UGUIImageClear(object o)
        {
            Image img = null;
            if (o is Image)
            {
                img = o as Image;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Image>();
            }
            // Any other argument type leaves img null and ends here with an error.
            if (img == null || !img)
            {
                Debugger.LogError("Unity_UGUIImageClearSprite Can't find Image: ");
                return;
            }
            img.sprite = null;
            img.material = null;
        }

        /// <summary>
        /// Resolves the Image and starts the shared coroutine load. It returns before the sprite
        /// arrives and gives no completion notice.
        /// </summary>
        public static void Unity_UGUIImageLoadSprite(object o, string path)
        {
            Image img = null;
            if (o is Image)
            {
                img = o as Image;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Image>();
            }
            if (img == null || !img)
            {
                Debugger.LogError("Can't find Image: " + path);
                return;
            }
            instance.LoadSprite(path, img, null);
        }

        //加载Image资源
        public static void Unity_UGUIImageLoadSpriteAsync(object o, string path, Action<bool> onLoadComplete) 
        {
            // Same as Unity_UGUIImageLoadSprite but forwards onLoadComplete, which later receives
            // true only if the sprite was loaded and applied.
            Image img = null;
            if (o is Image)
            {
                img = o as Image;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Image>();
            }
            if (img == null || !img)
            {
                Debugger.LogError("Can't find Image: " + path);
                return;
            }
            instance.LoadSprite(path, img, onLoadComplete);
        }

        /// <summary>
        /// Resolves a SpriteRenderer from the component or its GameObject and starts a load with no
        /// completion callback.
        /// </summary>
        public static void Unity_UGUISpriteRendererLoadSprite(object o, string path)
        {
            SpriteRenderer sr = null;
            if (o is SpriteRenderer)
            {
                sr = o as SpriteRenderer;
            }
            else if (o is GameObject)
            {
                sr = (o as GameObject).GetComponent<SpriteRenderer>();
            }
            if (sr == null)
            {
                Debugger.LogError("Can't find SpriteRenderer: " + path);
                return;
            }
            instance.LoadSpriteRenderer(path, sr, null);
        }

        //加载UGUISprite资源
        public void LoadSpriteRenderer(string spritePath, SpriteRenderer sr, Action<bool> onLoadComplete)
        {
            // A null renderer starts nothing and invokes no callback.
            if (sr != null)
            {
                var c = CCoroutineMgr.Inst.StartCoroutine(LoadSpriteRendererAsync(spritePath, sr, onLoadComplete));
            }
        }

        /// <summary>
        /// Waits for CResourceMgr to finish, then applies the sprite only if the renderer is still
        /// a valid Unity object. Example: if the renderer is destroyed while loading, the sprite is
        /// dropped and onLoadComplete(false) runs.
        /// </summary>
        IEnumerator<IWaitable> LoadSpriteRendererAsync(string spritePath, SpriteRenderer sr, Action<bool> onLoadComplete)
        {
            var wait = CResourceMgr.Inst.Load<Sprite>(spritePath);
            yield return wait;
            Sprite sprite = null;
            if (wait.Resource != null)
            {
                sprite = wait.Resource as Sprite;
            }
            if (sr != null && sprite != null && (sr as UnityEngine.Object).IsUnityObjectValid())
            {
                // The loaded Sprite object itself is renamed to its path, so the name reflects the
                // last path it was loaded under.
                sprite.name = spritePath; //alpha图复用情况
                sr.sprite = sprite;
                if (onLoadComplete != null)
                {
                    onLoadComplete(true);
                }
            }
            else if (onLoadComplete != null)
            {
                // Covers a failed load, a result that is not a Sprite, and a target destroyed
                // during the wait.
                onLoadComplete(false);
            }
        }

        //加载UGUIMaterial资源
        public static void Unity_UGUIImageLoadUIMaterial(object o, string path, params object[] extraArgs)
        {
            // extraArgs is not used. This overload calls the two-argument LoadMateral, which
            // applies the material silently with no callback.
            Image img = null;
            if (o is Image)
            {
                img = o as Image;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Image>();
            }
            if (img == null || !img)
            {
                Debugger.LogError("Can't find Image: " + path);
                return;
            }
            instance.LoadMateral(path, img);
        }

        /// <summary>
        /// With a callback, overload resolution picks the Image-typed LoadMateral, which rebuilds
        /// the Image after assigning and reports the outcome.
        /// </summary>
        public static void Unity_UGUIImageLoadUIMaterial(object o, string path, Action<bool> onLoadComplete, params object[] extraArgs)
        {
            Image img = null;
            if (o is Image)
            {
                img = o as Image;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Image>();
            }
            if (img == null || !img)
            {
                Debugger.LogError("Can't find Image: " + path);
                return;
            }
            instance.LoadMateral(path, img, onLoadComplete);
        }

        //预热shader
        public static void Unity_WarmMaterialAsync(string path, Action<bool> onLoadComplete)
        {
            // Loads the material only to report whether it arrived valid; it is never assigned to
            // any Graphic.
            instance.WarmMaterialAsync(path, onLoadComplete);
        }

        /// <summary>
        /// Despite the Async suffix it is identical to the callback overload of
        /// Unity_UGUIImageLoadUIMaterial, which is already asynchronous.
        /// </summary>
        public static void Unity_UGUIImageLoadUIMaterialAsync(object o, string path, Action<bool> onLoadComplete, params object[] extraArgs)
        {
            Unity_UGUIImageLoadUIMaterial(o, path, onLoadComplete, extraArgs);
        }

        /// 清空UGUIMaterial材质缓存
        public static void Unity_UGUIImageClearMaterial(object o)
        {
            // Unlike Unity_UGUIImageUnloadUIMaterial, a missing Image is ignored without logging.
            Image img = null;
            if (o is Image)
            {
                img = o as Image;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Image>();
            }
            if (img != null)
            {
                if (img)
                {
                    img.material = null;
                }
            }
        }

        /// <summary>
        /// Graphic-wide version of Unity_UGUIImageClearMaterial, so it also covers Text and
        /// RawImage, and it too stays silent when nothing is found.
        /// </summary>
        public static void Unity_UGUIClearMaterial(object o)
        {
            Graphic img = null;
            if (o is Graphic)
            {
                img = o as Graphic;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Graphic>();
            }
            if (img != null)
            {
                if (img)
                {
                    img.material = null;
                }
            }
        }

        /// <summary>
        /// Same effect as clearing the material, except a missing or destroyed Image is logged.
        /// </summary>
        public static void Unity_UGUIImageUnloadUIMaterial(object o)
        {
            Image img = null;
            if (o is Image)
            {
                img = o as Image;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Image>();
            }
            if (img == null || !img)
            {
                Debugger.LogError("Can't find Image");
                return;
            }
            Material mat = null;
            img.material = mat;

        }

        //加载UGUISprite资源
        public void LoadSprite(string spritePath, Image img, Action<bool> onLoadComplete = null)
        {
            // A null Image starts nothing and never invokes onLoadComplete.
            if (img != null)
            {
                var c = CCoroutineMgr.Inst.StartCoroutine(LoadSpriteAsync(spritePath, img, onLoadComplete));
            }
        }

        /// <summary>
        /// Mirrors LoadSpriteRendererAsync for Image: it assigns only when the load produced a
        /// Sprite and the Image is still valid, otherwise it reports false.
        /// </summary>
        IEnumerator<IWaitable> LoadSpriteAsync(string spritePath, Image img, Action<bool> onLoadComplete)
        {
            var wait = CResourceMgr.Inst.Load<Sprite>(spritePath);
            yield return wait;
            Sprite sprite = null;
            if (wait.Resource != null)
            {
                sprite = wait.Resource as Sprite;
            }
            if (img != null && sprite != null && (img as UnityEngine.Object).IsUnityObjectValid())
            {
                sprite.name = spritePath; //alpha图复用情况
                img.sprite = sprite;
                if (onLoadComplete != null)
                {
                    onLoadComplete(true);
                }
            }
            else if (onLoadComplete != null)
            {
                onLoadComplete(false);
            }
        }

        //加载UGUIMaterial资源
        public void LoadMateral(string materialPath, Graphic gra, Action<bool> onLoadComplete)
        {
            // Works for any Graphic; Unity_UGUIGraphicLoadMaterial reaches this overload because
            // its target is typed as Graphic.
            if (gra != null)
            {
                // KeyInfo.KeyValue records the latest material path requested for this GameObject,
                // and it is shared by every LoadMateral overload.
                KeyInfo keyInfo = (gra as Component).gameObject.GetComponent<KeyInfo>();
                if (keyInfo == null)
                {
                    keyInfo = (gra as Component).gameObject.AddComponent<KeyInfo>();
                }
                keyInfo.KeyValue = materialPath;
                var c = CCoroutineMgr.Inst.StartCoroutine(LoadMaterialAsync(materialPath, (Material material) =>
                {
                    // Last request wins. If path A is requested and then B before A finishes,
                    // KeyValue already holds B when A completes, so A is discarded and reports
                    // false. A failed load that still matches the key assigns null, which is
                    // reported as true.
                    if (keyInfo != null && materialPath.Equals(keyInfo.KeyValue) && (gra as UnityEngine.Object).IsUnityObjectValid())
                    {
                        gra.material = material;
                        // SetMaterialDirty marks the Graphic so the canvas picks up the new
                        // material on its next update.
                        gra.SetMaterialDirty(); //unity2017有问题，修改shader后UI无反应...
                        onLoadComplete(true);
                    }
                    else
                    {
                        onLoadComplete(false);
                    }
                }));
            }
        }

        /// <summary>
        /// Same key check as the other overloads, but with no callback, so stale or failed results
        /// are dropped silently.
        /// </summary>
        public void LoadMateral(string materialPath, Image img)
        {
            if (img != null)
            {
                KeyInfo keyInfo = (img as Component).gameObject.GetComponent<KeyInfo>();
                if (keyInfo == null)
                {
                    keyInfo = (img as Component).gameObject.AddComponent<KeyInfo>();
                }
                keyInfo.KeyValue = materialPath;
                var c = CCoroutineMgr.Inst.StartCoroutine(LoadMaterialAsync(materialPath, (Material material) =>
                {
                    if (keyInfo != null && materialPath.Equals(keyInfo.KeyValue) && (img as UnityEngine.Object).IsUnityObjectValid())
                    {
                        img.material = material;
                    }
                }));
            }
        }

        public void WarmMaterialAsync(string materialPath, Action<bool> onLoadComplete)
        {
            // Success depends only on the loaded material passing IsUnityObjectValid; no KeyInfo
            // stamp is involved because nothing is assigned.
            var c = CCoroutineMgr.Inst.StartCoroutine(LoadMaterialAsync(materialPath, (Material material) =>
            {
                if ((material as UnityEngine.Object).IsUnityObjectValid())
                {
                    onLoadComplete(true);
                }
                else
                {
                    onLoadComplete(false);
                }
            }));
        }

        //加载UGUIMaterial资源
        public void LoadMateral(string materialPath, Image img, Action<bool> onLoadComplete)
        {
            // Image-typed overload with callback. It differs from the Graphic overload only in
            // forcing an immediate PreRender rebuild after assigning the material.
            if (img != null)
            {
                KeyInfo keyInfo = (img as Component).gameObject.GetComponent<KeyInfo>();
                if (keyInfo == null)
                {
                    keyInfo = (img as Component).gameObject.AddComponent<KeyInfo>();
                }
                keyInfo.KeyValue = materialPath;
                var c = CCoroutineMgr.Inst.StartCoroutine(LoadMaterialAsync(materialPath, (Material material) =>
                {
                    if (keyInfo != null && materialPath.Equals(keyInfo.KeyValue) && (img as UnityEngine.Object).IsUnityObjectValid())
                    {
                        img.material = material;
                        img.Rebuild(CanvasUpdate.PreRender); //unity2017有问题，修改shader后UI无反应...
                        onLoadComplete(true);
                    }
                    else
                    {
                        onLoadComplete(false);
                    }
                }));
            }
        }

        /// <summary>
        /// Shared loader for all material paths. It always invokes action once the wait ends,
        /// passing null when loading failed or the result is not a Material, so every action must
        /// handle null.
        /// </summary>
        IEnumerator<IWaitable> LoadMaterialAsync(string materialPath, Action<Material> action)
        {
            var wait = CResourceMgr.Inst.Load<Material>(materialPath);
            yield return wait;
            Material material = null;
            if (wait.Resource != null)
            {
                material = wait.Resource as Material;
            }
            if (action != null)
            {
                action(material);
            }
        }

        /// <summary>
        /// Same silent, key-checked flow as the Image version, but for RawImage.
        /// </summary>
        public static void Unity_UGUIRawImageLoadUIMaterial(object o, string path, params object[] extraArgs)
        {
            RawImage img = null;
            if (o is RawImage)
            {
                img = o as RawImage;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<RawImage>();
            }
            if (img == null || !img)
            {
                Debugger.LogError("Can't find Image: " + path);
                return;
            }
            instance.LoadMateral(path, img);
        }

        // 运行时为Graphic复制的材质, 换上新的副本时销毁旧的
        private static readonly Dictionary<Graphic, Material> s_graphicMaterialCopies = new Dictionary<Graphic, Material>();

        /// <summary>
        /// Stores copy as the runtime material for graphic in s_graphicMaterialCopies and destroys
        /// the copy it replaces. Unity's overloaded != skips an old copy that is already destroyed.
        /// </summary>
        private static void KeepMaterialCopy(Graphic graphic, Material copy)
        {
            Material old;
            if (s_graphicMaterialCopies.TryGetValue(graphic, out old) && old != null)
            {
                Destroy(old);
            }
            s_graphicMaterialCopies[graphic] = copy;
        }

        /// <summary>
        /// Two-stage load. First matPath is applied through the key-checked LoadMateral. Only if
        /// that reports true is repPath loaded, and its _AlphaTex is copied into a fresh copy of
        /// the Graphic's current material.
        /// </summary>
        public static void Unity_UGUIGraphicLoadMaterial(object o, string matPath, string repPath)
        {          
            Graphic img = null;
            if (o is Graphic)
            {
                img = o as Graphic;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Graphic>();
            }
            if (img == null || !img)
            {
                Debugger.LogError("Can't find Graphic,matPath: " + matPath + "  repPath:  " + repPath);
                return;
            }
   
            // This callback runs only after matPath has been assigned; if the key check or the
            // load fails, loadOk is false and repPath is never requested.
            Action<bool> callBack = delegate (bool loadOk)
            {
                if (loadOk)
                {
                     Action<Material> action = (Material tt) =>
                    {
                        // Unity's == treats a destroyed Graphic as null, so a target destroyed
                        // during the second load is skipped, as is a failed repPath load.
                        if (img == null || tt == null)
                        {
                            return;
                        }
                         
                        // The copy keeps the material loaded from matPath untouched for other
                        // users; only the alpha texture is swapped. Example: a second call on the
                        // same Graphic copies again, and KeepMaterialCopy destroys the first copy.
                        Material mate = new Material(img.material);
                        mate.SetTexture("_AlphaTex", tt.GetTexture("_AlphaTex"));
                        img.material = mate;
                        // Marks the Graphic dirty so the canvas redraws it with the swapped
                        // material.
                        img.SetMaterialDirty();
                        KeepMaterialCopy(img, mate);
                    };

                    // The second load goes straight to LoadMaterialAsync with no KeyInfo stamp, so
                    // a later call on this Graphic does not cancel it.
                    CCoroutineMgr.Inst.StartCoroutine(instance.LoadMaterialAsync(repPath, action));
                }
            };

            instance.LoadMateral(matPath, img, callBack);

        }

        /// <summary>
        /// Accepts an Animator or a GameObject that has one. It reuses or adds an AutoAnimator on
        /// the Animator's GameObject, so repeated calls share one AutoAnimator, and hands clipName
        /// and func to its AddEndEvent.
        /// </summary>
        public static void Unity_AddAnimatorEndEvent(object o, string clipName, UnityEngine.Events.UnityAction func)
        {
            Animator animator = null;
            if (o is Animator)
            {
                animator = o as Animator;
            }
            else if (o is GameObject)
            {
                animator = (o as GameObject).GetComponent<Animator>();
            }
            // A GameObject without an Animator, or any other argument type, ends here with an
            // error.
            if (animator == null)
            {
                Debugger.LogError("Can't Add AnimatorEvent");
                return;
            }
            AutoAnimator autoAnimator = animator.gameObject.GetComponent<AutoAnimator>();
            if (autoAnimator == null)
            {
                autoAnimator = animator.gameObject.AddComponent<AutoAnimator>();
            }
            autoAnimator.AddEndEvent(clipName, func);
        }
    }
}
