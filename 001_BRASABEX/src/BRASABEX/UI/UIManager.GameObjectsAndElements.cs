/*
 * Static helpers with loosely typed arguments, such as object parameters and boxed out values, let
 * scripting code drive Unity scene objects, UI effects and UGUI widgets. Most entry points reject
 * null and destroyed Unity objects first, map a Component to its owning GameObject, and then
 * change a transform, shader value, collider or active state. Widget lookups go through
 * _Unity_GetUGUIElement, which resolves a slash-separated child path with Transform.Find and
 * fetches one component type. It logs misses unless the caller passes false as the first extra
 * argument. RegLuaGlobalFunctions stores Lua global functions on the shared instance and on
 * HTTPHelper so C# can call back into Lua later.
 */
using System;
using XLua;
using XLua.LuaDLL;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using BRASABEX.Engine;
using BRASABEX.Engine.Network;
using UnityEngine.EventSystems;
using DG.Tweening;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine.Networking;
using UiEffect;
using Newtonsoft.Json.Linq;

namespace BRASABEX.UI
{

    public partial class UIManager : MonoBehaviour
    {
        //set shader param
        public static void Unity_SetGoShaderParamFloat(GameObject go, string paramName, float paramValue)
        {
            // Together these reject both a null reference and a destroyed GameObject, because
            // Unity's overloaded equality and bool conversion both treat a destroyed object as
            // null. The parameter name is turned into an integer property ID with
            // Shader.PropertyToID before it reaches SetShaderFloatProp.
            if (go == null || !go)
            {
                Debugger.LogError("gameobject in Unity_SetGoShaderParamFloat is null, please check");
                return;
            }

            if (paramName == null)
            {
                Debugger.LogError("paramName in Unity_SetGoShaderParamFloat is null, please check");
                return;
            }
            go.SetShaderFloatProp(Shader.PropertyToID(paramName), paramValue, 0);
        }

        //set ui fx shader param
        public static void Unity_SetUIFxShaderParamFloat(BRASABEX.Engine.CFX ifx, string paramName, float paramValue, bool recursive = false)
        {
            // Only wrappers whose m_FX is a CUIFx are accepted. A null wrapper, a null effect or
            // any other effect kind is logged as an error and ignored. The recursive flag is
            // passed unchanged to SetShaderFloatParam.
            if (ifx == null || ifx.m_FX == null || !(ifx.m_FX is CUIFx))
            {
                Debugger.LogError("ifx in Unity_SetUIFxShaderParamFloat is null, please check your ngui");
                return;
            }

            if (paramName == null)
            {
                Debugger.LogError("paramName in Unity_SetUIFxShaderParamFloat is null, please check your ngui");
                return;
            }
            // The as cast cannot yield null here because the is CUIFx test above has already
            // passed.
            CUIFx xfx = ifx.m_FX as CUIFx;
            xfx.SetShaderFloatParam(paramName, paramValue, recursive);
        }

