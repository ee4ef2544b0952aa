/*
 * Builds off-screen camera setups under the UIManager instance and routes their RenderTextures
 * into UI images: a 3D wheel model with a billboard canvas, 3D player head images, and plain
 * camera-to-image links. Each named setup is a child GameObject of the instance, found again by
 * name through transform.Find, so create, clear and destroy calls must pass the same identifier.
 * Textures come from RenderTexture.GetTemporary and go back through ReleaseTemporary once the
 * owning camera lets go of them. Results go to Lua through LuaFunction callbacks, which are
 * disposed after their last call. Head-image cameras take stacked world positions chosen by a slot
 * search, and a shared counter tracks how many exist.
 */
using BRASABEX.Engine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using XLua;


namespace BRASABEX.UI
{
    public partial class UIManager : MonoBehaviour
    {
        /// <summary>
        /// Coroutine body that yields one shared WaitForEndOfFrame num times and then calls
        /// OnWaitFinish; with num of zero or less the callback runs on the first step. It only
        /// waits once a caller starts it as a coroutine.
        /// </summary>
        public IEnumerator<WaitForEndOfFrame> WaitForSomeFrame(int num, Action OnWaitFinish)
        {
            WaitForEndOfFrame wait = new WaitForEndOfFrame();
            for (int i = 0; i < num; i++)
            {
                yield return wait;
            }
            OnWaitFinish();
        }

		/// <summary>
		/// Projects a world position through the worldCamera of the Canvas on billBoard. It returns
		/// Vector3.zero when no camera is assigned, so callers cannot tell that case apart from a
		/// real point at the screen origin.
		/// </summary>
		public static Vector3 WorldToScreenPointInWheelCamera(Vector3 pos, GameObject billBoard)
		{
			Canvas canvas = billBoard.GetComponent<Canvas>();
			Camera cam = canvas.worldCamera;
			if (cam == null)
			{
				return Vector3.zero;
			}
			return cam.WorldToScreenPoint(pos);
		}

		/// <summary>
		/// Links camObj's camera to targetRawImage by setting the texture into the image material's
		/// _MainTex rather than RawImage.texture. Each error check logs and returns before any
		/// texture is allocated.
		/// </summary>
		public static void Unity_CreateRandomTouziRenderTexture(GameObject camObj, RawImage targetRawImage, int width, int height)
		{
			if (targetRawImage == null)
			{
				Debugger.LogError("Unity_CreateRandomRenderTexture:targetRawImage is NULL!!");
				return;
			}

			if (camObj == null)
			{
				Debugger.LogError("Unity_CreateRandomRenderTexture:camObj is NULL!!");
				return;
			}
			Camera cam = camObj.GetComponent<Camera>();
			if (cam == null)
			{
				Debugger.LogError("Unity_CreateRandomRenderTexture:camObj is not a camera!!");
				return;
			}

			// A temporary width x height ARGB32 texture with a 24-bit depth buffer; only the
			// matching clear method hands it back to the pool.
			RenderTexture renderTexture = RenderTexture.GetTemporary(width, height, 24, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default);
			renderTexture.wrapMode = TextureWrapMode.Clamp;
			renderTexture.filterMode = FilterMode.Bilinear;
			renderTexture.anisoLevel = 0;
			cam.targetTexture = renderTexture;
			targetRawImage.material.SetTexture("_MainTex", renderTexture);
		}

		/// <summary>
		/// Counterpart of the create method: takes the camera's current target texture, detaches
		/// it, and returns it to the temporary pool. The log text reuses the create method's name.
		/// </summary>
		public static void Unity_ClearRandomTouziRenderTexture(GameObject camObj, RawImage targetRawImage)
		{
			if (targetRawImage == null)
			{
				Debugger.LogError("Unity_CreateRandomRenderTexture:targetRawImage is NULL!!");
				return;
			}

			if (camObj == null)
			{
				Debugger.LogError("Unity_CreateRandomRenderTexture:camObj is NULL!!");
				return;
			}
			Camera cam = camObj.GetComponent<Camera>();
			if (cam == null)
			{
				Debugger.LogError("Unity_CreateRandomRenderTexture:camObj is not a camera!!");
				return;
			}
			RenderTexture renderTexture = cam.targetTexture;
			// The camera is detached before the release, so it never renders into a texture that
			// has gone back to the pool.
			cam.targetTexture = null;
			targetRawImage.texture = null;
			if(renderTexture != null)
			{
				RenderTexture.ReleaseTemporary(renderTexture);
			}
		}

