/*
 * Keeps up to 20 web texture URLs in an LRU cache and asks WebTextureManager for each URL's
 * texture once, under an owner key unique to this instance. When the cache removes a URL, the
 * texture is released under that same key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WebTextureLRU
{
    private static WebTextureLRU _instance;
    public static readonly int SIZE_TEXTURE = 20;
    public static readonly string CacheString = "WebTextureLRU-";

    Caching.LRUCache<string, string> _cache;
    string _guid;
    private HashSet<string> _sets = new HashSet<string>();

    private WebTextureLRU()
    {
        _cache = new Caching.LRUCache<string, string>(SIZE_TEXTURE, OnItemRemove);
        _guid = CacheString + Guid.NewGuid();
    }

    public static WebTextureLRU Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new WebTextureLRU();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Adding refreshes the URL in the LRU, and _sets ensures a URL already held is not requested
    /// again. The guid argument is only stored as the cache value; the owner key is always _guid.
    /// </summary>
    public void AddWebTexture(string guid, string url)
    {
        _cache.Add(url, guid);
        if (!_sets.Contains(url))
        {
            _sets.Add(url);
            WebTextureManager.Instance.GetWWWTexture(url, _guid).Then(delegate(Texture texture)
            {

            }).Catch(delegate(Exception ex)
            {

            });
        }
    }

    /// <summary>
    /// Only URLs still in _sets are released, so a repeated removal does nothing; exceptions are
    /// logged and not passed on to the cache.
    /// </summary>
    void OnItemRemove(string url, string guid)
    {
        try
        {
            var result = _sets.Remove(url);
            if (result)
            {
                WebTextureManager.Instance.DestroyWWWTexture(url, _guid);
            }
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
    }

    public void ClearCache()
    {
        _cache.Clear();
    }
}
