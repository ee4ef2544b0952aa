/*
 * Holds the static helpers that XLua calls to animate cards with DOTween and to convert between
 * world, screen and local positions. Each tween factory accepts either a GameObject or a
 * Component, builds the tween and issues an integer id from the shared alloc_id counter. It stores
 * the tween in tweenDic and returns the id, or -1 when no GameObject can be resolved. An OnKill
 * handler removes the entry, so an id stays usable only while its tween lives.
 * Unity_CreateSequence2 registers sequences in seqDic in the same way, and the insert, play, pause
 * and kill helpers look both tables up by id. A lookup that misses does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using XLua;

namespace BRASABEX.Engine
{
    [ReflectionUse]
    public class CardEffectManager
    {
        /// <summary>
        /// Assigned from Lua. While it is null, clicks outside the player's own cards are ignored.
        /// </summary>
        public static OnClickExceptMyCardInLua OnClickExceptMyCardInLua_t = null;

        /// <summary>
        /// CSharpCallLua lets XLua turn a Lua function into this delegate type so that it can be
        /// stored in the field above.
        /// </summary>
        [CSharpCallLua] public delegate void OnClickExceptMyCardInLua();

        public static void OnClickExceptMyCard()
        {
            if (null != OnClickExceptMyCardInLua_t)
                OnClickExceptMyCardInLua_t();
        }

        /// <summary>
        /// If no camera is passed, Camera.main is used. With neither available the result is
        /// Vector3.zero, which callers cannot tell apart from a real point at the screen origin.
        /// </summary>
        public static Vector3 WorldToScreenPointInMainCamera(Vector3 pos, Camera MainCam)
        {
            if (null == MainCam)
            {
                MainCam = Camera.main;
            }

            if (null == MainCam)
            {
                return Vector3.zero;
            }
            
            return MainCam.WorldToScreenPoint(pos);
        }

        /// <summary>
        /// Same camera fallback as the method above. pos.z must hold the distance from the camera,
        /// or every point collapses onto the camera position.
        /// </summary>
        public static Vector3 ScreenToWorldPointInMainCamera(Vector3 pos, Camera MainCam)
        {
            if (null == MainCam)
            {
                MainCam = Camera.main;
            }
            
            if (null == MainCam)
            {
                return Vector3.zero;
            }
            
            return MainCam.ScreenToWorldPoint(pos);
        }

        /// <summary>
        /// MultiplyPoint3x4 applies the full position, rotation and scale transform but skips the
        /// projective divide, which is enough for a Transform matrix.
        /// </summary>
        public static Vector3 LocalToWorldMatrix_MultiplyPoint3x4(Transform trans, Vector3 pos)
        {
            return trans.localToWorldMatrix.MultiplyPoint3x4(pos);
        }

        public static Vector3 WorldToLocalMatrix_MultiplyPoint3x4(Transform trans, Vector3 pos)
        {
            return trans.worldToLocalMatrix.MultiplyPoint3x4(pos);
        }

        /// <summary>
        /// Rotates to endValue in LocalAxisAdd mode by default, so endValue is an amount added to
        /// the current rotation. With loop 2 and endValue (0,0,360) the wheel turns twice. onUpdate
        /// gets the current localEulerAngles on every frame.
        /// </summary>
        public static int Unity_DoTweenWheelRotate2(object obj, Vector3 endValue, float duration, LuaFunction onComplate = null, LuaFunction onUpdate = null, 
            Ease ease = Ease.InOutSine, int loop = 1, RotateMode rotateMode = RotateMode.LocalAxisAdd, bool autoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject)
            {
            go = obj as GameObject;
            }
            else if (obj is Component)
            {
            go = (obj as Component).gameObject;
            }
            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenRotate2: Can't find GameObject");
                return -1;
            }

            // The completion and update lambdas capture the Lua functions, so those functions stay
            // referenced until the tween is released.
            var tw = go.transform.DORotate(endValue, duration, rotateMode).SetEase(ease).SetLoops(loop).OnComplete(() =>
            {
                if (onComplate != null)
                {
                    onComplate.Call();
                }
            }).OnUpdate(()=>
            {
                if (onUpdate != null)
                {
                    onUpdate.Call(go.transform.localEulerAngles);
                }
            });

            // alloc_id is shared with sequences, so a tween id and a sequence id never collide.
            // Ids start at 1, which keeps them apart from the -1 error value.
            int tweenId = ++alloc_id;
            tweenDic[tweenId] = tw;
            // Without this removal tweenDic would keep growing, and later lookups would act on
            // tweens that are already dead.
            tw.OnKill(()=>
            {
                tweenDic.Remove(tweenId);
                outputlog("kill tween:" + tweenId);
            });

            if (autoPlay)
            {
                tw.Play();
            }

            return tweenId;
        }

        /// <summary>
        /// Animates one blend shape of the child named card_001 from beginValue to endValue. For
        /// example key 1, 0 to 100 over 0.5 s moves that weight to 50 at the halfway point with
        /// linear easing.
        /// </summary>
        public static int Unity_DoTweenLocalBlendSharp(object obj, int key, float beginValue, float endValue, float duration, LuaFunction onComplate = null, Ease ease = Ease.InOutSine,int loop = 1, bool autoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject)
            {
                go = obj as GameObject;
            }
            else if (obj is Component)
            {
                go = (obj as Component).gameObject;
            }
            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenLocalBlendSharp: Can't find GameObject");
                return -1;
            }

            // Get Weight change
            SkinnedMeshRenderer smr = go.transform.Find("card_001").GetComponent<SkinnedMeshRenderer>();
            if (smr == null)
            {
                Debugger.LogError("Unity_DoTweenLocalBlendSharp: Can't find SkinnedMeshRenderer");
                return -1;
            }
            // The weight is set at once, so the shape jumps to beginValue even when autoPlay is
            // false. The local variable then serves as the tween's getter and setter backing
            // value.
            float beginWeight = beginValue;
            smr.SetBlendShapeWeight(key, beginWeight);
            // The setter writes each interpolated value straight into the renderer. The tween has
            // no DOTween target, so target-based kills such as Unity_DotweenKill do not reach it.
            var tw = DOTween.To(() => { return beginWeight; }, x => { beginWeight = x; smr.SetBlendShapeWeight(key, beginWeight); }, endValue, duration).SetEase(ease).SetLoops(loop).OnComplete(() => { if (onComplate != null) onComplate.Call(); });

            int tweenId = ++alloc_id;
            tweenDic[tweenId] = tw;
            tw.OnKill(()=>
            {
                tweenDic.Remove(tweenId);
                outputlog("kill tween:" + tweenId);
            });

            if (autoPlay)
            {
                tw.Play();
            }

            return tweenId;
        }

        /// <summary>
        /// Moves blend shapes 0 and 1 together from their current weights to (v0, v1). One Vector2
        /// is tweened so that both weights share the same easing and timing.
        /// </summary>
        public static int Unity_DoTweenGlobalBlendSharp(object obj, float v0, float v1, float duration, LuaFunction onComplate = null, Ease ease = Ease.Linear,int loop = 1, bool autoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject)
            {
                go = obj as GameObject;
            }
            else if (obj is Component)
            {
                go = (obj as Component).gameObject;
            }
            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenLocalBlendSharp: Can't find GameObject");
                return -1;
            }

            // Get Weight change
            SkinnedMeshRenderer smr = go.transform.Find("card_001").GetComponent<SkinnedMeshRenderer>();
            if (smr == null)
            {
                Debugger.LogError("Unity_DoTweenLocalBlendSharp: Can't find SkinnedMeshRenderer");
                return -1;
            }
            // The start values are read from the renderer, not passed in, so a second call
            // continues from wherever an earlier tween left the weights.
            float beginWeight0 = smr.GetBlendShapeWeight(0); 
            float beginWeight1 = smr.GetBlendShapeWeight(1); 
            Vector2 weights = new Vector2(beginWeight0, beginWeight1);

            var tw = DOTween.To(() => { return weights; }, x => 
            { 
                weights = x; 
                smr.SetBlendShapeWeight(0, weights.x); 
                smr.SetBlendShapeWeight(1, weights.y); 
            }, new Vector2(v0, v1), duration).SetEase(ease).SetLoops(loop).OnComplete(() => { if (onComplate != null) onComplate.Call(); });

            int tweenId = ++alloc_id;
            tweenDic[tweenId] = tw;
            tw.OnKill(()=>
            {
                tweenDic.Remove(tweenId);
                outputlog("kill tween:" + tweenId);
            });

            if (autoPlay)
            {
                tw.Play();
            }

            return tweenId;
        }

        /// <summary>
        /// Scales to the absolute size pos. Unlike the rotate and blend helpers, it uses DOTween's
        /// default ease and no loops.
        /// </summary>
        public static int Unity_DoTweenScale2(object obj, Vector3 pos, float duration, LuaFunction onComplate = null, bool autoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject)
            {
                go = obj as GameObject;
            }
            else if (obj is Component)
            {
                go = (obj as Component).gameObject;
            }
            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenScale: Can't find GameObject");
                return -1;
            }

            var tw = go.transform.DOScale(pos, duration).OnComplete(() =>
            {
                if (onComplate != null)
                {
                    onComplate.Call();
                }
            });

            int tweenId = ++alloc_id;
            tweenDic[tweenId] = tw;
            tw.OnKill(()=>
            {
                tweenDic.Remove(tweenId);
                outputlog("kill tween:" + tweenId);
            });

            if (autoPlay)
            {
                tw.Play();
            }

            return tweenId;
        }

        /// <summary>
        /// Moves only the local Y coordinate to y. X and Z are left to other tweens.
        /// </summary>
        public static int Unity_DoTweenLocalMoveY2(object obj, float y, float duration, LuaFunction onComplate = null, bool autoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject)
            {
                go = obj as GameObject;
            }
            else if (obj is Component)
            {
                go = (obj as Component).gameObject;
            }
            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenLocalMoveY: Can't find GameObject");
                return -1;
            }

            var tw = go.transform.DOLocalMoveY(y, duration).OnComplete(() =>
            {
                if (onComplate != null)
                {
                    onComplate.Call();
                }
            });

            int tweenId = ++alloc_id;
            tweenDic[tweenId] = tw;
            tw.OnKill(()=>
            {
                tweenDic.Remove(tweenId);
                outputlog("kill tween:" + tweenId);
            });

            if (autoPlay)
            {
                tw.Play();
            }

            return tweenId;
        }

        /// <summary>
        /// onStart runs through DOTween's OnStart when the tween first starts playing, which
        /// matters when autoPlay is false or the tween waits inside a sequence.
        /// </summary>
        public static int Unity_DoTweenLocalMove2(object obj, Vector3 pos, float duration, LuaFunction onComplate = null, Ease ease = Ease.OutSine, bool autoPlay = true,
            LuaFunction onStart = null)
        {
            GameObject go = null;
            if (obj is GameObject)
            {
                go = obj as GameObject;
            }
            else if (obj is Component)
            {
                go = (obj as Component).gameObject;
            }
            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenLocalMove: Can't find GameObject");
                return -1;
            }

            var tw = go.transform.DOLocalMove(pos, duration).SetEase(ease).OnStart(() => { if (onStart != null) onStart.Call(); }).OnComplete(() =>
            {
                if (onComplate != null)
                {
                    onComplate.Call();
                }
            });

            int tweenId = ++alloc_id;
            tweenDic[tweenId] = tw;
            tw.OnKill(()=>
            {
                tweenDic.Remove(tweenId);
                outputlog("kill tween:" + tweenId);
            });

            if (autoPlay)
            {
                tw.Play();
            }

            return tweenId;
        }

        public static int Unity_DoTweenLocalRotate2(object obj, Vector3 pos, float duration, LuaFunction onComplate = null, bool autoPlay = true)
        {
            GameObject go = null;
            if (obj is GameObject)
            {
                go = obj as GameObject;
            }
            else if (obj is Component)
            {
                go = (obj as Component).gameObject;
            }
            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenLocalMove: Can't find GameObject");
                return -1;
            }

            var tw = go.transform.DOLocalRotate(pos, duration).OnComplete(() =>
            {
                if (onComplate != null)
                {
                    onComplate.Call();
                }
            });

            int tweenId = ++alloc_id;
            tweenDic[tweenId] = tw;
            tw.OnKill(()=>
            {
                tweenDic.Remove(tweenId);
                outputlog("kill tween:" + tweenId);
            });

            if (autoPlay)
            {
                tw.Play();
            }

            return tweenId;
        }

        /// <summary>
        /// Has no body, so the kill messages built by the OnKill handlers go nowhere.
        /// </summary>
        static void outputlog(string log)
        {
        }


        // custom sequence
        public static Sequence Unity_CreateSequence(LuaFunction onComplete = null)
        {
            Sequence seq = DOTween.Sequence();
            seq.OnComplete(()=>
            {
                if (onComplete != null)
                {
                    onComplete.Call();
                }
            });
            return seq;
        }

        static Dictionary<int,Sequence> seqDic = new Dictionary<int, Sequence>();
        static int alloc_id= 0;
        /// <summary>
        /// Returns an id for a new empty sequence. Tweens and callbacks are added with
        /// Unity_Insert2Sequence and Unity_InsertCallBack2Sequence, and the sequence is started
        /// with Unity_PlaySequence.
        /// </summary>
        public static int Unity_CreateSequence2(LuaFunction onComplete = null)
        {
            Sequence seq = DOTween.Sequence();
            int seqId = ++alloc_id;
            seqDic[seqId] = seq;
            // The entry is removed on completion as well as on kill, so the id stops being valid
            // once the sequence finishes, even if DOTween keeps the sequence alive.
            seq.OnComplete(()=>
            {
                seqDic.Remove(seqId);
                if (onComplete != null)
                {
                    onComplete.Call();
                }
            }).OnKill(()=>
            {
                seqDic.Remove(seqId);
                outputlog("kill seq:" + seqId);
            });
            return seqId;
        }

        static Dictionary<int, Tween> tweenDic = new Dictionary<int, Tween>();
        /// <summary>
        /// Both ids must still be registered. If either has been killed or never existed, the call
        /// silently does nothing.
        /// </summary>
        public static void Unity_Insert2Sequence(int seqId, float atPosition, int tweenId)
        {
            Sequence seq;
            Tween tween ;
            if(seqDic.TryGetValue(seqId, out seq) && tweenDic.TryGetValue(tweenId, out tween))
            {
                seq.Insert(atPosition, tween);
            }
        }

        /// <summary>
        /// Scales this tween's speed alone. For example, 2 plays a 1 s tween in 0.5 s.
        /// </summary>
        public static void Unity_UpdateTweenTimeScale(int tweenId,float timeScale)
        {
            Tween tween;
            if(tweenDic.TryGetValue(tweenId, out tween))
            {
                tween.timeScale = timeScale;
            }
        }

        /// <summary>
        /// Replaces the completion callback with null, so the Lua onComplate no longer fires. The
        /// tween keeps running and stays registered.
        /// </summary>
        public static void Unity_ClearTweenOnComplate(int tweenId)
        {
            Tween tween;
            if(tweenDic.TryGetValue(tweenId, out tween))
            {
                tween.OnComplete(null);
            }
        }

        /// <summary>
        /// A null callBack is still inserted as a callback that does nothing, so the sequence
        /// timeline is the same either way.
        /// </summary>
        public static void Unity_InsertCallBack2Sequence(int seqId, float atPosition, LuaFunction callBack)
        {
            Sequence seq;
            if(seqDic.TryGetValue(seqId, out seq))
            {
                seq.InsertCallback(atPosition, () =>
                {
                    if (callBack != null)
                    {
                        callBack.Call();
                    }
                });
            }
        }

        public static void Unity_PlaySequence(int seqId)
        {
            Sequence  seq;
            if(seqDic.TryGetValue(seqId, out seq))
            {
                seq.Play();
            }
        }

        /// <summary>
        /// Kills only tweens whose target is this Transform, such as those made by the transform
        /// shortcuts. Each killed tween's OnKill removes it from tweenDic.
        /// </summary>
        public static void Unity_DotweenKill(Transform targetTransform)
        {
            DOTween.Kill(targetTransform);
        }

        public static void Unity_DotweenKillSeq()
        {
            // The keys are copied first because each Kill runs that sequence's OnKill, which
            // removes it from seqDic. Changing the dictionary while iterating it directly would
            // throw.
            List<int> list = new List<int>(seqDic.Keys);
            foreach(var seqId in list)
            {
                Sequence seq;
                if(seqDic.TryGetValue(seqId, out seq))
                {
                    seq.Kill();
                }
            }
        }

        /// <summary>
        /// Completes every active DOTween tween, including ones not created here. Their OnComplete
        /// callbacks, and any Lua callbacks they hold, fire at once.
        /// </summary>
        public static void Unity_DotweenComplete()
        {
            DOTween.CompleteAll();
        }

        /// <summary>
        /// Pauses everything registered in seqDic and tweenDic, including tweens that are inside
        /// sequences.
        /// </summary>
        public static void Unity_PauseAllCardAction()
        {
            foreach (var seq in seqDic.Values)
            {
                seq.Pause();
            }

            foreach (var tween in tweenDic.Values)
            {
                tween.Pause();
            }
        }

        public static void Unity_PlayAllCardAction()
        {
            foreach (var seq in seqDic.Values)
            {
                seq.Play();
            }

            foreach (var tween in tweenDic.Values)
            {
                tween.Play();
            }
        }

        /// <summary>
        /// Forwards to the UI manager's generic element lookup, typed as CRenderObject.
        /// </summary>
        public static CRenderObject Unity_GetRenderObject(GameObject go, string path, params object[] extraArgs)
        {
            return UI.UIManager._Unity_GetUGUIElement<CRenderObject>(go, path, extraArgs);
        }

        /// <summary>
        /// Moves obj so that it ends at relativePos expressed in traceTarget's local space. The end
        /// point is computed once at creation. In AR mode it is recomputed on every update so the
        /// mover follows a target that is itself moving.
        /// </summary>
        public static int Unity_DoTweenLocalMove_TraceTarget(object obj, GameObject traceTarget, Vector3 relativePos, float duration, LuaFunction onComplate = null, Ease ease = Ease.OutSine, bool autoPlay = true,
            LuaFunction onStart = null, bool bArMode = false)
        {
            GameObject go = null;
            if (obj is GameObject)
            {
                go = obj as GameObject;
            }
            else if (obj is Component)
            {
                go = (obj as Component).gameObject;
            }
            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenLocalMove_TraceTarget: Can't find GameObject");
                return -1;
            }

            // Wall-clock time is used to measure elapsed time, so pausing or timeScale do not slow
            // this countdown.
            System.DateTime startTime = System.DateTime.UtcNow;
            var tw = go.transform.DOLocalMove(_GetLocalPositionByTarget(go, traceTarget, relativePos), duration).SetEase(ease).OnStart(() => { if (onStart != null) onStart.Call(); }).OnComplete(() =>
            {
                if (onComplate != null)
                {
                    onComplate.Call();
                }
            }).SetAutoKill(true);


            if (bArMode)
            {
                tw.OnUpdate(() =>
                {
                    var endTime = System.DateTime.UtcNow;
                    // Remaining milliseconds equal the duration minus the elapsed time. For
                    // example, with duration 0.5 and 200 ms elapsed the result is 300, so the
                    // tween is retargeted to finish in 0.3 s from its current position, because
                    // the start value is snapped. Once 1 ms or less remains, retargeting stops.
                    var toEndTime = (float)duration * 1000.0f - (float)(endTime - startTime).TotalMilliseconds;
                    if (toEndTime > 1.0f)
                    {
                        (tw as Tweener).ChangeEndValue(_GetLocalPositionByTarget(go, traceTarget, relativePos), toEndTime / 1000.0f, true);
                    }
                });
            }

            int tweenId = ++alloc_id;
            tweenDic[tweenId] = tw;
            tw.OnKill(()=>
            {
                tweenDic.Remove(tweenId);
                outputlog("kill tween:" + tweenId);
            });

            if (autoPlay)
            {
                tw.Play();
            }

            return tweenId;
        }

        /// <summary>
        /// Converts relativePos from target space to world space, then into the mover's parent
        /// space, because DOLocalMove expects parent-local coordinates. The mover must have a
        /// parent.
        /// </summary>
        public static Vector3 _GetLocalPositionByTarget(GameObject obj, GameObject traceTarget, Vector3 relativePos)
        {
            var pos = obj.transform.parent.InverseTransformPoint(traceTarget.transform.TransformPoint(relativePos));
            return pos;
        }

        /// <summary>
        /// Rotational counterpart of the move tracer: it rotates obj to traceTarget's rotation
        /// combined with relativeAngle, and in AR mode keeps retargeting it the same way.
        /// </summary>
        public static int Unity_DoTweenLocalRotation_TraceTarget(object obj, GameObject traceTarget, Vector3 relativeAngle, float duration, LuaFunction onComplate = null, bool autoPlay = true,
            bool bArMode = false)
        {
            GameObject go = null;
            if (obj is GameObject)
            {
                go = obj as GameObject;
            }
            else if (obj is Component)
            {
                go = (obj as Component).gameObject;
            }
            if (go == null)
            {
                Debugger.LogError("Unity_DoTweenLocalMove_TraceTarget: Can't find GameObject");
                return -1;
            }

            System.DateTime startTime = System.DateTime.UtcNow;
            var tw = go.transform.DOLocalRotate(_GetLocalRotationByTarget(go, traceTarget, relativeAngle), duration).OnComplete(() =>
            {
                if (onComplate != null)
                {
                    onComplate.Call();
                }
            }).SetAutoKill(true);

            if (bArMode)
            {
                tw.OnUpdate(() =>
                {
                    System.DateTime endTime = System.DateTime.UtcNow;
                    // Same remaining-time calculation as in the move tracer. For example, duration
                    // 1 with 400 ms elapsed retargets the end rotation over 0.6 s.
                    float toEndTime = duration * 1000.0f - (float)(endTime - startTime).TotalMilliseconds;
                    if (toEndTime > 1.0f)
                    {
                        (tw as Tweener).ChangeEndValue(_GetLocalRotationByTarget(go, traceTarget, relativeAngle), toEndTime / 1000.0f, true);
                    }
                });
            }

            int tweenId = ++alloc_id;
            tweenDic[tweenId] = tw;
            tw.OnKill(()=>
            {
                tweenDic.Remove(tweenId);
                outputlog("kill tween:" + tweenId);
            });

            if (autoPlay)
            {
                tw.Play();
            }

            return tweenId;
        }

        /// <summary>
        /// Composes the target's world rotation with the relative offset, then removes the parent's
        /// world rotation to get the local rotation that DOLocalRotate expects. The quaternion is
        /// returned as Euler angles, so the tween may take a different winding than the offset
        /// given.
        /// </summary>
        public static Vector3 _GetLocalRotationByTarget(GameObject obj, GameObject traceTarget, Vector3 relativeAngle)
        {
            var quaternionRelativeAngle = Quaternion.Euler(relativeAngle);
            var newLocalQuaternion = Quaternion.Inverse(obj.transform.parent.rotation) * (traceTarget.transform.rotation * quaternionRelativeAngle);
            var newLocalEulerAngles = newLocalQuaternion.eulerAngles;
            return newLocalEulerAngles;
        }


    }


}
