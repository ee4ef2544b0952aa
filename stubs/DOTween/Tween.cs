// Stand-in for the DOTween library: tweens, tweeners and sequences stepped over the engine's frames.
using System;
using System.Collections.Generic;
using UnityEngine;
using Num = System.Numerics.Vector4;

namespace DG.Tweening
{
    public abstract class Tween
    {
        public float timeScale = 1f;
        public object id;
        public object target;
        public TweenCallback onStart;
        public TweenCallback onUpdate;
        public TweenCallback onStepComplete;
        public TweenCallback onComplete;
        public TweenCallback onKill;

        internal float duration;
        internal float delay;
        internal float position;
        internal int loops = 1;
        internal int curLoop;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal AnimationCurve curve;
        internal bool autoKill = true;
        internal bool playing = true;
        internal bool started;
        internal bool completed;
        internal bool killed;
        internal bool independent;
        internal bool relative;
        internal Sequence parent;

        internal float Span
        {
            get { return delay + duration * Math.Max(loops, 1); }
        }

        float End
        {
            get { return loops < 0 ? float.MaxValue : delay + duration * loops; }
        }

        public bool IsActive()
        {
            return !killed;
        }

        public bool IsPlaying()
        {
            return playing && !killed && !completed;
        }

        public bool IsComplete()
        {
            return completed;
        }

        public void Play()
        {
            if (!killed)
            {
                playing = true;
            }
        }

        public void Pause()
        {
            playing = false;
        }

        public void Rewind()
        {
            if (killed)
            {
                return;
            }
            playing = false;
            completed = false;
            if (started)
            {
                Goto(0f);
            }
            position = 0f;
        }

        public void Restart()
        {
            Rewind();
            Play();
        }

        public void Complete()
        {
            if (!killed && loops >= 0)
            {
                Goto(End);
            }
        }

        public void Kill(bool complete = false)
        {
            if (killed)
            {
                return;
            }
            if (complete)
            {
                Complete();
                if (killed)
                {
                    return;
                }
            }
            killed = true;
            playing = false;
            KillChildren();
            if (onKill != null)
            {
                onKill();
            }
        }

        internal virtual void KillChildren()
        {
        }

        internal abstract void Startup();

        internal abstract void Apply(int loop, float local);

        internal virtual void LoopReset(int loop)
        {
        }

        internal float Eased(float x)
        {
            if (curve != null)
            {
                return curve.Evaluate(x);
            }
            int e = (int)ease;
            if (e < (int)Ease.InSine || e > (int)Ease.InOutBounce)
            {
                return x;
            }
            int family = (e - (int)Ease.InSine) / 3;
            switch ((e - (int)Ease.InSine) % 3)
            {
                case 0:
                    return In(family, x);
                case 1:
                    return 1f - In(family, 1f - x);
                default:
                    return x < 0.5f ? In(family, 2f * x) * 0.5f : 1f - In(family, 2f - 2f * x) * 0.5f;
            }
        }

        // The "in" half of each ease family: sine, quad, cubic, quart, quint, expo, circ, elastic, back, bounce.
        static float In(int family, float x)
        {
            switch (family)
            {
                case 0:
                    return 1f - (float)Math.Cos(x * Math.PI / 2);
                case 5:
                    return x <= 0f ? 0f : (float)Math.Pow(2, 10 * x - 10);
                case 6:
                    return 1f - (float)Math.Sqrt(Math.Max(0f, 1f - x * x));
                case 7:
                    return x <= 0f || x >= 1f ? x : -(float)(Math.Pow(2, 10 * x - 10) * Math.Sin((10 * x - 10.75) * 2 * Math.PI / 3));
                case 8:
                    return x * x * (2.70158f * x - 1.70158f);
                case 9:
                    return 1f - OutBounce(1f - x);
                default:
                    return (float)Math.Pow(x, family + 1);
            }
        }

        static float OutBounce(float x)
        {
            const float n = 7.5625f, d = 2.75f;
            if (x < 1f / d)
            {
                return n * x * x;
            }
            if (x < 2f / d)
            {
                x -= 1.5f / d;
                return n * x * x + 0.75f;
            }
            if (x < 2.5f / d)
            {
                x -= 2.25f / d;
                return n * x * x + 0.9375f;
            }
            x -= 2.625f / d;
            return n * x * x + 0.984375f;
        }

        // Moves the tween to full position p (delay included), firing the callbacks crossed on the way.
        internal void Goto(float p)
        {
            if (killed)
            {
                return;
            }
            float end = End;
            p = Math.Max(0f, Math.Min(p, end));
            position = p;
            if (!started)
            {
                if (p < delay)
                {
                    return;
                }
                started = true;
                Startup();
                if (onStart != null)
                {
                    onStart();
                }
                if (killed)
                {
                    return;
                }
            }
            bool done = (loops >= 0 && p >= end) || duration <= 0f;
            float t = Math.Max(0f, p - delay);
            int loop = done ? Math.Max(loops - 1, 0) : (int)(t / duration);
            float local = done ? duration : t - loop * duration;
            if (loop < curLoop)
            {
                curLoop = loop;
                LoopReset(loop);
            }
            while (curLoop < loop)
            {
                Apply(curLoop, duration);
                curLoop++;
                LoopReset(curLoop);
                if (onStepComplete != null)
                {
                    onStepComplete();
                }
                if (killed)
                {
                    return;
                }
            }
            Apply(loop, local);
            if (killed)
            {
                return;
            }
            if (onUpdate != null)
            {
                onUpdate();
            }
            if (!done)
            {
                completed = false;
                return;
            }
            if (completed)
            {
                return;
            }
            completed = true;
            if (onStepComplete != null)
            {
                onStepComplete();
            }
            if (onComplete != null)
            {
                onComplete();
            }
            if (parent == null && !killed)
            {
                if (autoKill)
                {
                    Kill();
                }
                else
                {
                    playing = false;
                }
            }
        }
    }

