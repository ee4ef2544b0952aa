/*
 * Why WebTextureManager rejects a texture request: the download failed, something unforeseen went
 * wrong, or the requester let go of the texture before its download was done.
 */
using System;

// The download failed or did not give an image.
public class WWWAssetException : Exception
{
    public WWWAssetException(string url, string error) : base("Web texture download failed: " + url + " (" + error + ")")
    {
    }
}

// An unforeseen error while handling the request.
public class UnknownException : Exception
{
    public UnknownException(string url, Exception inner) : base("Web texture request failed: " + url, inner)
    {
    }
}

// The manager itself went away while the request was pending.
public class TargetDestroyedException : Exception
{
    public TargetDestroyedException(string url) : base("Web texture manager destroyed before the load of " + url + " was done")
    {
    }
}

// The requester released the texture before the download was done, and so did every other holder.
public class LoadDoneAndDestroyAllException : Exception
{
    public LoadDoneAndDestroyAllException(string url) : base("Web texture released by all holders before its load was done: " + url)
    {
    }
}

// The requester released the texture before the download was done; other holders keep it.
public class LoadDoneAndDestroyMainException : Exception
{
    public LoadDoneAndDestroyMainException(string url) : base("Web texture released by its requester before its load was done: " + url)
    {
    }
}
