/*
 * Plays a looping, silent video from a URL on a UGUI Image by rendering it into a temporary
 * RenderTexture that a material samples as _MainTex. Each activation builds the texture and
 * material, finds or adds a VideoPlayer, points it at that texture and blanks the Image with an
 * empty sprite. It then starts a coroutine that swaps in the material once the video is prepared.
 * DestroyEntity stops playback, detaches and releases the texture, and stops the coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using BRASABEX.Engine;
using BRASABEX.UI;

public class VideoEntity : MonoBehaviour
{
    private VideoPlayer videoPlayer;
    Image _img;
    RenderTexture rt;
    Material rtMat;
    int _width;
    int _height;
    Coroutine coroutine;
    public void ActiveEntity(Image img,string videoPath,int width,int height)
    {
        // The texture must exist before InitVideoPlayer, which assigns rt as the player's target.
        CreateRenderTexture(width, height);
        videoPlayer = transform.GetComponent<VideoPlayer>();
        if (videoPlayer == null)
        {
            videoPlayer = gameObject.AddComponent<VideoPlayer>();
        }
        InitVideoPlayer();
        _img = img;
        _img.material = null;
        UIManager.Unity_UGUIImageLoadSprite(img, "Assets/Res/UI/MainUI/empty.png");
        coroutine = StartCoroutine(StartLoadVideo(videoPath));
    }
    public void ActiveEntityWithMat(Image img,Material mat,string videoPath,int width,int height)
    {
        CreateRenderTexture(mat, width, height);
        videoPlayer = transform.GetComponent<VideoPlayer>();
        if (videoPlayer == null)
        {
            videoPlayer = gameObject.AddComponent<VideoPlayer>();
        }
        InitVideoPlayer();
        _img = img;
        _img.material = null;
        UIManager.Unity_UGUIImageLoadSprite(img, "Assets/Res/UI/MainUI/empty.png");
        coroutine = StartCoroutine(StartLoadVideo(videoPath));
    }
    void InitVideoPlayer()
    {
        videoPlayer.playOnAwake = false;
        videoPlayer.isLooping = true;
        videoPlayer.waitForFirstFrame = true;
        videoPlayer.renderMode = VideoRenderMode.RenderTexture;
        videoPlayer.audioOutputMode = VideoAudioOutputMode.None;
        videoPlayer.aspectRatio = VideoAspectRatio.Stretch;
        videoPlayer.targetTexture = rt;
        videoPlayer.playbackSpeed = 1.0f;
    }
    IEnumerator StartLoadVideo(string videoPath)
    {
        videoPlayer.source = VideoSource.Url;
        // The given path is relative and is appended to the media root.
        videoPlayer.url = PatchMgr.Inst.MediaPath + videoPath;
        // Stopping first resets any clip still playing from an earlier activation before the new
        // URL is prepared.
        videoPlayer.Stop();
        videoPlayer.Prepare();
        // The wait also ends if the player is destroyed, and the following check avoids calling
        // Play on it.
        while (videoPlayer != null && !videoPlayer.isPrepared)
        {
            yield return null;
        }
        // The sprite is cleared so the Image draws only the material, which shows the video
        // texture.
        _img.sprite = null;
        _img.material = rtMat;
        if (videoPlayer != null)
        {
            videoPlayer.Play();
        }
    }
    void InitRenderTexture(int width,int height)
    {
        // An existing rt is kept, so on a later activation new width and height values are ignored
        // until DestroyRenderTexture has released it.
        if(rt == null)
        {
            // The temporary texture has a 24-bit depth buffer and must be returned with
            // ReleaseTemporary.
            rt = RenderTexture.GetTemporary(width, height, 24, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default);
            rt.wrapMode = TextureWrapMode.Clamp;
            rt.filterMode = FilterMode.Bilinear;
            rt.anisoLevel = 0;
        }
    }
    void CreateRenderTexture(int width,int height)
    {
        InitRenderTexture(width, height);
        // VideoPlayManager.Inst is only set after that manager's Start runs, so calling this
        // earlier fails.
        rtMat = new Material(VideoPlayManager.Inst.rtShader);
        rtMat.SetTexture("_MainTex", rt);
    }
    void CreateRenderTexture(Material mat,int width,int height)
    {
        InitRenderTexture(width, height);
        // The caller's material is used directly, so its _MainTex is overwritten here.
        rtMat = mat;
        rtMat.SetTexture("_MainTex", rt);
    }
    public void DestroyRenderTexture()
    {
        if (_img != null)
        {
            _img.material = null;
        }
        if(rtMat != null)
        {
            rtMat.SetTexture("_MainTex", null);
        }
        if (rt != null)
        {
            RenderTexture.ReleaseTemporary(rt);
            // Clearing rt lets the next activation allocate a fresh texture.
            rt = null;
        }
        if (CResourceMgr.Inst != null)
        {
            CResourceMgr.Inst.UnloadUnusedAssets();
        }
    }
    public void DestroyEntity()
    {
        if (videoPlayer)
        {
            videoPlayer.Stop();
        }
        DestroyRenderTexture();
        // The load coroutine is stopped last; if it is still waiting, it never assigns the
        // material.
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
    }
}