		/// <summary>
		/// Builds or reuses the wheel camera named identifier. A new setup gets a perspective
		/// camera, a ModelRoot placed for the screen ratio, a background canvas, a billboard loaded
		/// asynchronously and an eLuckWheel render object. A reused setup only hands its existing
		/// billboard and render object to Lua. The raw image stays hidden until the setup is ready,
		/// so an early return leaves it hidden.
		/// </summary>
		public static void Unity_UGUICreateWheelModelTexture(string identifier, RawImage targetRawImage, LuaFunction f, LuaFunction onBillBoadLoaded, LuaTable luaObj)
		{
			if (targetRawImage == null)
			{
				Debugger.LogError("Unity_UGUICreateWheelModelTexture:targetRawImage is NULL!!");
				return;
			}
			if (onBillBoadLoaded == null)
			{
				Debugger.LogError("Unity_UGUICreateWheelModelTexture:onBillBoadLoaded is NULL!!");
				return;
			}
			if (f == null)
			{
				Debugger.LogError("Unity_UGUICreateWheelModelTexture:f is NULL!!");
				return;
			}
			if (luaObj == null)
			{
				Debugger.LogError("Unity_UGUICreateWheelModelTexture:luaObj is NULL!!");
				return;
			}
			targetRawImage.gameObject.SetActive(false);
			RenderTexture temporary = null;
			Transform temp2 = null;
			Camera modelCamera = null;

			if(instance != null)
			{
				// The names are swapped: screenWidth holds Screen.height. The later
				// GetTemporary(screenHeight, screenWidth, ...) calls therefore allocate
				// Screen.width x Screen.height.
				int screenWidth = Screen.height;
				int screenHeight = Screen.width;
				if (identifier == null)
				{
					identifier = string.Empty;
				}
				Transform transform = instance.transform.Find(identifier);
				if (transform != null)
				{
					modelCamera = transform.GetComponent<Camera>();
					if (modelCamera == null)
					{
						Debugger.LogError("Unity_UGUICreateWheelModelTexture:modelCamera is NULL!!");
						return;
					}
					// If the reused camera has no target texture, a full-screen one is made.
					// temporary then reads the target back, so in both cases it ends up as the
					// camera's current texture.
					if (modelCamera.targetTexture == null)
					{
						RenderTexture tt = RenderTexture.GetTemporary(screenHeight, screenWidth, 24, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default);
						tt.wrapMode = TextureWrapMode.Clamp;
						tt.filterMode = FilterMode.Bilinear;
						tt.anisoLevel = 0;
						transform.GetComponent<Camera>().targetTexture = tt;
						temporary = tt;
					}
					temporary = modelCamera.targetTexture;
					temp2 = transform.Find("ModelRoot");
					if(temp2 == null)
					{
						Debugger.LogError("Unity_UGUICreateWheelModelTexture:modelRoot is NULL!!");
						return;
					}

					Transform billBoardTran = transform.Find("BillBoard");
					if(billBoardTran == null)
					{
						Debugger.LogError("Unity_UGUICreateWheelModelTexture:billBoardTran is NULL!!");
						return;
					}
					Transform renderObjTran = temp2.Find("RenderObject");
					if(renderObjTran == null)
					{
						Debugger.LogError("Unity_UGUICreateWheelModelTexture:renderObjTran is NULL!!");
						return;
					}
					// In this branch onBillBoadLoaded gets (luaObj, billboard GameObject) and f
					// gets (luaObj, CRenderObject). The new-setup branch passes an extra camera or
					// camera object, so the Lua side must accept both forms.
					onBillBoadLoaded.Call(luaObj, billBoardTran.gameObject);
					f.Call(luaObj, temp2.Find("RenderObject").GetComponent<CRenderObject>());
					onBillBoadLoaded.Dispose();
					f.Dispose();
					targetRawImage.gameObject.SetActive(true);
				}
				else
				{
					GameObject modelCameraObject = new GameObject(identifier);
					modelCamera = modelCameraObject.AddComponent<Camera>();
					// Clearing only depth leaves the texture's color alone, and depth -10 makes
					// this camera render before cameras of higher depth.
					modelCamera.clearFlags = CameraClearFlags.Depth;
					modelCamera.backgroundColor = new Color(0f, 0f, 0f, 0f);
					// The culling mask is a bitmask of layer indices, so the camera draws only the
					// UGUI 3D model layer and the 3D effect layer.
					modelCamera.cullingMask = 1 << LayerDefine.ModelForUGUI_3D | 1 << LayerDefine.Effect_3D;
					modelCamera.orthographic = false;
					modelCamera.fieldOfView = 25f;
					modelCamera.farClipPlane = 1000f;
					modelCamera.nearClipPlane = 0.3f;
					modelCamera.depth = -10f;

					modelCameraObject.transform.SetParent(instance.transform);
					modelCameraObject.transform.localEulerAngles = Vector3.zero;
					modelCameraObject.transform.localScale = Vector3.one;
					// A fixed world position away from the main scene; every new wheel setup is
					// placed at this same point.
					modelCamera.transform.position = new Vector3(100f, 100f, 100f);

					GameObject renderTextureObj = new GameObject("ModelRoot");
					renderTextureObj.transform.parent = modelCameraObject.transform;

					// Placement values depend on the screen ratio class from GetResolutionType.
					// eRatio_Iphx uses the same values as 16:9, and an unmatched value keeps
					// ModelRoot at its default transform.
					switch (GetResolutionType())
					{
						case EnumResolutionType.eRatio_5_4:
							renderTextureObj.transform.localPosition = new Vector3(0.39f, -0.6f, 11.48f);
							renderTextureObj.transform.localRotation = Quaternion.Euler(-42.913f, 0f, 0);
							renderTextureObj.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
							break;
						case EnumResolutionType.eRatio_4_3:
							renderTextureObj.transform.localPosition = new Vector3(0.39f, -0.55f, 11.48f);
							renderTextureObj.transform.localRotation = Quaternion.Euler(-42.913f, 0f, 0);
							renderTextureObj.transform.localScale = new Vector3(0.026f, 0.026f, 0.026f);
							break;
						case EnumResolutionType.eRatio_3_2:
							renderTextureObj.transform.localPosition = new Vector3(0.39f, -0.3f, 11.48f);
							renderTextureObj.transform.localRotation = Quaternion.Euler(-42.913f, 0f, 0);
							renderTextureObj.transform.localScale = new Vector3(0.029f, 0.029f, 0.029f);
							break;
						case EnumResolutionType.eRatio_16_10:
							renderTextureObj.transform.localPosition = new Vector3(0.39f, -0.1f, 11.48f);
							renderTextureObj.transform.localRotation = Quaternion.Euler(-42.913f, 0f, 0);
							renderTextureObj.transform.localScale = new Vector3(0.032f, 0.032f, 0.032f);
							break;
						case EnumResolutionType.eRatio_16_9:
							renderTextureObj.transform.localPosition = new Vector3(0.39f, -0.02f, 11.48f);
							renderTextureObj.transform.localRotation = Quaternion.Euler(-42.913f, 0f, 0);
							renderTextureObj.transform.localScale = new Vector3(0.034f, 0.034f, 0.034f);
							break;
						case EnumResolutionType.eRatio_Iphx:
							renderTextureObj.transform.localPosition = new Vector3(0.39f, -0.02f, 11.48f);
							renderTextureObj.transform.localRotation = Quaternion.Euler(-42.913f, 0f, 0);
							renderTextureObj.transform.localScale = new Vector3(0.034f, 0.034f, 0.034f);
							break;
						default:
							break;
					}

					// World-space background canvas that uses the model camera. Its image
					// stretches to the full canvas through zero-to-one anchors and stays inactive
					// once its material is loaded.
					GameObject fundationGo = new GameObject("CanvasBg");
					fundationGo.transform.parent = modelCameraObject.transform;
					fundationGo.transform.localScale = Vector3.one;
					fundationGo.transform.localPosition = Vector3.zero;
					fundationGo.layer = LayerDefine.ModelForUGUI_3D;
					Canvas fundationCanvas = fundationGo.AddComponent<Canvas>();
					fundationCanvas.renderMode = RenderMode.WorldSpace;
					fundationCanvas.worldCamera = modelCamera;
					fundationCanvas.planeDistance = 40f;

					GameObject canvasImgObj = new GameObject("fundationImg", typeof(Image));
					canvasImgObj.transform.SetParent(fundationCanvas.transform);
					canvasImgObj.transform.localPosition = Vector3.zero;
					canvasImgObj.transform.localEulerAngles = Vector3.zero;
					canvasImgObj.transform.localScale = Vector3.one;
					Image fundationImg = canvasImgObj.GetComponent<Image>();
					RectTransform fundationImgRectTran = canvasImgObj.GetComponent<RectTransform>();
					fundationImgRectTran.anchorMin = Vector2.zero;
					fundationImgRectTran.anchorMax = Vector2.one;
					canvasImgObj.SetActive(false);
					Unity_UGUIImageLoadUIMaterial(fundationImg, "Assets/Res/UI/Texture/UNO/Material/Wheel_Foundation.mat");
					RenderTexture rt = RenderTexture.GetTemporary(screenHeight, screenWidth, 24, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default);
					rt.wrapMode = TextureWrapMode.Clamp;
					rt.filterMode = FilterMode.Bilinear;
					rt.anisoLevel = 0;
					// The target is cleared here and only assigned at the forced Render below,
					// once the render object exists.
					modelCamera.targetTexture = null;
					temporary = rt;
					temp2 = renderTextureObj.transform;

					// The billboard prefab loads asynchronously. Its callback looks up identifier
					// again and destroys the billboard if the setup was removed in the meantime;
					// otherwise it attaches the billboard hidden, in world space, bound to this
					// camera.
					CCoroutineMgr.Inst.StartCoroutine(
						instance.LoadUIPrefabAsync(
							"ui/prefab/component/billboard.prefab",
							(billBoard) =>
							{
								if (billBoard == null)
								{
									Debugger.LogError("LoadUIPrefabAsync:billBoard is NULL!!");
									return;
								}
								Transform transform2 = instance.transform.Find(identifier);
								if (transform2 != null)
								{
									billBoard.name = "BillBoard";
									billBoard.transform.SetParent(modelCameraObject.transform);
									billBoard.gameObject.SetActive(false);
									billBoard.GetComponent<Canvas>().renderMode = RenderMode.WorldSpace;
									billBoard.GetComponent<Canvas>().worldCamera = modelCamera;
									billBoard.GetComponent<Canvas>().planeDistance = 4.95f;
									if (onBillBoadLoaded != null)
									{
										// onBillBoadLoaded is called and disposed only in this
										// callback, so in the new-setup path it runs after this
										// method has returned.
										onBillBoadLoaded.Call(luaObj, billBoard, modelCamera);
										onBillBoadLoaded.Dispose();
									}
								}
								else
								{
									UnityEngine.Object.Destroy(billBoard);
								}
							}
						));

					CRenderObject render = CRenderObject.CreateRenderObject(EnumROType.eLuckWheel, temp2.gameObject, "RenderObject", 1);
					render.Layer = LayerDefine.ModelForUGUI_3D;

					LuaFunction func = f;
					LuaTable obj = luaObj;
					targetRawImage.material.SetTexture("_MainTex", temporary);
					modelCamera.targetTexture = temporary;
					// A single manual Render fills the texture at once, so the image shows the
					// model before the camera's next regular frame.
					modelCamera.Render();
					targetRawImage.gameObject.SetActive(true);
					// f is called with the render object and the camera GameObject, then disposed
					// right away. Only the billboard callback still holds a Lua reference.
					func.Call(obj, render, modelCameraObject);
					f.Dispose();
				}
			}
			// Runs for every path that gets this far. With no UIManager instance, temporary is
			// still null, so _MainTex is set to null.
			targetRawImage.material.SetTexture("_MainTex", temporary);
		}

