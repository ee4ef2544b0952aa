// Stand-in for the Unity engine: the legacy WWW and WWWForm, over the same transfer as UnityWebRequest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly WebTransfer m_transfer = new WebTransfer();
        Texture2D m_texture;
        AssetBundle m_bundle;

        public WWW(string url) : this(url, null, null)
        {
        }

        public WWW(string url, WWWForm form) : this(url, form.data, form.headers)
        {
        }

        public WWW(string url, byte[] postData) : this(url, postData, null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            m_transfer.url = url;
            if (headers != null)
            {
                foreach (KeyValuePair<string, string> p in headers)
                {
                    if (string.Equals(p.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                    {
                        m_transfer.contentType = p.Value;
                    }
                    else
                    {
                        m_transfer.headers[p.Key] = p.Value;
                    }
                }
            }
            if (postData != null)
            {
                m_transfer.method = "POST";
                m_transfer.body = postData;
                m_transfer.contentType = m_transfer.contentType ?? "application/x-www-form-urlencoded";
            }
            m_transfer.Start(null);
        }

        public string url { get; private set; }
        public bool isDone { get { return m_transfer.done; } }
        public override bool keepWaiting { get { return !m_transfer.done; } }
        public float progress { get { return m_transfer.Progress; } }
        /// <summary>
        /// Jumps from 0 to 1 when the transfer is done; Unity reports the real share of the body
        /// sent.
        /// </summary>
        public float uploadProgress { get { return m_transfer.done ? 1f : 0f; } }
        public int bytesDownloaded { get { return (int)m_transfer.Received; } }
        public string error { get { return m_transfer.done ? m_transfer.error : null; } }
        public Dictionary<string, string> responseHeaders { get { return m_transfer.responseHeaders; } }
        public byte[] bytes { get { return m_transfer.done ? (m_transfer.data ?? new byte[0]) : null; } }

        public string text
        {
            get
            {
                byte[] b = bytes;
                return b == null ? null : Encoding.UTF8.GetString(b);
            }
        }

        public Texture2D texture
        {
            get
            {
                if (m_texture == null && bytes != null)
                {
                    m_texture = WebTransfer.MakeTexture(bytes);
                }
                return m_texture;
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_bundle == null && bytes != null)
                {
                    m_bundle = AssetBundle.LoadFromMemory(bytes);
                }
                return m_bundle;
            }
        }

        public void LoadImageIntoTexture(Texture2D tex)
        {
            WebTransfer.LoadImage(tex, bytes);
        }

        public void Dispose()
        {
            m_transfer.Abort();
        }

        public static string EscapeURL(string s)
        {
            return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+");
        }

        public static string UnEscapeURL(string s)
        {
            return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' '));
        }
    }

    public class WWWForm
    {
        readonly List<string> m_names = new List<string>();
        readonly List<byte[]> m_values = new List<byte[]>();
        readonly List<string> m_files = new List<string>();
        readonly List<string> m_types = new List<string>();
        readonly string m_boundary = "----StandIn" + Guid.NewGuid().ToString("N");
        bool m_multipart;

        public void AddField(string fieldName, string value)
        {
            Add(fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, "text/plain; charset=\"utf-8\"");
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        public void AddBinaryData(string fieldName, byte[] contents)
        {
            AddBinaryData(fieldName, contents, null, null);
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName)
        {
            AddBinaryData(fieldName, contents, fileName, null);
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_multipart = true;
            Add(fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream");
        }

        void Add(string name, byte[] value, string file, string type)
        {
            m_names.Add(name);
            m_values.Add(value);
            m_files.Add(file);
            m_types.Add(type);
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = m_multipart ? "multipart/form-data; boundary=\"" + m_boundary + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                MemoryStream ms = new MemoryStream();
                for (int i = 0; i < m_names.Count; i++)
                {
                    string part;
                    if (m_multipart)
                    {
                        part = "--" + m_boundary + "\r\nContent-Type: " + m_types[i] + "\r\nContent-disposition: form-data; name=\"" + m_names[i] + "\""
                            + (m_files[i] != null ? "; filename=\"" + m_files[i] + "\"" : "") + "\r\n\r\n";
                        Write(ms, part);
                        ms.Write(m_values[i], 0, m_values[i].Length);
                        Write(ms, "\r\n");
                    }
                    else
                    {
                        Write(ms, (i > 0 ? "&" : "") + WWW.EscapeURL(m_names[i]) + "=" + WWW.EscapeURL(Encoding.UTF8.GetString(m_values[i])));
                    }
                }
                if (m_multipart)
                {
                    Write(ms, "--" + m_boundary + "--\r\n");
                }
                return ms.ToArray();
            }
        }

        static void Write(MemoryStream ms, string s)
        {
            byte[] b = Encoding.UTF8.GetBytes(s);
            ms.Write(b, 0, b.Length);
        }
    }
}