        //set ui fx position
        public static void Unity_SetUIFxPosition(BRASABEX.Engine.CFX ifx, float x = float.NaN, float y = float.NaN, float z = float.NaN)
        {
            if (ifx == null || ifx.m_FX == null || !(ifx.m_FX is CUIFx))
            {
                Debugger.LogError("ifx in Unity_SetUIFxPosition is null, please check your ngui");
                return;
            }
            CUIFx xfx = ifx.m_FX as CUIFx;

            // NaN is the default for each coordinate and marks it as not supplied, so a call with
            // no coordinates does nothing. If only some are given, for example
            // Unity_SetUIFxPosition(fx, 10), SetPositionParam still receives y and z as NaN. How
            // it treats those axes is decided there.
            if (float.IsNaN(x) && float.IsNaN(y) && float.IsNaN(z))
            {
                return;
            }
            xfx.SetPositionParam(x, y, z);
        }
        //set ui fx visible
        public static void Unity_SetUIFxVisible(BRASABEX.Engine.CFX ifx, bool bVisible)
        {
            // An invalid or non-UI effect is only logged, and its visibility is left unchanged.
            if (ifx == null || ifx.m_FX == null || !(ifx.m_FX is CUIFx))
            {
                Debugger.LogError("ifx in Unity_SetUIFxVisible is null, please check your ngui");
                return;
            }
            CUIFx xfx = ifx.m_FX as CUIFx;
            xfx.SetVisible(bVisible);
        }
        //get ui fx visible
        public static bool Unity_GetUIFxVisible(BRASABEX.Engine.CFX ifx)
        {
            // Returns false for a null wrapper or a non-CUIFx effect, so the result alone cannot
            // tell an invalid effect from a hidden one.
            if (ifx == null || ifx.m_FX == null || !(ifx.m_FX is CUIFx))
            {
                Debugger.LogError("ifx in Unity_GetUIFxVisible is null, please check your ngui");
                return false;
            }
            CUIFx xfx = ifx.m_FX as CUIFx;
            return xfx.IsVisible();
        }

        /// <summary>
        /// Applies a size and an anchored position to the UI effect in a single SetRectPosParam
        /// call, after the same CUIFx check the other effect setters use.
        /// </summary>
        public static void Unity_SetRectPos(BRASABEX.Engine.CFX ifx, Vector2 sizeDelta, Vector2 anchoredPos)
        {
            if (ifx == null || ifx.m_FX == null || !(ifx.m_FX is CUIFx))
            {
                Debugger.LogError("ifx in Unity_GetUIFxVisible is null, please check your ngui");
                return;
            }
            CUIFx xfx = ifx.m_FX as CUIFx;
            xfx.SetRectPosParam(sizeDelta, anchoredPos);
        }


        // GameObject
        public static void Unity_SafeSetActive(object o, bool active)
        {
            // Takes object so a caller can pass either a GameObject or any Component. For a
            // Component, the whole owning GameObject is toggled, which also hides or shows its
            // sibling components. Non-Unity values and destroyed objects return silently. A Unity
            // object that is neither a GameObject nor a Component, such as a Material, matches
            // neither branch and does nothing.
            if (o == null) return;

            if (o is UnityEngine.Object)
            {
                var _o = o as UnityEngine.Object;
                // The parameter is typed object, so o == null above only compares references and
                // misses destroyed objects. The bool conversion on the UnityEngine.Object cast is
                // what catches them.
                if (!_o)
                    return;
            }
            else
                return;

            if (o is GameObject)
            {
                var go = o as GameObject;
                go.SetActive(active);
            }
            else if (o is Component)
            {
                var com = o as Component;
                var go = com.gameObject;
                if (go != null && go)
                    go.SetActive(active);
            }
        }

        public static void Unity_EnableGoCollider(object o, bool bEnable)
        {
            // Resolves the argument to a GameObject the same way Unity_SafeSetActive does, then
            // toggles only the first Collider that GetComponent returns. Other colliders on the
            // same object and colliders on children keep their state. Collider2D does not derive
            // from Collider, so 2D colliders are not affected.
            if (o == null) return;
            if (o is UnityEngine.Object)
            {
                var _o = o as UnityEngine.Object;
                if (!_o)
                    return;
            }
            else
                return;

            GameObject go = null;
            // A GameObject is used as is and a Component is mapped to its gameObject. Any other
            // UnityEngine.Object leaves go null, and the check below stops it.
            if (o is GameObject)
            {
                go = o as GameObject;
            }
            else if (o is Component)
            {
                var com = o as Component;
                go = com.gameObject;
            }

            if (go == null || !go)
                return;
            Collider collider = go.GetComponent<Collider>();
            if (collider == null || !collider)
                return;
            collider.enabled = bEnable;
        }

