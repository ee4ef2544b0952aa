// Stand-in for the Unity engine: coroutines and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        internal readonly IEnumerator m_root;
        internal string m_methodName;
        internal bool m_done;
        readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        object m_wait;
        int m_frame;
        float m_resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_owner = owner;
            m_root = routine;
            m_methodName = methodName;
            m_stack.Push(routine);
        }

        internal bool Ready(bool endOfFrame)
        {
            if (m_wait is WaitForEndOfFrame)
            {
                return endOfFrame;
            }
            if (endOfFrame || m_frame >= Time.frameCount)
            {
                return false;
            }
            if (m_wait is WaitForSeconds)
            {
                return Time.time >= m_resumeAt;
            }
            if (m_wait is Coroutine)
            {
                return ((Coroutine)m_wait).m_done;
            }
            if (m_wait is AsyncOperation)
            {
                return ((AsyncOperation)m_wait).isDone;
            }
            // Any other yielded value, including null and WaitForFixedUpdate, resumes on the next
            // tick.
            return true;
        }

        internal void Step()
        {
            while (!m_done)
            {
                if (m_stack.Count == 0)
                {
                    m_done = true;
                    foreach (Coroutine c in EngineLoop.s_coroutines.ToArray())
                    {
                        if (c.m_wait == this && !c.m_done && EngineLoop.s_phase == 1)
                        {
                            c.Step();
                        }
                    }
                    break;
                }
                IEnumerator top = m_stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    m_done = true;
                    break;
                }
                if (m_done)
                {
                    break;
                }
                if (!moved)
                {
                    m_stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    m_stack.Push((IEnumerator)y);
                    continue;
                }
                m_wait = y;
                m_frame = Time.frameCount;
                if (y is WaitForSeconds)
                {
                    m_resumeAt = Time.time + ((WaitForSeconds)y).m_Seconds;
                }
                break;
            }
        }

        internal void Stop()
        {
            m_done = true;
            m_stack.Clear();
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// Nothing in this stub waits for a fixed-update step, so yielding this resumes on the next
    /// tick like yielding null, whereas Unity resumes after the next FixedUpdate.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;

        public WaitUntil(Func<bool> predicate)
        {
            m_predicate = predicate;
        }

        public override bool keepWaiting { get { return !m_predicate(); } }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;

        public WaitWhile(Func<bool> predicate)
        {
            m_predicate = predicate;
        }

        public override bool keepWaiting { get { return m_predicate(); } }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_until = -1f;

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        public float waitTime { get; set; }

        public override bool keepWaiting
        {
            get
            {
                if (m_until < 0f)
                {
                    m_until = Time.realtimeSinceStartup + waitTime;
                }
                if (Time.realtimeSinceStartup < m_until)
                {
                    return true;
                }
                m_until = -1f;
                return false;
            }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_isDone;
        internal float m_progress;
        Action<AsyncOperation> m_completed;

        public bool isDone { get { return m_isDone; } }
        public float progress { get { return m_isDone ? 1f : m_progress; } }
        /// <summary>
        /// The priority is only stored here, while Unity uses it to order background loading.
        /// </summary>
        public int priority { get; set; }
        /// <summary>
        /// This flag is only stored here and never holds an operation back, whereas in Unity
        /// setting it to false keeps a scene load from finishing, with progress held at 0.9.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (m_isDone)
                {
                    value(this);
                }
                else
                {
                    m_completed += value;
                }
            }
            remove { m_completed -= value; }
        }

        internal void Finish()
        {
            if (m_isDone)
            {
                return;
            }
            m_isDone = true;
            m_progress = 1f;
            Action<AsyncOperation> c = m_completed;
            m_completed = null;
            if (c != null)
            {
                c(this);
            }
        }

        // Runs the work on the next frame and completes the operation then.
        internal void FinishNextFrame(Action work)
        {
            EngineLoop.s_pollers.Add(() =>
            {
                try
                {
                    if (work != null)
                    {
                        work();
                    }
                }
                finally
                {
                    Finish();
                }
                return true;
            });
        }
    }
}
