/*
 * Takes a loosely typed target (a component or its GameObject), finds the Unity component it
 * needs, and changes its animation, alpha, texture, material, particle sorting or tweens through
 * static UIManager members. Asset work runs as coroutines on CCoroutineMgr.Inst through the shared
 * static instance. LoadAssetPrefabAsync loads through CResourceMgr and passes the result to a
 * callback, which the Animator and prefab helpers build on. URL textures go through
 * LoadMateralByURL, which stamps the target with a KeyInfo holding the latest URL, so a slow
 * download that a newer request has replaced is destroyed instead of applied. Old web textures and
 * cloned materials are released through SafeDestroyOldWebTexture, WebTextureImage and
 * KeepMaterialCopy. The particle helpers set renderer sorting from the nearest parent Canvas, and
 * the tween helpers wrap DOTween with common options.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;
using XLua;
using BRASABEX.Engine;
using BRASABEX.Engine.Network;
using UnityEngine.Video;
using Debug = UnityEngine.Debug;
using System.IO;

namespace BRASABEX.UI
{
    public partial class UIManager : MonoBehaviour
    {
        // Animator 动画关键帧的回调
        public static void Unity_RegAnimatorEventEvent(object o, string eventName, UnityEngine.Events.UnityAction func)
        {
            // Finds the Animator from either an Animator or a GameObject. Any other type, or a
            // GameObject without an Animator, ends in the error below. Unlike Unity_LoadAnimator,
            // no Animator is added here.
            Animator ani = null;
            if (o is Animator)
            {
                ani = o as Animator;
            }
            else if (o is GameObject)
            {
                ani = (o as GameObject).GetComponent<Animator>();
            }

            if (ani == null)
            {
                Debugger.LogError("Can't Add AnimatorEvent");
                return;
            }

            // Events are held by an AutoAnimator on the same object. It is added on first
            // registration, so later calls for the same animator reuse it.
            var element = ani.gameObject.GetComponent<AutoAnimator>();
            if(element == null)
            {
                element = ani.gameObject.AddComponent<AutoAnimator>();
            }
            element.RegisterEvent(eventName, func);
        }

        public static void Unity_ClearAnimatorEvents(object o)
        {
            // Finds the Animator the same way as Unity_RegAnimatorEventEvent, and adds no
            // component.
            Animator ani = null;
            if (o is Animator)
            {
                ani = o as Animator;
            }
            else if (o is GameObject)
            {
                ani = (o as GameObject).GetComponent<Animator>();
            }

            if (ani == null)
            {
                Debugger.LogError("Can't Remove AnimatorEvent");
                return;
            }

            // Teardown runs only if an AutoAnimator exists, so an animator that never had an event
            // registered keeps its controller.
            var element = ani.gameObject.GetComponent<AutoAnimator>();
            if (element != null)
            {
                element.ClearEvents();
                // Destroys the controller object and then clears the reference. In
                // Unity_LoadAnimator the assigned controller is an Instantiate copy made for this
                // animator.
                UnityEngine.Object.Destroy(ani.runtimeAnimatorController);
                ani.runtimeAnimatorController = null;
            }
        }
        public static void Unity_LoadCanvasGroup(object o, float alpha = 1.0f)
        {
            // A CanvasGroup passed in is used as is, and a GameObject gets one added when it has
            // none, so the alpha write fails only for other types.
            CanvasGroup canvasGroup = null;
            if (o is CanvasGroup)
            {
                canvasGroup = o as CanvasGroup;
            }
            else if (o is GameObject)
            {
                canvasGroup = (o as GameObject).GetComponent<CanvasGroup>();
                if (canvasGroup == null)
                {
                    canvasGroup = (o as GameObject).AddComponent<CanvasGroup>();
                }
            }
            if (canvasGroup == null)
            {
                Debugger.LogError("Can't find CanvasGroup");
                return;
            }
            canvasGroup.alpha = alpha;
        }
    
        public static void Unity_LoadAnimator(object o, string path, UnityEngine.Events.UnityAction<bool> completeCb)
        {
            // A GameObject without an Animator gets one added, so the loaded controller has a
            // component to go on.
            Animator ani = null;
            if (o is Animator)
            {
                ani = o as Animator;
            }
            else if (o is GameObject)
            {
                ani = (o as GameObject).GetComponent<Animator>();
                if (ani == null)
                {
                    ani = (o as GameObject).AddComponent<Animator>();
                }
            }
            if (ani == null)
            {
                Debugger.LogError("Can't find Animator,Path: " + path);
                // Returns before the load starts, so completeCb is not invoked on this path.
                return;
            }
            //异步加载asset_bundle 
            Action<GameObject> OnPrefabLoadFinish = (GameObject prefab_obj) =>
            {
                // Runs when LoadAssetPrefabAsync finishes. prefab_obj is null after a failed load,
                // which falls into the last else and reports false.
                Animator ani_prefab = prefab_obj != null ? prefab_obj.GetComponent<Animator>() : null;
                if (ani_prefab != null && ani != null)
                {
                    RuntimeAnimatorController controller = ani_prefab.runtimeAnimatorController;
                    if (controller != null)
                    {
                        // The controller is copied rather than shared, so each animator owns an
                        // instance that Unity_ClearAnimatorEvents can destroy without touching the
                        // prefab's asset.
                        RuntimeAnimatorController con = UnityEngine.Object.Instantiate(controller);
                        ani.runtimeAnimatorController = con;

                        if (completeCb != null)
                        {
                            completeCb.Invoke(true);
                        }
                    }
                    else
                    {
                        Debugger.LogError("Can't find runtimeAnimatorController in AssetPrefab,Path: " + path);
                        if (completeCb != null)
                        {
                            completeCb.Invoke(false);
                        }
                    }
                }
                else
                {
                    Debugger.LogError("Can't find Animator Component in AssetPrefab,Path: " + path);
                    if (completeCb != null)
                    {
                        completeCb.Invoke(false);
                    }
                }
            };
            // The coroutine runs on the static instance, so this static method needs instance to
            // be assigned before it is called.
            CCoroutineMgr.Inst.StartCoroutine(instance.LoadAssetPrefabAsync(path, OnPrefabLoadFinish));
        }

        public IEnumerator<IWaitable> LoadAssetPrefabAsync(string prefabPath,  Action<GameObject> OnPrefabLoadFinish)
        {
            // Yields the resource manager's handle. When the coroutine resumes, wait.Resource
            // holds the loaded object or null.
            var wait = CResourceMgr.Inst.Load<GameObject>(prefabPath, false, false);
            yield return wait;
            // The callback is called exactly once on either branch and gets null when nothing
            // loaded, so every caller must handle null.
            if (wait.Resource != null)
            {
                var ret = wait.Resource as GameObject;
                OnPrefabLoadFinish(ret);
            }
            else
            {
                Debugger.LogError("Can't load AssetPrefab,Path: " + prefabPath);
                OnPrefabLoadFinish(null);
            }
        }

        public static void LoadAssetPrefab(string prefabPath, Action<GameObject> onPrefabLoadFinish)
        {
            CCoroutineMgr.Inst.StartCoroutine(instance.LoadAssetPrefabAsync(prefabPath, (GameObject obj) =>
            {
                // Gives the caller a new Instantiate copy of the loaded prefab, or null when
                // loading failed.
                onPrefabLoadFinish(obj != null ? UnityEngine.Object.Instantiate(obj) : null);
            }));
        }

        public static CCoroutine LoadAssetPrefabWithRet(string prefabPath, Action<GameObject> onPrefabLoadFinish)
        {
            // Unlike LoadAssetPrefab, passes the loaded asset itself without instantiating it, and
            // returns the coroutine handle to the caller.
            return CCoroutineMgr.Inst.StartCoroutine(instance.LoadAssetPrefabAsync(prefabPath, (GameObject obj)=> { onPrefabLoadFinish(obj); }));
        }

        //-----------------------------------------加图-------------------------------------------
        /// <summary>
        ///  ugui rawimage dynamically load 
        /// </summary>
        /// <param name="tex">texture2d</param>
        public static void Unity_UGUIRawImageSetTexture(object o, Texture2D tex)
        {
            RawImage img = null;

            if (o is RawImage)
            {
                img = o as RawImage;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<RawImage>();
            }

            // The bool cast uses Unity's object test, which also rejects a RawImage whose native
            // object was destroyed while its C# reference is still non-null. A null tex is
            // accepted and clears the image.
            if (img == null || !(bool)img)
            {
                Debugger.LogError("Unity_UGUIRawImageSetTexture: img is null!");
                return;
            }

            img.texture = tex;
        }

        public void LoadMateral(string materialPath, RawImage img)
        {
            if (img != null)
            {
                // The material arrives after the load finishes, so img is checked again with
                // IsUnityObjectValid inside the callback before it is touched.
                var ret  = CCoroutineMgr.Inst.StartCoroutine(LoadMaterialAsync(materialPath, (material) =>
                {
                    if (img.IsUnityObjectValid())
                    {
                        img.material = material;
                    }
                }));
            }

        }

        public void LoadMateralByURL(string url, Graphic grap, System.Action<Texture2D> action)
        {
            // 验证校验
            KeyInfo keyInfo = grap.gameObject.GetComponent<KeyInfo>();
            // One KeyInfo is created per GameObject and then reused. Its KeyValue records the
            // latest URL requested for this Graphic.
            if (keyInfo == null)
            {
                keyInfo = grap.gameObject.AddComponent<KeyInfo>();
            }
            // Set before the download starts, so a later call on the same Graphic overrides this
            // one.
            keyInfo.KeyValue = url;
            StartCoroutine(HTTPHelper.LoadTextureFromURL(url, (Texture2D tex) =>
            {
                // If the target or its material is gone when the download returns, the texture is
                // destroyed and action gets null, so the caller sees a failure instead of a
                // texture left behind.
                if (grap == null || grap.gameObject == null || grap.material == null)
                {
                    if (tex != null)
                    {
                        Destroy(tex);
                    }
                    if (action != null)
                    {
                        action(null);
                    }
                    return;
                }

                // Only the newest request is applied. Example: URL A is requested, then URL B. If
                // A finishes last, KeyValue is already B, so A's texture is destroyed and A's
                // action never runs.
                if (keyInfo != null && url.Equals(keyInfo.KeyValue))
                {
                    if (action != null)
                    {
                        // When an action is supplied, the texture is handed over unchanged and the
                        // action owns it. Only without an action does this method build the
                        // material itself.
                        action(tex);
                    }
                    else if (tex != null && grap.IsUnityObjectValid())
                    {
                        // Copies the current material before setting _MainTex, so the change stays
                        // on this Graphic and the source material is left as it was.
                        Material mat = new UnityEngine.Material(grap.material);
                        mat.SetTexture("_MainTex", tex);
                        grap.material = mat;
                        grap.SetMaterialDirty();
                    }
                }
                else
                {
                    if (tex != null)
                    {
                        Destroy(tex);
                    }
                }
            }));
        }

        public static void Unity_UGUIImageLoadUIMaterialByURL(object o, string url, string defaultPath, Action callBack=null)
        {
            // callBack still runs for a null target, so a caller waiting on it is released.
            if (o == null)
            {
                Debugger.LogError("no image or rawimage attach to object: " + o);
                if (callBack != null)
                {
                    callBack();
                }
                return;
            }
            Graphic grap = null;

            // Image is tried first. The method looks for a RawImage only when no Image is found.
            Image img = null;
            if (o is Image)
            {
                img = o as Image;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Image>();
            }

            if (img != null)
            {
                grap = img;
            }
            else
            {
                RawImage raw_img = null;
                if (o is RawImage)
                {
                    raw_img = o as RawImage;
                }
                else if (o is GameObject)
                {
                    raw_img = (o as GameObject).GetComponent<RawImage>();
                }

                if (raw_img != null)
                {
                    grap = raw_img;
                }
                else
                {
                    Debugger.LogError("no image or rawimage attach to object: " + o.ToString());
                    if (callBack != null)
                    {
                        callBack();
                    }
                    return;
                }
            }

            // callBack runs after every outcome that reaches this lambda. A download replaced by a
            // newer URL on the same Graphic never gets here, so callBack is not called for it.
            instance.LoadMateralByURL(url, grap, (tex) =>
            {
                // On failure the defaultPath asset is loaded through
                // Unity_UGUIImageLoadUIMaterial. With an empty defaultPath the image is left as it
                // was.
                if (grap == null || tex == null)
                {
                    // 加载不出来
                    if (!string.IsNullOrEmpty(defaultPath))
                    {
                        Unity_UGUIImageLoadUIMaterial(o, defaultPath);
                    }
                }
                else if (grap.IsUnityObjectValid())
                {
                    // 加载出图片了 删除之前的资源
                    Unity_DestroyWebTexture(grap);

                    // The old web texture has just been released. The new material is cloned from
                    // the current one, given the downloaded texture, and registered through
                    // KeepMaterialCopy.
                    Material mat = new Material(grap.material);
                    mat.SetTexture("_MainTex", tex);
                    grap.material = mat;
                    grap.SetMaterialDirty();
                    KeepMaterialCopy(grap, mat);
                }
                else
                {
                    // 失效Object
                    UnityEngine.Object.Destroy(tex);
                }

                if (callBack != null)
                {
                    callBack();
                }
            });
        }

        // 删除已经创建的WebTexture 资源
        public static void Unity_DestroyWebTexture(object o)
        {
            // 删除上一个材质
            if (o == null)
            {
                Debugger.LogError("no image or rawimage attach to object: " + o);
                return;
            }
            Graphic grap = null;

            // Finds the target the same way as Unity_UGUIImageLoadUIMaterialByURL: Image first,
            // then RawImage, otherwise the error is logged and nothing is changed.
            Image img = null;
            if (o is Image)
            {
                img = o as Image;
            }
            else if (o is GameObject)
            {
                img = (o as GameObject).GetComponent<Image>();
            }

            if (img != null)
            {
                grap = img;
            }
            else
            {
                RawImage raw_img = null;
                if (o is RawImage)
                {
                    raw_img = o as RawImage;
                }
                else if (o is GameObject)
                {
                    raw_img = (o as GameObject).GetComponent<RawImage>();
                }

                if (raw_img != null)
                {
                    grap = raw_img;
                }
                else
                {
                    Debugger.LogError("no image or rawimage attach to object: " + o.ToString());
                    return;
                }
            }

            // The release itself, including which textures may be destroyed, is decided in
            // SafeDestroyOldWebTexture.
            SafeDestroyOldWebTexture(grap);
        }

        public static void DestroyWebTexture_New(object o)
        {
            if (o == null)
            {
                Debugger.LogError($"o == NULL");
                return;
            }

            // Only an Image or a GameObject is accepted. A RawImage or any other component leaves
            // go null and logs an error.
            GameObject go = null;
            if (o is Image)
            {
                go = (o as Image).gameObject;
            }
            else if (o is GameObject)
            {
                go = o as GameObject;
            }

            if (go == null)
            {
                Debugger.LogError($"LoadWebTextureByURL go == null");
                return;
            }

            // Cleanup is handed to WebTextureImage. A GameObject without one is left alone without
            // any log.
            WebTextureImage img = go.GetComponent<WebTextureImage>();
            if (img != null)
            {
                img.CleanMaterialAndImage();
            }
        }

        public static void LoadWebTextureByURL_New(object o, string url, string defaultPath, Action action = null)
        {
            if (o == null)
            {
                Debugger.LogError($"no image or rawimage attach to object: {o}");
                return;
            }

            GameObject go = null;
            if (o is Image)
            {
                go = (o as Image).gameObject;
            }
            else if (o is GameObject)
            {
                go = o as GameObject;
            }

            if (go == null)
            {
                Debugger.LogError($"LoadWebTextureByURL go == null");
                return;
            }

            // Unlike Unity_UGUIImageLoadUIMaterialByURL, this path needs a WebTextureImage already
            // on the object. It returns without calling action when that component is missing or
            // the target is invalid.
            WebTextureImage img = go.GetComponent<WebTextureImage>();
            if (img == null)
            {
                Debugger.LogError($"no WebTextureImage attach to object: {go.ToString()}");
                return;
            }

            img.LoadWebTexture(url, (bool success) =>
            {
                // The object is activated whether or not the load succeeded. action runs after any
                // fallback load has been requested.
                go.SetActive(true);
                if (!success && !string.IsNullOrEmpty(defaultPath))
                {
                    Unity_UGUIImageLoadUIMaterial(o, defaultPath);
                }
                action?.Invoke();
            });
        }

        public static void ClearLRUWebTexture()
        {
            // Hands off to the WebTextureLRU singleton, so cached textures are cleared for every
            // user of the cache.
            WebTextureLRU.Instance.ClearCache();
        }

        static void SafeDestroyOldWebTexture(Graphic grap)
        {
            // Exceptions are logged instead of thrown, so a failed cleanup does not stop the
            // caller from applying the new texture.
            try
            {
                // grap为空，或者已经被销毁了
                if (!grap)
                {
                    return;
                }

                // The check above uses Unity's object test, so a destroyed Graphic returns early.
                // A Graphic with no mainTexture also has nothing to release.
                Texture texture = grap.mainTexture;
                if (!texture)
                {
                    return;
                }

                // A WebTextureImage does its own cleanup. Without one, the texture is destroyed
                // only when its name is empty.
                WebTextureImage img = grap.GetComponent<WebTextureImage>();
                if (img != null)
                {
                    img.CleanMaterialAndImage();
                }
                else
                {
                    string name = texture.name;
                    // load properly from assets, don't delete
                    if (string.IsNullOrEmpty(name))
                    {
                        UnityEngine.Object.Destroy(texture);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        // 替换MainTexture
        public static void ReplaceMainTex(Image img, string materialPath, string tex_name)
        {
            // Needs both the Image and its material. Otherwise nothing is loaded.
            if (img != null && img.material != null)
            {
                var ret = CCoroutineMgr.Inst.StartCoroutine(instance.LoadMaterialAsync(materialPath, (material) =>
                {
                    // 老版本LoadData的回调里面会转化成主线程再做处理 否则会有潜在的Bug 
                    // 目前方案是所有回调以后会加上Unity的物件是否有效
                    if (img.IsUnityObjectValid())
                    {
                        // Writes into img's current material rather than a copy, putting the
                        // loaded material's mainTexture into the slot named by tex_name.
                        img.material.SetTexture(tex_name, material.mainTexture);
                        img.SetMaterialDirty();
                    }
                }));
            }
        }

        public static void ReplaceMainTexByURL(Image img, string url, string tex_name)
        {
            if (img != null && img.material != null)
            {
                // Because an action is supplied, LoadMateralByURL passes the texture here instead
                // of cloning a material. A URL replaced by a newer request never reaches this
                // callback.
                instance.LoadMateralByURL(url, img, (tex) =>
                {
                    if (tex != null && img.IsUnityObjectValid())
                    {
                        // Sets _MainTex on the Image's current material. SetMaterialDirty makes
                        // the UI rebuild with the change.
                        img.material.SetTexture("_MainTex", tex);
                        img.SetMaterialDirty();
                    }
                });
            }
        }

        // Card的两层图
        public static void UpdateMat4Card(Image img, string cardFrontBg, string cardFrontContent)
        {
            if (img == null)
            {
                Debugger.LogErrorFormat("img is null in UpdateMat4Card,front:{0},content:{1}", cardFrontBg, cardFrontContent);
                return;
            }
            // Both textures are looked up by name in CardResManager. They are set on a copy of
            // old_mat, and that copy is registered with KeepMaterialCopy.
            Texture tex_bg = CardResManager.Inst().GetTexture(cardFrontBg);
            Texture tex_deco = CardResManager.Inst().GetTexture(cardFrontContent);

            Material old_mat = img.material;
            Material new_mat = new UnityEngine.Material(old_mat);
            new_mat.SetTexture("_BackGroundTex", tex_bg);
            new_mat.SetTexture("_DecoTex1", tex_deco);
            img.material = new_mat;
            KeepMaterialCopy(img, new_mat);
        }
        //------------------------------Particle相关--------------------------------------
        public static void Unity_SetParticleLayerOffsetFromOrigin(GameObject go, int offset)
        {
            if (go == null)
            {
                Debugger.LogErrorFormat("go is null in Unity_SetParticleLayerOffset");
                return;
            }

            // Only active ParticleSystems under go are collected, because GetComponentsInChildren
            // is called without includeInactive.
            ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>();
            Canvas canvas = go.GetComponentInParent<Canvas>();
            // Without a parent Canvas there is nothing to offset against, so the renderers are
            // left unchanged and no error is logged.
            if (canvas == null)
            {
                
                return;
            }

            for (int i = 0; i < particles.Length; i++)
            {
                ParticleSystemRenderer render = particles[i].GetComponent<ParticleSystemRenderer>();
                // Adds to the renderer's existing order, so repeated calls stack. Example:
                // renderer order 2, canvas order 10 and offset 5 give 17, and a second call gives
                // 32.
                render.sortingOrder = render.sortingOrder + canvas.sortingOrder + offset;
                // The Canvas's sorting layer is copied, so the orders are compared within the same
                // layer as the UI.
                render.sortingLayerID = canvas.sortingLayerID;
            }
        }
        public static void Unity_SetParticleLayerOffsetAndMaskFromOrigin(GameObject go, int offset, int mask)
        {
            if (go == null)
            {
                Debugger.LogErrorFormat("go is null in Unity_SetParticleLayerOffset");
                return;
            }

            ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>();
            Canvas canvas = go.GetComponentInParent<Canvas>();
            if (canvas == null)
            {              
                return;
            }

            for (int i = 0; i < particles.Length; i++)
            {
                ParticleSystemRenderer render = particles[i].GetComponent<ParticleSystemRenderer>();
                // Uses the same stacking rule as Unity_SetParticleLayerOffsetFromOrigin, so
                // repeated calls keep adding to the order.
                render.sortingOrder = render.sortingOrder + canvas.sortingOrder + offset;
                render.sortingLayerID = canvas.sortingLayerID;
                // mask is cast straight to SpriteMaskInteraction: 0 is None, 1 is
                // VisibleInsideMask and 2 is VisibleOutsideMask.
                render.maskInteraction = (SpriteMaskInteraction)mask;
            }
        }
        public static void Unity_SetParticleLayerOffset(GameObject go, int offset)
        {
            if (go == null)
            {
                Debugger.LogErrorFormat("go is null in Unity_SetParticleLayerOffset");
                return;
            }

            ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>();
            Canvas canvas = go.GetComponentInParent<Canvas>();
            if (canvas == null)
            {
                return;
            }

            for (int i = 0; i < particles.Length; i++)
            {
                ParticleSystemRenderer render = particles[i].GetComponent<ParticleSystemRenderer>();
                // Replaces the existing order instead of adding to it, so earlier calls have no
                // effect: canvas order 10 and offset 5 always give 15.
                render.sortingOrder = canvas.sortingOrder + offset;
                render.sortingLayerID = canvas.sortingLayerID;
            }
        }

        public static void Unity_SetParticleLayerOffsetAndMask(GameObject go, int offset, int mask)
        {
            if (go == null)
            {
                Debugger.LogErrorFormat("go is null in Unity_SetParticleLayerOffsetAndMask");
                return;
            }

            ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>();
            Canvas canvas = go.GetComponentInParent<Canvas>();
            if (canvas == null)
            {
                return;
            }

            for (int i = 0; i < particles.Length; i++)
            {
                ParticleSystemRenderer render = particles[i].GetComponent<ParticleSystemRenderer>();
                // Uses the same absolute rule as Unity_SetParticleLayerOffset, plus the mask
                // interaction below.
                render.sortingOrder = canvas.sortingOrder + offset;
                render.sortingLayerID = canvas.sortingLayerID;
                render.maskInteraction = (SpriteMaskInteraction)mask;
            }
        }

        // ex. 粒子遮罩 : 设置mask的UVOffset和UVTile
        public static void Unity_SetMaskUVOffsetAndTile(GameObject go)
        {
            // A null go returns without logging anything.
            if (go == null)
            {
                return;
            }
            RectTransform trans = go.GetComponent<RectTransform>();

            // UVTile
            Vector2 uvTileLocalScale = new Vector2(1.0f / go.transform.lossyScale.x, 1.0f / go.transform.lossyScale.y);

            // UVOffset
            //1 . mask物体的矩形中点在全局坐标系下的偏移
            Vector2 uvOffset = Vector2.zero;
            // Negating the world position moves the mask's centre to the origin of UV space.
            uvOffset = new Vector2(-go.transform.position.x, -go.transform.position.y);
            //2 . 利用pivot进行偏移矫正
            Rect rectSize = trans.rect;
            // Shifts from the pivot to the rect's centre along the object's right and up axes, in
            // world units. Example: pivot x 0, width 200 and scale 1 add -100 to x.
            uvOffset += (Vector2)(go.transform.right * (trans.pivot.x - 0.5f) * rectSize.width * go.transform.lossyScale.x + go.transform.up * (trans.pivot.y - 0.5f) * rectSize.height * go.transform.lossyScale.y);
            //3 . 矩形长宽及mask物体本身缩放对比例系数影响的修正
            uvTileLocalScale.x /= rectSize.width;
            // After these divisions the tile on each axis is 1/(scale*size), which turns world
            // units into fractions of the mask's own world size.
            uvTileLocalScale.y /= rectSize.height;
            //4 . 归一化 mask UV和 mask物体的长宽有关 需要转化成 每一份1/1080 那么左下角[-540,-960] + (540,960) = (0,0)
            Vector2 cameraSize = Vector2.one;
            // Example: scale 1, centred pivot, position (100, 50) and rect 200x100 give tile
            // (0.005, 0.01). The offset (-100, -50) becomes (-0.5+0.5, -0.5+0.5) = (0, 0).
            uvOffset.x = uvOffset.x * uvTileLocalScale.x + 0.5f * cameraSize.x;
            uvOffset.y = uvOffset.y * uvTileLocalScale.y + 0.5f * cameraSize.y;

            // 获取到所有graphics并且遍历，依次替换
            Graphic[] grapfics = go.GetComponentsInChildren<Graphic>();
            // Only materials whose shader name contains "Alpha Masked" get the offset and scale.
            // Every other Graphic under go keeps its material unchanged.
            for (int i = 0; i < grapfics.Length; i++)
            {
                //替换粒子mask的_AlphaTex的两个参数
                Material m_Mat = grapfics[i].material;
                //material材质中为必为mask
                if (m_Mat.shader.name.Contains("Alpha Masked"))
                {
                    m_Mat.SetTextureOffset("_AlphaTex", uvOffset);
                    m_Mat.SetTextureScale("_AlphaTex", uvTileLocalScale);
                }
            }
        }

        public void Traceback(string msg)
        {
            // Passes msg on only when m_Traceback has been set. Otherwise the call does nothing.
            if (m_Traceback != null)
            {
                m_Traceback.Call(msg);
            }
        }
        //-----------------------------------------Tween-------------------------------------------
        public static Tweener Unity_DoTweenMoveWithDelay(object obj, Vector3 startValue, Vector3 endValue, float duration, float delay = 0, AnimationCurve curve = null, Ease ease = Ease.Linear, int loop = 1, bool isAutoKill = true, bool isAutoPlay = true)
        {
            // Accepts a GameObject or any Component. Other types log an error and return null, so
            // callers must check the returned tween.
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
                Debugger.LogError("Unity_DoTweenMove: Can't find GameObject");
                return null;
            }

            // Moves the object to startValue first, so the move runs from there and not from
            // wherever the object was. It stays there during the delay.
            go.transform.localPosition = startValue;
            Tweener tween = go.transform.DOLocalMove(endValue, duration);

            // A supplied curve takes priority, and ease is used only when curve is null.
            if (curve != null)
            {
                tween.SetEase(curve);
            }
            else
            {
                tween.SetEase(ease);
            }

            // loop defaults to 1, a single play. DOTween treats -1 as infinite loops.
            tween.SetLoops(loop);
            // With isAutoKill false, the tween survives completion and can be replayed through the
            // returned Tweener.
            tween.SetAutoKill(isAutoKill);
            tween.SetDelay(delay);
            if (isAutoPlay)
            {
                tween.Play();
            }
            return tween;
        }

        public static Tweener Unity_DoTweenScaleWithDelay(object obj, Vector3 startValue, Vector3 endValue, float duration, float delay = 0, AnimationCurve curve = null, Ease ease = Ease.Linear, int loop = 1, bool isAutoKill = true, bool isAutoPlay = true)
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
                Debugger.LogError("Unity_DoTweenMove: Can't find GameObject");
                return null;
            }

            // Follows the same pattern for scale: localScale is set to startValue before DOScale
            // takes over.
            go.transform.localScale = startValue;
            Tweener tween = go.transform.DOScale(endValue, duration);

            if (curve != null)
            {
                tween.SetEase(curve);
            }
            else
            {
                tween.SetEase(ease);
            }
            tween.SetLoops(loop);
            tween.SetAutoKill(isAutoKill);
            tween.SetDelay(delay);
            if (isAutoPlay)
            {
                tween.Play();
            }
            return tween;
        }

        public static Tweener Unity_DoTweenLocalRotWithDelay(object obj, Vector3 startValue, Vector3 endValue, float duration, float delay = 0, RotateMode rotateMode = RotateMode.Fast, Ease ease = Ease.Linear, int loop = 1, bool isAutoKill = true, bool isAutoPlay = true)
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
              Debugger.LogError("Unity_DoTweenMove: Can't find GameObject");
              return null;
          }

          // Sets localEulerAngles to startValue first. This variant takes no curve, so ease always
          // applies, and rotateMode controls how the path to endValue is chosen.
          go.transform.localEulerAngles = startValue;
          Tweener tween = go.transform.DOLocalRotate(endValue, duration, rotateMode);

          tween.SetEase(ease);
          tween.SetLoops(loop);
          tween.SetAutoKill(isAutoKill);
          tween.SetDelay(delay);
          if (isAutoPlay)
          {
              tween.Play();
          }
          return tween;
    }

        public static Tweener Unity_DoTweenLocalRotLoop(object obj, Vector3 endValue, float duration, int loop, LoopType loopType)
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
                Debugger.LogError("Unity_DoTweenMove: Can't find GameObject");
                return null;
            }

            // No start value is set, so the rotation starts from the current local rotation.
            // loopType decides whether each loop restarts, reverses or builds on the last one.
            Tweener tween = go.transform.DOLocalRotate(endValue, duration);
            tween.SetLoops(loop, loopType);
            return tween;
        }
    }
}