		/// <summary>
		/// Creates an eARObject render object with no parent on the AR layer and returns it to the
		/// caller.
		/// </summary>
		public static CRenderObject Unity_UGUICreateAR3DRO()
		{
			CRenderObject renderObj = BRASABEX.Engine.CRenderObject.CreateRenderObject(
				BRASABEX.Engine.EnumROType.eARObject,
				null,
				"RenderObject",
				1);

			renderObj.Layer = LayerDefine.AR;
			return renderObj;
		}

		public static ARPyramid Unity_UGUIGetARPyramidInChildren(GameObject go)
		{
			return go.GetComponentInChildren<ARPyramid>();
		}

		/// <summary>
		/// Sorts Screen.width / Screen.height into the nearest named ratio by cutting at midpoints
		/// between neighbours: about 1.292, 1.417, 1.55, 1.689 and 1.974. For example, 1920x1080
		/// gives 1.778, which is below 1.974 and at least 1.689, so it returns eRatio_16_9.
		/// 2436x1125 gives 2.165 and returns eRatio_Iphx. A portrait screen gives a ratio below 1
		/// and returns eRatio_5_4.
		/// </summary>
		public static EnumResolutionType GetResolutionType()
		{
			float height = Screen.width;
			float width = Screen.height;
			float screenRatio = height / width;
			float gen3Ratio = 5f / 4f;
			float gen4Ratio = 4f / 3f;
			float gen5Ratio = 3f / 2f;
			float gen5_16_10_Ratio = 16f / 10f;
			float gen5dYRatio = 16f / 9f;
			float gen5dXRatio = 2.17f;

			if (screenRatio < (gen3Ratio + gen4Ratio) / 2f)
			{
				return EnumResolutionType.eRatio_5_4;
			}
			else if (screenRatio < (gen4Ratio + gen5Ratio) / 2f)
			{
				return EnumResolutionType.eRatio_4_3;
			}
			else if (screenRatio < (gen5Ratio + gen5_16_10_Ratio) / 2f)
			{
				return EnumResolutionType.eRatio_3_2;
			}
			else if (screenRatio < (gen5_16_10_Ratio + gen5dYRatio) / 2f)
			{
				return EnumResolutionType.eRatio_16_10;
			}
			else if (screenRatio < (gen5dYRatio + gen5dXRatio) / 2f)
			{
				return EnumResolutionType.eRatio_16_9;
			}
			else
			{
				return EnumResolutionType.eRatio_Iphx;                     // anything higher than iphone x
			}
		}