        public static void Unity_GetGoPosition(object o, out object x, out object y, out object z)
        {
            // The outputs are boxed floats in object slots, so every failure path can leave them
            // null, and callers test for null instead of a sentinel coordinate. For example, a
            // destroyed object yields (null, null, null), while an object at the world origin
            // yields (0f, 0f, 0f).
            x = null;
            y = null;
            z = null;
            if (o == null) return;
            if (o is UnityEngine.Object)
            {
                var _o = o as UnityEngine.Object;
                if (!_o)
                    return;
            }
            else
                return;

            GameObject go = null;
            if (o is GameObject)
            {
                go = o as GameObject;
            }
            else if (o is Component)
            {
                var com = o as Component;
                go = com.gameObject;
            }

            if (go == null || !go)
                return;

            // Reads the world-space position, unlike the setters below, which write local values
            // relative to the parent.
            Vector3 pos = go.transform.position;
            x = pos.x;
            y = pos.y;
            z = pos.z;
        }

        //set the gameobject's local position
        public static void Unity_SetGoLocalPosition(object o, float x, float y, float z)
        {
            // Writes localPosition, relative to the parent transform. For a Component argument,
            // this moves the Transform that the component itself sits on.
            if (o == null) return;
            if (o is UnityEngine.Object)
            {
                var _o = o as UnityEngine.Object;
                if (!_o)
                    return;
            }
            else
                return;

            if (o is GameObject)
            {
                var go = o as GameObject;
                go.transform.localPosition = new Vector3(x, y, z);
            }
            else if (o is Component)
            {
                var com = o as Component;
                var go = com.gameObject;
                if (go != null && go)
                    go.transform.localPosition = new Vector3(x, y, z);
            }
        }

        //set the gameobject's local position
        public static void Unity_SetGoLocalPositionX(object o, float x)
        {
            // Only the local X changes, through the SetLocalPositionX extension. This method
            // supplies no Y or Z.
            if (o == null) return;
            if (o is UnityEngine.Object)
            {
                var _o = o as UnityEngine.Object;
                if (!_o)
                    return;
            }
            else
                return;

            if (o is GameObject)
            {
                var go = o as GameObject;
                go.transform.SetLocalPositionX(x);
            }
            else if (o is Component)
            {
                var com = o as Component;
                var go = com.gameObject;
                if (go != null && go)
                    go.transform.SetLocalPositionX(x);
            }
        }

        public static void Unity_SetGoLocalRotation(object o, float x, float y, float z)
        {
            // The angles are Euler degrees, which Quaternion.Euler applies about Z, then X, then
            // Y. For example, (0, 90, 0) gives a quarter turn about the parent's up axis. The
            // previous local rotation is replaced, not added to.
            if (o == null) return;
            if (o is UnityEngine.Object)
            {
                var _o = o as UnityEngine.Object;
                if (!_o)
                    return;
            }
            else
                return;

            if (o is GameObject)
            {
                var go = o as GameObject;
                go.transform.localRotation = Quaternion.Euler(x, y, z);
            }
            else if (o is Component)
            {
                var com = o as Component;
                var go = com.gameObject;
                if (go != null && go)
                    go.transform.localRotation = Quaternion.Euler(x, y, z);
            }
        }

        public static void Unity_SetGoLocalScale(object o, float x, float y, float z)
        {
            // Replaces the local scale outright; passing (1, 1, 1) restores the unscaled size
            // relative to the parent.
            if (o == null) return;
            if (o is UnityEngine.Object)
            {
                var _o = o as UnityEngine.Object;
                if (!_o)
                    return;
            }
            else
                return;

            if (o is GameObject)
            {
                var go = o as GameObject;
                go.transform.localScale = new Vector3(x, y, z);
            }
            else if (o is Component)
            {
                var com = o as Component;
                var go = com.gameObject;
                if (go != null && go)
                    go.transform.localScale = new Vector3(x, y, z);
            }
        }

