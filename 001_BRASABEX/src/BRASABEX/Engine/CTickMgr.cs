/*
 * Static scheduler with two paths: interval callbacks kept in a five-level hierarchical timing
 * wheel, and per-frame update callbacks kept in a double-buffered list, plus frame-delay
 * coroutines for Lua callers. Init must run before anything is registered, since it allocates
 * every wheel slot and sets Now to 0. Each OnTick(deltaTime) first runs every live update tick
 * once with deltaTime, then advances Now one unit at a time, firing the wheel slot for each unit.
 * Registration hands back a cancel closure or an int handle. Cancelling only clears Valid, and the
 * entry is dropped the next time its list is walked.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using BRASABEX.Engine;
using BRASABEX.Game;
namespace BRASABEX.Engine
{
    public class CTickMgr
    {
        /// <summary>
        /// All state and members are static, so no instance is created from outside.
        /// </summary>
        private CTickMgr()
        {

        }

        /// <summary>
        /// Wheel layout: the low 12 bits of an expiry time pick one of 4096 level-1 slots, and each
        /// following 5-bit group picks one of 32 slots in levels 2 to 5. A tick sits at the lowest
        /// level whose span covers its distance from Now.
        /// </summary>
        private const int TVN_BITS = 5;
        private const int TVR_BITS = 12;
        private const int TVN_SIZE = (1 << TVN_BITS);   // 32
        private const int TVR_SIZE = (1 << TVR_BITS);   // 4096
        private const int TVN_MASK = (TVN_SIZE - 1);
        private const int TVR_MASK = (TVR_SIZE - 1);

        private static int m_luatickref = 0;
        /// <summary>
        /// Handle counters start at 1 and are incremented before use, so the first handle issued is
        /// 2 and 0 is never issued; the Unregister methods treat 0 as a nil handle. Handles from
        /// RegisterTick_lua and RegisterUpdateTick_lua share this counter and luatickobjs.
        /// </summary>
        private static int m_luatickcount = 1;

        private static int m_luacoroutineref = 0;
        private static int m_luacoroutinecount = 1;

        /// <summary>
        /// Diagnostic counters: update ticks run in the last OnTick, and wheel ticks fired during
        /// its steps; both reset at the start of each OnTick.
        /// </summary>
        private static int m_updatetickcount = 0;
        private static int m_rawtickcount = 0;

        public static Dictionary<int, object> luatickobjs = new Dictionary<int, object>();
        public static Dictionary<int, object> luacoroutineobjs = new Dictionary<int, object>();

        /// <summary>
        /// Slot lists stay null until Init fills them, so registering a wheel tick before Init
        /// fails on the null slot.
        /// </summary>
        static List<CTick>[] s_Vec1 = new List<CTick>[TVR_SIZE];
        static List<CTick>[] s_Vec2 = new List<CTick>[TVN_SIZE];
        static List<CTick>[] s_Vec3 = new List<CTick>[TVN_SIZE];
        static List<CTick>[] s_Vec4 = new List<CTick>[TVN_SIZE];
        static List<CTick>[] s_Vec5 = new List<CTick>[TVN_SIZE];

        /// <summary>
        /// Spare empty list swapped into the level-1 slot being fired, so ticks refiled while that
        /// slot is walked never land in the list under iteration; it is empty between steps.
        /// </summary>
        static List<CTick> s_Vec_Back = new List<CTick>();

        /// <summary>
        /// Double buffer: s_UpdateTickList receives registrations and survivors, while
        /// s_UpdateTickList2 is the empty spare swapped in by OnTick.
        /// </summary>
        static List<UpdateTick> s_UpdateTickList = new List<UpdateTick>();
        static List<UpdateTick> s_UpdateTickList2 = new List<UpdateTick>();

        /// <summary>
        /// Guards Init so later calls keep the existing wheel and Now.
        /// </summary>
        static bool s_Inited = false;

        /// <summary>
        /// Wraps the Lua function in an Action and files a looping CLuaTick due Interval units from
        /// Now. The returned handle keys luatickobjs for UnRegisterTick_lua.
        /// </summary>
        public static int RegisterTick_lua(XLua.LuaFunction TickFun, uint Interval)
        {
            m_luatickcount++;
            CLuaTick luatick = new CLuaTick(Interval);
            luatick.tickFunc = delegate { TickFun.Call(); };
            RegisterInternal(luatick);

            luatickobjs[m_luatickcount] = luatick;
            luatick.tickindex = (uint)m_luatickcount;
            return m_luatickcount;
        }
        /// <summary>
        /// Returns 1 when a live handle was cancelled, and 0 for 0, unknown or already removed
        /// handles. The handle must come from RegisterTick_lua, because the stored object is cast
        /// to CLuaTick and an update-tick handle would throw.
        /// </summary>
        public static int UnRegisterTick_lua(int index)
        {
            if (index == 0)
            { Debugger.LogOutput("WARNING: trying to Unregister a nil tick handle\n", null); return 0; }
            object tickobj = null;
            luatickobjs.TryGetValue(index, out tickobj);

            if (tickobj == null)
            { return 0; }
            CLuaTick tick = (CLuaTick)tickobj;
            // Clearing tickFunc and Valid is enough; the wheel skips and drops the tick when its
            // slot comes up.
            tick.tickFunc = null;
            tick.Valid = false;
            luatickobjs.Remove(index);
            return 1;
        }

        public static int RegisterExcuteOnEndOfFrame(XLua.LuaFunction func)
        {
            m_luacoroutinecount++;
            // WaitForEndOfFrame yields before calling, so the Coroutine is stored before the
            // coroutine can remove its own entry.
            luacoroutineobjs[m_luacoroutinecount] = GameMain.Inst.StartCoroutine(WaitForEndOfFrame(func, m_luacoroutinecount));
            return m_luacoroutinecount;
        }
        /// <summary>
        /// Stops the coroutine and returns 1 only while the callback has not yet run. After it
        /// runs, the coroutine has removed the entry, so this returns 0.
        /// </summary>
        public static int UnRegisterExcuteOnEndOfFrame(int index)
        {
            if (index == 0)
            { Debugger.LogOutput("WARNING: trying to Unregister a nil tick handle\n", null); return 0; }
            object coroutineobj = null;
            luacoroutineobjs.TryGetValue(index, out coroutineobj);

            if (coroutineobj == null)
            { return 0; }
            luacoroutineobjs.Remove(index);
            GameMain.Inst.StopCoroutine((UnityEngine.Coroutine)coroutineobj);
            return 1;
        }
        static IEnumerator WaitForEndOfFrame(XLua.LuaFunction func, int index)
        {
            yield return new WaitForEndOfFrame();
            func.Call();
            luacoroutineobjs.Remove(index);
        }
        /// <summary>
        /// Reserves the handle with a null entry before starting the coroutine, because
        /// StartCoroutine runs the body up to its first yield at once. With frame 0 or less, the
        /// function is called and the entry removed inside StartCoroutine, and the ContainsKey
        /// check keeps the finished coroutine from being re-added. With frame 2, func runs two
        /// frames later.
        /// </summary>
        public static int RegisterExcuteDelayFrame(XLua.LuaFunction func, int frame)
        {
            m_luacoroutinecount++;
            int index = m_luacoroutinecount;
            luacoroutineobjs[index] = null;
            UnityEngine.Coroutine co = GameMain.Inst.StartCoroutine(WaitForSeveralFrame(func, frame, index));
            if (luacoroutineobjs.ContainsKey(index))
            {
                luacoroutineobjs[index] = co;
            }
            return index;
        }
        static IEnumerator WaitForSeveralFrame(XLua.LuaFunction func, int frameCount, int index)
        {
            for (int i = 0; i < frameCount; i++)
            {
                yield return null;//等待一帧
            }
            func.Call();
            luacoroutineobjs.Remove(index);
        }
        /// <summary>
        /// Entries still null or already removed return 0 without stopping anything.
        /// </summary>
        public static int UnRegisterExcuteDelayFrame(int index)
        {
            if (index == 0)
            { Debugger.LogOutput("WARNING: trying to Unregister a nil tick handle\n", null); return 0; }
            object coroutineobj = null;
            luacoroutineobjs.TryGetValue(index, out coroutineobj);

            if (coroutineobj == null)
            { return 0; }
            luacoroutineobjs.Remove(index);
            GameMain.Inst.StopCoroutine((UnityEngine.Coroutine)coroutineobj);
            return 1;
        }

        /// <summary>
        /// Wheel time: the number of steps taken since Init, advanced by deltaTime per OnTick, in
        /// whatever unit callers pass.
        /// </summary>
        public static ulong Now { get; private set; }

        public static DateTime BaseTime { get; private set; }

        /// <summary>
        /// Default interval set by Init, used by the Register overload without an interval.
        /// </summary>
        public static uint Interval { get; private set; }

        /// <summary>
        /// Wall-clock milliseconds since Init, independent of Now; the _lua variant divides by 1000
        /// to give seconds.
        /// </summary>
        public static double GetProcessTime()
        {
            // return profile time in 'ms'
            return DateTime.Now.Subtract(BaseTime).TotalMilliseconds;
        }
        public static double GetProcessTime_lua()
        {
            return GetProcessTime() * 0.001;
        }
        public static double GetProcessTime_ms()
        {
            return GetProcessTime();
        }
        /// <summary>
        /// Returns the wheel's step count, not wall time.
        /// </summary>
        public static ulong GetFrameTime_lua()
        {
            return CTickMgr.Now;
        }
        public static int Unity_LogLuaUpdateTickCount_lua()
        { Debugger.LogError("Lua update tick count:" + m_updatetickcount); return 0; }
        public static int Unity_LogLuaTickCount_lua()
        { Debugger.LogError("Lua raw tick count:" + m_rawtickcount); return 0; }

        /// <summary>
        /// Extracts from Now the 5-bit slot index of wheel level N+2: N 0 reads bits 12–16, N 1
        /// reads bits 17–21, and so on.
        /// </summary>
        static int INDEX(int N)
        {
            return ((int)((Now >> (TVR_BITS + (N) * TVN_BITS)) & TVN_MASK));
        }

        /// <summary>
        /// Runs update ticks once per call and the wheel deltaTime times. A deltaTime of 0 runs the
        /// update ticks but fires no wheel ticks and leaves Now unchanged.
        /// </summary>
        public static void OnTick(uint deltaTime)
        {
            m_updatetickcount = 0;

            List<UpdateTick> tickList = s_UpdateTickList;
            // Swapping first means update ticks registered from inside a callback go into the new
            // list and first run on the next OnTick, not this one.
            s_UpdateTickList = s_UpdateTickList2;

            for (int i = 0, count = tickList.Count; i < count; ++i)
            {
                UpdateTick tick = tickList[i];
                if (tick.Valid)
                {
                    m_updatetickcount++;
                    tick.OnTick(deltaTime);
                    // Valid is checked again after the call because the callback may have
                    // cancelled itself or been a Once tick.
                    if (tick.Valid)
                    {
                        s_UpdateTickList.Add(tick);
                    }
                }
            }
            // The walked list is cleared and becomes the spare for the next OnTick.
            tickList.Clear();
            s_UpdateTickList2 = tickList;

            m_rawtickcount = 0;
            // Each step fires the slot for the current Now before incrementing it, so a tick due
            // at Now fires in this call.
            for (uint i = 0; i < deltaTime; ++i)
            {
                TickStep();
                ++Now;
            }            
        }

        /// <summary>
        /// Files the tick by its distance from Now. With Now 0, expiry 100 goes to level-1 slot
        /// 100. Expiry 5000 is at least 4096 and below 2^17, so it goes to level-2 slot (5000
        /// &gt;&gt; 12) &amp; 31 = 1. When Now reaches 4096, that slot cascades and refiles the
        /// tick in level-1 slot 5000 &amp; 4095 = 904.
        /// </summary>
        static void RegisterInternal(CTick tick)
        {
            List<CTick> vec;
            ulong expire = tick.NextTickTime;


            // Find index
            uint idx = (uint)(expire - Now);

            if (idx < TVR_SIZE)
            {
                uint i = (uint)(expire & TVR_MASK);
                vec = s_Vec1[i];
            }
            else if (idx < (1 << (TVR_BITS + TVN_BITS)))
            {
                uint i = (uint)((expire >> TVR_BITS) & TVN_MASK);
                vec = s_Vec2[i];
            }
            else if (idx < (1 << (TVR_BITS + 2 * TVN_BITS)))
            {
                uint i = (uint)((expire >> (TVR_BITS + TVN_BITS)) & TVN_MASK);
                vec = s_Vec3[i];
            }
            else if (idx < (1 << (TVR_BITS + 3 * TVN_BITS)))
            {
                uint i = (uint)((expire >> (TVR_BITS + 2 * TVN_BITS)) & TVN_MASK);
                vec = s_Vec4[i];
            }
            else
            {
                // Level 5 takes every distance of 2^27 units or more, indexed by bits 27–31 of the
                // expiry.
                uint i = (uint)((expire >> (TVR_BITS + 3 * TVN_BITS)) & TVN_MASK);
                vec = s_Vec5[i];
            }
            vec.Add(tick);
        }

        /// <summary>
        /// Lua update ticks are called once per OnTick without deltaTime. An nType of Once makes
        /// the tick drop itself and its handle after the first call.
        /// </summary>
        public static int RegisterUpdateTick_lua(XLua.LuaFunction TickFun, ETickType nType)
        {
            m_luatickcount++;
            CLuaUpdateTick tick = new CLuaUpdateTick(nType);
            tick.tickFunc = TickFun;
            s_UpdateTickList.Add(tick);

            luatickobjs[m_luatickcount] = tick;
            tick.tickindex = (uint)m_luatickcount;
            return m_luatickcount;
        }
        /// <summary>
        /// Disposes the Lua function and returns 1 when cancelled. The handle must come from
        /// RegisterUpdateTick_lua, because the object is cast to CLuaUpdateTick.
        /// </summary>
        public static int UnRegisterUpdateTick_lua(int index)
        {
            if (index == 0)
            { Debugger.LogError("WARNING: trying to Unregister a nil tick handle\n"); return 0; }
            object tickobj = null;
            luatickobjs.TryGetValue(index, out tickobj);


            if (tickobj == null)
            { return 0; }
            CLuaUpdateTick tick = (CLuaUpdateTick)tickobj;
            tick.tickFunc.Dispose();
            tick.Valid = false;
            luatickobjs.Remove(index);
            return 1;
        }

        /// <summary>
        /// Returns a closure that cancels by clearing Valid; the tick stays in the list until the
        /// next OnTick skips it.
        /// </summary>
        public static Action RegisterUpdate(Action<uint> action, ETickType type = ETickType.Loop)
        {
            UpdateTick tick = new UpdateTick(action, type);
            s_UpdateTickList.Add(tick);
            return () =>
            {
                tick.Valid = false;
            };
        }

        public static Action Register(Action action, ETickType type = ETickType.Loop)
        {
            return Register(action, Interval, type);
        }

        /// <summary>
        /// The first run comes interval units after Now. With Loop, each run moves the due time
        /// forward by interval from the previous due time, not from when it actually ran.
        /// </summary>
        public static Action Register(Action action, uint interval, ETickType type = ETickType.Loop)
        {
            CTick tick = new CTick(action, interval, Now + interval, type);
            RegisterInternal(tick);
            return () =>
            {
                tick.Valid = false;
            };
        }

        static void TickStep()
        {
            // Every 4096 steps the level-1 index wraps to 0, and the level-2 slot for the new Now
            // is refiled. Each higher level cascades only when the level below returned slot 0,
            // meaning it wrapped too.
            uint idx = (uint)(Now & TVR_MASK);
            if (idx == 0)
            {
                if (Cascade(s_Vec2, INDEX(0)) == 0 && Cascade(s_Vec3, INDEX(1)) == 0 && Cascade(s_Vec4, INDEX(2)) == 0)
                {
                    Cascade(s_Vec5, INDEX(3));
                }
            }

            // Swaps the due slot for the spare so ticks refiled during the loop never go into the
            // list being walked.
            List<CTick> tickList = s_Vec1[idx];
            s_Vec1[idx] = s_Vec_Back;

            for (int i = 0, count = tickList.Count; i < count; ++i)
            {
                CTick tick = tickList[i];
                if (tick.Valid)
                {
                    m_rawtickcount++;
                    tick.OnTick();
                    // Looping ticks that are still valid after their call are refiled by their
                    // advanced NextTickTime.
                    if (tick.Valid)
                    {
                        RegisterInternal(tick);
                    }
                }
            }
            tickList.Clear();

            s_Vec_Back = tickList;
        }

        /// <summary>
        /// Empties one slot of a higher level into a fresh list and refiles its live ticks closer
        /// to level 1; invalid ticks are dropped here. Returns the slot index so TickStep can tell
        /// whether this level wrapped too.
        /// </summary>
        static int Cascade(List<CTick>[] vec, int index)
        {
            List<CTick> tmp = vec[index];
            vec[index] = new List<CTick>(4);
            foreach (CTick tick in tmp)
            {
                if (tick.Valid)
                {      
                    RegisterInternal(tick);
                }
            }

            return index;
        }
        /// <summary>
        /// Only the first call has any effect; interval becomes the default for Register without an
        /// interval.
        /// </summary>
        public static void Init(uint interval)
        {
            if (!s_Inited)
            {
                s_Inited = true;

                Now = 0;
                BaseTime = DateTime.Now;
                Interval = interval;

                for (int i = 0; i < s_Vec1.Length; ++i)
                {
                    s_Vec1[i] = new List<CTick>(4);
                }
                for (int i = 0; i < s_Vec2.Length; ++i)
                {
                    s_Vec2[i] = new List<CTick>(4);
                }
                for (int i = 0; i < s_Vec3.Length; ++i)
                {
                    s_Vec3[i] = new List<CTick>(4);
                }
                for (int i = 0; i < s_Vec4.Length; ++i)
                {
                    s_Vec4[i] = new List<CTick>(4);
                }
                for (int i = 0; i < s_Vec5.Length; ++i)
                {
                    s_Vec5[i] = new List<CTick>(4);
                }
            }
        }

        /// <summary>
        /// A wheel entry: a callback, its period, its absolute due time in wheel units, and Valid,
        /// which cancelling and Once runs clear.
        /// </summary>
        public class CTick
        {
            public CTick()
            { }
            public CTick(Action action, uint interval, ulong expire, ETickType type)
            {
                m_Action = action;
                Interval = interval;
                NextTickTime = expire;
                Valid = true;
                Type = type;
            }

            public uint Interval { get; set; }
            public ulong NextTickTime { get; set; }
            public bool Valid { get; set; }

            public ETickType Type { get; set; }
            /// <summary>
            /// Exceptions from the callback are logged and do not stop the step. The due time
            /// advances even for Once ticks, which are then invalidated.
            /// </summary>
            public virtual void OnTick()
            {
                try
                {
                    m_Action();
                }
                catch (Exception e)
                {
                    Debugger.LogException(e);
                }
                NextTickTime += Interval;

                if (Type == ETickType.Once)
                {
                    Valid = false;
                }
            }
            Action m_Action;
        }

        /// <summary>
        /// Lua-side wheel tick, always Loop, due Interval units after Now when created;
        /// UnRegisterTick_lua clears tickFunc.
        /// </summary>
        public class CLuaTick : CTick
        {
            public CLuaTick(uint interval)
            {
                Interval = interval;
                NextTickTime = CTickMgr.Now + Interval;
                Valid = true;
                Type = ETickType.Loop;
            }

            public uint tickindex { get; set; }
            public Action tickFunc { get; set; }
            /// <summary>
            /// A missing tickFunc logs an error and returns without advancing NextTickTime.
            /// </summary>
            public override void OnTick()
            {
                if (tickFunc == null)
                {
                    Debugger.LogError("Trying to call a tick function, but function is nil");
                    return;
                }
                try
                {
                    tickFunc();
                }
                catch (Exception e)
                {
                    Debugger.LogException(e);
                }
                NextTickTime += Interval;

                if (Type == ETickType.Once)
                {
                    tickFunc = null;
                    Valid = false;
                }
            }
        }

        /// <summary>
        /// Per-frame callback given each OnTick's deltaTime; Once ticks invalidate themselves after
        /// one call.
        /// </summary>
        public class UpdateTick
        {
            public Action<uint> m_Action;
            public ETickType m_Type;

            public UpdateTick()
            {
            }

            public UpdateTick(Action<uint> action, ETickType type)
            {
                m_Action = action;
                m_Type = type;
                Valid = true;
            }

            public bool Valid { get; set; }
            public virtual void OnTick(uint deltaTime)
            {
                try
                {
                    m_Action(deltaTime);
                }
                catch (Exception e)
                {
                    Debugger.LogException(e);
                }

                if (m_Type == ETickType.Once)
                {
                    Valid = false;
                }
            }
        }

        /// <summary>
        /// Lua update tick that holds the LuaFunction and disposes of it when finished.
        /// </summary>
        class CLuaUpdateTick : UpdateTick
        {
            public CLuaUpdateTick(ETickType type)
            {
                m_Type = type;
                Valid = true;
            }
            public uint tickindex { get; set; }
            public XLua.LuaFunction tickFunc { get;set;}
            public override void OnTick(uint deltaTime)
            {
                if (tickFunc == null)
                {
                    Debugger.LogError("Trying to call a tick function, but function is nil");
                    return;
                }
                try
                {
                    tickFunc.Call();
                }
                catch (Exception e)
                {
                    Debugger.LogException(e);
                }

                if (m_Type == ETickType.Once)
                {
                    tickFunc.Dispose();
                    Valid = false;
                    // Once ticks remove their own handle, so a later UnRegisterUpdateTick_lua with
                    // that handle returns 0.
                    luatickobjs.Remove((int)tickindex);
                }
            }
        }
    }
}