		/// <summary>
		/// Detaches and releases the named wheel camera's target texture and clears
		/// RawImage.texture, but keeps the camera objects. Nothing happens when the identifier is
		/// not found.
		/// </summary>
		public static void Unity_UGUIClearWheelModelTexture(string identifier, RawImage targetRawImage)
		{
			if(instance != null)
			{
				if(identifier == null)
				{
					identifier = string.Empty;
				}
				Transform transform = instance.transform.Find(identifier);
				if (transform != null)
				{
					RenderTexture renderTexture = transform.GetComponent<Camera>().targetTexture;
					transform.GetComponent<Camera>().targetTexture = null;
					targetRawImage.texture = null;
					if(renderTexture != null)
					{
						RenderTexture.ReleaseTemporary(renderTexture);
					}
				}
			}
		}

		/// <summary>
		/// Tears down a wheel setup. Each CRenderObject is destroyed through its own Destroy,
		/// including inactive ones, before the camera GameObject goes. Then the target texture is
		/// released. An unknown identifier returns before the image's material is touched; with no
		/// instance the material is still cleared.
		/// </summary>
		public static void Unity_UGUIDestroyWheelModelTexture(string identifier, RawImage targetRawImage)
		{
			if (targetRawImage == null)
			{
				Debugger.LogError("Unity_UGUIDestroyWheelModelTexture:targetRawImage is NULL!!");
				return;
			}

			if (instance != null)
			{
				if (identifier == null)
				{
					identifier = string.Empty;
				}
				Transform transform = instance.transform.Find(identifier);
				if (transform != null)
				{
					RenderTexture renderTexture = transform.GetComponent<Camera>().targetTexture;
					CRenderObject[] renderObjArr = transform.GetComponentsInChildren<CRenderObject>(true);
					for (int i = 0; i < renderObjArr.Length; i++)
					{
						renderObjArr[i].Destroy();
					}
					UnityEngine.Object.Destroy(transform.gameObject);
					if (renderTexture != null)
					{
						RenderTexture.ReleaseTemporary(renderTexture);
					}
				}
				else
				{
					return;
				}
			}
			targetRawImage.material.SetTexture("_MainTex", null);
			targetRawImage.material = null;
		}