        public static bool Unity_CheckGameObjectHasBeenDestoryed(object o)
        {
            // Returns true for null and for a destroyed Unity object. A value that is not a
            // UnityEngine.Object, such as a string, returns false because Unity cannot destroy it.
            if (o == null) return true;
            if (o is UnityEngine.Object)
            {
                var _o = o as UnityEngine.Object;
                if (!_o)
                    return true;
            }
            return false;
        }


        //find gameObject in children by name
        public static GameObject Unity_FindGameObjectInChildrenByName(GameObject go, string goName)
        {
            // The true argument includes inactive objects. The array also holds go's own
            // Transform, so a root with the given name matches too. The first Transform whose name
            // equals goName exactly is returned, so later objects with the same name are never
            // reached.
            Transform[] allChildren = go.transform.GetComponentsInChildren<Transform>(true);
            for (int i = 0; i < allChildren.Length; i++)
            {
                if (allChildren[i].name == goName)
                {
                    return allChildren[i].gameObject;
                }
            }
            return null;
        }

        //GetUIPos
        public static void Unity_GetUIPos(GameObject go, out object x, out object y)
        {
            // Both outputs start as null, so every early return leaves them null. Only the
            // world-space x and y are returned; z is dropped.
            x = null; y = null;

            if (go == null || !go)
            {
                Debugger.LogError("GameObject go is null in Unity_GetUIPos");
                return;
            }

            if (instance == null)
            {
                Debugger.LogError("UIManager.instance is null in Unity_GetUIPos");
                return;
            }

            Vector3 pos = go.transform.position;
            x = pos.x;
            y = pos.y;
        }

        #region 操作系统 OS特有API
        public static void Unity_OpenURLResult(string url)
        {
            // Passes the string unchanged to Application.OpenURL, which hands it to the platform's
            // default handler.
            UnityEngine.Application.OpenURL(url);
        }
        #endregion

        #region UGUI
        public static void Unity_UGUIClickGameObject(GameObject go)
        {
            // Unity's bool conversion skips both null and destroyed objects.
            if (go)
            {
                // ExecuteEvents.Execute sends the submit event to go itself and does not bubble up
                // to its parents, so go must carry the ISubmitHandler. A UGUI Button does, and it
                // invokes onClick on submit. If go has no handler, nothing happens.
                PointerEventData pointer = new PointerEventData(EventSystem.current);
                ExecuteEvents.Execute<ISubmitHandler>(go, pointer, ExecuteEvents.submitHandler);
            }
        }
        #endregion

        //获取商城内的可滚动的模板
        public static GameObject FindGameShopTemplate_HotTemplate(GameObject go, int idx)
        {
            // Callers pass a 1-based position, while the item components report 0-based indices.
            // For example, idx 1 matches the item whose GetIndex returns 0, and idx 0 looks for
            // -1. Every wrapper down to the spectator lists uses the same conversion.
            return FindLoopScrollRectTemplate<GameShopWnd_HotTemplate>(go, idx - 1);
        }
        public static GameObject FindGameShopTemplate_CoinsTemplate(GameObject go, int idx)
        {
            return FindLoopScrollRectTemplate<GameShopWnd_CoinsTemplate>(go, idx - 1);
        }
        public static GameObject FindGameShopTemplate_DiamondsTemplate(GameObject go, int idx)
        {
            return FindLoopScrollRectTemplate<GameShopWnd_DiamondsTemplate>(go, idx - 1);
        }
        public static GameObject FindGameShopTemplate_ItemsTemplate(GameObject go, int idx)
        {
            return FindLoopScrollRectTemplate<GameShopWnd_ItemsTemplate>(go, idx - 1);
        }
        public static GameObject FindGameShopTemplate_OranamentsTemplate(GameObject go, int idx)
        {
            return FindLoopScrollRectTemplate<GameShopWnd_OranamentsTemplate>(go, idx - 1);
        }
        //获取观战界面内的人员列表，好友或者榜单
        public static GameObject FindSpectatorTemplate_FriendItemTemplate(GameObject go, int idx)
        {
            return FindLoopScrollRectTemplate<SpectatorWnd_FriendItemTemplate>(go, idx - 1);
        }
        public static GameObject FindSpectatorTemplate_HighEndPlayerItemTemplate(GameObject go, int idx)
        {
            return FindLoopScrollRectTemplate<SpectatorWnd_HighEndPlayerItemTemplate>(go, idx - 1);
        }

