/*
 * A singleton MonoBehaviour, exposed to XLua by reflection, that keeps at most one VideoEntity on
 * an Image's GameObject. It forwards load and destroy requests to that entity.
 */
using UnityEngine;
using UnityEngine.UI;

[XLua.ReflectionUse]
public class VideoPlayManager : MonoBehaviour
{
    static VideoPlayManager _inst;
    public static VideoPlayManager Inst
    {
        get { return _inst; }
    }
    public Shader rtShader;

    void Start()
    {
        // Inst stays null until Start has run.
        _inst = this;
    }

    public void LoadVideo(Image img,string videoPath,int width,int height)
    {
        // An existing entity is reused, keeping its render texture.
        VideoEntity entity = img.gameObject.GetComponent<VideoEntity>();
        if(entity == null)
        {
            entity = img.gameObject.AddComponent<VideoEntity>();
        }
        entity.ActiveEntity(img, videoPath, width, height);
    }
    public void LoadVideoByMaterial(Image img,Material mat, string videoPath, int width, int height)
    {
        VideoEntity entity = img.gameObject.GetComponent<VideoEntity>();
        if (entity == null)
        {
            entity = img.gameObject.AddComponent<VideoEntity>();
        }
        entity.ActiveEntityWithMat(img, mat,videoPath, width, height);
    }
    public void DestroyVideo(GameObject go)
    {
        VideoEntity videoEntity = go.GetComponent<VideoEntity>(); 
        if (videoEntity)
        {
            videoEntity.DestroyEntity();
            // DestroyEntity runs first so the texture is released before the component is removed
            // at once.
            DestroyImmediate(videoEntity);
        }
    }
}
