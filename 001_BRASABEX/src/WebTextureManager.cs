/*
 * Downloads web textures (player heads and the like) and shares them: one download and one texture
 * per URL, held by owner keys. A texture is destroyed when its last owner releases it. A request
 * whose owner let go before the download was done is rejected, so a late result never lands on an
 * image that has moved on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class WebTextureManager : SingletonBehaviour<WebTextureManager>
{
    /// <summary>
    /// One Request is made per GetWWWTexture call. Released marks that its owner let go before the
    /// download ended, so Finish rejects it.
    /// </summary>
    private class Request
    {
        public string Owner;
        public bool Released;
        public readonly WebTexturePromise Promise = new WebTexturePromise();
    }

    private class Entry
    {
        public Texture2D Texture;
        public bool Loading;
        /// <summary>
        /// Holders is a set: an owner that asks twice for the same URL holds it once, so a single
        /// DestroyWWWTexture call drops it.
        /// </summary>
        public readonly HashSet<string> Holders = new HashSet<string>();
        public readonly List<Request> Pending = new List<Request>();
    }

    private readonly Dictionary<string, Entry> m_Entries = new Dictionary<string, Entry>();

    public WebTexturePromise GetWWWTexture(string url, string ownerKey)
    {
        Request request = new Request { Owner = ownerKey };
        if (string.IsNullOrEmpty(url))
        {
            // An empty URL is rejected at once and adds no entry or holder.
            request.Promise.Reject(new WWWAssetException(url, "empty URL"));
            return request.Promise;
        }

        Entry entry;
        if (!m_Entries.TryGetValue(url, out entry))
        {
            entry = new Entry();
            m_Entries.Add(url, entry);
        }
        // The owner counts as a holder even on a cache hit, so the texture lives until every
        // holder has called DestroyWWWTexture.
        entry.Holders.Add(ownerKey);

        if (entry.Texture != null)
        {
            request.Promise.Resolve(entry.Texture);
            return request.Promise;
        }
        entry.Pending.Add(request);
        // Only the first waiting request starts a download; later requests for the same URL join
        // Pending.
        if (!entry.Loading)
        {
            entry.Loading = true;
            StartCoroutine(Load(url, entry));
        }
        return request.Promise;
    }

    public void DestroyWWWTexture(string url, string ownerKey)
    {
        Entry entry;
        if (string.IsNullOrEmpty(url) || !m_Entries.TryGetValue(url, out entry) || !entry.Holders.Remove(ownerKey))
        {
            return;
        }
        foreach (Request request in entry.Pending)
        {
            if (request.Owner == ownerKey)
            {
                // These requests are marked, not removed, so Finish still settles them by
                // rejecting them.
                request.Released = true;
            }
        }
        // While a download runs, the entry stays in the table even with no holders, so Finish can
        // find it and settle its requests. Finish then removes it.
        if (entry.Holders.Count == 0 && !entry.Loading)
        {
            m_Entries.Remove(url);
            if (entry.Texture != null)
            {
                Destroy(entry.Texture);
            }
        }
    }

    private IEnumerator Load(string url, Entry entry)
    {
        using (UnityWebRequest www = UnityWebRequest.Get(url))
        {
            yield return www.SendWebRequest();
            Exception error = null;
            Texture2D texture = null;
            try
            {
                if (www.isNetworkError || www.isHttpError)
                {
                    error = new WWWAssetException(url, www.error);
                }
                else
                {
                    // LoadImage replaces the 2x2 size with the size of the decoded image.
                    texture = new Texture2D(2, 2);
                    if (!texture.LoadImage(www.downloadHandler.data))
                    {
                        Destroy(texture);
                        texture = null;
                        error = new WWWAssetException(url, "not an image");
                    }
                }
            }
            catch (Exception ex)
            {
                error = new UnknownException(url, ex);
            }
            Finish(url, entry, texture, error);
        }
    }

    private void Finish(string url, Entry entry, Texture2D texture, Exception error)
    {
        Entry current;
        // The entry is no longer the one in the table, so the texture is destroyed rather than
        // cached.
        if (!m_Entries.TryGetValue(url, out current) || current != entry)
        {
            if (texture != null)
            {
                Destroy(texture);
            }
            return;
        }

        entry.Loading = false;
        // When no holders are left or the load failed, the entry is dropped, so a later request
        // for this URL starts a fresh download.
        if (entry.Holders.Count == 0 || error != null)
        {
            m_Entries.Remove(url);
            if (texture != null)
            {
                Destroy(texture);
                texture = null;
            }
        }
        entry.Texture = texture;

        for (int i = 0; i < entry.Pending.Count; i++)
        {
            Request request = entry.Pending[i];
            if (request.Released)
            {
                // Example: A and B wait on one URL and A releases it. Holders is then {B}, so A's
                // request gets LoadDoneAndDestroyMainException and B's request gets the texture.
                request.Promise.Reject(entry.Holders.Count == 0 ? (Exception)new LoadDoneAndDestroyAllException(url) : new LoadDoneAndDestroyMainException(url));
            }
            else if (error != null)
            {
                request.Promise.Reject(error);
            }
            else
            {
                request.Promise.Resolve(entry.Texture);
            }
        }
        entry.Pending.Clear();
    }

    private void OnDestroy()
    {
        // The table is copied and emptied before any promise is rejected. A Catch callback that
        // calls back into the manager therefore does not change the collection being walked.
        List<KeyValuePair<string, Entry>> entries = new List<KeyValuePair<string, Entry>>(m_Entries);
        m_Entries.Clear();
        foreach (KeyValuePair<string, Entry> pair in entries)
        {
            if (pair.Value.Texture != null)
            {
                Destroy(pair.Value.Texture);
            }
            foreach (Request request in pair.Value.Pending)
            {
                request.Promise.Reject(new TargetDestroyedException(pair.Key));
            }
        }
    }
}