        /// <summary>
        /// Scans every component implementing the interface on go and its descendants.
        /// GetComponentsInChildren is called without includeInactive, so inactive items are
        /// skipped. The first component in array order whose GetIndex equals idx supplies the
        /// result. No match, or no components at all, gives null.
        /// </summary>
        private static GameObject FindLoopScrollRectTemplate<T>(GameObject go, int idx) where T : ILoopScrollRectGoIdx
        {
            T[] comps = go.GetComponentsInChildren<T>();
            if (comps != null && comps.Length > 0)
            {
                for (int i = comps.Length, j = 0; j < i; j++)
                {
                    T comp = comps[j];
                    int index = comp.GetIndex();
                    if (idx == index)
                    {
                        return comp.GetGo();
                    }
                }
                return null;
            }
            else
            {
                return null;
            }
        }


        //返回lua全局函数
        public static void RegLuaGlobalFunctions(LuaEnv luaEnv)
        {
            //线路选择相关的回调
            HTTPHelper.m_ServerListDownloadOk = luaEnv.Global.Get<LuaFunction>("ServerListDownloadOk");
            // Each Lua global is looked up once and the LuaFunction is stored. A later
            // reassignment of that global in Lua does not reach the stored reference, so this must
            // run after the Lua side has defined these functions. The instance fields are written
            // through UIManager.instance, which must already exist when this is called.
            HTTPHelper.m_ServerListDownloadFailed = luaEnv.Global.Get<LuaFunction>("ServerListDownloadFailed");
            instance.m_loadWidgetOk = luaEnv.Global.Get<LuaFunction>("LoadWidgetOkCallback");
            instance.m_loadWidgetFail = luaEnv.Global.Get<LuaFunction>("LoadWidgetFailCallback");
            //显示界面
            instance.m_ShowWndById = luaEnv.Global.Get<LuaFunction>("ShowWndCallFromCSharp");

            //ShowSimpleMessageFromCSharp
            instance.m_ShowSimpleMessage = luaEnv.Global.Get<LuaFunction>("ShowSimpleMessageFromCSharp");

            //发送录音消息
            instance.m_SendVoiceMsg = luaEnv.Global.Get<LuaFunction>("SendVoiceMessageFromCSharp");

            //发起广播消息的翻译并且转发
            instance.m_RequestBroadcastTranslationResult = luaEnv.Global.Get<LuaFunction>("RequestBroadcastTranslationFromCSharp");

            //更新录音权限的状态
            instance.m_UpdateRecordPermission = luaEnv.Global.Get<LuaFunction>("UpdateRecordPermissionState");

            //lua异常调试回调
            instance.m_Traceback = luaEnv.Global.Get<LuaFunction>("traceback");

            // 获取当前终端的分辨率宽高比；
            instance.m_GetResolutionType = luaEnv.Global.GetInPath<LuaFunction>(string.Empty);

            //load gameobject
            instance.m_loadCompOk = luaEnv.Global.Get<LuaFunction>("LoadCompOkCallback");
            instance.m_loadCompFail = luaEnv.Global.Get<LuaFunction>("LoadCompFailCallback");
        }
        public static GameObject Unity_FindUGUIGameObject(object obj, string path)
        {
            // A null path becomes the empty string so the lookup and the log messages below never
            // receive null.
            if (path == null)
                path = string.Empty;

            GameObject go = null;
            // Accepts a GameObject or a live Component, and for a Component the search starts at
            // its GameObject. Any other value leaves go null, and the check below logs it.
            if (obj is GameObject)
            {
                go = obj as GameObject;
            }
            else if (obj is Component)
            {
                Component com = obj as Component;
                if (com != null && com)
                {
                    go = com.gameObject;
                }
            }

            if (go == null || !go)
            {
                Debugger.LogError("gameobject in Unity_FindUGUIGameObject is null, path:" + path);
                return null;
            }

            // Transform.Find reads path as a slash-separated route below go. For example,
            // "Panel/Title" finds Title inside Panel. A bare name matches only a direct child and
            // does not search deeper levels.
            Transform tr = go.transform.Find(path);
            if (tr == null)
            {
                Debugger.LogError(go.name + "no this sub transform, path:" + path);
                return null;
            }
            GameObject find_go = tr.gameObject;
            return find_go;
        }
        /// <summary>
        /// Resolves the object and path the same way as Unity_FindUGUIGameObject, but never logs.
        /// isFind becomes true only once the child is found, so callers can probe optional children
        /// without error output.
        /// </summary>
        public static GameObject Unity_TryFindUGUIGameObject(object obj, string path, out bool isFind)
        {
            if (path == null)
                path = string.Empty;

            isFind = false;
            GameObject go = null;
            if (obj is GameObject)
            {
                go = obj as GameObject;
            }
            else if (obj is Component)
            {
                Component com = obj as Component;
                if (com != null && com)
                {
                    go = com.gameObject;
                }
            }

            if (go == null || !go)
            {
                return null;
            }

            Transform tr = go.transform.Find(path);
            if (tr == null)
            {
                return null;
            }
            isFind = true;
            GameObject find_go = tr.gameObject;
            return find_go;
        }

