/*
 * Manages visual effects in several stages. StartUp loads a global effect table into a dictionary
 * from numeric id to effect info and into a second map from lowercased path to id.
 * LoadStageEffects preloads per-stage pools of inactive UI effect instances, listed in a Lua
 * table, which GetCacheEffectObject hands out and RecycleUIEffect takes back. The Add methods turn
 * a path or id into a CFX handle and return it at once; LoadFX then loads and spawns the prefab in
 * a coroutine and fills the handle in a callback. StartUp must run before any lookup, and
 * RegisterLuaTable must run before stage preloading.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace BRASABEX.Engine
{
	[XLua.ReflectionUse]
	public class CEffectMgr
	{
		/// <summary>
		/// Created eagerly. The constructor is private, so Inst is the only instance.
		/// </summary>
		private static CEffectMgr m_Inst = new CEffectMgr();
		/// <summary>
		/// Stays null until StartUp runs. LoadStageEffects, RecycleUIEffect and LoadFX all parent
		/// objects to it, so they need StartUp to have run first.
		/// </summary>
		private GameObject m_Root = null;
		private RenderTexture m_ScreenTex = null;

		#region 特效信息
		/// <summary>
		/// Keyed by the 1-based position of each entry in the config list, so id 0 is never
		/// present.
		/// </summary>
		private Dictionary<uint, CFXInfo> m_EffectInfo = new Dictionary<uint, CFXInfo> ();
		/// <summary>
		/// Filled by index assignment, so if a path appears twice in the config, the later entry's
		/// id wins.
		/// </summary>
		private Dictionary<string, uint> m_PathToEffectInfoId = new Dictionary<string, uint>();

		/// <summary>
		/// Paths whose load in LoadFX returned no resource are added here. Duplicates collapse
		/// because it is a set.
		/// </summary>
		private HashSet<string> m_MissingEffectPath = new HashSet<string> ();
		private HashSet<string> m_TypeErrEffectPath = new HashSet<string> ();
		#endregion

		#region 特效缓存相关
		/// <summary>
		/// Key1: 各种资源使用的状态，见GameStageType
		/// Key2：具体资源的特效path
		/// CUIFxDataInfo:具体的特效所有数据包含，预制体，使用状态
		/// </summary>
		private Dictionary<GameStageType, Dictionary<string, List<CUIFxDataInfo>>> m_StageUIEffectsMap = new Dictionary<GameStageType, Dictionary<string, List<CUIFxDataInfo>>>();

		/// <summary>
		/// Key: 预制资源文件路径
		/// Value: 阶段状态
		/// </summary>
		private Dictionary<string, GameStageType> m_UIEffectsStages = new Dictionary<string, GameStageType>();
		#endregion

		private CEffectMgr ()
		{
		}

		public static CEffectMgr Inst
		{
			get
			{
				return m_Inst;
			}
		}

		/// <summary>
		/// Returns null before StartUp.
		/// </summary>
		public GameObject WorldFxRoot
		{
			get
			{
				return m_Root;
			}
		}

		// 禁用所有特效
		public bool DisableAllFX { get; set; }

		// asset加载完成后再调用
		public IEnumerator<IWaitable> StartUp()
		{
			// The root is created before the config load starts and survives scene changes, so
			// pooled and spawned effects parented to it are not destroyed with a scene.
			m_Root = new GameObject ("Effect");
			GameObject.DontDestroyOnLoad (m_Root);

			yield return CCoroutineMgr.Inst.StartCoroutine (LoadEffectInfo ());
		}
		/// <summary>
		/// 从配置文件读取到特效信息
		/// </summary>
		/// <returns>The effect info.</returns>
		private IEnumerator<IWaitable> LoadEffectInfo()
		{
			// Only the id dictionary is cleared. This is required because Add would throw on an id
			// that already exists; the path map is overwritten entry by entry instead.
			m_EffectInfo.Clear ();
			
			Debugger.LogOutput ("Begin load Global fx info data!");
			string fxinfo_name = "Fx/GlobalFxData.asset";
			WaitForResourceLoad ret_fxinfo = CResourceMgr.Inst.Load<CGlobalFxInfo>(fxinfo_name);
			yield return ret_fxinfo;
			CGlobalFxInfo fxData = ret_fxinfo.Resource as CGlobalFxInfo;
			if (fxData == null) {
				Debugger.LogOutput ("End load Global fx info data failed!");
			} else {
				Debugger.LogOutput ("End load Global fx info data success!");

				for (int i = 0; i < fxData.m_FxInfos.Count; i++) {
					string path = fxData.m_FxInfos [i].Path;
					// Every entry starts as not important. SetEffectImportant changes the flag
					// later on the shared CFXInfo.
					bool bimportant = false;
					EnumFXType ftype = fxData.m_FxInfos [i].Type;
					string keyframe = fxData.m_FxInfos [i].KeyFrame;
					string sufferKeyframe = fxData.m_FxInfos [i].SufferKeyFrame;
					float speed = fxData.m_FxInfos [i].Speed;
					// Speeds at or below 0.1 fall back to 30. For example, 0.05 and 0.1 both
					// become 30.0, while 0.2 is kept.
					if (speed <= 0.1f) {
						speed = 30.0f;
					}
					// The id is the index plus 1. For example, the third entry (i = 2) gets id 3,
					// which leaves 0 free to mean "not found" in GetEffectInfoId.
					uint fxid = (uint)(i + 1);

					CFXInfo one = new CFXInfo (path, bimportant, ftype, keyframe, sufferKeyframe, speed);
					m_EffectInfo.Add (fxid, one);

					// The key goes through Utility.GetLower, the same transform GetEffectInfoId
					// applies to its argument, so the stored key and the query key match.
					m_PathToEffectInfoId[Utility.GetLower (path)] = fxid;
				}

				// The asset handle is released only on success, after every entry has been copied
				// into its own CFXInfo.
				CResourceMgr.Inst.Release (ret_fxinfo);
			}
		}

		/// <summary>
		/// lua端调用前需先执行该表生成
		/// CS.BRASABEX.Engine.CEffectMgr.RegisterLuaTable()
		/// </summary>
		private static XLua.LuaTable m_EffectsResTable = null;
		/// <summary>
		/// Fetches the global table once. Later calls do nothing until DisposeLuaTable nulls the
		/// field.
		/// </summary>
		public static void RegisterLuaTable()
		{
			if (m_EffectsResTable == null)
			{
				m_EffectsResTable = XLua.LuaEnv.Instance.Global.Get<XLua.LuaTable>("GameSetting_ResPreLoad");
			}

		}

		public static void DisposeLuaTable()
		{
			if (m_EffectsResTable != null)
			{
				// Disposes the Lua reference and clears the field, so RegisterLuaTable can fetch
				// the table again.
				m_EffectsResTable.Dispose();
				m_EffectsResTable = null;
			}
			m_EffectsResTable = null;
		}
		/// <summary>
		/// 加载指定阶段用到的特效Path
		/// </summary>
		/// <returns>加载表格.</returns>
		/// <param name="eStage">加载资源的阶段</param>
		public IEnumerator<IWaitable> LoadStageEffects(GameStageType eStage)
		{
			// The stage entry is created even when no Lua table is registered. ClearStageEffects
			// and GetCacheEffectObject then find an empty dictionary instead of a missing key.
			if (!m_StageUIEffectsMap.ContainsKey (eStage)) {
				m_StageUIEffectsMap.Add (eStage, new Dictionary<string, List<CUIFxDataInfo>> ());
			}

			if (m_EffectsResTable == null) {
				yield break;
			}

			// The Lua table is read as an array from index 1 through Length inclusive.
			for (int i = 1; i <= m_EffectsResTable.Length; ++i)
			{
				XLua.LuaTable data;
				m_EffectsResTable.Get(i, out data);
				// A row without LoadType leaves 0 here, and such rows are skipped by the check
				// below.
				int loadType = 0;
				data.Get("SceneId", out int stage);
				data.Get("Fxpath", out string resPath);
				data.Get("Count", out int count);
				data.Get("LoadType", out loadType);

				// Only rows with a positive LoadType whose SceneId equals the integer value of the
				// requested stage are preloaded.
				if (loadType > 0 && stage == (int)eStage) {
					// Paths already pooled for this stage are skipped, as are paths with no config
					// id. The pool key is the raw resPath, so pool lookups are case-sensitive,
					// while the id check goes through the lowercased map.
					if (!m_StageUIEffectsMap [eStage].ContainsKey(resPath) && GetEffectInfoId(resPath) != 0) {
						WaitForResourceLoad wait = CResourceMgr.Inst.Load<GameObject> (resPath);
						yield return wait;

						List<CUIFxDataInfo> list = new List<CUIFxDataInfo>();
						// Instantiates Count copies. A Count of 0 still records an empty list, so
						// GetCacheEffectObject returns null for that path.
						for (int j = 0; j < count; ++j) {
							GameObject go = CResourceMgr.Inst.Instantiate (wait, true, 1);
							//这里需要设置其父节点为m_Root,否则会影响到canvas的渲染
							go.transform.SetParent (m_Root.transform);
							// Copies stay inactive under the root until a caller takes one from
							// the pool.
							go.SetActive (false);
							list.Add (new CUIFxDataInfo (go));
						}
						m_StageUIEffectsMap [eStage].Add (resPath, list);
						//记录一下资源是哪个阶段加载的
						if (!m_UIEffectsStages.ContainsKey (resPath)) {
							m_UIEffectsStages.Add (resPath, eStage);
						}
					}
				}
			}
		}
		/// <summary>
		/// 清理指定阶段的资源缓存，并切换UIEffectsMap指向
		/// </summary>
		/// <param name="eType">阶段类型</param>
		public void ClearStageEffects(GameStageType eType)
		{
			// 这里需要判断m_StageUIEffectsMap存不存在指定的阶段的数据和map
			if (!m_StageUIEffectsMap.ContainsKey (eType))
			{
				return;
			}

			//循环清理资源
			var effectPool = m_StageUIEffectsMap [eType];
			// Destroys every pooled instance of the stage, including ones currently handed out
			// with m_Used set. Callers holding such objects are left with destroyed objects.
			foreach (var item in effectPool)
			{
				List<CUIFxDataInfo> infoList = item.Value;
				for (int i = 0; i < infoList.Count; i++)
				{
					GameObject.DestroyImmediate(infoList[i].m_Prefab);
					infoList[i].m_Prefab = null;
					// Slots are nulled before Clear so that no entry still references the
					// destroyed prefab.
					infoList[i] = null;
				}
				infoList.Clear();
			}

			// The stage key stays in the map with an empty dictionary. m_UIEffectsStages is not
			// touched, so paths still resolve to this stage and then find no pool.
			effectPool.Clear ();
		}

		//从缓存池获取特效
		public GameObject GetCacheEffectObject(string fxPath)
		{
			//根据path获取特效在预加载池的map，这里应判断map是否存在
			if (!m_UIEffectsStages.ContainsKey (fxPath)) {
				return null;
			}
			// The path resolves to the stage that first preloaded it, not the current stage.
			GameStageType typeKey = m_UIEffectsStages [fxPath];
			if (!m_StageUIEffectsMap.ContainsKey (typeKey)) {
				return null;
			}
			var effectMap = m_StageUIEffectsMap[typeKey];
			if (effectMap.ContainsKey(fxPath))
			{
				List<CUIFxDataInfo> pool = effectMap[fxPath];
				// First-fit linear scan. The returned object is still inactive and parented to the
				// root, so the caller activates and reparents it. When every copy is in use the
				// result is null, because the pool never grows.
				for (int i = 0; i < pool.Count; i++)
				{
					if (!pool[i].m_Used)
					{
						pool[i].m_Used = true;
						return pool[i].m_Prefab;
					}
				}
			}
			return null;
		}
		//UI特效回收
		public bool RecycleUIEffect(string fxPath, GameObject obj)
		{
			//根据path获取特效在预加载池的map，这里应判断map是否存在
			if (string.IsNullOrEmpty(fxPath) || obj == null) {
				// An empty path or a null or destroyed object returns false before any lookup.
				return false;
			}
			//特效回收代码
			if (!m_UIEffectsStages.ContainsKey (fxPath)) {
				return false;
			}

			GameStageType typeKey = m_UIEffectsStages [fxPath];
			if (!m_StageUIEffectsMap.ContainsKey (typeKey)) {
				return false;
			}
			var effectMap = m_StageUIEffectsMap[typeKey];
			if (effectMap.ContainsKey(fxPath))
			{
				List<CUIFxDataInfo> pool = effectMap[fxPath];

				// 循环找到对应预制体的位置，对其状态切换回未使用
				for (int i = 0; i < pool.Count; i++)
				{
					// Matches by object identity, so an object that did not come from this path's
					// pool is not recycled and the method returns false.
					if (pool[i].m_Prefab == obj)
					{
						pool[i].m_Used = false;
						// Moving the object back under the root takes it out of the UI hierarchy
						// it was attached to, before it is hidden and marked free.
						pool[i].m_Prefab.transform.SetParent(m_Root.transform);
						pool[i].m_Prefab.SetActive(false);
						return true;
					}
				}
			}
			return false;
		}

		public CFXInfo GetEffectInfoByPath(string fxPath)
		{
			// An unknown path gives id 0, which is never a key, so the result is null.
			uint fxid = GetEffectInfoId (fxPath);
			return GetEffectInfo (fxid);
		}

		public CFXInfo GetEffectInfo (uint fxId)
		{
			if (m_EffectInfo.TryGetValue (fxId, out CFXInfo value)) {
				return value;
			}

			return null;
		}

		public void SetEffectImportant(string fxpath, bool bimportant)
		{
			uint fxid = GetEffectInfoId (fxpath);
			if (fxid != 0) {
				if (m_EffectInfo.TryGetValue (fxid, out CFXInfo value)) {
					// This changes the shared CFXInfo. AddObjectFX reads IsImportant only inside
					// its load callback, so loads still pending also see the new value.
					value.IsImportant = bimportant;
				}
			}
		}

		public uint GetEffectInfoId(string fxpath)
		{
			// The path is normalised the same way as during config load. A path that is not in the
			// config returns 0.
			string lower = Utility.GetLower (fxpath);
			if (m_PathToEffectInfoId.ContainsKey (lower)) {
				return m_PathToEffectInfoId [lower];
			}

			return 0;
		}

		private IEnumerator<IWaitable> LoadFX<T>(string path, Action<T> onLoaded) where T : CBaseFX
		{
			// 临时先用这种笨方法，要不然预加载和临时加载的GA需要分开寻址，否则就没法判断CachePool是否是正确的情况了。
			bool canCache = EffectPoolManager.Instance.IsInCachePool(path);
			// Paths in the pool manager's cache take the pooled route: the prefab is loaded and
			// registered once, then each call spawns a pooled copy. Other paths are loaded and
			// instantiated fresh on every call.
			if (canCache)
			{
				bool registered = (EffectPoolManager.Instance.GetRegistedPrefab(path) != null);
				if (!registered)
				{
					WaitForResourceLoad wait = CResourceMgr.Inst.Load<GameObject>(path);
					yield return wait;

					// A missing resource is recorded and the coroutine ends without calling
					// onLoaded. The CFX handle then keeps m_FX null.
					if (wait.Resource == null) {
						m_MissingEffectPath.Add (path);
						yield break;
					}

					GameObject prefab = wait.Resource as GameObject;
					EffectPoolManager.Instance.RegisterPrefab(path, prefab);
				}

				// 这地方返回的是缓存的GameObject,用spawn
				GameObject obj = EffectPoolManager.Instance.Spawn(path);
				if (obj)
				{
					// A spawned object without the expected component is despawned back to the
					// pool, and onLoaded is not called.
					T fx = obj.GetComponent<T>();
					if (fx != null) {
						// The object is parented to the root before the callback runs. Callbacks
						// that reparent it, such as the one in AddGameObjectFX, override this.
						obj.transform.parent = m_Root.transform;
						onLoaded (fx);
					}
					else
					{
						EffectPoolManager.Instance.Despawn(obj);
					}
				}
				else
				{
					Debug.LogErrorFormat("!!! fail to Spawn path: {0}", path);
				}
			}
			else
			{
				WaitForResourceLoad wait = CResourceMgr.Inst.Load<GameObject> (path);
				yield return wait;

				// Same missing-resource handling as the pooled route.
				if (wait.Resource == null) {
					m_MissingEffectPath.Add (path);
					yield break;
				}

				GameObject obj = CResourceMgr.Inst.Instantiate (wait, false, 1);
				// 获取脚本组件
				T fx = obj.GetComponent<T>();
				if (fx != null) {
					obj.transform.parent = m_Root.transform;
					onLoaded (fx);
				}
				else
				{
					// An instance without the expected component is destroyed rather than kept,
					// and onLoaded is not called.
					CResourceMgr.Inst.Destroy(obj);
				}
			}
		}

		//设置特效子节点隐藏或显示
		public void ChangeIFxChildActive(IFX ifx, string childName , bool bActive, bool bKeepCmd)
		{
			// A null child name becomes an empty string, so it can also be stored by
			// SetChildActiveCmd.
			if (childName == null) {
				childName = string.Empty;
			}

			// GameObject's == reports true both when there is no object yet and when it was
			// destroyed. In that case the request is stored only if bKeepCmd is set; the Add
			// methods call ApplyChildActiveCmd after loading, which is where stored requests are
			// expected to be replayed.
			GameObject fxObject = ifx.gameObject;
			if (fxObject == null)
			{
				if (bKeepCmd)
				{
					ifx.SetChildActiveCmd(childName, bActive);
				}
				return;
			}

			if (!fxObject)
				return;

			// Transform.Find looks only below this transform, and a name containing slashes is
			// treated as a path.
			Transform childTransform = fxObject.transform.Find (childName);
			if (childTransform == null || !childTransform)
				return;

			GameObject childObject = childTransform.gameObject;
			if (childObject == null || !childObject)
				return;

			childObject.SetActive (bActive);
		}

		// ro: RenderObject,  表现物件
		// scale: 缩放比例, 默认为1, 不缩放
		public IFX AddObjectFXByPathIfNotExist(string fxpath, CRenderObject ro, uint delay = 0, float scale = 1.0f, float playspeed = 1.0f, int layer = -1)
		{
			// Returns null both for an unknown path and when the render object already carries an
			// effect with this id.
			uint fxid = GetEffectInfoId (fxpath);
			if (fxid == 0) {
				return null;
			}
			// The duplicate check is by config id, so two different paths never collide here.
			bool bRet = ro.IsFXExists (fxid);
			if (!bRet) {
				return AddObjectFX (fxid, ro, delay, scale, playspeed, layer);
			}

			return null;
		}

		public IFX AddObjectFXByPath(string fxpath, CRenderObject ro, uint delay = 0, float scale = 1.0f, float playspeed = 1.0f, int layer = -1)
		{
			uint fxid = GetEffectInfoId (fxpath);
			if (fxid == 0) {
				return null;
			}

			return AddObjectFX (fxid, ro, delay, scale, playspeed, layer);
		}

		public IFX AddObjectFX(uint fxId, CRenderObject ro, uint delay = 0, float scale = 1.0f, float playspeed = 1.0f, int layer = -1)
		{
			// Every Add method starts with this switch. While it is set, they return null and
			// start no load.
			if (DisableAllFX) {
				return null;
			}
			if(ro == null)
			{
				return null;
			}

			CFXInfo info = GetEffectInfo (fxId);
			if (info == null) {
				return null;
			}

			// -1 selects the default 3D effect layer.
			if (layer == -1) {
				layer = LayerDefine.Effect_3D;
			}

			// The handle is registered on the render object before loading starts. The caller gets
			// it immediately, with m_FX still null until the callback runs.
			CFX fx = new CFX ();
			fx.m_FxId = fxId;
			fx.m_ROList = new CRenderObject[1] { ro };
			fx.Visible = ro.Visible;
			ro.RefFX (fx);

			// The start tick is the current tick plus delay. For example, Now = 1000 and delay =
			// 200 give start 1200. The value is fixed here, not when loading finishes.
			ulong start = CTickMgr.Now + delay;
			// Inside the callback the steps run in this order: importance flag, Init, layer
			// assignment, then the stored child-active requests. The stored requests therefore act
			// on the fully set-up hierarchy.
			CCoroutine coroutine = CCoroutineMgr.Inst.StartCoroutine (LoadFX<CObjectFX>(info.Path, (CObjectFX obj) => {
				fx.m_Coroutine = null;
				fx.m_FX = obj;

				// 标记特效
				obj.SetFxImportant(info.IsImportant);
				// init
				obj.Init (fx, ro, start, scale, playspeed);

				// 设置特效层级
				SetLayer (obj.gameObject, layer);
				// CMD
				fx.ApplyChildActiveCmd();
			}));

			// The coroutine is stored only while IsReady reports false. The callback clears
			// m_Coroutine, so storing a coroutine that had already run its callback would leave a
			// stale reference.
			if (!coroutine.IsReady ()) {
				fx.m_Coroutine = coroutine;
			}

			return fx;
		}

		// ro: RenderObject,  表现物件
		public void RemoveObjectFXByPath(string fxpath, CRenderObject ro)
		{
			if(ro == null)
			{
				return;
			}

			// An unknown path returns without touching the render object.
			uint fxid = GetEffectInfoId (fxpath);
			if (fxid == 0) {
				return;
			}

			ro.RemoveFXById (fxid);
		}

		public IFX AddBulletFXByPath(string fxpath, string endfxpath, CRenderObject srcRO, CRenderObject destRO, float flySpeed, float maxDuration, uint delay = 0, float playspeed = 1.0f, int layer = -1, float fHeight = 0)
		{
			uint fxid = GetEffectInfoId (fxpath);
			if (fxid == 0) {
				return null;
			}

			// A null end path gives end id 0, and so does an end path missing from the config. The
			// main effect is still created in both cases.
			uint end_fxid = 0;
			if (endfxpath != null) {
				end_fxid = GetEffectInfoId (endfxpath);
			}

			return AddBulletFX (fxid, end_fxid, srcRO, destRO, flySpeed, maxDuration, delay, playspeed, layer, fHeight);
		}

		public IFX AddBulletFX(uint fxId, uint endfxId, CRenderObject srcRO, CRenderObject destRO, float flySpeed, float maxDuration, uint delay = 0, float playspeed = 1.0f, int layer = -1, float fHeight = 0)
		{
			if (DisableAllFX) {
				return null;
			}
			//无效创建BulletFX直接返回
			if (srcRO == null || destRO == null) {
				return null;
			}

			CFXInfo info = GetEffectInfo (fxId);
			if (info == null) {
				return null;
			}

			if (layer == -1) {
				layer = LayerDefine.Effect_3D;
			}

			CFX fx = new CFX ();
			fx.m_FxId = fxId;
			fx.m_EndFxId = endfxId;
			// Both render objects reference the handle, so either one can reach the flying effect.
			fx.m_ROList = new CRenderObject[] { srcRO, destRO };
			srcRO.RefFX (fx);
			destRO.RefFX (fx);

			ulong start = CTickMgr.Now + delay;
			CCoroutine coroutine = CCoroutineMgr.Inst.StartCoroutine (LoadFX<CBulletFX>(info.Path, (CBulletFX obj) => {

				fx.m_Coroutine = null;
				fx.m_FX = obj;

				obj.Init(fx, endfxId, srcRO, destRO, start, flySpeed, maxDuration, playspeed, fHeight);

				// 设置特效层级
				SetLayer (((Component)obj).gameObject, layer);
				// CMD
				fx.ApplyChildActiveCmd();
			}));

			if (!coroutine.IsReady ()) {
				fx.m_Coroutine = coroutine;
			}

			return fx;
		}

		// destX: 受击点,放在地面上的x坐标
		// destZ: 受击点,放在地面上的z坐标
		public IFX AddBulletPosFXByPath(string fxpath, string endfxpath, CRenderObject srcRO,
			float destX, float destZ, float flySpeed, float maxDuration, uint delay = 0, float playspeed = 1.0f, int layer = -1, float fHeight = 0)
		{
			uint fxid = GetEffectInfoId (fxpath);
			if (fxid == 0) {
				return null;
			}

			uint end_fxid = 0;
			if (endfxpath != null) {
				end_fxid = GetEffectInfoId (endfxpath);
			}

			return AddBulletPosFX (fxid, end_fxid, srcRO, destX, destZ, flySpeed, maxDuration, delay, playspeed, layer, fHeight);
		}

		public IFX AddBulletPosFX(uint fxId, uint endfxId, CRenderObject srcRO,
			float destX, float destZ, float flySpeed, float maxDuration, uint delay = 0, float playspeed = 1.0f, int layer = -1, float fHeight = 0)
		{
			if (DisableAllFX) {
				return null;
			}

			if (srcRO == null) {
				return null;
			}

			CFXInfo info = GetEffectInfo (fxId);
			if (info == null) {
				return null;
			}

			if (layer == -1) {
				layer = LayerDefine.Effect_3D;
			}

			CFX fx = new CFX ();
			fx.m_FxId = fxId;
			fx.m_EndFxId = endfxId;
			// Only the source render object references this handle; the target is a point, not an
			// object.
			fx.m_ROList = new CRenderObject[] { srcRO };
			srcRO.RefFX (fx);

			// The target point lies on the ground plane: y is fixed at 0.
			Vector3 destPosition = new Vector3 (destX, 0, destZ);

			ulong start = CTickMgr.Now + delay;
			CCoroutine coroutine = CCoroutineMgr.Inst.StartCoroutine (LoadFX<CBulletFX>(info.Path, (CBulletFX obj) => {

				fx.m_Coroutine = null;
				fx.m_FX = obj;

				obj.Init(fx, endfxId, srcRO, destPosition, start, flySpeed, maxDuration, playspeed, fHeight);

				// 设置特效层级
				SetLayer (((Component)obj).gameObject, layer);
				// CMD
				fx.ApplyChildActiveCmd();
			}));

			if (!coroutine.IsReady ()) {
				fx.m_Coroutine = coroutine;
			}

			return fx;
		}

		// x: 世界坐标绝对位置X
		// y: 世界坐标绝对位置Y
		// z: 世界坐标绝对位置Z
		// rx: rotation Euler angles.
		// ry: rotation Euler angles.
		// rz: rotation Euler angles.
		// scale: 特效的缩放比例
		public IFX AddWorldAbsPosistionFXByPath(string fxpath, float x, float y, float z, float rx, float ry, float rz, float scale,
			uint delay = 0, float playspeed = 1.0f, int layer = -1, float flyHeight = 0.0f, float flyDist = 0.0f, float flyDuration = 0.0f, Action<GameObject> callback = null)
		{
			uint fxid = GetEffectInfoId (fxpath);
			if (fxid == 0) {
				return null;
			}

			return AddWorldAbsPosistionFX (fxid, x, y, z, rx, ry, rz, scale, delay, playspeed, layer, flyHeight, flyDist, flyDuration, callback);
		}

		public IFX AddWorldAbsPosistionFX(uint fxId, float x, float y, float z, float rx, float ry, float rz, float scale,
			uint delay = 0, float playspeed = 1.0f, int layer = -1, float flyHeight = 0.0f, float flyDist = 0.0f, float flyDuration = 0.0f, Action<GameObject> callback = null)
		{
			if (DisableAllFX) {
				return null;
			}

			CFXInfo info = GetEffectInfo (fxId);
			if (info == null) {
				return null;
			}

			if (layer == -1) {
				layer = LayerDefine.Effect_3D;
			}

			// No render object list is set and RefFX is not called, so this effect is not tied to
			// any render object's lifetime.
			CFX fx = new CFX ();
			fx.m_FxId = fxId;

			ulong start = CTickMgr.Now + delay;
			CCoroutine coroutine = CCoroutineMgr.Inst.StartCoroutine (LoadFX<CWorldPositionFX>(info.Path, (CWorldPositionFX obj) => {
				fx.m_Coroutine = null;
				fx.m_FX = obj;

				obj.m_PlaySpeed = playspeed;
				// Init runs first; rotation and scale are then written directly to the transform,
				// so they are what remain after Init.
				obj.Init(fx, new Vector3(x, y, z), start, playspeed, flyHeight, flyDist, flyDuration);

				if (obj.gameObject != null)
				{
					obj.gameObject.transform.localEulerAngles = new Vector3(rx, ry, rz);
					obj.gameObject.transform.localScale = new Vector3(scale, scale, scale);
				}

				// 设置特效层级
				SetLayer (((Component)obj).gameObject, layer);
				// CMD
				fx.ApplyChildActiveCmd();

				// The caller's callback runs last, after the layer and stored child requests have
				// been applied.
				if (callback != null) {
					callback (((Component)obj).gameObject);
				}
			}));

			if (!coroutine.IsReady ()) {
				fx.m_Coroutine = coroutine;
			}

			return fx;
		}

		// x: 相对GameObject的x坐标
		// y: 相对GameObject的y坐标
		// z: 相对GameObject的z坐标
		// dir: 方向
		// scale: 特效的缩放比例
		public IFX AddGameObjectFXByPath(string fxpath, GameObject targetGo, float x, float y, float z, float dir, float scale, uint delay = 0, float playspeed = 1.0f)
		{
			uint fxid = GetEffectInfoId (fxpath);
			if (fxid == 0) {
				return null;
			}

			return AddGameObjectFX (fxid, targetGo, x, y, z, dir, scale, delay, playspeed);
		}

		public IFX AddGameObjectFX(uint fxId, GameObject targetGo, float x, float y, float z, float dir, float scale, uint delay = 0, float playspeed = 1.0f)
		{
			if (DisableAllFX) {
				return null;
			}

			CFXInfo info = GetEffectInfo (fxId);
			if (info == null) {
				return null;
			}

			CFX fx = new CFX ();
			fx.m_FxId = fxId;

			// This variant takes no layer, and no render object references the handle.
			ulong start = CTickMgr.Now + delay;
			CCoroutine coroutine = CCoroutineMgr.Inst.StartCoroutine (LoadFX<CObjectFX>(info.Path, (CObjectFX obj) => {
				fx.m_Coroutine = null;
				fx.m_FX = obj;

				obj.m_PlaySpeed = playspeed;

				// If the target is null or destroyed, the spawned effect is neither initialised
				// nor moved and stays under the root. The stored child requests are still applied.
				if (obj.gameObject != null && targetGo != null)
				{
					// init
					obj.Init(fx, targetGo.GetComponent<CRenderObject>(), start, 1.0f, playspeed);

					obj.gameObject.transform.SetParent (targetGo.transform);
					// 这里不用处理layer，保持挂载对象所在的layer相同
					obj.gameObject.transform.localScale = new Vector3 (scale, scale, scale);
					// Position and rotation are local to the target. Only the yaw uses dir, so dir
					// = 90 turns the effect a quarter turn about the target's up axis.
					obj.gameObject.transform.localPosition = new Vector3 (x, y, z);
					obj.gameObject.transform.localEulerAngles = new Vector3 (0, dir, 0);

				}

				// CMD
				fx.ApplyChildActiveCmd();
			}));

			if (!coroutine.IsReady ()) {
				fx.m_Coroutine = coroutine;
			}

			return fx;
		}

		// 链接特效
		public IFX AddLinkFXByPath(string fxpath, CRenderObject srcRO, CRenderObject destRO, uint delay = 0, float playspeed = 1.0f, int layer = -1)
		{
			uint fxid = GetEffectInfoId (fxpath);
			if (fxid == 0) {
				return null;
			}

			return AddLinkFX (fxid, srcRO, destRO, delay, playspeed, layer);
		}

		public IFX AddLinkFX(uint fxId, CRenderObject srcRO, CRenderObject destRO, uint delay = 0, float playspeed = 1.0f, int layer = -1)
		{
			if (DisableAllFX) {
				return null;
			}
			if (srcRO == null || destRO == null) {
				return null;
			}

			CFXInfo info = GetEffectInfo (fxId);
			if (info == null) {
				return null;
			}

			if (layer == -1) {
				layer = LayerDefine.Effect_3D;
			}

			CFX fx = new CFX ();
			fx.m_FxId = fxId;
			// Both endpoints reference the handle. The link effect receives both render objects in
			// Init.
			fx.m_ROList = new CRenderObject[] { srcRO, destRO };
			srcRO.RefFX (fx);
			destRO.RefFX (fx);

			ulong start = CTickMgr.Now + delay;
			CCoroutine coroutine = CCoroutineMgr.Inst.StartCoroutine (LoadFX<CLinkFX>(info.Path, (CLinkFX obj) => {
				fx.m_Coroutine = null;
				fx.m_FX = obj;

				obj.m_PlaySpeed = playspeed;
				obj.Init (fx, srcRO, destRO, start, playspeed);

				// 设置特效层级
				SetLayer (((Component)obj).gameObject, layer);
				// CMD
				fx.ApplyChildActiveCmd();
			}));

			if (!coroutine.IsReady ()) {
				fx.m_Coroutine = coroutine;
			}

			return fx;
		}

		public IFX AddUIFXByPath(string fxpath, GameObject gameobj, bool add_ui_notexist, uint delay = 0, uint duration = 0, float playspeed = 1.0f, int layer = -1, 
			float scaleX = 1.0f, float scaleY = 1.0f, float scaleZ = 1.0f, bool bInactiveOnLoad = false)
		{
			uint fxid = GetEffectInfoId (fxpath);
			if (fxid == 0) {
				return null;
			}

			return AddUIFX (fxid, gameobj, add_ui_notexist, delay, duration, playspeed, layer, scaleX, scaleY, scaleZ, bInactiveOnLoad);
		}

		public IFX AddUIFXByPathWithCallBack(string fxpath, GameObject gameobj, bool add_ui_notexist, uint delay = 0, uint duration = 0, float playspeed = 1.0f, int layer = -1,
		float scaleX = 1.0f, float scaleY = 1.0f, float scaleZ = 1.0f, bool bInactiveOnLoad = false, Action<GameObject> completeCb = null)
		{
			uint fxid = GetEffectInfoId(fxpath);
			if (fxid == 0)
			{
				return null;
			}

			return AddUIFXWithCallback(fxid, gameobj, add_ui_notexist, delay, duration, playspeed, layer, scaleX, scaleY, scaleZ, bInactiveOnLoad, completeCb);
		}

		public IFX AddUIFX(uint fxId, GameObject parent, bool add_ui_notexist, uint delay = 0, uint duration = 0, float playspeed = 1.0f, int layer = -1, 
			float scaleX = 1.0f, float scaleY = 1.0f, float scaleZ = 1.0f, bool bInactiveOnLoad = false)
		{
			if (DisableAllFX) {
				return null;
			}

			// The first check catches a null reference; the second catches a parent that Unity has
			// already destroyed.
			if (parent == null) {
				return null;
			}

			if (!parent) {
				return null;
			}

			CFXInfo info = GetEffectInfo (fxId);
			if (info == null) {
				return null;
			}

			// With add_ui_notexist set, nothing is added when the parent already has a CUIFx for
			// this id.
			if (add_ui_notexist && BRASABEX.UI.CUIFx.HasFx (parent, fxId)) {
				return null;
			}
			// Each call adds another CUIFx component to the parent, so one parent can carry
			// several. ClearUIFX unloads all of them.
			BRASABEX.UI.CUIFx fx_comp = parent.AddComponent<BRASABEX.UI.CUIFx> ();
			if (fx_comp == null) {
				return null;
			}

			if (layer == -1) {
				layer = LayerDefine.UIFX;
			}

			// UI effects use an empty render object list and no coroutine. The component itself is
			// the effect object, so m_FX is set before loading starts.
			CFX fxdata = new CFX ();
			fxdata.m_FxId = fxId;
			fxdata.m_ROList = new CRenderObject[0];
			fxdata.m_Coroutine = null;
			fxdata.m_FX = fx_comp;

			ulong start = CTickMgr.Now + delay;
			// Init must come before LoadFx and BeginPlay, because it gives the component its
			// handle, start tick, duration and speed.
			fx_comp.Init (fxdata, start, duration, playspeed);
			fx_comp.LoadFx (info.Path, layer, scaleX, scaleY, scaleZ, bInactiveOnLoad, true);
			fx_comp.BeginPlay ();

			return fxdata;
		}

		public IFX AddUIFXWithCallback(uint fxId, GameObject parent, bool add_ui_notexist, uint delay = 0, uint duration = 0, float playspeed = 1.0f, int layer = -1,
			float scaleX = 1.0f, float scaleY = 1.0f, float scaleZ = 1.0f, bool bInactiveOnLoad = false, Action<GameObject> completeCb = null)
		{
			if (DisableAllFX)
			{
				return null;
			}

			if (parent == null)
			{
				return null;
			}

			if (!parent)
			{
				return null;
			}

			CFXInfo info = GetEffectInfo(fxId);
			if (info == null)
			{
				return null;
			}

			if (add_ui_notexist && BRASABEX.UI.CUIFx.HasFx(parent, fxId))
			{
				return null;
			}

			BRASABEX.UI.CUIFx fx_comp = parent.AddComponent<BRASABEX.UI.CUIFx>();
			if (fx_comp == null)
			{
				return null;
			}

			if (layer == -1)
			{
				layer = LayerDefine.UIFX;
			}

			CFX fxdata = new CFX();
			fxdata.m_FxId = fxId;
			fxdata.m_ROList = new CRenderObject[0];
			fxdata.m_Coroutine = null;
			fxdata.m_FX = fx_comp;

			ulong start = CTickMgr.Now + delay;
			fx_comp.Init(fxdata, start, duration, playspeed);
			// Identical to AddUIFX except that loading goes through LoadFxWithCallback with
			// completeCb, in place of LoadFx and its trailing true argument.
			fx_comp.LoadFxWithCallback(info.Path, layer, scaleX, scaleY, scaleZ, bInactiveOnLoad, completeCb);
			fx_comp.BeginPlay();

			return fxdata;
		}

		public IFX AddUIFXByPath2(string fxpath, GameObject gameobj, uint delay = 0, uint duration = 0, int layer = -1)
		{
			uint fxid = GetEffectInfoId(fxpath);
			if (fxid == 0)
			{
				return null;
			}

			return AddUIFX2(fxid, gameobj, delay, duration, layer);
		}

		public IFX AddUIFX2(uint fxId, GameObject parent, uint delay = 0, uint duration = 0, int layer = -1)
		{
			if (DisableAllFX)
			{
				return null;
			}

			if (parent == null)
			{
				return null;
			}

			if (!parent)
			{
				return null;
			}

			CFXInfo info = GetEffectInfo(fxId);
			if (info == null)
			{
				return null;
			}

			// Unlike AddUIFX, there is no duplicate check, so repeated calls stack components for
			// the same id.
			BRASABEX.UI.CUIFx fx_comp = parent.AddComponent<BRASABEX.UI.CUIFx>();
			if (fx_comp == null)
			{
				return null;
			}

			if (layer == -1)
			{
				layer = LayerDefine.UIFX;
			}

			CFX fxdata = new CFX();
			fxdata.m_FxId = fxId;
			fxdata.m_ROList = new CRenderObject[0];
			fxdata.m_Coroutine = null;
			fxdata.m_FX = fx_comp;

			ulong start = CTickMgr.Now + delay;
			// Speed and scale are fixed at 1, and the two flags passed to LoadFx are both false.
			fx_comp.Init(fxdata, start, duration, 1.0f);
			fx_comp.LoadFx(info.Path, layer, 1.0f, 1.0f, 1.0f, false, false);
			fx_comp.BeginPlay();

			return fxdata;
		}

		public IFX AddUIFXByPath3(string fxpath, GameObject gameobj, Vector3 rotate, uint duration, Action<GameObject> completeCb = null)
		{
			uint fxid = GetEffectInfoId(fxpath);
			if (fxid == 0)
			{
				return null;
			}

			return AddUIFX3(fxid, gameobj, rotate, duration, completeCb);
		}

		public IFX AddUIFX3(uint fxId, GameObject parent, Vector3 rotate, uint duration, Action<GameObject> completeCb = null)
		{
			int layer = 0;

			if (DisableAllFX)
			{
				return null;
			}

			if (parent == null)
			{
				return null;
			}

			if (!parent)
			{
				return null;
			}

			CFXInfo info = GetEffectInfo(fxId);
			if (info == null)
			{
				return null;
			}

			BRASABEX.UI.CUIFx fx_comp = parent.AddComponent<BRASABEX.UI.CUIFx>();
			if (fx_comp == null)
			{
				return null;
			}

			layer = LayerDefine.UIFX;
			// Delay is fixed at 0, so the effect's start tick is the current tick.
			uint delay = 0u;
			CFX fxdata = new CFX();
			fxdata.m_FxId = fxId;
			fxdata.m_ROList = new CRenderObject[0];
			fxdata.m_Coroutine = null;
			fxdata.m_FX = fx_comp;

			ulong start = CTickMgr.Now + delay;
			fx_comp.Init(fxdata, start, duration, 1.0f);
			// Loading uses the rotation overload and takes no layer or scale arguments.
			fx_comp.LoadFxWithRotate(info.Path, rotate, completeCb);
			fx_comp.BeginPlay();

			return fxdata;
		}

		public void ClearUIFX(GameObject parent)
		{
			if (parent == null)
			{
				return;
			}

			if (!parent)
			{
				return;
			}

			// Only components on the parent itself are found, not those on its children. Unload is
			// called on each of them.
			BRASABEX.UI.CUIFx[] cui_fxes = parent.GetComponents<BRASABEX.UI.CUIFx>();
			for (int i = 0; i < cui_fxes.Length; i++)
			{
				BRASABEX.UI.CUIFx cui_fx = cui_fxes[i];
				cui_fx.Unload();
			}
		}

		// 设置显示层级
		private void SetLayer(GameObject obj, int layerindex)
		{
			// Passing true includes inactive children, and the result also contains the object's
			// own Transform, so the root gets the layer too.
			Transform[] allChildren = obj.transform.GetComponentsInChildren<Transform>(true);

			for(int key = 0; key < allChildren.Length; ++key)
			{
				Transform child = allChildren[key];

				child.gameObject.layer = layerindex;
			}
		}
	}
}