		public static void Unity_SetFogStatus(bool enable)
		{
			RenderSettings.fog = enable;
		}

		/// <summary>
		/// Like the raw-image variant, but it takes the Camera and an Image directly and writes
		/// into the Image material's _MainTex.
		/// </summary>
		public static void Unity_CreateMatchPlayerRenderTexture(Camera cam, Image targetImg, int width, int height)
		{
			if (targetImg == null)
			{
				Debugger.LogError("Unity_CreateMatchPlayerRenderTexture:targetRawImage is NULL!!");
				return;
			}

			if (cam == null)
			{
				Debugger.LogError("Unity_CreateMatchPlayerRenderTexture:camObj is not a camera!!");
				return;
			}

			RenderTexture renderTexture = RenderTexture.GetTemporary(width, height, 24, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default);
			renderTexture.wrapMode = TextureWrapMode.Clamp;
			renderTexture.filterMode = FilterMode.Bilinear;
			renderTexture.anisoLevel = 0;
			cam.targetTexture = renderTexture;
			targetImg.material.SetTexture("_MainTex", renderTexture);
		}

		public static void Unity_ClearMatchPlayerRenderTexture(Camera cam, Image targetImg)
		{
			if (targetImg == null)
			{
				Debugger.LogError("Unity_CreateMatchPlayerRenderTexture:targetRawImage is NULL!!");
				return;
			}

			if (cam == null)
			{
				Debugger.LogError("Unity_CreateMatchPlayerRenderTexture:camObj is not a camera!!");
				return;
			}

			// If the camera has no target, the texture set on the material is released instead,
			// cast to RenderTexture.
			RenderTexture renderTexture = cam.targetTexture ?? (RenderTexture)(targetImg.material.GetTexture("_MainTex"));
			cam.targetTexture = null;
			targetImg.material.SetTexture("_MainTex", null);
			if (renderTexture != null)
			{
				RenderTexture.ReleaseTemporary(renderTexture);
			}
		}