        /// <summary>
        /// This is the shared lookup behind every Unity_GetUGUI* wrapper. It resolves path below go
        /// with Transform.Find and returns the T on that child, and every failure returns
        /// default(T). A null or destroyed go is always logged, whatever the flag says. A missing
        /// child or component is logged only while the flag is true, so passing false lets a caller
        /// probe an optional widget quietly.
        /// </summary>
        public static T _Unity_GetUGUIElement<T>(GameObject go, string path, params object[] extraArgs)
        {
            if (path == null)
                path = string.Empty;

            bool isLog = true;
            // The first extra argument is unboxed with a cast, so a non-bool value there throws
            // InvalidCastException. Any arguments after the first are ignored.
            if (extraArgs.Length > 0)
            {
                //第一个参数表示，是否抛出错误
                isLog = (bool)extraArgs[0];
            }

            if (go == null || !go)
            {
                Debugger.LogErrorFormat("GameObject in _Unity_GetUGUIElement<{0}> is null, please check!,path:{1}", typeof(T).Name, path);
                return default(T);
            }
            // With no path, the component comes from go itself. For example, Unity_GetUGUIText(go,
            // null) returns the Text on go.
            if (path == string.Empty)
                return go.GetComponent<T>();

            Transform tr = go.transform.Find(path);
            if (tr == null)
            {
                if (isLog)
                {
                    Debugger.LogError(go.name + " sub transform in _Unity_GetUGUIElement is null, please check your ugui in path:" + path);
                }
                return default(T);
            }
            T comp = tr.GetComponent<T>();
            // Only the missing-component case is reported here, through Debug rather than
            // Debugger, and only while logging is on. The null result is still returned.
            if (comp == null && isLog)
            {
                Debug.LogErrorFormat("!!! _Unity_GetUGUIElement go: {0}, path: {1}, type: {2} not found",
                    go, path, typeof(T));
            }
            return comp;
        }
        /// <summary>
        /// Returns the first T that GetComponentInChildren finds, checking go itself before its
        /// active descendants. The first extra argument works as in _Unity_GetUGUIElement, so false
        /// silences the not-found log.
        /// </summary>
        public static T _Unity_GetUGUIElementInChildren<T>(GameObject go, string path, params object[] extraArgs)
        {
            bool isLog = true;
            if (extraArgs.Length > 0)
            {
                //第一个参数表示，是否抛出错误
                isLog = (bool)extraArgs[0];
            }

            if (go == null || !go)
            {
                Debugger.LogErrorFormat("GameObject in _Unity_GetUGUIElement<{0}> is null, please check!", typeof(T).Name);
                return default(T);
            }
            T comp = go.GetComponentInChildren<T>();
            if (comp == null)
            {
                if (isLog)
                {
                    Debugger.LogError(go.name + " sub transform in _Unity_GetUGUIElementInChildren is null, please check");
                }
                return default(T);
            }
            return comp;
        }

