// Stand-in for the DOTween library: tween settings and the DO* shortcuts on engine components.
using System;
using UnityEngine;
using UnityEngine.UI;
using Num = System.Numerics.Vector4;

namespace DG.Tweening
{
    /// <summary>
    /// Each settings call only stores its value on the tween and returns the tween for chaining.
    /// Each shortcut hands DOTween.Make a target, a getter and a setter that pack the component's
    /// value into a four-float vector, and the end value. Punch, shake, text and path shortcuts
    /// instead tween a plain 0 to 1 progress: their getter saves the start state and returns zero,
    /// and their setter computes the real value from that progress.
    /// </summary>
    public static class TweenSettingsExtensions
    {
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            t.curve = null;
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            t.curve = animCurve;
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.independent = isIndependentUpdate;
            return t;
        }

        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween
        {
            t.relative = isRelative;
            return t;
        }

        public static T SetId<T>(this T t, object id) where T : Tween
        {
            t.id = id;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            t.target = target;
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStart = action;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }

        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStepComplete = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onKill = action;
            return t;
        }

        public static PathTweener SetOptions(this PathTweener t, bool closePath)
        {
            t.closePath = closePath;
            return t;
        }

        public static PathTweener SetLookAt(this PathTweener t, float lookAhead)
        {
            t.lookAhead = lookAhead;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        static int s_Seed;

        static Num N(Vector3 v)
        {
            return DOTween.ToNum(v);
        }

        static Num N(float f)
        {
            return new Num(f, 0f, 0f, 0f);
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make(target, () => N(target.position), v => target.position = DOTween.V3(v), N(endValue), duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make(target, () => N(target.localPosition), v => target.localPosition = DOTween.V3(v), N(endValue), duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.Make(target, () => N(target.localPosition.y), v =>
            {
                Vector3 p = target.localPosition;
                p.y = v.X;
                target.localPosition = p;
            }, N(endValue), duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make(target, () => N(target.localScale), v => target.localScale = DOTween.V3(v), N(endValue), duration);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(target, endValue, duration, mode, false);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(target, endValue, duration, mode, true);
        }

        // Fast modes tween Euler angles (Fast takes the shorter way round each axis); the Add modes turn from the start rotation.
        static Tweener Rotate(Transform target, Vector3 endValue, float duration, RotateMode mode, bool local)
        {
            if (mode == RotateMode.Fast || mode == RotateMode.FastBeyond360)
            {
                Tweener t = DOTween.Make(target, () => N(local ? target.localEulerAngles : target.eulerAngles), v =>
                {
                    if (local)
                    {
                        target.localRotation = Quaternion.Euler(DOTween.V3(v));
                    }
                    else
                    {
                        target.rotation = Quaternion.Euler(DOTween.V3(v));
                    }
                }, N(endValue), duration);
                if (mode == RotateMode.Fast)
                {
                    t.fixEnd = (s, e) => s + new Num(Wrap(e.X - s.X), Wrap(e.Y - s.Y), Wrap(e.Z - s.Z), 0f);
                }
                return t;
            }
            Quaternion q0 = Quaternion.identity;
            return DOTween.Make(target, () =>
            {
                q0 = local ? target.localRotation : target.rotation;
                return Num.Zero;
            }, v =>
            {
                Quaternion r = Quaternion.Euler(DOTween.V3(v));
                Quaternion q = mode == RotateMode.LocalAxisAdd ? q0 * r : r * q0;
                if (local)
                {
                    target.localRotation = q;
                }
                else
                {
                    target.rotation = q;
                }
            }, N(endValue), duration);
        }

        static float Wrap(float d)
        {
            d %= 360f;
            if (d > 180f)
            {
                d -= 360f;
            }
            else if (d <= -180f)
            {
                d += 360f;
            }
            return d;
        }

        // Swings the scale towards punch and back, vibrato half-swings that fade out; elasticity scales the swings below the start.
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            Vector3 s0 = Vector3.zero;
            return DOTween.Make(target, () =>
            {
                s0 = target.localScale;
                return Num.Zero;
            }, v =>
            {
                float x = Math.Min(1f, Math.Max(0f, v.X));
                float f = (float)Math.Sin(x * Math.PI * Math.Max(1, vibrato)) * (1f - x);
                target.localScale = s0 + punch * (f < 0f ? f * elasticity : f);
            }, N(1f), duration).SetEase(Ease.Linear);
        }

        // Moves through seeded random offsets within strength (each turned up to randomness degrees from the opposite
        // of the last one), fading out and ending where it started.
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            int n = Math.Max(2, (int)(vibrato * duration));
            Vector3[] pts = new Vector3[n + 1];
            // Seeds count up from 1 with each call, so every run of the program repeats the same
            // series of shakes, unlike DOTween, which draws from Unity's random generator.
            System.Random rnd = new System.Random(++s_Seed);
            double ang = rnd.NextDouble() * 2 * Math.PI;
            for (int i = 1; i < n; i++)
            {
                ang += Math.PI + (rnd.NextDouble() * 2 - 1) * randomness * Math.PI / 180;
                float k = fadeOut ? 1f - (float)i / n : 1f;
                pts[i] = new Vector3((float)Math.Cos(ang) * strength.x, (float)Math.Sin(ang) * strength.y, (float)(rnd.NextDouble() * 2 - 1) * strength.z) * k;
            }
            Vector3 p0 = Vector3.zero;
            return DOTween.Make(target, () =>
            {
                p0 = target.position;
                return Num.Zero;
            }, v =>
            {
                float x = Math.Min(1f, Math.Max(0f, v.X)) * n;
                int i = Math.Min((int)x, n - 1);
                Vector3 p = pts[i] + (pts[i + 1] - pts[i]) * (x - i);
                target.position = p0 + (snapping ? new Vector3((float)Math.Round(p.x), (float)Math.Round(p.y), (float)Math.Round(p.z)) : p);
            }, N(1f), duration).SetEase(Ease.Linear);
        }

        // Follows the waypoints from the current local position at constant speed.
        public static PathTweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D)
        {
            PathTweener t = new PathTweener();
            PathCurve c = null;
            return DOTween.Setup(t, target, () =>
            {
                c = new PathCurve(target.localPosition, path, t.closePath, pathType == PathType.CatmullRom);
                return Num.Zero;
            }, v =>
            {
                Vector3 p = c.At(v.X);
                target.localPosition = p;
                // pathMode is never read, so the look-ahead turn always comes from
                // Quaternion.LookRotation with world up, while DOTween uses the mode to decide
                // that orientation, for example on 2D paths.
                if (t.lookAhead > 0f)
                {
                    Vector3 dir = c.At(t.closePath ? (v.X + t.lookAhead) % 1f : Math.Min(1f, v.X + t.lookAhead)) - p;
                    if (dir.sqrMagnitude > 1e-10f)
                    {
                        target.localRotation = Quaternion.LookRotation(dir);
                    }
                }
            }, N(1f), duration);
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            return DOTween.Make(target, () => DOTween.ToNum(target.anchoredPosition), v => target.anchoredPosition = DOTween.V2(v), DOTween.ToNum(endValue), duration);
        }

        public static Tweener DOAnchorPos3D(this RectTransform target, Vector3 endValue, float duration)
        {
            return DOTween.Make(target, () => N(target.anchoredPosition3D), v => target.anchoredPosition3D = DOTween.V3(v), N(endValue), duration);
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return DOTween.Make(target, () => N(target.color.a), v =>
            {
                Color c = target.color;
                c.a = v.X;
                target.color = c;
            }, N(endValue), duration);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return DOTween.Make(target, () => DOTween.ToNum(target.color), v => target.color = DOTween.C(v), DOTween.ToNum(endValue), duration);
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return DOTween.Make(target, () => N(target.fillAmount), v => target.fillAmount = v.X, N(endValue), duration);
        }

        // Writes endValue from the left while the starting text gives way at the same pace.
        public static Tweener DOText(this Text target, string endValue, float duration)
        {
            string s0 = "";
            endValue = endValue ?? "";
            return DOTween.Make(target, () =>
            {
                s0 = target.text ?? "";
                return Num.Zero;
            }, v =>
            {
                float x = Math.Max(0f, Math.Min(1f, v.X));
                target.text = endValue.Substring(0, (int)Math.Round(x * endValue.Length)) + s0.Substring((int)Math.Round(x * s0.Length));
            }, N(1f), duration);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return DOTween.Make(target, () => N(target.alpha), v => target.alpha = v.X, N(endValue), duration);
        }

        public static Tweener DOColor(this Material target, Color endValue, float duration)
        {
            return target.DOColor(endValue, "_Color", duration);
        }

        public static Tweener DOColor(this Material target, Color endValue, string property, float duration)
        {
            return DOTween.Make(target, () => DOTween.ToNum(target.GetColor(property)), v => target.SetColor(property, DOTween.C(v)), DOTween.ToNum(endValue), duration);
        }

        public static Tweener DOOffset(this Material target, Vector2 endValue, float duration)
        {
            return DOTween.Make(target, () => DOTween.ToNum(target.mainTextureOffset), v => target.mainTextureOffset = DOTween.V2(v), DOTween.ToNum(endValue), duration);
        }
    }

    // A polyline or Catmull-Rom curve through the points, read at constant speed by arc length.
    sealed class PathCurve
    {
        const int Steps = 16;
        readonly Vector3[] m_Pts;
        readonly bool m_Closed;
        readonly bool m_Smooth;
        readonly float[] m_Len;

        public PathCurve(Vector3 from, Vector3[] path, bool closed, bool smooth)
        {
            m_Pts = new Vector3[path.Length + (closed ? 2 : 1)];
            m_Pts[0] = from;
            Array.Copy(path, 0, m_Pts, 1, path.Length);
            if (closed)
            {
                m_Pts[m_Pts.Length - 1] = from;
            }
            m_Closed = closed;
            m_Smooth = smooth;
            int segs = m_Pts.Length - 1;
            m_Len = new float[segs * Steps + 1];
            Vector3 prev = from;
            for (int i = 1; i < m_Len.Length; i++)
            {
                Vector3 p = Point(i / Steps, (i % Steps) / (float)Steps);
                m_Len[i] = m_Len[i - 1] + (p - prev).magnitude;
                prev = p;
            }
        }

        Vector3 P(int i)
        {
            int n = m_Pts.Length;
            if (m_Closed)
            {
                return m_Pts[((i % (n - 1)) + (n - 1)) % (n - 1)];
            }
            return m_Pts[Math.Max(0, Math.Min(n - 1, i))];
        }

        Vector3 Point(int seg, float u)
        {
            if (seg >= m_Pts.Length - 1)
            {
                return m_Pts[m_Pts.Length - 1];
            }
            Vector3 a = P(seg), b = P(seg + 1);
            if (!m_Smooth)
            {
                return a + (b - a) * u;
            }
            Vector3 p0 = P(seg - 1), p3 = P(seg + 2);
            float u2 = u * u, u3 = u2 * u;
            return (a * 2f + (b - p0) * u + (p0 * 2f - a * 5f + b * 4f - p3) * u2 + (a * 3f - p0 - b * 3f + p3) * u3) * 0.5f;
        }

        public Vector3 At(float x)
        {
            float total = m_Len[m_Len.Length - 1];
            if (total <= 0f)
            {
                return m_Pts[0];
            }
            float want = Math.Max(0f, Math.Min(1f, x)) * total;
            int i = Array.BinarySearch(m_Len, want);
            if (i < 0)
            {
                i = ~i - 1;
            }
            i = Math.Max(0, Math.Min(i, m_Len.Length - 2));
            float span = m_Len[i + 1] - m_Len[i];
            float f = span > 0f ? (want - m_Len[i]) / span : 0f;
            return Point(i / Steps, (i % Steps + f) / Steps);
        }
    }
}