		/// <summary>
		/// Creates or refreshes the named 224x224 head-image setup. A reused setup keeps its camera
		/// and texture but replaces all render objects with a new ePlayerModel. A new setup builds
		/// an orthographic camera, background canvas, ModelRoot and texture. Either way, the
		/// ModelMatAlpha material is loaded into targetImage, and f gets (luaObj, identifier,
		/// render object, camera) after the load, whether or not it succeeded.
		/// </summary>
		public static void Unity_UGUICreate3DHeadImageTexture(string identifier, Image targetImage, float modelRotation, LuaFunction f, LuaTable luaObj)
		{
			if (targetImage == null)
			{
				Debugger.LogError("targetImage is NULL!!");
				return;
			}

			RenderTexture temporary = null;
			Transform temp2 = null;
			if (instance != null)
			{
				if (identifier == null)
				{
					identifier = string.Empty;
				}
				Transform transform = instance.transform.Find(identifier);
				if (transform != null)
				{
					temporary = transform.GetComponent<Camera>().targetTexture;
					temp2 = transform.Find("ModelRoot");
					CRenderObject[] renderObjArr = transform.GetComponentsInChildren<CRenderObject>(true);
					for (int i = 0; i < renderObjArr.Length; i++)
					{
						renderObjArr[i].Destroy();
					}
					CRenderObject newRenderObj = CRenderObject.CreateRenderObject(EnumROType.ePlayerModel, temp2.gameObject, "RenderObject", 1);
					newRenderObj.Layer = LayerDefine.ModelForUGUI_3D;
					Camera existCamera = transform.GetComponent<Camera>();
					targetImage.material = null;
					// The texture is bound inside the load callback because the material is only
					// set once loading finishes. targetImage.material is nulled first so the load
					// replaces the old material.
					Unity_UGUIImageLoadUIMaterial(targetImage, "Assets/Res/UI/Texture/Material/ModelMatAlpha.mat", (bool bSuccess) =>
					{
						if (bSuccess)
							targetImage.material.SetTexture("_MainTex", temporary);
						else
						{
							Debugger.Log("Unity_UGUIImageLoadUIMaterial error when create 3D headImage!!");
						}
						f.Call(luaObj, identifier, newRenderObj, existCamera);
						f.Dispose();
					});
				}
				else
				{
					GameObject modelCameraObject = new GameObject(identifier);

					Camera modelCamera = modelCameraObject.AddComponent<Camera>();
					modelCamera.clearFlags = CameraClearFlags.SolidColor;
					// Solid clear with alpha 0 gives the ARGB32 texture a transparent background
					// outside the model.
					modelCamera.backgroundColor = new Color(49f / 255f, 77f / 255f, 121f / 255f, 0);
					modelCamera.cullingMask = 1 << LayerDefine.ModelForUGUI_3D | 1 << LayerDefine.Effect_3D;
					modelCamera.orthographic = true;

					int screenWidth = 224;
					int screenHeight = 224;
					modelCamera.fieldOfView = 30f;
					modelCamera.farClipPlane = 5f;
					modelCamera.nearClipPlane = 0.1f;
					modelCamera.depth = -10f;

					modelCamera.transform.SetParent(instance.transform);
					modelCamera.transform.localRotation = Quaternion.Euler(23f, 120f, 0);
					modelCamera.transform.localScale = Vector3.one;
					modelCamera.transform.localPosition = Vector3.zero;

					modelCamera.orthographicSize = 0.5f;
					// Each head camera sees only a short depth range, so cameras are kept apart
					// along z at 3 * slot. The first slot where no other camera child sits is
					// taken, for example slot 2 at z 6 when slots 0 and 1 are in use.
					int camSlot = 0;
					while (IsOrthographicCamSlotUsed(modelCamera.transform, camSlot))
					{
						camSlot++;
					}
					modelCamera.transform.position = new Vector3(100f, 100f, 3f * camSlot);
					// This counter is only incremented here and decremented on destroy; slot
					// choice reads child positions, not the counter.
					instance.renderObjectOrthographicCamsCount++;
					GameObject renderTextureObj = new GameObject("ModelRoot");
					renderTextureObj.transform.parent = modelCameraObject.transform;
					renderTextureObj.transform.localRotation = Quaternion.Euler(0f, modelRotation, 0);
					renderTextureObj.transform.localScale = Vector3.one;
					renderTextureObj.transform.localPosition = new Vector3(-0.02f, -1.4f, 1f);

					GameObject fundationGo = new GameObject("CanvasBg");
					fundationGo.transform.parent = modelCameraObject.transform;
					fundationGo.transform.localRotation = Quaternion.Euler(0f, modelRotation, 0);
					fundationGo.transform.localScale = Vector3.one;
					fundationGo.transform.localPosition = new Vector3(0.05f, -1f, 4.66f);
					fundationGo.layer = LayerDefine.ModelForUGUI_3D;
					Canvas fundationCanvas = fundationGo.AddComponent<Canvas>();
					fundationCanvas.renderMode = RenderMode.WorldSpace;
					fundationCanvas.worldCamera = modelCamera;
					fundationCanvas.planeDistance = 3f;
					Image fundationImg = fundationGo.AddComponent<Image>();
					Unity_UGUIImageLoadUIMaterial(fundationImg, "Assets/Res/UI/Texture/UNO/PlayerHead/Material/PlayerHead_0_Small.mat");

					RenderTexture renderTexture = RenderTexture.GetTemporary(screenWidth, screenHeight, 24, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default);
					renderTexture.wrapMode = TextureWrapMode.Clamp;
					renderTexture.filterMode = FilterMode.Bilinear;
					renderTexture.anisoLevel = 0;
					modelCamera.targetTexture = renderTexture;
					temporary = renderTexture;

					temp2 = renderTextureObj.transform;

					CRenderObject renderObj = CRenderObject.CreateRenderObject(EnumROType.ePlayerModel, temp2.gameObject, "RenderObject", 1);
					renderObj.Layer = LayerDefine.ModelForUGUI_3D;

                    targetImage.material = null;
					// Copies the captured values for the asynchronous material-load callback
					// below, which calls and then disposes the Lua function.
					LuaFunction onLoadComplete = f;
					LuaTable mgr = luaObj;
					string iden = identifier;



					Unity_UGUIImageLoadUIMaterial(targetImage, "Assets/Res/UI/Texture/Material/ModelMatAlpha.mat", (bool bSuccess) =>
					{
						if (bSuccess)
							targetImage.material.SetTexture("_MainTex", temporary);
						else
						{
							Debugger.Log("Unity_UGUIImageLoadUIMaterial error when create 3D headImage!!");
						}
						onLoadComplete.Call(mgr, iden, renderObj, modelCamera);
						onLoadComplete.Dispose();
					});
				}
			}
		}

