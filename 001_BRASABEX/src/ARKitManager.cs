/*
 * Drives a Unity ARKit session and exposes it to Lua scripts. Plane anchors are tracked as ARKit
 * adds and removes them, and changes in world-mapping status and tracking reason are forwarded to
 * Lua notify callbacks. While AR mode is running, hit tests against detected planes are made from
 * the screen centre and from touches. EnterARMode clears the anchors and restarts tracking, then
 * sets the running flag that gates Update; ExitARMode clears that flag. World maps are serialized
 * and uploaded to S3, or downloaded into DownloadWorldMapData, which LoadServerWorldMapData later
 * feeds into a session restart. The remaining methods hand out scene roots and look up seat and
 * card-area transforms on the ARDeskPivot object.
 */
using UnityEngine;
using XLua;
using System;
using System.Collections;
using System.Collections.Generic;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.Test;
using UnityEngine.XR.iOS;

[ReflectionUse]
public class ARKitManager : MonoBehaviour
{
    public GameObject _arRootEditor;
    public GameObject _arRoot;
    public Camera _arCameraEditor;
    public Camera _arCamera;
    /// <summary>
    /// Cached in Awake from _arCamera, so GetCameraPosition and GetCameraRotation need Awake to
    /// have run first.
    /// </summary>
    private Transform _arCameraTransform;
    /// <summary>
    /// Gates all per-frame processing in Update; only EnterARMode and ExitARMode write it.
    /// </summary>
    private bool _isARRunning = false;

    public Canvas _worldCanvas;
    public Transform _worldRoot;
    public Transform _myCardRoot;
    public Transform _myCardRootEditor;
    public Transform _arChangeColorPanel;
    public Transform _arChangeColorPanelEditor;

    public GameObject _indicator;
    public GameObject _debugPlane;

    public UnityARGeneratePlane _arGeneratePlane;
    public GameObject _pyramidRoot;
    public GameObject _pyramidRootEditor;

    public GameObject _gestureGo;

    public UnityARCameraManager _arCameraManager;

    /// <summary>
    /// Last reported values; a notification fires only when a new value differs from these.
    /// ResetARStatus puts them back to these starting values.
    /// </summary>
    private ARWorldMappingStatus m_LastWorldMapStatus = ARWorldMappingStatus.ARWorldMappingStatusNotAvailable;
    private ARTrackingStateReason m_LastReason = ARTrackingStateReason.ARTrackingStateReasonNone;

    /// <summary>
    /// One-shot callback armed by RetriveWorldRoot and set to null after its first invocation, so a
    /// second touch hit does nothing until it is armed again.
    /// </summary>
    private Action<Vector3, Vector3> _onWorldRootCallback;
    private bool _checkTouchWorldRoot;
    /// <summary>
    /// When false, the device raycast returns early and leaves the last raycast results untouched.
    /// </summary>
    private bool _checkARCameraRaycast = false;
    private bool _raycastObject = false;
    private Vector3 _raycastPosition;
    private Vector3 _raycastRotation;
    /// <summary>
    /// Holds downloaded world map bytes between DownloadWorldMapAWS and LoadServerWorldMapData;
    /// ClearDownloadWorldMap resets it to null.
    /// </summary>
    private byte[] _downloadWorldMapData;
    public byte[] DownloadWorldMapData
    {
        get => _downloadWorldMapData;
        set => _downloadWorldMapData = value;
    }

    /// <summary>
    /// Plane anchors keyed by ARKit identifier; for a repeated identifier, the first anchor stored
    /// is the one kept.
    /// </summary>
    private Dictionary<string, ARPlaneAnchor> _anchorPlaneDict = new Dictionary<string, ARPlaneAnchor>();

    private static ARKitManager _instance;
    /// <summary>
    /// Lazily searches the scene once and caches the result; it returns null while no ARKitManager
    /// exists, and it retries the search on the next access.
    /// </summary>
    public static ARKitManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<ARKitManager>();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Single-element buffer, so Physics.RaycastNonAlloc records at most one hit and allocates
    /// nothing per frame.
    /// </summary>
    private RaycastHit[] _raycastHitCache = new RaycastHit[1];

