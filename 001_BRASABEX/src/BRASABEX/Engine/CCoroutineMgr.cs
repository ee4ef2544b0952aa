/*
 * Runs coroutines written as C# iterators that yield IWaitable conditions, resuming them from a
 * singleton manager on each Update call. StartCoroutine steps a new iterator at once until it
 * yields a condition that is not ready, or until CPerformanceMgr reports busy, and only then
 * queues it. Update then resumes each queued iterator whenever its last yielded condition is
 * ready. A null yield does not wait at all, so WaitForNextUpdate is the way to give up a pass.
 * Conditions combine with * (both ready) and + (either ready), and a CCoroutine handle is itself
 * an IWaitable that turns ready when its iterator finishes or is cancelled, so one coroutine can
 * yield another.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BRASABEX.Engine
{
    public abstract class IWaitable
    {
        public abstract bool IsReady();

        /// <summary>
        /// Builds a node that polls its operands each time it is asked, so a combination stays live
        /// rather than being evaluated once. With normal precedence, a*b+c is ready when both a and
        /// b are ready, or when c is.
        /// </summary>
        public static IWaitable operator*(IWaitable a, IWaitable b)
        {
            return new WaitableAnd(a, b);
        }
        public static IWaitable operator+(IWaitable a, IWaitable b)
        {
            return new WaitableOr(a, b);
        }
        protected IWaitable() { }
    }
    public class WaitableAnd : IWaitable
    {
        private IWaitable m_A;
        private IWaitable m_B;

        public WaitableAnd(IWaitable a, IWaitable b)
        {
            m_A = a;
            m_B = b;
        }
        public override bool IsReady()
        {
            // && short-circuits, so m_B is not polled while m_A is not ready; for an operand whose
            // IsReady has a side effect, such as WaitForNextUpdate, the delay only starts once it
            // is actually polled.
            return m_A.IsReady() && m_B.IsReady();
        }
    }
    public class WaitableOr : IWaitable
    {
        private IWaitable m_A;
        private IWaitable m_B;
        public WaitableOr(IWaitable a, IWaitable b)
        {
            m_A = a;
            m_B = b;
        }
        public override bool IsReady()
        {
            // || short-circuits, so m_B is not polled once m_A reports ready.
            return m_A.IsReady() || m_B.IsReady();
        }
    }
    public abstract class CCoroutine : IWaitable
    {
        /// <summary>
        /// Update checks only this flag and drops a flagged coroutine on its next pass;
        /// CancelCoroutine also sets the internal Ready flag so anything waiting on the handle
        /// resumes.
        /// </summary>
        public bool Cancelled { get; set; }

        protected CCoroutine() { }
    }

    public class WaitForNextUpdate : IWaitable
    {
        private bool m_Ready = false;

        public WaitForNextUpdate() { }
        /// <summary>
        /// Returns false on the first poll and true on every later poll until Reset, so a coroutine
        /// yielding it is held back for one pass: false where it is first polled, true on the next
        /// Update.
        /// </summary>
        public override bool IsReady()
        {
            bool return_v = this.m_Ready;
            this.m_Ready = true;
            return return_v;
        }
        public void Reset()
        {
            this.m_Ready = false;
        }
    }

    public class CommonWait : IWaitable
    {
        private bool m_Ready = false;
        public CommonWait() { }
        public bool Ready{get { return this.m_Ready; } set{this.m_Ready = value; } }

        public override bool IsReady()
        {
            return m_Ready;
        }
    }

    public class CCoroutineMgr
    {
        static CCoroutineMgr m_Inst = new CCoroutineMgr();
        /// <summary>
        /// m_CoroutineList holds what the next Update resumes; m_CoroutineList_Back is an empty
        /// spare that Update swaps in so it can rebuild the live list while walking the old one.
        /// </summary>
        private List<CCoroutineInternal> m_CoroutineList = new List<CCoroutineMgr.CCoroutineInternal>();
        private List<CCoroutineInternal> m_CoroutineList_Back = new List<CCoroutineMgr.CCoroutineInternal>();

        private CCoroutineMgr() { }

        public static CCoroutineMgr Inst
        {
            get { return m_Inst; }
        }



        public void Update()
        {
            List<CCoroutineInternal> routineList = this.m_CoroutineList;
            // After the swap, coroutines started during this pass, including ones started from
            // inside a running iterator, go into the new list and are not stepped again until the
            // next Update.
            this.m_CoroutineList = this.m_CoroutineList_Back;

            int count = routineList.Count;
            for (int i = 0; i < count; i++)
            {
                var coroutine = routineList[i];
                // A cancelled coroutine is simply not re-added, which removes it from the manager.
                if (coroutine.Cancelled)
                {
                    continue;
                }
                var e = coroutine.Enumerator;
                bool return_v = true;
                // While busy, the iterator is not touched and the coroutine is carried over
                // unchanged.
                if (!CPerformanceMgr.Inst.IsBusy)
                {
                    try
                    {
                        // Keeps stepping within the same pass while the last yielded value is null
                        // or ready, so a run of ready waits costs no extra frames. It stops at the
                        // first unready wait, at the end of the iterator, or when the busy flag
                        // rises mid-run.
                        while (e.Current == null || e.Current.IsReady())
                        {
                            if (!e.MoveNext())
                            {
                                return_v = false;
                                break;
                            }

                            if (CPerformanceMgr.Inst.IsBusy)
                            {
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // return_v is still true here, so a coroutine whose step threw stays
                        // queued and is tried again on the next Update.
                        Debugger.LogException(ex);
                    }
                }
                

                if (return_v)
                {
                    this.m_CoroutineList.Add(coroutine);
                }
                else
                {
                    coroutine.Ready = true;
                }
            }
            // The drained list becomes the spare for the next swap, so the two lists alternate.
            routineList.Clear();
            this.m_CoroutineList_Back = routineList;
        }

        public CCoroutine StartCoroutine(IEnumerator<IWaitable> e)
        {
            CCoroutineInternal coroutine = new CCoroutineInternal(e);
            //执行一次
            bool bGoInQueue = false;

            // When busy on arrival, nothing runs now and the first step happens in a later Update.
            if (CPerformanceMgr.Inst.IsBusy)
            {
                bGoInQueue = true;
            }
            else
            {
                try
                {
                    while (e.MoveNext())
                    {
                        // A null yield or an already-ready wait lets the iterator continue right
                        // away.
                        if (CPerformanceMgr.Inst.IsBusy || (e.Current != null && !e.Current.IsReady()))
                        {
                            bGoInQueue = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // bGoInQueue stays false after an exception, so a coroutine that throws on its
                    // first run is marked finished rather than queued, unlike a throw during
                    // Update.
                    Debugger.LogException(ex);
                }
            }
            

            if (bGoInQueue)
            {
                m_CoroutineList.Add(coroutine);
            }
            else
            {
                //已经完成
                coroutine.Ready = true;
            }
            return coroutine;
        }

        public void CancelCoroutine(CCoroutine cc)
        {
            CCoroutineInternal ci = cc as CCoroutineInternal;
            // Handles from elsewhere and coroutines already finished or cancelled are ignored, so
            // repeat calls do nothing.
            if (ci != null && !ci.Ready)
            {
                ci.Cancelled = true;
                ci.Ready = true;
            }
        }

        private class CCoroutineInternal: CCoroutine
        {
            public CCoroutineInternal(IEnumerator<IWaitable> e) {
                this.Enumerator = e;
            }

            public IEnumerator<IWaitable> Enumerator { get; set; }

            public bool Ready { get; set; }

            public override bool IsReady()
            {
                return Ready;
            }
        }
    }
}
