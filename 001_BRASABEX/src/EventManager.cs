/*
 * Keeps one static handler list per event kind, and s_EventDefine ties each kind to the exact
 * delegate type its handlers must have. Every public call first runs Init, which builds arrays
 * indexed by the enum's numeric value. AddListener and RemoveListener then change the list, and
 * Broadcast invokes each handler by reflection with the given arguments. While a kind is being
 * broadcast, adds and removes for it are queued and applied once the loop ends. A second broadcast
 * of the same kind from inside a handler throws.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 项目自身的全局事件消息
/// </summary>
public enum EnumEventType
{
    /// <summary>
    /// fps档变化
    /// </summary>
    FPSLevelChanged='F',
    /// <summary>
    /// OnRenderSceneInit
    /// </summary>
    RenderSceneInit='0',
    /// <summary>
    /// OnRenderSceneDestroy
    /// </summary>
    RenderSceneDestroy='1',
    /// <summary>
    /// OnMainPlayerActorCreated
    /// </summary>
    MainPlayerCreated='C',
    /// <summary>
    /// Start Load Scene
    /// </summary>
    StartLoadScene='L',
    /// <summary>
    /// 体验优化之实时阴影开启与否
    /// </summary>
    RealTimeShadowEnabledChanged='S',
    /// <summary>
    /// 刷新场景剩余时间
    /// </summary>
    SceneRemainTimeUpdate = 'R',
    /// <summary>
    /// 更新游戏玩法剩余怪物数量与怪物总数
    /// </summary>
    GamePlayRemainMonsterNumUpdate = 'G',
    /// <summary>
    /// 场景加载完成
    /// </summary>
    LoadingSceneFinished = 'H',
    /// <summary>
    /// 同步UI加载队列为空
    /// </summary>
    UILoadingQueueFinish = 'U',
    /// <summary>
    /// 网络连接断开
    /// </summary>
    Disconnect = 'D',
    
    /// <summary>
    /// Voice
    /// </summary>
    NewVoiceTextReady = 'A',
    /// <summary>
    /// 开始播放语音
    /// </summary>
    OnVoicePlayStart = 'B',
    /// <summary>
    /// 结束播放语音
    /// </summary>
    OnVoicePlayFinish = 'E',
    /// <summary>
    /// 开始录音
    /// </summary>
    OnVoiceRecordStart = 'I',
    /// <summary>
    /// 结束录音，参数代表是否上传
    /// </summary>
    OnVoiceRecordFinish = 'J',
    /// <summary>
    /// 语音翻译完成
    /// </summary>
    OnVoiceTranslateFinished = 'K',
}

/// <summary>
/// 事件广播管理器
/// </summary>
public class EventManager
{
    /// <summary>
    /// 广播期间延迟处理的注册信息
    /// </summary>
    struct DelayInfo
    {
        /// <summary>
        /// Queued listener change recorded while the registry is broadcasting; handler is replayed
        /// through AddListenerInternal when isAdd is true, else through RemoveListenerInternal.
        /// </summary>
        public Delegate handler;//事件代理
        public bool isAdd;//添加或者移除事件

        public DelayInfo(Delegate handler, bool isAdd)
        {
            this.handler = handler;
            this.isAdd = isAdd;
        }
    }

    /// <summary>
    /// 广播注册类
    /// </summary>
    class Registry
    {
        /// <summary>
        /// 广播回调列表
        /// </summary>
        public List<Delegate> handlers = new List<Delegate>();
        /// <summary>
        /// 正在广播
        /// </summary>
        public  bool isBroadcasting;
        /// <summary>
        /// 广播期间延迟的添加与移除
        /// </summary>
        public List<DelayInfo> delay = new List<DelayInfo>();
    }

    /// <summary>
    /// Every event kind must appear here to be usable: kinds missing from this table get no
    /// Registry, and every call made with them throws ArgumentException. The Type is compared
    /// exactly with the handler's delegate type, so it must match the Action overload that callers
    /// use.
    /// </summary>
    private static Dictionary<EnumEventType, Type> s_EventDefine = new Dictionary<EnumEventType, Type>()
    {
        { EnumEventType.FPSLevelChanged, typeof(Action) },
        { EnumEventType.RenderSceneInit, typeof(Action) },
        { EnumEventType.RenderSceneDestroy, typeof(Action) },
        { EnumEventType.MainPlayerCreated, typeof(Action) },
        { EnumEventType.StartLoadScene, typeof(Action<string>) },
        { EnumEventType.RealTimeShadowEnabledChanged, typeof(Action) },
        { EnumEventType.SceneRemainTimeUpdate, typeof(Action<int>) },
        { EnumEventType.GamePlayRemainMonsterNumUpdate, typeof(Action<int,int>) },
        { EnumEventType.LoadingSceneFinished, typeof(Action) },
        { EnumEventType.UILoadingQueueFinish, typeof(Action) },
        { EnumEventType.Disconnect, typeof(Action) },
        { EnumEventType.NewVoiceTextReady, typeof(Action<string,string>)},
        { EnumEventType.OnVoicePlayStart, typeof(Action<string> )},
        { EnumEventType.OnVoicePlayFinish, typeof(Action<string> )},
        { EnumEventType.OnVoiceRecordStart, typeof(Action )},
        { EnumEventType.OnVoiceRecordFinish, typeof(Action<bool> )},
        { EnumEventType.OnVoiceTranslateFinished, typeof(Action<BRASABEX.Game.EnumRecordContext,string,string>)},
    };
    /// <summary>
    /// Both arrays are indexed by (int)EnumEventType; slots for values that are not keys of
    /// s_EventDefine stay null.
    /// </summary>
    private static Type[] s_EventType;
    private static Registry[] s_EventRegistry;

    /// <summary>
    /// 初始化广播
    /// </summary>
    static void Init()
    {
        // Runs lazily on every call; a non-null s_EventType means the tables are already built.
        if (s_EventType != null)
            return;

        // Array length is one past the largest key. The enum values are character codes, the
        // largest being 'U' (85), so both arrays get 86 slots, most of them null.
        int max = -1;
        foreach (var kv in s_EventDefine)
        {
            max = Mathf.Max(max, (int)kv.Key);
        }
        max += 1;

        s_EventType = new Type[max];
        s_EventRegistry = new Registry[max];

        for (int i = 0; i < max; ++i)
        {
            if (s_EventDefine.ContainsKey((EnumEventType)i))
            {
                s_EventType[i] = s_EventDefine[(EnumEventType)i];
                s_EventRegistry[i] = new Registry();
            }
        }
    }

    #region 添加事件代理

    private static void AddListenerInternal(EnumEventType type, Delegate handler)
    {
        Init();

        int index = (int)type;
        if (index < 0 || index >= s_EventType.Length)
            throw new ArgumentException("CEventManager.AddListener got unknown event type");

        Type due = s_EventType[index];
        if (null == due)
            throw new ArgumentException("CEventManager.AddListener got unknown event type");

        // The type check is exact, so a handler whose generic arguments differ from the table is
        // rejected, such as an Action<string> for an Action<int> event.
        if (handler.GetType() != due)
            throw new ArgumentException("CEventManager.AddListener got wrong delegate type");
        Registry registry = s_EventRegistry[index];
        // During a broadcast the list is not touched, so the loop's indices stay valid. The add is
        // queued and replayed after the loop, duplicate check included.
        if (registry.isBroadcasting)
        {
            registry.delay.Add(new DelayInfo(handler, true));
        }
        else
        {
            // Delegate equality compares method and target, so registering the same method on the
            // same object twice keeps one entry.
            if (registry.handlers.Contains(handler))
                return;

            registry.handlers.Add(handler);
        }
    }

    /// <summary>
    /// 添加事件代理
    /// </summary>
    /// <param name="type"></param>
    /// <param name="handler"></param>
    public static void AddListener(EnumEventType type, Action handler)
    {
        AddListenerInternal(type, handler);
    }

    public static void AddListener<T>(EnumEventType type, Action<T> handler)
    {
        AddListenerInternal(type, handler);
    }

    public static void AddListener<T1, T2>(EnumEventType type, Action<T1, T2> handler)
    {
        AddListenerInternal(type, handler);
    }

    public static void AddListener<T1, T2, T3>(EnumEventType type, Action<T1, T2, T3> handler)
    {
        AddListenerInternal(type, handler);
    }

    public static void AddListener<T1, T2, T3, T4>(EnumEventType type, Action<T1, T2, T3, T4> handler)
    {
        AddListenerInternal(type, handler);
    }

    #endregion

    #region 移除事件代理

    private static void RemoveListenerInternal(EnumEventType type, Delegate handler)
    {
        Init();

        int index = (int)type;
        if (index < 0 || index >= s_EventRegistry.Length)
            throw new ArgumentException("CEventManager.RemoveListener got unknown event type");

        var registry = s_EventRegistry[index];
        // Unlike adding, removal does not check the delegate type, and removing a handler that is
        // not in the list does nothing.
        if (null == registry)
            throw new ArgumentException("CEventManager.RemoveListener got unknown event type");
        // A handler removed here mid-broadcast is still invoked in the current loop, since the
        // removal only takes effect afterwards.
        if (registry.isBroadcasting)
        {
            registry.delay.Add(new DelayInfo(handler, false));
        }
        else
        {
            registry.handlers.Remove(handler);
        }
    }

    /// <summary>
    /// 移除事件代理
    /// </summary>
    /// <param name="type"></param>
    /// <param name="handler"></param>
    public static void RemoveListener(EnumEventType type, Action handler)
    {
        RemoveListenerInternal(type, handler);
    }

    public static void RemoveListener<T>(EnumEventType type, Action<T> handler)
    {
        RemoveListenerInternal(type, handler);
    }

    public static void RemoveListener<T1, T2>(EnumEventType type, Action<T1, T2> handler)
    {
        RemoveListenerInternal(type, handler);
    }

    public static void RemoveListener<T1, T2, T3>(EnumEventType type, Action<T1, T2, T3> handler)
    {
        RemoveListenerInternal(type, handler);
    }

    public static void RemoveListener<T1, T2, T3, T4>(EnumEventType type, Action<T1, T2, T3, T4> handler)
    {
        RemoveListenerInternal(type, handler);
    }

    #endregion

    #region 广播

    private static void BroadcastInternal(EnumEventType type, params object[] param)
    {
        Init();

        int index = (int)type;
        if (index < 0 || index >= s_EventRegistry.Length)
            throw new ArgumentException("CEventManager.Broadcast got unknown event type");

        Registry registry = s_EventRegistry[index];
        if (null == registry)
            throw new ArgumentException("CEventManager.Broadcast got unknown event type");

        // Throws rather than re-entering, so a handler must not synchronously broadcast the same
        // event kind. Other kinds have their own flag and may be broadcast.
        if (registry.isBroadcasting)
            throw new ArgumentException("CEventManager.Broadcast recursive broadcast is now allowed");

        registry.isBroadcasting = true;
        // The count is read once, and adds are deferred anyway, so handlers added during this
        // broadcast are first called on the next one.
        for (int i = 0, imax = registry.handlers.Count; i < imax; ++i)
        {
            var handler = registry.handlers[i];
            try
            {
                // Invokes through reflection with the boxed arguments. If their number or types do
                // not fit the handler's parameters, Invoke throws and the exception is logged like
                // any other. A throwing handler does not stop the remaining ones.
                handler.Method.Invoke(handler.Target, param);
            }
            catch (Exception ex)
            {
                Debugger.LogException(ex);
            }
        }
        registry.isBroadcasting = false;

        // Queued changes are replayed in the order they were made, and since isBroadcasting is
        // already false each one applies directly. An add followed by a remove of the same handler
        // leaves it removed.
        for (int i = 0, imax = registry.delay.Count; i < imax; ++i)
        {
            var it = registry.delay[i];
            if (it.isAdd)
                AddListenerInternal(type, it.handler);
            else
                RemoveListenerInternal(type, it.handler);
        }

        registry.delay.Clear();
    }

    public static void Broadcast(EnumEventType type)
    {
        // An empty argument array matches the parameterless Action handlers.
        BroadcastInternal(type, new object[] { });
    }

    public static void Broadcast<T>(EnumEventType type, T p)
    {
        BroadcastInternal(type, p);
    }

    public static void Broadcast<T1, T2>(EnumEventType type, T1 p1, T2 p2)
    {
        BroadcastInternal(type, p1, p2);
    }

    public static void Broadcast<T1, T2, T3>(EnumEventType type, T1 p1, T2 p2, T3 p3)
    {
        BroadcastInternal(type, p1, p2, p3);
    }

    public static void Broadcast<T1, T2, T3, T4>(EnumEventType type, T1 p1, T2 p2, T3 p3, T4 p4)
    {
        BroadcastInternal(type, p1, p2, p3, p4);
    }

    public static void Broadcast<T1, T2, T3, T4, T5>(EnumEventType type, T1 p1, T2 p2, T3 p3, T4 p4, T5 p5)
    {
        BroadcastInternal(type, p1, p2, p3, p4, p5);
    }

    #endregion

}