    /// <summary>
    /// Fetched again on every access rather than stored in a field.
    /// </summary>
    private static UnityARSessionNativeInterface session
    {
        get
        {
            return UnityARSessionNativeInterface.GetARSessionNativeInterface();
        }
    }

    private void Awake()
    {
        _arCameraTransform = _arCamera.transform;
    }

    /// <summary>
    /// The ARKit events are static, so each subscription here has a matching unsubscription in
    /// OnDisable; otherwise a disabled manager would keep receiving frames and anchors. The
    /// dictionary is cleared so anchors from an earlier enable do not carry over.
    /// </summary>
    void OnEnable()
    {
        UnityARSessionNativeInterface.ARFrameUpdatedEvent += OnFrameUpdate;

        //飞机锚点管理
        _anchorPlaneDict.Clear();
        UnityARSessionNativeInterface.ARAnchorAddedEvent += AddAnchor;
        UnityARSessionNativeInterface.ARAnchorUpdatedEvent += UpdateAnchor;
        UnityARSessionNativeInterface.ARAnchorRemovedEvent += RemoveAnchor;
    }

    private void OnDisable()
    {
        UnityARSessionNativeInterface.ARFrameUpdatedEvent -= OnFrameUpdate;

        //飞机锚点管理
        _anchorPlaneDict.Clear();
        UnityARSessionNativeInterface.ARAnchorAddedEvent -= AddAnchor;
        UnityARSessionNativeInterface.ARAnchorUpdatedEvent -= UpdateAnchor;
        UnityARSessionNativeInterface.ARAnchorRemovedEvent -= RemoveAnchor;
    }

    /// <summary>
    /// Runs for every ARKit frame, passing both values through change detection.
    /// </summary>
    void OnFrameUpdate(UnityARCamera arCamera)
    {
        ARWorldMappingStatus mappingStatus = arCamera.worldMappingStatus;
        ARTrackingStateReason trackingStateReason = arCamera.trackingReason;

        SetWorldMappingStatus(mappingStatus);
        SetTrackingReason(trackingStateReason);
    }

