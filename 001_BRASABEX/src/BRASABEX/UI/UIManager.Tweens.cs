/*
 * Static helpers on UIManager wrap DOTween so callers, including Lua through XLua, can animate UI
 * and scene objects by passing a loosely typed object. Most helpers first resolve that object to a
 * GameObject or to a specific component. If it cannot be resolved they log an error and return
 * null, so callers must check the result. Otherwise they usually snap the property to the start
 * value and create the tweener, then apply a curve or ease, loops, auto-kill and play, and return
 * the tweener so it can be chained or passed to Unity_KillTweener. Text number jumps are handed to
 * a UGUINumJump component on the Text. Prefab loading runs LoadUIPrefabAsync on the coroutine
 * manager, which instantiates the prefab, then parents it and hands it to a Lua function.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using DG.Tweening;
using ScreenCapture = UnityEngine.ScreenCapture;

using BRASABEX.Engine;

namespace BRASABEX.UI
{
    //UI管理器，用来初步管理UI界面
    public partial class UIManager : MonoBehaviour
    {
		#region Unity_DOTween动画
        /// <summary>
        /// A GameObject is used as is and any Component maps to its gameObject. Anything else,
        /// including null or a Lua table, logs and returns null. For example, start (0,0,0), end
        /// (100,0,0) and duration 0.5 move the object 100 units along local X in half a second.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenMove(object obj, Vector3 startValue, Vector3 endValue, float duration, 
            AnimationCurve curve = null, DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1, 
            bool isAutoKill = true, bool isAutoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject) go = obj as GameObject;
            else if (obj is Component) go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenMove: Can't find GameObject");
                return null;
            }

            // Snapping to startValue makes it the tween's origin. Without it the move would begin
            // from the current local position.
            go.transform.localPosition = startValue;
            var tweener = go.transform.DOLocalMove(endValue, duration);
            // A curve, when given, takes precedence over the ease enum, so the ease argument is
            // ignored in that case.
            if (curve != null) tweener.SetEase(curve);
            else tweener.SetEase(ease);
            tweener.SetLoops(loop);
            tweener.SetAutoKill(isAutoKill);
            if(isAutoPlay) tweener.Play();

            return tweener;
        }

        /// <summary>
        /// Takes a Transform directly with no resolution or null check. It moves from the current
        /// local position with a linear ease and leaves loops and auto-kill at DOTween's defaults.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenLocalMove(Transform transform,Vector3 endValue,float duration)
        {
            Tweener tweener = transform.DOLocalMove(endValue,duration);
            tweener.SetEase(Ease.Linear);

            return tweener;
        }

        /// <summary>
        /// Rotates to the Euler angles in endValue in local space, starting from the current
        /// rotation, with a linear ease.
        /// </summary>
        public static DG.Tweening.Tweener UnityDoTweenLocalRotate(Transform transform,Vector3 endValue,float duration)
        {
            Tweener tweener = transform.DOLocalRotate(endValue,duration);
            tweener.SetEase(Ease.Linear);

            return tweener;
        }

        /// <summary>
        /// DOScale animates localScale from its current value, so a parent's scale still multiplies
        /// the result.
        /// </summary>
        public static DG.Tweening.Tweener UnityDoTweenLocalScale(Transform transform,Vector3 endValue,float duration)
        {
            Tweener tweener = transform.DOScale(endValue,duration);
            tweener.SetEase(Ease.Linear);

            return tweener;
        }

        /// <summary>
        /// Same flow as Unity_DoTweenMove, but both the snap and the tween use world position, so
        /// the parent's transform does not affect the path.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenMoveWorldPosition(object obj, Vector3 startValue, Vector3 endValue, float duration,
            AnimationCurve curve = null, DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1,
            bool isAutoKill = true, bool isAutoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject) go = obj as GameObject;
            else if (obj is Component) go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenMoveWorldPosition: Can't find GameObject");
                return null;
            }

            go.transform.position = startValue;
            var tweener = go.transform.DOMove(endValue, duration);
            if (curve != null) tweener.SetEase(curve);
            else tweener.SetEase(ease);
            tweener.SetLoops(loop);
            tweener.SetAutoKill(isAutoKill);
            if (isAutoPlay) tweener.Play();

            return tweener;
        }

        /// <summary>
        /// The tween starts from the current local position and waits `delay` seconds before
        /// moving. There is no curve or loop parameter. The error text names Unity_DoTweenMove, so
        /// log lines from both methods read alike.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenMoveNoStartValue(object obj, Vector3 endValue, 
            float duration, DG.Tweening.Ease ease = DG.Tweening.Ease.Linear,  
            bool isAutoKill = true, bool isAutoPlay = true,float delay = 0f)
        {
            GameObject go = null;
            if (obj is GameObject) go = obj as GameObject;
            else if (obj is Component) go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenMove: Can't find GameObject");
                return null;
            }

            var tweener = go.transform.DOLocalMove(endValue, duration);
            tweener.SetEase(ease);

            tweener.SetAutoKill(isAutoKill);
            tweener.SetDelay(delay);

            if (isAutoPlay) tweener.Play();

            return tweener;
        }

        /// <summary>
        /// Accepts only a Graphic passed directly; a GameObject or another component logs and
        /// returns null. Only alpha is changed and RGB is kept. For example, startValue 0 and
        /// endValue 1 over 0.3 seconds fade the graphic in. No ease is set here, so DOTween's
        /// default ease applies.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenAlpha(object obj, float startValue, float endValue, float duration, float delay = 0)
        {
            Graphic graphic = null;
            if (obj is Graphic) graphic = obj as Graphic;

            if (graphic == null)
            {
                Debugger.LogError("Unity_DoTweenColor: Can't find Graphic");
                return null;
            }

            // Color is a struct, so it is copied, edited and assigned back. Assigning
            // graphic.color.a directly would not compile.
            Color temp = graphic.color;
            temp.a = startValue;
            graphic.color = temp;


            var tweener = graphic.DOFade(endValue, duration);
            tweener.SetDelay(delay);
            return tweener;
        }

        /// <summary>
        /// Like Unity_DoTweenAlpha, this needs a Graphic passed directly, but it snaps and tweens
        /// all four channels.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenColor(object obj, Color startValue, Color endValue, float duration,
            AnimationCurve curve = null, DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1, 
            bool isAutoKill = true, bool isAutoPlay = true)
        {
            Graphic graphic = null;
            if (obj is Graphic) graphic = obj as Graphic;

            if (graphic == null)
            {
                Debugger.LogError("Unity_DoTweenColor: Can't find Graphic");
                return null;
            }

            graphic.color = startValue;
            var tweener = graphic.DOColor(endValue, duration);
            if (curve != null) tweener.SetEase(curve);
            else tweener.SetEase(ease);
            tweener.SetLoops(loop);
            tweener.SetAutoKill(isAutoKill);
            if (isAutoPlay) tweener.Play();

            return tweener;
        }

        /// <summary>
        /// No start value is applied, so the rotation runs from the current local rotation to the
        /// absolute Euler endValue.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenRotate(object obj, Vector3 endValue, float duration,
            DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1,
            bool isAutoKill = true, bool isAutoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject) go = obj as GameObject;
            else if (obj is Component) go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenRotate: Can't find GameObject");
                return null;
            }

            var tweener = go.transform.DOLocalRotate(endValue, duration);
            tweener.SetEase(ease);
            tweener.SetLoops(loop);
            tweener.SetAutoKill(isAutoKill);
            if (isAutoPlay) tweener.Play();

            return tweener;
        }

        /// <summary>
        /// LocalAxisAdd treats endValue as an offset around the object's own axes. For example,
        /// (0,0,90) turns it a further 90 degrees about local Z from wherever it is, instead of to
        /// 90.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenRotateAdd(object obj, Vector3 endValue, float duration,
            DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1,
            bool isAutoKill = true, bool isAutoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject) go = obj as GameObject;
            else if (obj is Component) go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenRotateAdd: Can't find GameObject");
                return null;
            }

            var tweener = go.transform.DOLocalRotate(endValue, duration, RotateMode.LocalAxisAdd);
            tweener.SetEase(ease);
            tweener.SetLoops(loop);
            tweener.SetAutoKill(isAutoKill);
            if (isAutoPlay) tweener.Play();

            return tweener;
        }

        /// <summary>
        /// localScale is snapped to startValue first. For example, start (0,0,0) and end (1,1,1)
        /// make the object grow in from nothing.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenScale(object obj, Vector3 startValue, Vector3 endValue, float duration,
            AnimationCurve curve = null, DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1,
            bool isAutoKill = true, bool isAutoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject) go = obj as GameObject;
            else if (obj is Component) go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenScale: Can't find GameObject");
                return null;
            }

            go.transform.localScale = startValue;
            var tweener = go.transform.DOScale(endValue, duration);
            if (curve != null) tweener.SetEase(curve);
            else tweener.SetEase(ease);
            tweener.SetLoops(loop);
            tweener.SetAutoKill(isAutoKill);
            if (isAutoPlay) tweener.Play();

            return tweener;
        }

        /// <summary>
        /// This is the most tolerant resolver in the file. It accepts a Graphic, or finds one with
        /// GetComponent on a GameObject or Component. The explicit null check gives null its own
        /// log message. With the default Yoyo, loop -1, startValue 1 and endValue 0, the graphic
        /// pulses between opaque and transparent.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenFade(object obj, float startValue, float endValue, float duration,
            AnimationCurve curve = null, DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1,
            LoopType loopType = LoopType.Yoyo, bool isAutoKill = true, bool isAutoPlay = true)
        {
            if(obj == null)
            {
                Debugger.LogError("Unity_DoTweenColor: obj == null");
                return null;
            }
            
            Graphic graphic = null;
            if (obj is Graphic) graphic = obj as Graphic;
            if (graphic == null)
            {
                // Image, Text and RawImage all derive from Graphic, so this picks whichever
                // Graphic GetComponent returns first on that object.
                if (obj is GameObject) graphic = (obj as GameObject).GetComponent<Graphic>();
                else if (obj is Component) graphic = (obj as Component).GetComponent<Graphic>();
            }

            if (graphic == null)
            {
                Debugger.LogError("Unity_DoTweenColor: Can't find Graphic");
                return null;
            }

            Color temp = graphic.color;
            temp.a = startValue;
            graphic.color = temp;


            var tweener = graphic.DOFade(endValue, duration);
            if (curve != null) tweener.SetEase(curve);
            else tweener.SetEase(ease);
            tweener.SetLoops(loop, loopType);
            tweener.SetAutoKill(isAutoKill);
            if (isAutoPlay) tweener.Play();

            return tweener;
        }

        /// <summary>
        /// A CanvasGroup's alpha multiplies every graphic under it, so this fades a whole panel at
        /// once. It resolves the group the same way Unity_DoTweenFade resolves a Graphic, and the
        /// delay holds off the first loop.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenFadeWithDelay(object obj, float startValue, float endValue, float duration,float delay = 0f,
            DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1, 
            bool isAutoKill = true, bool isAutoPlay = true)
        {
            CanvasGroup canvasGroup = null;
            if (obj is CanvasGroup) canvasGroup = obj as CanvasGroup;
            if (canvasGroup == null)
            {
                if (obj is GameObject) canvasGroup = (obj as GameObject).GetComponent<CanvasGroup>();
                else if (obj is Component) canvasGroup = (obj as Component).GetComponent<CanvasGroup>();
            }

            if (canvasGroup == null)
            {
                Debugger.LogError("Unity_DoTweenFadeWithDelay: Can't find CanvasGroup");
                return null;
            }

            canvasGroup.alpha = startValue;
            var tweener = canvasGroup.DOFade(endValue, duration);
            tweener.SetEase(ease);
            tweener.SetLoops(loop);
            tweener.SetAutoKill(isAutoKill);
            tweener.SetDelay(delay);
            if (isAutoPlay) tweener.Play();

            return tweener;
        }


        /// <summary>
        /// Y is read once at call time and kept, so only X is animated. For example,
        /// anchoredPosition (20,50) and x 300 tween to (300,50). The tweener is returned so callers
        /// can chain or kill it.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenAnchorMoveX(object obj, float x, float duration,float delay = 0,DG.Tweening.Ease ease = DG.Tweening.Ease.Linear)
        {
            GameObject go = null;
            if (obj is GameObject)
                go = obj as GameObject;
            else if (obj is Component)
                go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenLocalMoveX: Can't find GameObject");
                return null;
            }

            RectTransform rectTransform = go.GetComponent<RectTransform>();
            float originY = rectTransform.anchoredPosition.y;
            return rectTransform.DOAnchorPos(new Vector2(x, originY), duration).SetDelay(delay).SetEase(ease);
        }

        /// <summary>
        /// Mirrors Unity_DoTweenAnchorMoveX for Y, keeping X as read at call time. It returns
        /// nothing, so the caller has no handle to kill or await this tween.
        /// </summary>
        public static void Unity_DoTweenAnchorMoveY(object obj,float y,float duration,float delay = 0)
        {
            GameObject go = null;
            if (obj is GameObject)
                go = obj as GameObject;
            else if (obj is Component)
                go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenAnchorMoveY: Can't find GameObject");
                return;
            }
            RectTransform retTransform = go.GetComponent<RectTransform>();
            float originX = retTransform.anchoredPosition.x;
            retTransform.DOAnchorPos(new Vector2(originX, y), duration).SetDelay(delay);
        }

        /// <summary>
        /// This looping form suits bobbing. For example, with loop -1 and LoopType.Yoyo, the
        /// element moves between its current Y and `y` indefinitely.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenAnchorMoveYLoop(object obj, float y, float duration,int loop,LoopType loopType)
        {
            GameObject go = null;
            if (obj is GameObject)
                go = obj as GameObject;
            else if (obj is Component)
                go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenAnchorMoveYLoop: Can't find GameObject");
                return null;
            }
            RectTransform retTransform = go.GetComponent<RectTransform>();
            float originX = retTransform.anchoredPosition.x;
            var tweener = retTransform.DOAnchorPos(new Vector2(originX, y), duration);
            tweener.SetLoops(loop,loopType);
            return tweener;
        }

        /// <summary>
        /// DOPunchScale adds `punch` to the scale and springs back. `count` is the vibrato and
        /// `ratio` is the elasticity, so the element ends at its original scale.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenPunchScale(object obj,Vector3 punch,float duration,int count,float ratio)
        {
            GameObject go = null;
            if (obj is GameObject)
                go = obj as GameObject;
            else if (obj is Component)
                go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenAnchorMoveY: Can't find GameObject");
                return null;
            }

            RectTransform rectTransform = go.GetComponent<RectTransform>();
            return rectTransform.DOPunchScale(punch,duration,count,ratio);
        }

        /// <summary>
        /// DOText reveals `text` over `duration`. The infinite Restart loop means the tween never
        /// completes, so auto-kill never fires; stop it with Unity_KillTweener.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenText(object obj, string text, float duration)
        {
            Text txt = null;
            if (obj is Text) txt = obj as Text;
            if (txt == null)
            {
                Debugger.LogError("Unity_DoTweenColor: Can't find Text");
                return null;
            }

            var tweener = txt.DOText(text, duration);
            tweener.SetLoops(-1, LoopType.Restart);
            tweener.SetAutoKill(true);
            return tweener;
        }

        /// <summary>
        /// Works on anchoredPosition3D, so UI movement respects the anchors rather than raw local
        /// position. An object without a RectTransform logs and returns null.
        /// </summary>
        public static DG.Tweening.Tweener Unity_RectDoTweenMove(object obj, Vector3 startValue, Vector3 endValue, float duration,
            AnimationCurve curve = null, DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1,
            bool isAutoKill = true, bool isAutoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject) go = obj as GameObject;
            else if (obj is Component) go = (obj as Component).gameObject;

            if (go == null)
            {
                Debugger.LogError("Unity_RectDoTweenMove: Can't find GameObject");
                return null;
            }

            RectTransform rt = go.transform.GetComponent<RectTransform>();
            if (rt == null)
            {
                Debugger.LogError("Unity_RectDoTweenMove: Can't find RectTransform");
                return null;
            }

            rt.anchoredPosition3D = startValue;
            var tweener = rt.DOAnchorPos3D(endValue, duration);
                if (curve != null) tweener.SetEase(curve);
                else tweener.SetEase(ease);
                tweener.SetLoops(loop);
                tweener.SetAutoKill(isAutoKill);
                if (isAutoPlay) tweener.Play();

            return tweener;
        }

        /// <summary>
        /// Needs an Image passed directly. Unity clamps fillAmount to 0..1, so values outside that
        /// range have no extra effect. For example, start 0 and end 1 fill a radial or bar image
        /// over `duration`.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoFillAmountTween(object obj, float startValue, float endValue, float duration, float delay = 0,
            AnimationCurve curve = null, DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1,
            bool isAutoKill = true, bool isAutoPlay = true)
        {
            Image img = null;
            if (obj is Image) img = obj as Image;
            if (img == null)
            {
                Debugger.LogError("Unity_DoFillAmountTween: Can't find Image");
                return null;
            }

            img.fillAmount = startValue;
            var tweener = img.DOFillAmount(endValue, duration);
                if (curve != null) tweener.SetEase(curve);
                else tweener.SetEase(ease);
                tweener.SetLoops(loop);
                tweener.SetAutoKill(isAutoKill);
                tweener.SetDelay(delay);
                if (isAutoPlay) tweener.Play();

            return tweener;

        }

        /// <summary>
        /// Drives any float through the setter each frame, from `from` to `to`. Play is always
        /// called, and with the default delay 0 the values start changing immediately.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenFloat(DG.Tweening.Core.DOSetter<float> setter,float from, float to, float duration,float delay = 0f)
        {
            var tweener = DG.Tweening.DOTween.To(setter, from, to, duration);
                tweener.SetDelay(delay);
                tweener.Play();

            return tweener;
        }

        /// <summary>
        /// The getter always returns startValue, which DOTween takes as the tween's origin. The
        /// setter checks ani against null because the Animator may be destroyed while the tween
        /// still runs. The first line writes ani.speed without that check.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoAnimatorSpeedTween(Animator ani, float startValue, float endValue, float duration, AnimationCurve curve = null, 
                    DG.Tweening.Ease ease = DG.Tweening.Ease.Linear, int loop = 1, bool isAutoKill = true, bool isAutoPlay = true)
        {
            ani.speed = startValue;
            DG.Tweening.Core.DOSetter<float> setter = (x) => {
                if (ani != null)
                    ani.speed = x;
            };

            var tweener = DG.Tweening.DOTween.To(() => { return startValue; }, setter, endValue, duration);
                if (curve != null) tweener.SetEase(curve);
                else tweener.SetEase(ease);
                tweener.SetLoops(loop);
                tweener.SetAutoKill(isAutoKill);
                if (isAutoPlay) tweener.Play();

            return tweener;
        }

        public static void Unity_SetAnimatorSpeed(Animator ani, float speed)
        {
            ani.speed = speed;
        }

        /// <summary>
        /// A null tweener is ignored. When bComplete is true, DOTween jumps to the end values and
        /// fires OnComplete before removing the tween.
        /// </summary>
        public static void Unity_KillTweener(Tweener obj,bool bComplete = false)
        {
            if (obj != null)
            {
                obj.Kill(bComplete);
            }
        }

        /// <summary>
        /// Shakes Camera.main's position with per-axis strength. vibrato sets how many shakes
        /// happen and randomness is in degrees.
        /// </summary>
        public static DG.Tweening.Tweener Unity_DoTweenShakeCarmera(float duration, float strengthX, float strengthY, float strengthZ, int vibrato = 10, float randomness = 90f)
        {
            var tweener = Camera.main.transform.DOShakePosition(duration, new Vector3(strengthX, strengthY, strengthZ), vibrato, randomness);
            return tweener;
        }

        /// <summary>
        /// Returns an empty sequence for the caller to append tweens to. The Lua callback runs from
        /// OnComplete only if one was given, and not if the sequence is killed without completing.
        /// </summary>
        public static DG.Tweening.Sequence Unity_CreateSequence(LuaFunction onComplete = null)
        {
            var seq = DOTween.Sequence();
            seq.OnComplete(() => {
                if (onComplete != null)
                {
                    onComplete.Call();
                }
                    
            });
            return seq;
        }

        /// <summary>
        /// Same null guard and bComplete meaning as Unity_KillTweener, applied to a sequence.
        /// </summary>
        public static void Unity_KillSequence(DG.Tweening.Sequence seq, bool bComplete = false)
        {
            if (seq != null)
            {
                seq.Kill(bComplete);
            }
        }

        #endregion


        #region 动态生成UI的方法
        /// <summary>
        /// Needs a Text passed directly. An existing UGUINumJump on it is reused, so a second call
        /// replays on the same component instead of stacking another one. formatStr and endCb are
        /// passed straight to Play.
        /// </summary>
        public static void Unity_DoTextNumChange(object obj, int startNum, int endNum, float duration, string formatStr,System.Action endCb)
        {

            Text txt = null;
            if (obj is Text) txt = obj as Text;
            if (txt == null)
            {
                Debugger.LogError("Unity_DoTweenColor: Can't find Text");
                return;
            }

            var comp = txt.GetComponent<UGUINumJump>();
            if (comp == null)
            {
                comp = txt.gameObject.AddComponent<UGUINumJump>();
            }

            comp.Play(startNum, endNum, duration, formatStr, endCb);
        }

        /// <summary>
        /// Stops a number jump by destroying the component. Unity destroys it after the current
        /// frame's update, and the next Unity_DoTextNumChange adds a fresh one.
        /// </summary>
        public static void Unity_StopTextNumChange(object obj)
        {
            Text txt = null;
            if (obj is Text) txt = obj as Text;
            if (txt == null)
            {
                Debugger.LogError("Unity_DoTweenColor: Can't find Text");
                return;
            }
            var comp = txt.GetComponent<UGUINumJump>();
            if (comp != null)
            {
                UnityEngine.Object.Destroy(comp);
            }
                

        }


        /// <ui>
        /// 加载出界面
        /// parentGo 要生成UI的父物体
        /// resUrl UI的Url，支持AssetBundle和编辑器下直接加载两种方式的Path。
        /// </ui>
        public static void Unity_LoadPlayModeUIPrefabAsync(GameObject parentGo, string playModeResPath,LuaFunction f,LuaTable luaObj)
        {
            // The path is built by wrapping the argument. For example, "shop/Item" becomes
            // "ui/prefab/component/shop/Item.prefab". If loading fails, the lambda logs and
            // returns, so `f` is never called.
            BRASABEX.Engine.CCoroutineMgr.Inst.StartCoroutine(instance.LoadUIPrefabAsync("ui/prefab/component/" + playModeResPath + ".prefab", (playModeGo) =>
            {
                if (playModeGo == null)
                {
                    Debugger.LogError("LoadUIPrefabAsync:PlayModeImg is NULL!!");
                    return;
                }

                // Setting transform.parent keeps the world transform, so local position and scale
                // are reset to place the instance at the parent's origin at unit scale.
                playModeGo.transform.parent = parentGo.transform;
                playModeGo.transform.localPosition = Vector3.zero;
                playModeGo.transform.localScale = Vector3.one;

                // luaObj is passed first so a Lua method defined with self receives its table,
                // followed by the new instance.
                f.Call(luaObj,playModeGo);
            }));
        }

        #endregion



        /// <summary>
        /// A coroutine over IWaitable. It waits for CResourceMgr's load to finish, then
        /// instantiates at the world origin with no rotation. The callback is always invoked
        /// exactly once, with null when no resource came back.
        /// </summary>
        public System.Collections.Generic.IEnumerator<IWaitable> LoadUIPrefabAsync(string prefabPath, Action<GameObject> OnPrefabLoadFinish)
        {
            var wait = CResourceMgr.Inst.Load<GameObject>(prefabPath);
            yield return wait;

            GameObject view = null;
            if (wait.Resource != null)
            {
                view = GameObject.Instantiate(wait.Resource, Vector3.zero, Quaternion.identity) as GameObject;
            }

            OnPrefabLoadFinish(view);
        }

    }
}
