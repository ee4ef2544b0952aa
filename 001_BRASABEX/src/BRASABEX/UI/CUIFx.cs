/*
 * Root controller of an effect shown on a UI object. CEffectMgr adds one per UI effect to the UI
 * object; it loads the effect prefab (from the stage cache, the effect pool or the resources) under
 * that object on the given layer and scale, shows it from its start time for duration ms (0: until
 * unloaded) and lets the game move, hide, pause and tune it. Unload gives the copy back to where it
 * came from and removes the component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRASABEX.Engine;

namespace BRASABEX.UI
{
    /// <summary>
    /// Loading and starting run independently. A Load method fetches the copy while BeginPlay waits
    /// for m_Start, and TryPlay shows the effect only when both are done, whichever finishes last.
    /// Parameter setters called before the copy exists are queued and replayed on load. Release
    /// undoes timers, loads and pauses in one place, and is reached from Unload, OnEnd or
    /// OnDestroy.
    /// </summary>
    public class CUIFx : CBaseFX
    {
        /// <summary>
        /// Remembers where m_Instance came from so ReleaseInstance gives it back to the same place:
        /// the stage cache, the effect pool or plain destruction.
        /// </summary>
        private enum ESource
        {
            Resource,
            StageCache,
            Pool,
        }

        /// <summary>
        /// When set, the end timer ends the effect through m_Handle.Destroy instead of calling
        /// Unload directly.
        /// </summary>
        private CFX m_Handle;
        /// <summary>
        /// Compared with CTickMgr.Now in BeginPlay; a value at or before Now starts at once.
        /// </summary>
        private ulong m_Start;
        private uint m_Duration;
        private string m_Path;
        private int m_Layer;
        private Vector3 m_LocalScale = Vector3.one;
        private Vector3 m_LocalEuler = Vector3.zero;
        /// <summary>
        /// The wanted visibility. It can be set at any time, but it only reaches the copy once
        /// playing has begun.
        /// </summary>
        private bool m_Visible = true;
        private Action<GameObject> m_OnLoaded;

        private GameObject m_Instance;
        private ESource m_Source;
        private CCoroutine m_Coroutine;
        private CEffect[] m_Effects;
        /// <summary>
        /// Setter actions received before the copy exists. OnLoaded runs them in call order, then
        /// clears the list.
        /// </summary>
        private List<Action> m_PendingParams = new List<Action>();
        /// <summary>
        /// Non-null means paused. It maps each animator to the speed it had before pausing.
        /// </summary>
        private Dictionary<Animator, float> m_PausedAnimators;
        /// <summary>
        /// Unregister delegates returned by CTickMgr.Register. Each is null when no timer of that
        /// kind is pending, so Release calls only live ones.
        /// </summary>
        private Action m_UnregStartHandle;
        private Action m_UnregEndHandle;
        private bool m_Started;
        private bool m_Playing;
        private bool m_Unloaded;

        // Whether parent already shows (or is loading) the effect fxId.
        public static bool HasFx(GameObject parent, uint fxId)
        {
            // A component counts only if it is not unloaded, has a handle with this fxId, and is
            // either loaded (m_Instance) or still loading (m_Coroutine). A component whose load
            // failed has neither, so it does not count.
            foreach (CUIFx fx in parent.GetComponents<CUIFx>())
            {
                if (!fx.m_Unloaded && fx.m_Handle != null && fx.m_Handle.m_FxId == fxId && (fx.m_Instance != null || fx.m_Coroutine != null))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Must be called before BeginPlay, which reads m_Start. m_PlaySpeed belongs to the base
        /// class.
        /// </summary>
        public void Init(CFX fx, ulong start, uint duration, float playspeed)
        {
            m_Handle = fx;
            m_Start = start;
            m_Duration = duration;
            m_PlaySpeed = playspeed;
        }

        public void LoadFx(string path, int layer, float sx, float sy, float sz, bool inactiveOnLoad, bool useStageCache)
        {
            // No rotation and no callback; the caller chooses whether the stage cache is tried.
            Load(path, layer, new Vector3(sx, sy, sz), Vector3.zero, inactiveOnLoad, useStageCache, null);
        }

        public void LoadFxWithCallback(string path, int layer, float sx, float sy, float sz, bool inactiveOnLoad, Action<GameObject> callback)
        {
            // Always tries the stage cache first.
            Load(path, layer, new Vector3(sx, sy, sz), Vector3.zero, inactiveOnLoad, true, callback);
        }

        public void LoadFxWithRotate(string path, Vector3 rotate, Action<GameObject> callback)
        {
            // Fixed UIFX layer, unit scale and visible on load; only the rotation and callback
            // vary.
            Load(path, LayerDefine.UIFX, Vector3.one, rotate, false, true, callback);
        }

        private void Load(string path, int layer, Vector3 scale, Vector3 euler, bool inactiveOnLoad, bool useStageCache, Action<GameObject> callback)
        {
            m_Path = path;
            m_Layer = layer;
            m_LocalScale = scale;
            m_LocalEuler = euler;
            m_Visible = !inactiveOnLoad;
            m_OnLoaded = callback;

            // A stage-cache hit is set up synchronously inside this call, so the callback may run
            // before Load returns.
            GameObject cached = useStageCache ? CEffectMgr.Inst.GetCacheEffectObject(path) : null;
            if (cached != null)
            {
                m_Source = ESource.StageCache;
                OnLoaded(cached);
                return;
            }
            // The coroutine may finish inside StartCoroutine. Keeping it only when not ready means
            // m_Coroutine marks a load still in progress, for HasFx and for cancellation in
            // Release.
            CCoroutine coroutine = CCoroutineMgr.Inst.StartCoroutine(LoadInstance(path));
            if (!coroutine.IsReady())
            {
                m_Coroutine = coroutine;
            }
        }

        private IEnumerator<IWaitable> LoadInstance(string path)
        {
            EffectPoolManager pool = EffectPoolManager.Instance;
            // Pooled paths register their prefab with the pool once, on first use, and every later
            // copy is spawned from the pool.
            if (pool.IsInCachePool(path))
            {
                if (pool.GetRegistedPrefab(path) == null)
                {
                    WaitForResourceLoad prefabWait = CResourceMgr.Inst.Load<GameObject>(path);
                    yield return prefabWait;
                    // A failed prefab load clears the loading mark and stops without calling
                    // OnLoaded, so no copy and no callback follow.
                    if (prefabWait.Resource == null)
                    {
                        m_Coroutine = null;
                        yield break;
                    }
                    pool.RegisterPrefab(path, prefabWait.Resource as GameObject);
                }
                // Cleared before OnLoaded, so from here on HasFx sees the effect through
                // m_Instance.
                m_Coroutine = null;
                m_Source = ESource.Pool;
                OnLoaded(pool.Spawn(path));
                yield break;
            }

            // Paths outside the pool are loaded and instantiated as a fresh copy, which is later
            // destroyed rather than recycled.
            WaitForResourceLoad wait = CResourceMgr.Inst.Load<GameObject>(path);
            yield return wait;
            m_Coroutine = null;
            m_Source = ESource.Resource;
            OnLoaded(CResourceMgr.Inst.Instantiate(wait, false, 1));
        }

        private void OnLoaded(GameObject go)
        {
            // A null copy logs an error and leaves this component without an instance.
            if (go == null)
            {
                Debugger.LogErrorFormat("CUIFx: cannot load {0}", m_Path);
                return;
            }
            // The component was unloaded or destroyed while loading (this == null is Unity's
            // destroyed check). The copy is stored only so ReleaseInstance can return it to its
            // source at once.
            if (m_Unloaded || this == null)
            {
                m_Instance = go;
                ReleaseInstance();
                return;
            }
            m_Instance = go;
            // Kept inactive while it is re-parented, layered and given its parameters; TryPlay
            // activates it.
            go.SetActive(false);
            // Passing false keeps local values, which the next three lines then overwrite: the
            // copy is centred on this object with the requested rotation and scale.
            go.transform.SetParent(transform, false);
            go.transform.localPosition = Vector3.zero;
            go.transform.localEulerAngles = m_LocalEuler;
            go.transform.localScale = m_LocalScale;
            // Includes inactive children, so every part of the copy is on m_Layer, the layer a
            // camera culls by.
            foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
            {
                t.gameObject.layer = m_Layer;
            }
            for (int i = 0; i < m_PendingParams.Count; ++i)
            {
                m_PendingParams[i]();
            }
            m_PendingParams.Clear();
            // Plays at once if BeginPlay's start time has already passed; otherwise OnStart will
            // play it later.
            TryPlay();
            // Runs after TryPlay, so if the start time has passed the callback sees an active,
            // playing copy.
            if (m_OnLoaded != null)
            {
                m_OnLoaded(go);
            }
        }

        public void BeginPlay()
        {
            // Example: with m_Start = Now + 500, OnStart is registered once after 500. A gap
            // larger than uint.MaxValue is capped by Math.Min before the cast.
            if (m_Start <= CTickMgr.Now)
            {
                OnStart();
            }
            else
            {
                m_UnregStartHandle = CTickMgr.Register(OnStart, (uint)Math.Min(m_Start - CTickMgr.Now, uint.MaxValue), ETickType.Once);
            }
        }

        private void OnStart()
        {
            m_UnregStartHandle = null;
            m_Started = true;
            TryPlay();
        }

        private void TryPlay()
        {
            // Called from both OnLoaded and OnStart. The guard makes the second of the two do the
            // work, exactly once, and never after Release.
            if (!m_Started || m_Playing || m_Instance == null || m_Unloaded)
            {
                return;
            }
            m_Playing = true;
            // The copy is activated while its CEffect parts are collected and applied. Afterwards
            // it is set to m_Visible, so an effect loaded hidden is still fully set up.
            m_Instance.SetActive(true);
            m_Effects = m_Instance.GetComponentsInChildren<CEffect>(true);
            for (int i = 0; i < m_Effects.Length; ++i)
            {
                m_Effects[i].Apply(this);
            }
            // Parts may reset the scale of their own object; the copy keeps the scale it was loaded with.
            m_Instance.transform.localScale = m_LocalScale;
            // The loaded scale is written back here because parts may reset the scale of their
            // object.
            m_Instance.SetActive(m_Visible);
            // A duration of 0 registers no end timer, so the effect lasts until it is unloaded.
            if (m_Duration > 0)
            {
                m_UnregEndHandle = CTickMgr.Register(OnEnd, m_Duration, ETickType.Once);
            }
        }

        private void OnEnd()
        {
            m_UnregEndHandle = null;
            // With a handle, the handle ends the effect; without one, the component unloads
            // itself.
            if (m_Handle != null)
            {
                m_Handle.Destroy();
            }
            else
            {
                Unload();
            }
        }

        // Runs now when the copy is there, or once it has loaded.
        private void WithInstance(Action action)
        {
            // After Unload the action is dropped instead of being queued.
            if (m_Instance != null)
            {
                action();
            }
            else if (!m_Unloaded)
            {
                m_PendingParams.Add(action);
            }
        }

        public void SetShaderFloatParam(string name, float value, bool recursive)
        {
            WithInstance(() =>
            {
                // With recursive, every renderer under the copy is changed, inactive ones
                // included; without it, only renderers on the copy's root. Renderer.material gives
                // each renderer its own material instance, so shared materials are left alone.
                Renderer[] renderers = recursive ? m_Instance.GetComponentsInChildren<Renderer>(true) : m_Instance.GetComponents<Renderer>();
                for (int i = 0; i < renderers.Length; ++i)
                {
                    Material mat = renderers[i].material;
                    if (mat != null)
                    {
                        mat.SetFloat(name, value);
                    }
                }
            });
        }

        // A NaN coordinate keeps the current one.
        public void SetPositionParam(float x, float y, float z)
        {
            WithInstance(() =>
            {
                Vector3 pos = m_Instance.transform.localPosition;
                // Example: (NaN, 5, NaN) keeps the current x and z and sets only y to 5.
                m_Instance.transform.localPosition = new Vector3(float.IsNaN(x) ? pos.x : x, float.IsNaN(y) ? pos.y : y, float.IsNaN(z) ? pos.z : z);
            });
        }

        public void SetRectPosParam(Vector2 sizeDelta, Vector2 anchoredPos)
        {
            WithInstance(() =>
            {
                // Has an effect only when the copy's root has a RectTransform.
                RectTransform rt = m_Instance.GetComponent<RectTransform>();
                if (rt != null)
                {
                    rt.sizeDelta = sizeDelta;
                    rt.anchoredPosition = anchoredPos;
                }
            });
        }

        public void SetVisible(bool visible)
        {
            // Stored even before playing, for TryPlay to apply. Only a playing copy is switched at
            // once.
            m_Visible = visible;
            if (m_Instance != null && m_Playing)
            {
                m_Instance.SetActive(visible);
            }
        }

        public bool IsVisible()
        {
            return m_Visible;
        }

        public void PauseAnimator(bool isPause)
        {
            // Without a copy the call is ignored, not queued as the WithInstance setters are.
            if (m_Instance == null)
            {
                return;
            }
            if (isPause)
            {
                // Speeds are captured only on the first pause. A second pause while paused
                // therefore cannot overwrite the saved speeds with 0.
                if (m_PausedAnimators == null)
                {
                    m_PausedAnimators = new Dictionary<Animator, float>();
                    foreach (Animator animator in m_Instance.GetComponentsInChildren<Animator>(true))
                    {
                        m_PausedAnimators[animator] = animator.speed;
                        animator.speed = 0;
                    }
                }
            }
            else if (m_PausedAnimators != null)
            {
                // Restores each saved speed, skipping animators destroyed in the meantime, then
                // marks the effect as not paused.
                foreach (KeyValuePair<Animator, float> pair in m_PausedAnimators)
                {
                    if (pair.Key != null)
                    {
                        pair.Key.speed = pair.Value;
                    }
                }
                m_PausedAnimators = null;
            }
        }

        public void PauseParticleSystem(bool isPause)
        {
            if (m_Instance == null)
            {
                return;
            }
            foreach (ParticleSystem ps in m_Instance.GetComponentsInChildren<ParticleSystem>(true))
            {
                if (isPause)
                {
                    // Each system under the copy is already visited here, so withChildren is false
                    // to avoid pausing or playing nested systems twice.
                    ps.Pause(false);
                }
                else
                {
                    ps.Play(false);
                }
            }
        }

        public override void Unload()
        {
            // Calling it again is a no-op. After Release, Destroy(this) triggers OnDestroy, which
            // sees m_Unloaded and does nothing more.
            if (m_Unloaded)
            {
                return;
            }
            Release();
            Destroy(this);
        }

        void OnDestroy()
        {
            // Covers destruction by other means, such as the parent object being destroyed, so
            // timers, loads and the copy are still released.
            if (!m_Unloaded)
            {
                Release();
            }
        }

        private void Release()
        {
            // Set first, so a load that completes later, or any queued setter, sees the effect as
            // unloaded.
            m_Unloaded = true;
            if (m_Coroutine != null)
            {
                CCoroutineMgr.Inst.CancelCoroutine(m_Coroutine);
                m_Coroutine = null;
            }
            if (m_UnregStartHandle != null)
            {
                m_UnregStartHandle();
                m_UnregStartHandle = null;
            }
            if (m_UnregEndHandle != null)
            {
                m_UnregEndHandle();
                m_UnregEndHandle = null;
            }
            m_PendingParams.Clear();
            // Animator speeds are restored while m_Instance still exists, before the copy goes
            // back to a cache or pool where it may be reused.
            PauseAnimator(false);
            if (m_Effects != null)
            {
                for (int i = 0; i < m_Effects.Length; ++i)
                {
                    if (m_Effects[i] != null)
                    {
                        // Every CEffect applied in TryPlay is unloaded before the copy is
                        // released.
                        m_Effects[i].Unload();
                    }
                }
                m_Effects = null;
            }
            ReleaseInstance();
            m_Playing = false;
        }

        private void ReleaseInstance()
        {
            // The field is cleared before the copy is handed back, so a repeated call finds
            // nothing to release.
            GameObject go = m_Instance;
            m_Instance = null;
            if (go == null)
            {
                return;
            }
            if (m_Source == ESource.StageCache)
            {
                CEffectMgr.Inst.RecycleUIEffect(m_Path, go);
            }
            else if (m_Source == ESource.Pool && EffectPoolManager.Instance.IsInstanceInCachePool(go))
            {
                EffectPoolManager.Instance.Despawn(go);
            }
            else
            {
                CResourceMgr.Inst.Destroy(go);
            }
        }
    }
}