    /// <summary>
    /// Example: the status goes from NotAvailable to Limited, so Lua receives (NotAvailable,
    /// Limited), and a later frame still at Limited reports nothing. The new value is stored even
    /// when no Lua callback is registered.
    /// </summary>
    void SetWorldMappingStatus(ARWorldMappingStatus newStatus)
    {
        if (newStatus != m_LastWorldMapStatus)
        {
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.AR_OnWorldMapStatusChanged != null)
            {
                XLuaManager.notifyCallback.AR_OnWorldMapStatusChanged(m_LastWorldMapStatus, newStatus);
            }

            m_LastWorldMapStatus = newStatus;
        }
    }

    /// <summary>
    /// Same change-only reporting as SetWorldMappingStatus, applied to the tracking reason.
    /// </summary>
    void SetTrackingReason(ARTrackingStateReason newReason)
    {
        if (newReason != m_LastReason)
        {
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.AR_OnTrackingReasonChanged != null)
            {
                XLuaManager.notifyCallback.AR_OnTrackingReasonChanged(m_LastReason, newReason);
            }

            m_LastReason = newReason;
        }
    }

    /// <summary>
    /// Null anchors and anchors with empty identifiers are ignored, and a duplicate identifier does
    /// not replace the stored anchor.
    /// </summary>
    public void AddAnchor(ARPlaneAnchor arPlaneAnchor)
    {
        if (arPlaneAnchor == null) { return; }

        string identifier = arPlaneAnchor.identifier;
        if (string.IsNullOrEmpty(identifier)) { return; }

        ARPlaneAnchor existAnchor;
        if (_anchorPlaneDict.TryGetValue(identifier, out existAnchor) == false)
        {
            _anchorPlaneDict.Add(identifier, arPlaneAnchor);
        }
    }

    public void RemoveAnchor(ARPlaneAnchor arPlaneAnchor)
    {
        if (arPlaneAnchor == null) { return; }

        string identifier = arPlaneAnchor.identifier;
        if (string.IsNullOrEmpty(identifier)) { return; }

        // Removing an identifier that was never stored is a no-op.
        _anchorPlaneDict.Remove(identifier);
    }


    public void UpdateAnchor(ARPlaneAnchor arPlaneAnchor)
    {
    }

    #region mode
    /// <summary>
    /// Activates the AR root even when activeAR is false, and restarts the session either way;
    /// activeAR only controls the indicator and whether Update runs hit tests.
    /// </summary>
    public void EnterARMode(bool activeAR)
    {
        GetARRoot().SetActive(true);

        // 设置cavas使用的camera为当前使用的AR Camera
        _worldCanvas.worldCamera = GetARCamera();
        _indicator.SetActive(activeAR);

        //强制清除所有planeAnchor
        System.Collections.Generic.List<string> keys = new List<string>(_anchorPlaneDict.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            string key = keys[i];
            session.RemoveUserAnchor(key);
        }
        _anchorPlaneDict.Clear();
        // 进入AR模式初始化起始状态
        RestartAR();
        _isARRunning = activeAR;
    }
    /// <summary>
    /// Sets worldMap to null on the configuration it runs, so a restart after
    /// LoadServerWorldMapData does not try to relocalize to the old map. Existing anchors are
    /// removed and tracking is reset.
    /// </summary>
    public void RestartAR()
    {
        if (session != null)
        {
            ARKitWorldTrackingSessionConfiguration config = _arCameraManager.sessionConfiguration;
            config.worldMap = null;
            UnityARSessionRunOption option = UnityARSessionRunOption.ARSessionRunOptionRemoveExistingAnchors | UnityARSessionRunOption.ARSessionRunOptionResetTracking;
            session.RunWithConfigAndOptions(config, option);
        }
    }
    /// <summary>
    /// Simulates a good AR state over about six seconds: the debug plane appears after 3 seconds
    /// and a Mapped status is reported after 3 more. Lua sees the Mapped change only if Mapped is
    /// not already the last status.
    /// </summary>
    public void DelaySetARGoodState()
    {
        StartCoroutine(DelayAddPlane());
    }

    private IEnumerator DelayAddPlane()
    {
        yield return new WaitForSeconds(3.0f);
        _debugPlane.SetActive(true);
        yield return new WaitForSeconds(3.0f);

        SetWorldMappingStatus(ARWorldMappingStatus.ARWorldMappingStatusMapped);
    }

    /// <summary>
    /// Hides the indicator, debug plane and AR root and stops Update processing; the session itself
    /// is not paused here.
    /// </summary>
    public void ExitARMode()
    {
        //关闭小铁片和平面
        _indicator.SetActive(false);
        _debugPlane.SetActive(false);
        GetARRoot().SetActive(false);

        _isARRunning = false;
    }

    /// <summary>
    /// After this call, the next frame counts as a change whenever its status or reason differs
    /// from these defaults, so Lua is notified again.
    /// </summary>
    public void ResetARStatus()
    {
        m_LastWorldMapStatus = ARWorldMappingStatus.ARWorldMappingStatusNotAvailable;
        m_LastReason = ARTrackingStateReason.ARTrackingStateReasonNone;
    }

    public bool IsCameraActive()
    {
        Camera camera = GetARCamera();
        return camera.isActiveAndEnabled;
    }

    public bool IsARRunning()
    {
        return _isARRunning;
    }

    public GameObject GetARRoot()
    {
        return _arRoot;
    }

    #endregion
    #region action
    /// <summary>
    /// The result callback receives success and a string; when the map cannot be obtained it gets
    /// (false, empty string).
    /// </summary>
    public void UploadWorldMap(string playerId, Action<bool, string> uploadResult)
    {
        Debug.Log("!!! UploadWorldMap");
        UploadWorldMapAWS(playerId, uploadResult);
    }

    /// <summary>
    /// Asynchronous: the session captures the current world map and serializes it, then uploads it
    /// under "playerId_GUID.worldmap". For example, player "p1" gives "p1_&lt;new
    /// guid&gt;.worldmap", so uploads never overwrite one another. The upload outcome is passed
    /// straight to uploadResult.
    /// </summary>
    private void UploadWorldMapAWS(string playerId, Action<bool, string> uploadResult)
    {
        session.GetCurrentWorldMapAsync(
            (ARWorldMap worldMap) =>
            {
                if (worldMap != null)
                {
                    byte[] worldMapData = worldMap.SerializeToByteArray();
                    Debug.LogFormat("!!! UploadWorldMap bytes length: {0}", worldMapData.Length);

                    var objectName = playerId + "_" + Utilities.GetNewGUID() + ".worldmap";
                    SingletonBehaviour<AmazonS3Manager>.Instance.PostWorldMap(worldMapData, objectName, uploadResult);
                }
                else
                {
                    Debug.LogFormat("!!! UploadWorldMap worldMap == null");
                    uploadResult.Invoke(false, string.Empty);
                }
            });
    }

    public void DownloadWorldMap(string url, Action<bool> getWorldMapAction)
    {
        DownloadWorldMapAWS(url, getWorldMapAction);
    }

    /// <summary>
    /// An empty key fails at once with no request. Otherwise the key is prefixed with the bucket
    /// directory and "/". Success requires a true result and a non-empty byte array, which is only
    /// stored here; applying the map is left to LoadServerWorldMapData.
    /// </summary>
    private void DownloadWorldMapAWS(string s3Key, Action<bool> getWorldMapAction)
    {
        if (string.IsNullOrEmpty(s3Key))
        {
            getWorldMapAction.Invoke(false);
            return;
        }

        SingletonBehaviour<AmazonS3Manager>.Instance.GetObjectBytes(AmazonS3Manager.s3Bucket_directory + "/" + s3Key, "mn01-ar",
            (result, bytes) =>
            {
                if (result && bytes != null && bytes.Length > 0)
                {
                    DownloadWorldMapData = bytes;
                    getWorldMapAction.Invoke(true);
                }
                else
                {
                    getWorldMapAction.Invoke(false);
                }
            }
        );
    }
    #endregion
    #region callback when ready
    /// <summary>
    /// Must follow a successful download. It enables relocalization, installs the deserialized map
    /// in the session configuration, and restarts the session with anchors removed and tracking
    /// reset. If the bytes are missing or do not deserialize, it only logs and the session is left
    /// as it is. The bytes stay stored after loading.
    /// </summary>
    public void LoadServerWorldMapData()
    {
        byte[] worldMapData = DownloadWorldMapData;
        if (worldMapData != null && worldMapData.Length > 0)
        {
            Debug.Log("Loading ARWorldMap from serialized data length: " + worldMapData.Length);

            ARWorldMap worldMap = ARWorldMap.SerializeFromByteArray(worldMapData);
            if (worldMap != null)
            {
                Debug.LogFormat("Map loaded. Center: {0} Extent: {1}", worldMap.center, worldMap.extent);
                UnityARSessionNativeInterface.ARSessionShouldAttemptRelocalization = true;
                ARKitWorldTrackingSessionConfiguration configuration = _arCameraManager.sessionConfiguration;
                configuration.worldMap = worldMap;
                UnityARSessionRunOption options = UnityARSessionRunOption.ARSessionRunOptionRemoveExistingAnchors | UnityARSessionRunOption.ARSessionRunOptionResetTracking;
                Debug.Log("Restarting session with worldMap");
                session.RunWithConfigAndOptions(configuration, options);
            }
            else
            {
                Debug.LogError("!!! worldMap == null length: " + worldMapData.Length);
            }
        }
        else
        {
            Debug.LogError("!!! worldMapData == null");
        }
    }
    #endregion
    #region replace raycast  and help transform
    public Camera GetARCamera()
    {
        return _arCamera;
    }
    public Vector3 GetCameraPosition()
    {
        return _arCameraTransform.position;
    }
    public Vector3 GetCameraRotation()
    {
        return _arCameraTransform.rotation.eulerAngles;
    }
    public Transform GetWorldRoot()
    {
        return _worldRoot;
    }
    public Transform GetMyCardRoot()
    {
        return _myCardRoot;
    }
    public Transform GetARChangeColorPanel()
    {
        return _arChangeColorPanel;
    }
    public void SetCheckCameraRaycast(bool check)
    {
        _checkARCameraRaycast = check;
    }
    public bool GetCheckCameraRaycast()
    {
        return _checkARCameraRaycast;
    }
    /// <summary>
    /// Arms touch hit testing. When the stored callback is invoked, it disarms touch checking and
    /// reports the hit pose to Lua as the master world root.
    /// </summary>
    public void RetriveWorldRoot(Vector3 position, Vector3 rotatoin)
    {
        _checkTouchWorldRoot = true;

        _onWorldRootCallback = (Vector3 rootPosition, Vector3 rootRotation) =>
        {
            _checkTouchWorldRoot = false;

            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.AR_OnMasterWorldRootRetrived != null)
            {
                XLuaManager.notifyCallback.AR_OnMasterWorldRootRetrived(rootPosition, rootRotation);
            }
        };
    }
    /// <summary>
    /// Touch handling runs before the centre-screen raycast, and neither runs unless AR mode is
    /// active.
    /// </summary>
    void Update()
    {
        if (!_isARRunning) { return; }

        ProcessTouchWorldRoot();
        ProcessARCameraRaycast();
    }

    // 从手机上方称为相机射向地面的射线
    void ProcessARCameraRaycast()
    {
        ProcessARCameraRaycastDevices();
    }
    /// <summary>
    /// Casts a physics ray through the centre of the screen and keeps only the first hit; on a miss
    /// the results reset to zero and false.
    /// </summary>
    void ProcessARCameraRaycastEditor()
    {
        if (!_checkARCameraRaycast) { return; }

        Camera camera = GetARCamera();
        Vector3 screenPoint = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0);
        Ray ray = camera.ScreenPointToRay(screenPoint);

        int hitCount = Physics.RaycastNonAlloc(ray, _raycastHitCache);
        if (hitCount > 0)
        {
            _raycastPosition = _raycastHitCache[0].point;
            _raycastRotation = _raycastHitCache[0].transform.rotation.eulerAngles;
            _raycastObject = true;
        }
        else
        {
            _raycastPosition = Vector3.zero;
            _raycastRotation = Vector3.zero;
            _raycastObject = false;
        }
    }
    /// <summary>
    /// The screen centre converts to viewport point (0.5, 0.5), which is the normalized coordinate
    /// the ARKit hit test takes. Results are reset before testing, and the out parameters write
    /// straight into the fields, so a miss leaves zero vectors and false.
    /// </summary>
    void ProcessARCameraRaycastDevices()
    {
        if (!_checkARCameraRaycast) { return; }

        Camera camera = GetARCamera();
        Vector3 point = camera.ScreenToViewportPoint(new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0));
        ARPoint aRPoint = new ARPoint { x = point.x, y = point.y };
        ARHitTestResultType[] resultTypes = {
            ARHitTestResultType.ARHitTestResultTypeExistingPlaneUsingExtent
        };

        _raycastPosition = Vector3.zero;
        _raycastRotation = Vector3.zero;
        _raycastObject = false;

        foreach (ARHitTestResultType type in resultTypes)
        {
            if (HitTestWithResultType(aRPoint, type, out _raycastPosition, out _raycastRotation))
            {
                _raycastObject = true;
                break;
            }
        }
    }

    // 从屏幕点击发一条平行于相机的射线打中地面
    void ProcessTouchWorldRoot()
    {
        if (!_checkTouchWorldRoot) { return; }

        if (Input.touchCount <= 0) { return; }

        Touch touch = Input.touches[0];
        // 过滤掉点下上滑直接放下的情况
        if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
        {
            Vector3 point = Camera.main.ScreenToViewportPoint(touch.position);
            ARPoint aRPoint = new ARPoint { x = point.x, y = point.y };
            ARHitTestResultType[] resultTypes = {
            ARHitTestResultType.ARHitTestResultTypeExistingPlaneUsingExtent
        };
            foreach (ARHitTestResultType type in resultTypes)
            {
                Vector3 position;
                Vector3 rotation;
                if (HitTestWithResultType(aRPoint, type, out position, out rotation))
                {
                    if (_onWorldRootCallback != null)
                    {
                        _onWorldRootCallback(position, rotation);
                        _onWorldRootCallback = null;
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Takes the first hit result and splits its world transform matrix into a position and Euler
    /// rotation; on no hits it returns false with zero vectors.
    /// </summary>
    bool HitTestWithResultType(ARPoint point, ARHitTestResultType resultTypes, out Vector3 position, out Vector3 rotation)
    {
        List<ARHitTestResult> hitResults = UnityARSessionNativeInterface.GetARSessionNativeInterface().HitTest(point, resultTypes);

        if (hitResults.Count > 0)
        {
            ARHitTestResult result = hitResults[0];

            position = UnityARMatrixOps.GetPosition(result.worldTransform);
            rotation = UnityARMatrixOps.GetRotation(result.worldTransform).eulerAngles;
            return true;
        }
        else
        {
            position = new Vector3();
            rotation = new Vector3();
            return false;
        }
    }

    #endregion helper

    public void ClearDownloadWorldMap()
    {
        DownloadWorldMapData = null;
    }
    #region editor
    /// <summary>
    /// Editor path: after one second it fires the armed callback with the given pose, with the same
    /// one-shot clearing as on device.
    /// </summary>
    IEnumerator RetriveWorldRootEditor(Vector3 position, Vector3 rotation)
    {
        yield return new WaitForSeconds(1.0f);
        if (_onWorldRootCallback != null)
        {
            _onWorldRootCallback(position, rotation);
            _onWorldRootCallback = null;
        }
    }
    #endregion editor

    #region LinkUIToGameObject

    /// <summary>
    /// Expects the card root to have a "Canvas/Img_EffectSkip" child carrying an Image.
    /// </summary>
    public UnityEngine.UI.Image GetMySelfSkipImage()
    {
        Transform cardRootTransform = GetMyCardRoot();
        Transform immediateTrans = cardRootTransform.Find("Canvas/Img_EffectSkip");
        var uiImg = immediateTrans.gameObject.GetComponent<UnityEngine.UI.Image>();
        return uiImg;
    }

    /// <summary>
    /// Server seat indices are 1-based and local ones 0-based, so server seat 1 maps to local index
    /// 0. If no pivot exists, it logs and returns null.
    /// </summary>
    public UnityEngine.UI.Image GetSkipImage(int serverIdx)
    {
        ARDeskPivot pivot = ARDeskPivot.Inst;
        if (pivot == null)
        {
            Debug.LogError("!!! Not Found type: ARDeskPivot");
            return null;
        }

        int localIdx = serverIdx - 1;
        return pivot.GetSkipImage(localIdx);
    }


    /// <summary>
    /// Expects the card root to have a "Canvas/Text_EffectDrawCard" child carrying a Text.
    /// </summary>
    public UnityEngine.UI.Text GetMySelfDrawCardText()
    {
        Transform cardRootTransform = GetMyCardRoot();
        Transform immediateTrans = cardRootTransform.Find("Canvas/Text_EffectDrawCard");
        var uiText = immediateTrans.gameObject.GetComponent<UnityEngine.UI.Text>();
        return uiText;
    }
    /// <summary>
    /// Looks up a fixed child directly under the AR camera's transform.
    /// </summary>
    public GameObject GetMySelfCountDownGameObject()
    {
        Transform cameraTransform = GetARCamera().transform;
        Transform countDownTransform = cameraTransform.Find("AR_shengzi");
        return countDownTransform.gameObject;
    }
    public UnityEngine.UI.Text GetARDrawCardText(int serverIdx)
    {
        ARDeskPivot pivot = ARDeskPivot.Inst;
        if (pivot == null)
        {
            Debug.LogError("!!! Not Found type: ARDeskPivot");
            return null;
        }

        int localIdx = serverIdx - 1;
        return pivot.GetDrawCardText(localIdx);
    }

    /// <summary>
    /// Searches the scene for the pivot on every call instead of using ARDeskPivot.Inst. An
    /// out-of-range seat (for example server index 0, giving local -1) throws; the exception is
    /// logged and null is returned.
    /// </summary>
    public Transform GetARCardParent(int serverIdx)
    {
        ARDeskPivot pivot = GameObject.FindObjectOfType<ARDeskPivot>();
        if (pivot == null)
        {
            Debug.LogError("!!! Not Found type: ARDeskPivot");
            return null;
        }

        int localIdx = serverIdx - 1;
        try
        {
            return pivot._SeatList[localIdx];
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }

        return null;
    }
    /// <summary>
    /// Like the other area getters here, it searches the scene on each call and returns null when
    /// no pivot exists.
    /// </summary>
    public Transform GetCreateCardArea()
    {
        ARDeskPivot pivot = GameObject.FindObjectOfType<ARDeskPivot>();
        if (pivot == null)
        {
            Debug.LogError("!!! Not Found type: ARDeskPivot");
            return null;
        }

        return pivot._CreateCardArea;
    }
    public Transform GetCardPileArea()
    {
        ARDeskPivot pivot = GameObject.FindObjectOfType<ARDeskPivot>();
        if (pivot == null)
        {
            Debug.LogError("!!! Not Found type: ARDeskPivot");
            return null;
        }

        return pivot._CardPileCardArea;
    }
    public Transform GetCenterCardArea()
    {
        ARDeskPivot pivot = GameObject.FindObjectOfType<ARDeskPivot>();
        if (pivot == null)
        {
            Debug.LogError("!!! Not Found type: ARDeskPivot");
            return null;
        }

        return pivot._CenterCardArea;
    }
    public Transform GetGiftArea()
    {
        ARDeskPivot pivot = GameObject.FindObjectOfType<ARDeskPivot>();
        if (pivot == null)
        {
            Debug.LogError("!!! Not Found type: ARDeskPivot");
            return null;
        }

        return pivot._GiftArea;
    }

    /// <summary>
    /// Null arguments are logged with the current Lua call stack and ignored. The pivot must exist,
    /// but it is only checked. A GameObject2UIPos is reused if present or else added, then set up
    /// to position the UI from the AR camera's view of the target.
    /// </summary>
    public void LinkUIToGameObject(RectTransform rootTransfrom, GameObject uiGo, Transform target)
    {
        if (rootTransfrom == null || uiGo == null || target == null)
        {
            var luaTrace = AutoQATestInfo.Inst.GetLuaCallStack();
            Debug.LogErrorFormat("!!! LinkUIToGameObject error, trace: {0}", luaTrace);
            return;
        }

        ARDeskPivot pivot = GameObject.FindObjectOfType<ARDeskPivot>();
        if (pivot == null)
        {
            Debug.LogError("!!! Not Found type: ARDeskPivot");
            return;
        }

        Camera arCamera = GetARCamera();
        GameObject2UIPos posComp = uiGo.GetComponent<GameObject2UIPos>();
        if (posComp == null)
        {
            posComp = uiGo.AddComponent<GameObject2UIPos>();
        }

        posComp.Setup(rootTransfrom, arCamera, target);
    }
    #endregion LinkUIToGameObject

    #region SoarsAR
    /// <summary>
    /// Number of plane anchors currently tracked from the anchor added and removed events.
    /// </summary>
    public int GetAnchorPlaneCount()
    {
        return _anchorPlaneDict.Count;
    }

    /// <summary>
    /// These getters return results from the latest centre-screen hit test; while camera raycast
    /// checking is off, they keep their last values.
    /// </summary>
    public bool GetIsRaycastObject()
    {
        return _raycastObject;
    }
    public Vector3 GetRaycastPosition()
    {
        return _raycastPosition;
    }
    public Vector3 GetRaycastRotation()
    {
        return _raycastRotation;
    }
    #endregion SoarsAR

    #region fail Pyramid SoarsAR
    public GameObject GetPyramidRoot()
    {
        return _pyramidRoot;
    }
    #endregion fail Pyramid SoarsAR

    #region arkit towerdefence
    /// <summary>
    /// Comes from CClientObjectRoot, not from the _worldRoot field returned by GetWorldRoot.
    /// </summary>
    public Transform GetARWorldRootTransform()
    {
        return CClientObjectRoot.Inst.ARWroldRoot;
    }
    public void DestroyARGeneratePlane()
    {
        _arGeneratePlane.DestroyPlanes();
    }
    public GameObject GetDebugPlaneGameObject()
    {
        return _debugPlane;
    }
    public GameObject GetGestureGameObject()
    {
        return _gestureGo;
    }
    /// <summary>
    /// Applies the settings to the first ARUIPinch found in the scene, and only logs an error when
    /// none exists.
    /// </summary>
    public void SetGustureScale(float minScale, float maxScale, float speed)
    {
        ARUIPinch pinchComp = FindObjectOfType<ARUIPinch>();
        if (pinchComp) {
            pinchComp.MinScale = minScale;
            pinchComp.MaxScale = maxScale;
            pinchComp.Speed = speed;
        }
        else
        {
            Debug.LogError("!!! SetGustureScale ARUIPinch == null");
        }
    }
    #endregion arkit towerdefence
}
