// Stand-in for the Unity engine: UnityWebRequest and its handlers, over .NET HttpClient (file:// read from disk).
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbHEAD = "HEAD";
        public const string kHttpVerbPOST = "POST";
        public const string kHttpVerbPUT = "PUT";
        public const string kHttpVerbDELETE = "DELETE";

        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError,
            DataProcessingError
        }

        readonly WebTransfer m_transfer = new WebTransfer();
        UnityWebRequestAsyncOperation m_op;

        public UnityWebRequest()
        {
        }

        public UnityWebRequest(string url) : this(url, kHttpVerbGET)
        {
        }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) : this(url, method)
        {
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        public int timeout { get; set; }
        /// <summary>
        /// Only url, method and timeout reach the transfer, copied in SendWebRequest.
        /// redirectLimit, chunkedTransfer, useHttpContinue and the three dispose flags are never
        /// read, so setting them has no effect here, unlike in Unity.
        /// </summary>
        public int redirectLimit { get; set; } = 32;
        public bool chunkedTransfer { get; set; }
        public bool useHttpContinue { get; set; } = true;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public CertificateHandler certificateHandler { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public bool disposeCertificateHandlerOnDispose { get; set; } = true;

        public bool isDone { get { return m_transfer.done; } }
        public bool isNetworkError { get { return m_transfer.done && m_transfer.networkError; } }
        public bool isHttpError { get { return m_transfer.done && !m_transfer.networkError && m_transfer.status >= 400; } }
        public string error { get { return m_transfer.done ? m_transfer.error : null; } }
        public long responseCode { get { return m_transfer.done ? m_transfer.status : 0; } }
        public float downloadProgress { get { return m_op == null ? -1f : m_transfer.Progress; } }
        /// <summary>
        /// Jumps from 0 to 1 when the transfer finishes instead of reporting actual upload progress
        /// as Unity does.
        /// </summary>
        public float uploadProgress { get { return m_op == null ? -1f : (m_transfer.done ? 1f : 0f); } }
        public ulong downloadedBytes { get { return (ulong)m_transfer.Received; } }

        public Result result
        {
            get
            {
                if (!m_transfer.done)
                {
                    return Result.InProgress;
                }
                // DataProcessingError is never returned. An exception from the download handler
                // only sets error, so result can still read Success, where Unity reports a data
                // processing failure.
                return m_transfer.networkError ? Result.ConnectionError : m_transfer.status >= 400 ? Result.ProtocolError : Result.Success;
            }
        }

        public void SetRequestHeader(string name, string value)
        {
            m_transfer.headers[name] = value;
        }

        public string GetRequestHeader(string name)
        {
            string v;
            return m_transfer.headers.TryGetValue(name, out v) ? v : null;
        }

        public string GetResponseHeader(string name)
        {
            foreach (KeyValuePair<string, string> p in m_transfer.responseHeaders)
            {
                if (string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    return p.Value;
                }
            }
            return null;
        }

        public Dictionary<string, string> GetResponseHeaders()
        {
            return m_transfer.done ? m_transfer.responseHeaders : null;
        }

        public AsyncOperation Send()
        {
            return SendWebRequest();
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_op != null)
            {
                throw new InvalidOperationException("UnityWebRequest has already been sent; its field cannot be altered");
            }
            m_op = new UnityWebRequestAsyncOperation(this);
            m_transfer.url = url;
            m_transfer.method = method;
            m_transfer.timeout = timeout;
            if (uploadHandler != null)
            {
                m_transfer.body = uploadHandler.data;
                m_transfer.contentType = uploadHandler.contentType;
            }
            if (certificateHandler != null)
            {
                m_transfer.validateCertificate = certificateHandler.Validate;
            }
            m_transfer.Start(() =>
            {
                if (downloadHandler != null && m_transfer.data != null)
                {
                    try
                    {
                        downloadHandler.Receive(m_transfer.data);
                    }
                    catch (Exception e)
                    {
                        m_transfer.error = e.Message;
                    }
                }
                m_op.Finish();
            });
            return m_op;
        }

        public void Abort()
        {
            m_transfer.Abort();
        }

        /// <summary>
        /// Only aborts the transfer. The download, upload and certificate handlers are not disposed
        /// even with the dispose flags true, whereas Unity disposes them by default.
        /// </summary>
        public void Dispose()
        {
            m_transfer.Abort();
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        }

        public static UnityWebRequest Head(string uri)
        {
            return new UnityWebRequest(uri, kHttpVerbHEAD);
        }

        public static UnityWebRequest Delete(string uri)
        {
            return new UnityWebRequest(uri, kHttpVerbDELETE);
        }

        public static UnityWebRequest Put(string uri, byte[] bodyData)
        {
            return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData));
        }

        public static UnityWebRequest Put(string uri, string bodyData)
        {
            return Put(uri, Encoding.UTF8.GetBytes(bodyData));
        }

        public static UnityWebRequest Post(string uri, string postData)
        {
            UploadHandlerRaw up = new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? ""));
            up.contentType = "application/x-www-form-urlencoded";
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), up);
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            UploadHandlerRaw up = new UploadHandlerRaw(formData.data);
            up.contentType = formData.headers["Content-Type"];
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), up);
        }

        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            WWWForm form = new WWWForm();
            foreach (KeyValuePair<string, string> p in formFields)
            {
                form.AddField(p.Key, p.Value);
            }
            return Post(uri, form);
        }

        public static string EscapeURL(string s)
        {
            return WWW.EscapeURL(s);
        }

        public static string UnEscapeURL(string s)
        {
            return WWW.UnEscapeURL(s);
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            webRequest = request;
        }

        public UnityWebRequest webRequest { get; private set; }
    }

    public class DownloadHandler : IDisposable
    {
        internal byte[] m_data;

        public bool isDone { get; internal set; }
        public virtual byte[] data { get { return m_data; } }

        public virtual string text
        {
            get
            {
                byte[] d = data;
                return d == null ? null : Encoding.UTF8.GetString(d);
            }
        }

        internal virtual void Receive(byte[] bytes)
        {
            m_data = bytes;
            isDone = true;
        }

        public virtual void Dispose()
        {
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public static string GetContent(UnityWebRequest www)
        {
            return www.downloadHandler == null ? null : www.downloadHandler.text;
        }
    }

    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string m_path;

        public DownloadHandlerFile(string path)
        {
            m_path = path;
        }

        /// <summary>
        /// removeFileOnAbort is never read. Receive writes the whole body in one call when the
        /// transfer completes, whereas Unity streams the file to disk as data arrives.
        /// </summary>
        public bool removeFileOnAbort { get; set; }
        public override byte[] data { get { return null; } }
        public override string text { get { return null; } }

        internal override void Receive(byte[] bytes)
        {
            string dir = System.IO.Path.GetDirectoryName(m_path);
            if (!string.IsNullOrEmpty(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }
            System.IO.File.WriteAllBytes(m_path, bytes);
            isDone = true;
        }
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D m_texture;

        public DownloadHandlerTexture()
        {
        }

        /// <summary>
        /// The readable flag is ignored.
        /// </summary>
        public DownloadHandlerTexture(bool readable)
        {
        }

        public Texture2D texture
        {
            get
            {
                if (m_texture == null && m_data != null)
                {
                    m_texture = WebTransfer.MakeTexture(m_data);
                }
                return m_texture;
            }
        }

        public static Texture2D GetContent(UnityWebRequest www)
        {
            DownloadHandlerTexture h = www.downloadHandler as DownloadHandlerTexture;
            return h == null ? null : h.texture;
        }
    }

    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        AssetBundle m_bundle;

        /// <summary>
        /// url, version and crc are ignored, so no CRC check is made and nothing is cached, unlike
        /// Unity, which fails the request on a mismatch with a non-zero crc.
        /// </summary>
        public DownloadHandlerAssetBundle(string url, uint crc)
        {
        }

        public DownloadHandlerAssetBundle(string url, uint version, uint crc)
        {
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_bundle == null && m_data != null)
                {
                    m_bundle = AssetBundle.LoadFromMemory(m_data);
                }
                return m_bundle;
            }
        }

        public static AssetBundle GetContent(UnityWebRequest www)
        {
            DownloadHandlerAssetBundle h = www.downloadHandler as DownloadHandlerAssetBundle;
            return h == null ? null : h.assetBundle;
        }
    }

    public static class UnityWebRequestAssetBundle
    {
        public static UnityWebRequest GetAssetBundle(string uri)
        {
            return GetAssetBundle(uri, 0);
        }

        public static UnityWebRequest GetAssetBundle(string uri, uint crc)
        {
            return new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerAssetBundle(uri, crc), null);
        }

        public static UnityWebRequest GetAssetBundle(string uri, uint version, uint crc)
        {
            return GetAssetBundle(uri, crc);
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerTexture(), null);
        }

        /// <summary>
        /// nonReadable is ignored.
        /// </summary>
        public static UnityWebRequest GetTexture(string uri, bool nonReadable)
        {
            return GetTexture(uri);
        }
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] m_data;

        public byte[] data { get { return m_data; } }
        public string contentType { get; set; }

        public virtual void Dispose()
        {
        }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            m_data = data;
        }
    }

    public class CertificateHandler : IDisposable
    {
        protected virtual bool ValidateCertificate(byte[] certificateData)
        {
            return false;
        }

        internal bool Validate(byte[] certificateData)
        {
            return ValidateCertificate(certificateData);
        }

        public void Dispose()
        {
        }
    }
}
