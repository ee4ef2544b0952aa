/*
 * Keeps templates for a configured set of effect paths and hands out reusable copies of them. At
 * startup, InitializePoolData reads the allowed paths from a global Lua table. RegisterPrefab then
 * stores a template only for those paths, and Spawn and Despawn pass copies to and from
 * SimplePool. Spawn records every copy it hands out, so Despawn can tell pooled copies from stray
 * objects. The first time a copy is seen, its animators are set to keep their controller state
 * when disabled, and the paths in the restart list also get an AutoRestartAnimator.
 */
using System.Collections.Generic;
using UnityEngine;
using BRASABEX.Engine;
using XLua;

/// <summary>
/// 特效池管理器
/// </summary>
public class EffectPoolManager
{
    /// <summary>
    /// Created on the first read of Instance; the private constructor leaves this as the only way
    /// to get an object.
    /// </summary>
    private static EffectPoolManager _instance;
    public static EffectPoolManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new EffectPoolManager();
            }

            return _instance;
        }
    }

    /// <summary>
    /// 缓存池集合(不卸载)
    /// </summary>
    private HashSet<string> _poolSets = new HashSet<string>();

    /// <summary>
    /// 缓存的原型集合(path -> prefab)
    /// </summary>
    private Dictionary<string, GameObject> _path2PrefabDict = new Dictionary<string, GameObject>(64);

    /// <summary>
    /// 从缓存池中取出的实例(不需要放回缓存池)
    /// </summary>
    private HashSet<GameObject> _instanceSets = new HashSet<GameObject>();

    /// <summary>
    /// Declared before _restartSets because static fields are initialised in textual order; if the
    /// set came first, it would be built from a null array.
    /// </summary>
    private static readonly string[] _restartAnimatorArray =
    {
        "fx/ui/prefab/kaiju_daojishi.prefab",
        "fx/ui/prefab/daojishi.prefab",
        "fx/ui/prefab/daojishi02.prefab",
        "fx/ui/prefab/daojishi03.prefab",
        //礼物
        "fx/ui/prefab/liwu_666_01.prefab",
        "fx/ui/prefab/liwu_chunyin_01.prefab",
        "fx/ui/prefab/liwu_dabian_01.prefab",
        "fx/ui/prefab/liwu_fanqie_01.prefab",
        "fx/ui/prefab/liwu_jidan_01.prefab",
        "fx/ui/prefab/liwu_lvmao_01.prefab",
        "fx/ui/prefab/liwu_meigui_01.prefab",
        "fx/ui/prefab/liwu_qiaokeli_01.prefab",
        "fx/ui/prefab/liwu_songli_01.prefab",
        "fx/ui/prefab/liwu_xiaoxiong_01.prefab",
        "fx/ui/prefab/liwu_xinsui_01.prefab",
        "fx/ui/prefab/AR_liwu_xianhua.prefab",
        "fx/ui/prefab/AR_liwu_xianhua_ziji.prefab",
        "fx/ui/prefab/AR_liwu_bingqilin.prefab",
        "fx/ui/prefab/AR_liwu_bingqilin_ziji.prefab",
        //金樽
        "fx/ui/prefab/jinzhi_hongse.prefab",
        "fx/ui/prefab/jinzhi_huangse.prefab",
        "fx/ui/prefab/jinzhi_lanse.prefab",
        "fx/ui/prefab/jinzhi_lvse.prefab",
        "fx/ui/prefab/jiantou_hong_you.prefab",
        "fx/ui/prefab/jiantou_hong_zuo.prefab",
        "fx/ui/prefab/jiantou_huang_you.prefab",
        "fx/ui/prefab/jiantou_huang_zuo.prefab",
        "fx/ui/prefab/jiantou_lv_you.prefab",
        "fx/ui/prefab/jiantou_lv_zuo.prefab",
        "fx/ui/prefab/jiantou_lan_you.prefab",
        "fx/ui/prefab/jiantou_lan_zuo.prefab",
        "fx/ui/prefab/jiaer_hongse.prefab",
        "fx/ui/prefab/jiaer_huangse.prefab",
        "fx/ui/prefab/jiaer_lvse.prefab",
        "fx/ui/prefab/jiaer_lanse.prefab",
        "fx/ui/prefab/texiao0_hongse.prefab",
        "fx/ui/prefab/texiao0_huangse.prefab",
        "fx/ui/prefab/texiao0_lvse.prefab",
        "fx/ui/prefab/texiao0_lanse.prefab",
        "fx/ui/prefab/texiao7_hongse.prefab",
        "fx/ui/prefab/texiao7_huangse.prefab",
        "fx/ui/prefab/texiao7_lvse.prefab",
        "fx/ui/prefab/texiao7_lanse.prefab",
        //卡牌
        "fx/ui/prefab/wofangshoupaijingzhi.prefab",
    };
    
    /// <summary>
    /// 需要重新开始的动画列表(例如从frame0重复播放等等，不支持animator片段播放)
    /// </summary>
    private static readonly HashSet<string> _restartSets = new HashSet<string>(_restartAnimatorArray);

    private EffectPoolManager()
    {
    }
    
    /// <summary>
    /// 初始化不卸载的缓存池，游戏启动时只需要调用一次
    /// </summary>
    public void InitializePoolData()
    {
        try
        {
            // Clearing first means a second call replaces the path set rather than merging into
            // it.
            this._poolSets.Clear();
            this.Initialize();
        }
        catch (System.Exception e)
        {
            // If an exception is thrown partway, only the paths read before it stay in the set,
            // and startup goes on.
            Debug.LogException(e);
        }
    }

    private void Initialize()
    {
        // 从Lua配置读取
        LuaTable cfgs = LuaEnv.Instance.Global.Get<LuaTable>("GameSetting_ResPreLoad");
        if (cfgs != null)
        {
            // Lua sequences start at 1, so the loop runs from 1 up to and including Length.
            for (int i = 1, imax = cfgs.Length; i <= imax; ++i)
            {
                var cfg = cfgs.Get<int, LuaTable>(i);
                if (cfg != null)
                {
                    string path = cfg.Get<string>("Fxpath");
                    if (!string.IsNullOrEmpty(path))
                    {
                        this._poolSets.Add(path);
                    }
                    // Each table is disposed once read, releasing the C# handle to the Lua value;
                    // entries without a Fxpath are still disposed.
                    cfg.Dispose();
                }
            }
            cfgs.Dispose();
        }
    }

    /// <summary>
    /// 加载完原型时调用，存储prefab一份原型
    /// </summary>
    public void RegisterPrefab(string path, GameObject prefab)
    {
        // Only configured paths are accepted, so Spawn can only succeed for them; registering the
        // same path again replaces the earlier template.
        if (this.IsInCachePool(path))
        {
            this._path2PrefabDict[path] = prefab;
        }
        else
        {
            Debug.LogErrorFormat("!!! not in cachePool path: {0}", path);
        }
    }

    /// <summary>
    /// 返回注册过的特效原型
    /// </summary>
    public GameObject GetRegistedPrefab(string path)
    {
        GameObject ret;
        if (this._path2PrefabDict.TryGetValue(path, out ret))
        {
            return ret;
        }
        // A null result means the path was never registered, or was rejected by RegisterPrefab.
        return null;
    }

    /// <summary>
    /// 是否在缓存池集合中
    /// </summary>
    public bool IsInCachePool(string path)
    {
        // Null or empty paths are answered before the set lookup, so they always count as not
        // pooled.
        if (string.IsNullOrEmpty(path))
        {
            return false;
        }
        return this._poolSets.Contains(path);
    }

    /// <summary>
    /// 是否是缓存池中的实例
    /// </summary>
    public bool IsInstanceInCachePool(GameObject instance)
    {
        return _instanceSets.Contains(instance);
    }

    /// <summary>
    /// 从缓存池返回一个临时的实例
    /// </summary>
    public GameObject Spawn(string path)
    {
        GameObject prefab;
        if (this._path2PrefabDict.TryGetValue(path, out prefab))
        {
            // Copies always start at the origin with no rotation; callers position them
            // afterwards.
            var ret = SimplePool.Spawn(prefab, Vector3.zero, Quaternion.identity);

            // 临时记录，方便后续Despawn调用
            if (!this._instanceSets.Contains(ret))
            {
                // Entries are never removed, even on Despawn, so the animator setup below runs
                // once per copy, not on every spawn.
                this._instanceSets.Add(ret);
                this.EnableAnimatorPooling(path, ret);
            }

            return ret;
        }
        Debug.LogErrorFormat("!!! Spawn not found path: {0}", path);
        // Callers get null when the path has no registered template, for example when Spawn comes
        // before RegisterPrefab.
        return null;
    }

    /// <summary>
    /// 将实例返回缓存池，不需要使用Destroy接口
    /// </summary>
    public void Despawn(GameObject go)
    {
        bool isCachePool = this._instanceSets.Contains(go);
        if (isCachePool)
        {
            // The copy is moved under the world effect root before going back to the pool, so it
            // does not stay attached to, or get destroyed with, its last parent.
            go.transform.SetParent(CEffectMgr.Inst.WorldFxRoot.transform);
            SimplePool.Despawn(go);
        }
        else
        {
            Debug.LogErrorFormat("!!! Despawn invalid go: {0}", go.name);
            // Objects that Spawn never handed out are destroyed rather than pooled, after an error
            // is logged.
            UnityEngine.Object.Destroy(go);
        }
    }

    private void EnableAnimatorPooling(string path, GameObject go)
    {
        if (go) 
        {
            // Passing true also collects animators on inactive children, because pooled copies may
            // be inactive when set up.
            var ars = go.GetComponentsInChildren<Animator>(true);
            if (ars != null)
            {
                for (int arsIndex = 0, arsMax = ars.Length; arsIndex < arsMax; ++arsIndex)
                {
                    // With this set, an animator keeps its parameters and controller state across
                    // disable and enable, which a pooled copy goes through on every reuse.
                    ars[arsIndex].keepAnimatorControllerStateOnDisable = true;
                    //上面一行只会恢复所有的参数和animator控制器的, 不会自动恢复animator当前播放的状态机, 这里在_restartSets中的需要加上AutoRestartAnimator组件
                    if (_restartSets.Contains(path))
                    {
                        // The component is added only if missing, so a GameObject that already has
                        // one keeps it.
                        var arr = ars[arsIndex].gameObject.GetComponent<AutoRestartAnimator>();
                        if (arr == null)
                            ars[arsIndex].gameObject.AddComponent<AutoRestartAnimator>();
                    }
                }
            }
        }
    }
}
