/*
 * Shows a texture fetched by URL on the sibling UI Image by giving the Image its own material copy
 * and setting that copy's _MainTex. LoadWebTexture stores the callback and passes the URL to
 * SetMaterialImage. SetMaterialImage calls DestroyWWWTexture for the previous URL under this
 * component's guid, then requests the new one. On success the guid is registered with
 * WebTextureLRU. Disabling destroys the copy, restores the earlier material and releases the URL.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class WebTextureImage : MonoBehaviour
{
    static readonly int MainTex = Shader.PropertyToID("_MainTex");

    private Image _image;
    private Material _backupMaterial;
    private Material _spawnMaterial;
    private string _imageURL;
    private string _guid;
    private Action<bool> _action;
    
    private void Awake()
    {
        Initialize();
    }
    
    private void Initialize()
    {
        // Also runs from the public methods, so a call made before Awake still has a guid and
        // Image.
        if (_guid == null || _image == null)
        {
            _guid = Guid.NewGuid().ToString();
            _image = GetComponent<Image>();
        }
    }

    private void OnDisable()
    {
        CleanMaterialAndImage();
    }

    public void CleanMaterialAndImage()
    {
        Initialize();
        
        DestroyMaterial();
        SetMaterialImage(null);
    }
    
    private void SetMaterialImage(string newImageURL)
    {
        // A repeated URL, or null twice, returns here, so nothing is re-requested and the callback
        // is not invoked again.
        if (_imageURL == newImageURL) return;

        if (_imageURL != null)
        {
            WebTextureManager.Instance.DestroyWWWTexture(_imageURL, _guid);
        }

        _imageURL = newImageURL;

        if (_imageURL!=null)
        {
            WebTextureManager.Instance.GetWWWTexture(_imageURL, _guid)
                .Then((texture) =>
                {
                    
                    WebTextureLRU.Instance.AddWebTexture(_guid, _imageURL);
                    SpawnMaterial();
                    _image.material.SetTexture(MainTex, texture);
                    _image.SetMaterialDirty();
                    _action?.Invoke(true);
                })
                .Catch((ex) =>
                {
                    // These exceptions go to the callback instead of the log: WWWAssetException
                    // and UnknownException pass false, the other three pass true.
                    if (ex is WWWAssetException || ex is UnknownException || ex is TargetDestroyedException ||
                        ex is LoadDoneAndDestroyAllException || ex is LoadDoneAndDestroyMainException)
                    {
                        if (_action != null)
                        {
                            bool b = ex is WWWAssetException || ex is UnknownException;
                            _action.Invoke(!b);    
                        }
                    }
                    else
                    {
                        Debug.LogException(ex);
                    }
                });
        }
    }

    private void SpawnMaterial()
    {
        // Copies only once, so later textures reuse the copy and _backupMaterial keeps the
        // original.
        if (_spawnMaterial != null)
            return;
        
        Material material = _image.material;
        _backupMaterial = material;
        _spawnMaterial = new Material(material);
        _image.material = _spawnMaterial;
        _image.SetMaterialDirty();
    }

    private void DestroyMaterial()
    {
        if (_spawnMaterial == null)
            return;
        
        Destroy(_spawnMaterial);
        _spawnMaterial = null;
        
        _image.material = _backupMaterial;
        _image.SetMaterialDirty();
    }

    public void LoadWebTexture(string url, Action<bool> action)
    {
        Initialize();
        
        // An empty URL becomes null, which SetMaterialImage treats as clearing the image.
        url = string.IsNullOrEmpty(url) ? null : url;

        KeyInfo keyInfo = gameObject.GetComponent<KeyInfo>();
        if (keyInfo != null)
        {
            Destroy(keyInfo);
        }
        
        _action = action;
        SetMaterialImage(url);
    }
}