    public class Tweener : Tween
    {
        internal Func<Num> getter;
        internal Action<Num> setter;
        internal Func<Num, Num, Num> fixEnd;
        internal Num start;
        internal Num end;
        internal Num endRaw;

        internal Tweener()
        {
        }

        public Tweener ChangeEndValue(object newEndValue, float newDuration = -1f, bool snapStartValue = false)
        {
            if (killed)
            {
                return this;
            }
            endRaw = DOTween.ToNum(newEndValue);
            if (newDuration > 0f)
            {
                duration = newDuration;
            }
            if (started)
            {
                if (snapStartValue)
                {
                    Startup();
                    position = delay;
                    curLoop = 0;
                    completed = false;
                }
                else
                {
                    end = Fix(start, relative ? start + endRaw : endRaw);
                }
            }
            return this;
        }

        Num Fix(Num s, Num e)
        {
            return fixEnd != null ? fixEnd(s, e) : e;
        }

        internal override void Startup()
        {
            start = getter();
            end = Fix(start, relative ? start + endRaw : endRaw);
        }

        internal override void Apply(int loop, float local)
        {
            UnityEngine.Object o = target as UnityEngine.Object;
            if (target is UnityEngine.Object && o == null)
            {
                Kill();
                return;
            }
            float x = duration > 0f ? local / duration : 1f;
            if (loopType == LoopType.Yoyo && (loop & 1) == 1)
            {
                x = 1f - x;
            }
            Num d = end - start;
            Num s = loopType == LoopType.Incremental ? start + d * loop : start;
            setter(s + d * Eased(x));
        }
    }

    public sealed class PathTweener : Tweener
    {
        internal bool closePath;
        internal float lookAhead;
    }

    public sealed class Sequence : Tween
    {
        sealed class Item
        {
            public float time;
            public Tween tween;
            public TweenCallback callback;
        }

        readonly List<Item> m_Items = new List<Item>();
        float m_LastInsert;
        float m_Last = -1f;

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        public Sequence Append(Tween t)
        {
            return Insert(duration, t);
        }

        public Sequence Join(Tween t)
        {
            return Insert(m_LastInsert, t);
        }

        public Sequence Prepend(Tween t)
        {
            if (t != null && !t.killed && t.parent == null)
            {
                Shift(t.Span);
                Insert(0f, t);
            }
            return this;
        }

        public Sequence Insert(float atPosition, Tween t)
        {
            if (t == null || t.killed || t.parent != null || t == this)
            {
                return this;
            }
            t.parent = this;
            m_Items.Add(new Item { time = atPosition, tween = t });
            m_LastInsert = atPosition;
            duration = Math.Max(duration, atPosition + t.Span);
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            return InsertCallback(duration, callback);
        }

        public Sequence PrependCallback(TweenCallback callback)
        {
            return InsertCallback(0f, callback);
        }

        public Sequence InsertCallback(float atPosition, TweenCallback callback)
        {
            m_Items.Add(new Item { time = atPosition, callback = callback });
            duration = Math.Max(duration, atPosition);
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence PrependInterval(float interval)
        {
            Shift(interval);
            return this;
        }

        void Shift(float by)
        {
            foreach (Item it in m_Items)
            {
                it.time += by;
            }
            duration += by;
        }

        internal override void Startup()
        {
        }

        internal override void LoopReset(int loop)
        {
            m_Last = loopType == LoopType.Yoyo && (loop & 1) == 1 ? float.MaxValue : -1f;
        }

        internal override void Apply(int loop, float local)
        {
            bool back = loopType == LoopType.Yoyo && (loop & 1) == 1;
            float x = back ? duration - local : local;
            if (duration > 0f)
            {
                x = Math.Max(0f, Math.Min(duration, duration * Eased(x / duration)));
            }
            for (int i = 0; i < m_Items.Count && !killed; i++)
            {
                Item it = m_Items[i];
                if (it.tween != null)
                {
                    if ((x >= it.time || it.tween.started) && !(it.tween.completed && x - it.time >= it.tween.Span))
                    {
                        it.tween.Goto(x - it.time);
                    }
                }
                else if (it.callback != null && (back ? it.time >= x && it.time < m_Last : it.time <= x && it.time > m_Last))
                {
                    it.callback();
                }
            }
            m_Last = x;
        }

        internal override void KillChildren()
        {
            foreach (Item it in m_Items.ToArray())
            {
                if (it.tween != null)
                {
                    it.tween.Kill();
                }
            }
        }
    }
}