        //UGUI Element API
        public static PlayableDirectorListener Unity_GetUGUIPlayableDirectorListener(GameObject go, string path, params object[] extraArgs)
        {
            // Each typed wrapper from here down only fixes T and forwards go, path and extraArgs.
            // They therefore share the path rules, the empty-path behaviour and the logging flag
            // of _Unity_GetUGUIElement. extraArgs is forwarded as the same array, so its first
            // element still arrives as the flag.
            return _Unity_GetUGUIElement<PlayableDirectorListener>(go, path, extraArgs);
        }

        public static Canvas Unity_GetUGUICanvas(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Canvas>(go, path, extraArgs);
        }

        public static Text Unity_GetUGUIText(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Text>(go, path, extraArgs);
        }

        public static Image Unity_GetUGUIImage(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Image>(go, path, extraArgs);
        }
        public static RawImage Unity_GetUGUIRawImage(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<RawImage>(go, path, extraArgs);
        }
        public static SpriteRenderer Unity_GetUGUISpriteRenderer(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<SpriteRenderer>(go, path, extraArgs);
        }
        public static Mask Unity_GetUGUIMask(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Mask>(go, path, extraArgs);
        }
        public static Button Unity_GetUGUIButton(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Button>(go, path, extraArgs);
        }

        public static ButtonEx Unity_GetUGUIButtonEx(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<ButtonEx>(go, path, extraArgs);
        }

        public static Toggle Unity_GetUGUIToggle(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Toggle>(go, path, extraArgs);
        }

        public static ToggleGroup Unity_GetUGUIToggleGroup(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<ToggleGroup>(go, path, extraArgs);
        }

        public static TabButton Unity_GetUGUITabButton(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<TabButton>(go, path, extraArgs);
        }

        public static TabButtonGroup Unity_GetUGUITabButtonGroup(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<TabButtonGroup>(go, path, extraArgs);
        }

        public static Slider Unity_GetUGUISlider(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Slider>(go, path, extraArgs);
        }

        public static GradientColor Unity_GetUGUIGradientColor(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<GradientColor>(go, path, extraArgs);
        }

        public static Scrollbar Unity_GetUGUIScrollbar(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Scrollbar>(go, path, extraArgs);
        }
        public static Dropdown Unity_GetUGUIDropdown(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Dropdown>(go, path, extraArgs);
        }

        public static InputField Unity_GetUGUIInputField(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<InputField>(go, path, extraArgs);
        }

        public static ScrollRect Unity_GetUGUIScrollRect(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<ScrollRect>(go, path, extraArgs);
        }

        public static ScrollRectCenter Unity_GetUGUIScrollRectCenter(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<ScrollRectCenter>(go, path, extraArgs);
        }

        public static UGUIProgressBar Unity_GetUGUIProgressBar(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UGUIProgressBar>(go, path, extraArgs);
        }

        public static UGUIListView Unity_GetUGUIListView(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UGUIListView>(go, path, extraArgs);
        }

        public static UGUIListItemAnimatorController Unity_GetUGUIListItemAnimatorController(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UGUIListItemAnimatorController>(go, path, extraArgs);
        }

        public static UGUILoopListView Unity_GetUGUILoopListView(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UGUILoopListView>(go, path, extraArgs);
        }