		/// <summary>
		/// True when a camera child of the instance other than self lies within 0.01 units of the
		/// slot position; the test uses squared distance below 0.0001.
		/// </summary>
		private static bool IsOrthographicCamSlotUsed(Transform self, int slot)
		{
			Vector3 slotPos = new Vector3(100f, 100f, 3f * slot);
			foreach (Transform child in instance.transform)
			{
				if (child != self && child.GetComponent<Camera>() != null && (child.position - slotPos).sqrMagnitude < 0.0001f)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Mirror of the head-image create: destroys render objects, the camera object and its
		/// texture, then lowers the counter, clamped at zero. An unknown identifier logs an error
		/// and returns without clearing the image material.
		/// </summary>
		public static void Unity_UGUIDestroy3DHeadImageTexture(string identifier, Image targetImage)
		{
			if (targetImage == null)
			{
				Debugger.LogError("targetImage is NULL!!");
				return;
			}
			if (instance != null)
			{
				if (identifier == null)
				{
					identifier = string.Empty;
				}
				Transform transform = instance.transform.Find(identifier);
				if (transform != null)
				{
					RenderTexture renderTexture = transform.GetComponent<Camera>().targetTexture;
					CRenderObject[] renderObjArr = transform.GetComponentsInChildren<CRenderObject>(true);
					for (int i = 0; i < renderObjArr.Length; i++)
					{
						renderObjArr[i].Destroy();
					}
					UnityEngine.Object.Destroy(transform.gameObject);
					if (renderTexture != null)
					{
						RenderTexture.ReleaseTemporary(renderTexture);
					}

					instance.renderObjectOrthographicCamsCount--;
					if (instance.renderObjectOrthographicCamsCount < 0)
					{
						instance.renderObjectOrthographicCamsCount = 0;
					}
				}
				else
				{
					Debugger.LogError("Specified identifier GameObject Cannot Found!!3");
					return;
				}
			}
			targetImage.material.SetTexture("_MainTex", null);
			targetImage.material = null;
		}
	}
}