        public static ScrollID Unity_GetScrollID(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<ScrollID>(go, path, extraArgs);
        }

        public static UGUIDragableControl Unity_GetUGUIDragableControl(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UGUIDragableControl>(go, path, extraArgs);
        }

        public static UGUISpriteAnimation Unity_GetUGUISpriteAnimation(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UGUISpriteAnimation>(go, path, extraArgs);
        }

        public static VerticalLayoutGroup Unity_GetUGUIVerticalLayoutGroup(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<VerticalLayoutGroup>(go, path, extraArgs);
        }

        public static GameObject Unity_GetParentGameObject(object obj)
        {
            // Only a GameObject argument is accepted; a Component or any other value is logged and
            // gives null. Because go is typed GameObject, go != null uses Unity's overloaded
            // equality, so a destroyed GameObject also takes the error branch.
            GameObject go = obj as GameObject;
            if (go != null)
            {
                return go.transform.parent.gameObject;
            }
            else
            {
                Debugger.LogError("Unity_GetParentGameObject obj is null or cant as a gameObject");
                return null;
            }
        }

        public static RectTransform Unity_GetUGUIRectTransform(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<RectTransform>(go, path, extraArgs);
        }
        public static Vector3 Unity_GetUGUIRectTransformSize(GameObject go, string path, params object[] extraArgs)
        {
            // Returns the rect's width and height in the RectTransform's local units, with z set
            // to 0. For example, a 200 by 80 rect yields (200, 80, 0). A missing RectTransform
            // gives Vector3.zero, which matches a zero-size rect.
            RectTransform rt = _Unity_GetUGUIElement<RectTransform>(go, path, extraArgs);
            if (rt == null)
            {
                return Vector3.zero;
            }
            else
            {
                return new Vector3(rt.rect.width, rt.rect.height, 0);
            }
        }

        public static Outline Unity_GetUGUIOutline(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Outline>(go, path, extraArgs);
        }

        public static OutlineOpt Unity_GetOutlineOpt(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<OutlineOpt>(go, path, extraArgs);
        }

        public static ThickOutlineOpt Unity_GetThickOutlineOpt(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<ThickOutlineOpt>(go, path, extraArgs);
        }

        public static Shadow Unity_GetUGUIShadow(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Shadow>(go, path, extraArgs);
        }

        public static UGUIContentSizeFitterImmediate Unity_GetUGUIContentSizeFitterImmediate(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UGUIContentSizeFitterImmediate>(go, path, extraArgs);
        }
        public static ContentSizeFitter Unity_GetUGUIContentSizeFitter(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<ContentSizeFitter>(go, path, extraArgs);
        }

        public static UniGifImage Unity_GetUNIGifImage(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UniGifImage>(go, path, extraArgs);
        }

        public static TextTyper Unity_GetUGUITextTyper(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<TextTyper>(go, path, extraArgs);
        }

        public static UGUIButtonWithCD Unity_GetUGUIButtonWithCD(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UGUIButtonWithCD>(go, path, extraArgs);
        }

        public static UIEraserTexture Unity_GetUGUIEraserTexture(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<UIEraserTexture>(go, path, extraArgs);
        }

        public static LayoutElement Unity_GetUGUILayoutElement(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<LayoutElement>(go, path, extraArgs);
        }

        public static Animator Unity_GetUGUIAnimator(GameObject go, string path, params object[] extraArgs)
        {
            return _Unity_GetUGUIElement<Animator>(go, path, extraArgs);
        }
        public static void Unity_PlayAnimatorBool(Animator ani, string stateName, bool state)
        {
            // ani is typed Animator, so == null uses Unity's overloaded equality and skips a
            // destroyed Animator as well as a null one. SetBool sets the bool parameter named by
            // stateName. It does not play a state by that name.
            if (ani == null)
                return;
            ani.SetBool(stateName, state);
        }
    }
}
