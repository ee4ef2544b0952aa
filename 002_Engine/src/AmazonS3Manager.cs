/*
 * Wraps the AWS S3 SDK in a Unity singleton that downloads objects to a local cache, to memory or
 * as text, uploads streams, files, Base64 data and world-map bytes, lists and deletes objects, and
 * builds S3 POST policy JSON. Awake fills the cache paths and a per-bucket table of key pairs, so
 * it must run before any request. Every request goes through Client, which builds and caches one
 * client per bucket name, using credentials that Credentials builds and caches the same way.
 * Results arrive through callbacks that receive a success flag plus a key, path, text or bytes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.Runtime;

public class AmazonS3Manager : SingletonBehaviour<AmazonS3Manager> {

    #region static info
    //cache home direcory
    static string _Cache_dir = string.Empty;
    /// <summary>
    /// Both cache paths stay empty until Awake sets them, so reading CACHE_DIR or VOICE_CACHE_DIR
    /// earlier gives an empty string; the voice path is the cache path plus voices/.
    /// </summary>
    static string _Voice_Cache_dir = string.Empty;
    public static string CACHE_DIR
    {
        get
        {
            return _Cache_dir;
        }
    }
    public static string VOICE_CACHE_DIR
    {
        get
        {
            return _Voice_Cache_dir;
        }
    }

    static string CognitoIdentityRegion = RegionEndpoint.USEast1.SystemName;
    static string S3Region = RegionEndpoint.USEast1.SystemName;

    static RegionEndpoint _CognitoIdentityRegion
    {
        get { return RegionEndpoint.GetBySystemName(CognitoIdentityRegion); }
    }

    /// <summary>
    /// Region for every client built by Client; because built clients are cached, changing S3Region
    /// only affects buckets whose client has not been created yet.
    /// </summary>
    static RegionEndpoint _S3Region
    {
        get { return RegionEndpoint.GetBySystemName(S3Region); }
    }

    class S3Credential
    {
        public string AccessKey;
        public string SecretAccessKey;

        public S3Credential( string key1, string key2)
        {
            AccessKey = key1;
            SecretAccessKey = key2;
        }
    }
    /// <summary>
    /// Static caches keyed by bucket name, shared by all instances; once a bucket has an entry,
    /// later calls reuse it instead of rebuilding.
    /// </summary>
    static Dictionary<string, IAmazonS3> _s3ClientDir = new Dictionary<string, IAmazonS3>();
    static Dictionary<string, AWSCredentials> _credentialsDir = new Dictionary<string, AWSCredentials>();
    /// <summary>
    /// Per-instance table from bucket name to key pair, filled only in Awake; Credentials reads it
    /// the first time a bucket is used.
    /// </summary>
    Dictionary<string, S3Credential> _BucketTokens = new Dictionary<string, S3Credential>();

    //Setup bucket
    const string s3Bucket = "mn01-voices";
    const string s3PostUrl = "https://voices-bucket.example/";

    //Setup the folder structure
    public const string s3Bucket_WorldMap = "mn01-ar";
    public const string s3Bucket_directory = "worldmap";

    #endregion static info

    /// <summary>
    /// The paths and the token table set here must exist before any download or upload, since
    /// Client and GetVoice depend on them.
    /// </summary>
    protected override void Awake()
    {
        _Cache_dir = UnityEngine.Application.temporaryCachePath + "/";
        _Voice_Cache_dir = CACHE_DIR + "voices/";

        // The AWS SDK for Unity needs this attachment before its async calls can run and deliver
        // callbacks; DontDestroyOnLoad then keeps this object alive across scene loads.
        UnityInitializer.AttachToGameObject(this.gameObject);
        GameObject.DontDestroyOnLoad(this.gameObject);

        // Each bucket gets its own key pair, and a bucket not added here cannot be used because
        // Credentials has nothing to build from; Dictionary.Add throws on a repeated name.
        _BucketTokens.Add(s3Bucket, new S3Credential("VOICES_ACCESS_KEY_ID", "VOICES_SECRET_ACCESS_KEY"));
        _BucketTokens.Add("uno-patch", new S3Credential("PATCH_ACCESS_KEY_ID", "PATCH_SECRET_ACCESS_KEY"));
        _BucketTokens.Add("mn01-h5share", new S3Credential("H5SHARE_ACCESS_KEY_ID", "H5SHARE_SECRET_ACCESS_KEY"));
        _BucketTokens.Add(s3Bucket_WorldMap, new S3Credential("WORLDMAP_ACCESS_KEY_ID", "WORLDMAP_SECRET_ACCESS_KEY"));
        _BucketTokens.Add("mn01-test", new S3Credential("TEST_ACCESS_KEY_ID", "TEST_SECRET_ACCESS_KEY"));
    }

    /// <summary>
    /// Builds BasicAWSCredentials from _BucketTokens on first use and caches them. For a bucket
    /// missing from _BucketTokens it logs an error, caches nothing, and the final indexer lookup
    /// throws KeyNotFoundException.
    /// </summary>
    private AWSCredentials Credentials(string bucket)
    {
        if (!_credentialsDir.ContainsKey(bucket))
        {
            if (_BucketTokens.ContainsKey(bucket))
            {
                S3Credential cre = _BucketTokens[bucket];
                BasicAWSCredentials tempCre = new BasicAWSCredentials(cre.AccessKey, cre.SecretAccessKey);
                _credentialsDir.Add(bucket, tempCre);
            }
            else 
            {
                Debug.LogError("bucket name="+bucket + " can't find in BucketTokens");
            }
        }
        return _credentialsDir[bucket];
    }

    /// <summary>
    /// Creates a client on first use from the bucket's credentials and the S3 region; an exception
    /// from Credentials surfaces here before anything is stored.
    /// </summary>
    private IAmazonS3 Client(string bucket)
    {
        if (!_s3ClientDir.ContainsKey(bucket))
        {
            AmazonS3Client client = new AmazonS3Client(Credentials(bucket), _S3Region);
            _s3ClientDir.Add(bucket, client);
        }
        return _s3ClientDir[bucket];
    }

    /// <summary>
    /// Lists the buckets visible to the named bucket's credentials and only logs them; nothing
    /// reaches the caller.
    /// </summary>
    public void GetBucketList(string bucket)
    {
        Client(bucket).ListBucketsAsync(new ListBucketsRequest(), (responseObject) =>
        {
            if (responseObject.Exception == null)
            {
                responseObject.Response.Buckets.ForEach((s3b) =>
                {
                    Debug.Log(string.Format("bucket = {0}, created date = {1} \n",
                        s3b.BucketName,
                        s3b.CreationDate));
                });
            }
            else
            {
                Debug.Log("Got Exception \n");
            }
        });
    }

    /// <summary>
    /// Writes the object to CachPath plus the response key and reports (true, local path) or
    /// (false, empty string); CachPath /cache/ with key voices/a.ogg gives /cache/voices/a.ogg.
    /// </summary>
    public void GetObject(string fileName, string CachPath, string S3BucketName, Action<bool, string> onDownloadFinishCallBack)
    {
        Debug.Log(string.Format("fetching {0} from bucket {1}", fileName, S3BucketName));
        Client(S3BucketName).GetObjectAsync(S3BucketName, fileName, (responseObj) =>
        {
            var response = responseObj.Response;
            bool success = false;
            string localFile = string.Empty;
            if (response != null && response.ResponseStream != null)
            {
                // The buffer is sized from ContentLength and filled in a loop because one Read may
                // return fewer bytes than asked; the loop stops when the buffer is full or Read
                // returns 0, and only byteRead bytes are written.
                byte[] data = new byte[response.ContentLength];
                int byteRead = 0;
                int count;
                while (byteRead < data.Length && (count = response.ResponseStream.Read(data, byteRead, data.Length - byteRead)) > 0)
                {
                    byteRead += count;
                }
                Debug.LogWarning("[GetObjectAsync] cachPath=" + CachPath + " key=" + response.Key);
                localFile = CachPath + response.Key;

                // The key comes from the response, so the joined path is checked against the cache
                // root; a key like ../x.bin resolves above CachPath, fails the check and yields
                // (false, empty string) with no file written.
                if (IsUnderDirectory(CachPath, localFile))
                {
                    Utilities.SafeCreateDirectory(localFile);
                    // FileMode.Create replaces any earlier file at this path, so a repeated
                    // download overwrites the cached copy.
                    FileStream fs = new FileStream(localFile, FileMode.Create);
                    fs.Write(data, 0, byteRead);
                    fs.Dispose();
                    fs.Close();
                    fs = null;
                    success = true;
                }
                else
                {
                    Debug.LogError("[GetObjectAsync] key=" + response.Key + " resolves outside cachPath=" + CachPath);
                    localFile = string.Empty;
                }
            }

            if (onDownloadFinishCallBack != null)
            {
                onDownloadFinishCallBack(success, localFile);
            }

        });
    }

    /// <summary>
    /// Makes filePath absolute and normalised, then checks it starts with a root taken from
    /// baseDir: empty baseDir means the current directory, a baseDir ending in a separator is the
    /// root itself, and any other baseDir is a file-name prefix whose parent is the root. For
    /// example baseDir /c/img_ with filePath /c/img_a.png gives root /c/ and returns true.
    /// </summary>
    private static bool IsUnderDirectory(string baseDir, string filePath)
    {
        string root;
        if (string.IsNullOrEmpty(baseDir))
        {
            root = Path.GetFullPath(".");
        }
        else if (baseDir.EndsWith("/") || baseDir.EndsWith("\\"))
        {
            root = Path.GetFullPath(baseDir);
        }
        else
        {
            string fullBase = Path.GetFullPath(baseDir);
            root = Path.GetDirectoryName(fullBase) ?? fullBase;
        }
        // The trailing separator stops a sibling such as /c2/x from matching root /c; the ordinal
        // comparison is case-sensitive.
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
        {
            root += Path.DirectorySeparatorChar;
        }
        string fullPath = Path.GetFullPath(filePath);
        return fullPath.StartsWith(root, StringComparison.Ordinal);
    }

    /// <summary>
    /// Same read loop as GetObject but keeps the bytes in memory, reporting (true, bytes) or
    /// (false, null) and writing nothing to disk.
    /// </summary>
    public void GetObjectBytes(string S3Key, string S3BucketName, Action<bool, byte[]> onDownloadFinishCallBack)
    {
        Client(S3BucketName).GetObjectAsync(S3BucketName, S3Key, (responseObj) =>
        {
            var response = responseObj.Response;
            bool success = false;
            byte[] data = null;
            if (response != null && response.ResponseStream != null)
            {
                data = new byte[response.ContentLength];
                int byteRead = 0;
                int count;
                while (byteRead < data.Length && (count = response.ResponseStream.Read(data, byteRead, data.Length - byteRead)) > 0)
                {
                    byteRead += count;
                }
                success = true;
            }

            if (onDownloadFinishCallBack != null)
            {
                onDownloadFinishCallBack(success, data);
            }

        });
    }

    /// <summary>
    /// Reads the whole response stream as text through StreamReader and reports (true, text) or
    /// (false, empty string).
    /// </summary>
    public void GetContent(string fileName, string S3BucketName, Action<bool, string> onDownloadFinishCallBack)
    {
        Debug.Log(string.Format("[GetContent] fetching {0} from bucket {1}", fileName, S3BucketName));
        Client(S3BucketName).GetObjectAsync(S3BucketName, fileName, (responseObj) =>
        {
            string content = string.Empty;
            var response = responseObj.Response;
            bool success = false;
            if (response != null && response.ResponseStream != null)
            {
                using (StreamReader reader = new StreamReader(response.ResponseStream))
                {
                    content = reader.ReadToEnd();
                    success = true;
                }
            }
            if (onDownloadFinishCallBack != null)
            {
                onDownloadFinishCallBack(success, content);
            }
        });
    }
    /// <summary>
    /// Asks for url2 only when url1 fails, both from the same bucket; if both fail it logs and
    /// reports (false, null), a null where the single-key overload gives an empty string.
    /// </summary>
    public void GetContent(string url1, string url2, string S3BucketName, Action<bool, string> onDownloadFinishCallBack)
    {
        SingletonBehaviour<AmazonS3Manager>.Instance.GetContent(url1, S3BucketName, delegate(bool success, string result)
        {
            if (!success)
            {
                SingletonBehaviour<AmazonS3Manager>.Instance.GetContent(url2, S3BucketName, delegate(bool success1, string result1)
                {
                    if (!success1)
                    {
                        Debugger.LogOutput("Failed to download remote version file:" + url2);
                        if (onDownloadFinishCallBack != null)
                        {
                            onDownloadFinishCallBack(false, null);
                        }
                    }
                    else
                    {
                        if (onDownloadFinishCallBack != null)
                        {
                            onDownloadFinishCallBack(true, result1);
                        }
                    }
                });
            }
            else
            {
                if (onDownloadFinishCallBack != null)
                {
                    onDownloadFinishCallBack(true, result);
                }
            }
        });
    }

    /// <summary>
    /// Uploads with a public-read-write ACL under path/s3Key, or s3Key alone when path is null or
    /// empty; path voices with key a.ogg gives voices/a.ogg. Success means only that the async
    /// result had no exception, and the callback gets s3Key without the path.
    /// </summary>
    public void PostObject(Stream stream, string s3Key, string S3BucketName, string path, Action<bool, string> onUploadFinishCallBack)
    {
        if (!string.IsNullOrEmpty(path))
        {
            path = path + "/";
        }

        var request = new PostObjectRequest()
        {
            Bucket = S3BucketName,
            Key = path + s3Key,
            InputStream = stream,
            CannedACL =  S3CannedACL.PublicReadWrite
        };

        Client(S3BucketName).PostObjectAsync(request, (responseObj) =>
        {
            bool success = false;
            if (responseObj.Exception == null)
            {
                success = true;
            }
            if (onUploadFinishCallBack != null)
            {
                onUploadFinishCallBack(success, s3Key);
            }
        });
    }

    public void PostObjectPrivate(Stream stream, string s3Key, string S3BucketName, string path, Action<bool, string> onUploadFinishCallBack)
    {
        if (!string.IsNullOrEmpty(path))
        {
            path = path + "/";
        }

        var request = new PostObjectRequest()
        {
            Bucket = S3BucketName,
            Key = path + s3Key,
            InputStream = stream,
            CannedACL = S3CannedACL.Private
        };

        Client(S3BucketName).PostObjectAsync(request, (responseObj) =>
        {
            bool success = false;
            if (responseObj.Exception == null)
            {
                success = true;
            }
            if (onUploadFinishCallBack != null)
            {
                onUploadFinishCallBack(success, s3Key);
            }
        });
    }

    /// <summary>
    /// Null or empty input reports (false, s3Key) at once, while malformed Base64 makes
    /// Convert.FromBase64String throw FormatException out of this call; decoded bytes go to the
    /// public-ACL PostObject.
    /// </summary>
    public void PostObjectFromBase64(string base64Img, string s3Key, string S3BucketName, string path, Action<bool, string> onUploadFinishCallBack)
    {
        byte[] bytes = Base64ToBytes(base64Img);
        if(bytes == null)
        {
            if(onUploadFinishCallBack != null)
            {
                onUploadFinishCallBack(false, s3Key);
            }
            return;
        }

        Stream stream = new MemoryStream(bytes);
        PostObject(stream, s3Key, S3BucketName, path, onUploadFinishCallBack);
    }

    public byte[] Base64ToBytes(string base64Img)
    {
        if (!string.IsNullOrEmpty(base64Img))
        {
            byte[] bytes = System.Convert.FromBase64String(base64Img);
            return bytes;
        }
        return null;
    }

    /// <summary>
    /// Opens the file read-only, letting other readers share it, and passes the stream on as the
    /// request body; a missing file throws here before any request, and this method does not close
    /// the stream.
    /// </summary>
    public void PostObject(string fileName, string s3Key, string S3BucketName, string path, Action<bool, string> onUploadFinishCallBack)
    {
        FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        PostObject(fs, s3Key, S3BucketName, path, onUploadFinishCallBack);
    }

    public void GetObjects(string S3BucketName = s3Bucket)
    {
        var request = new ListObjectsRequest()
        {
            BucketName = S3BucketName
        };

        Client(S3BucketName).ListObjectsAsync(request, (responseObject) =>
        {
            if (responseObject.Exception == null)
            {
                Debug.Log("[GetObjects] successed");
                responseObject.Response.S3Objects.ForEach((S3Object o) =>
                {
                    Debug.Log(o.Key);
                });
            }
            else
            {
                Debug.Log("[GetObjects] failed");
            }
        });

    }

    /// <summary>
    /// Deletes one key through the multi-object delete call; the outcome is only logged, once per
    /// deleted entry, and failures produce no output.
    /// </summary>
    public void DeleteObject(string s3Key, string S3BucketName = s3Bucket)
    {

        var deleteObjectRequest = new DeleteObjectsRequest
        {
            BucketName = S3BucketName,
            Objects = new List<KeyVersion>
            {
               new KeyVersion { Key = s3Key }

            }
        };

        Client(S3BucketName).DeleteObjectsAsync(deleteObjectRequest, (responseObj) =>
        {
            if (responseObj.Exception == null)
            {
                responseObj.Response.DeletedObjects.ForEach((dObj) =>
                {
                    Debug.Log("[DeleteObject] " + s3Key);
                });
            }

        });
    }

    /// <summary>
    /// Key a.ogg lands at voices/a.ogg in the voice bucket with a public-read-write ACL.
    /// </summary>
    public void PostVoice(string fileName, string s3Key, Action<bool, string> onUploadFinishCallBack)
    {
        PostObject(fileName, s3Key, s3Bucket, "voices", onUploadFinishCallBack);
    }

    /// <summary>
    /// Requests voices/fileName from the voice bucket; the directory call always uses a fixed file
    /// name under VOICE_CACHE_DIR whatever CachPath is, while GetObject writes the file under
    /// CachPath.
    /// </summary>
    public void GetVoice(string fileName, string CachPath, Action<bool, string> onDownloadFinishCallBack)
    {
        string localFile = VOICE_CACHE_DIR + "voiceid.ogg";
        Utilities.SafeCreateDirectory(localFile);
        GetObject("voices/" + fileName, CachPath, s3Bucket, onDownloadFinishCallBack);
    }

    //Post WorldMap to S3
    public void PostWorldMap(byte[] bytes, string s3Key, Action<bool, string> onUploadFinishCallBack)
    {
        // Uploaded with a private ACL under the worldmap folder of the world-map bucket.
        MemoryStream fs = new MemoryStream(bytes);

        PostObjectPrivate(fs, s3Key, s3Bucket_WorldMap, s3Bucket_directory, onUploadFinishCallBack);
    }

    /// <summary>
    /// Returns raw policy JSON with no Base64 encoding or signing. Inputs are trimmed, a key
    /// starting with / throws before the empty checks, and any empty input throws
    /// ArgumentException.
    /// </summary>
    public static string GetPostPolicy(string bucketName, string key, string contentType)
    {
        //remove blank for begin and end;
        bucketName = bucketName.Trim();
        key = key.Trim();
        if (!string.IsNullOrEmpty(key) && key[0] == '/')
            throw new ArgumentException("uploadFileName cannot start with / ");

        contentType = contentType.Trim();
        if (string.IsNullOrEmpty(bucketName))
        {
            throw new ArgumentException(
                        "bucketName cannot be null or empty. " +
                        "It's required to build post policy");
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException(
                        "uploadFileName cannot be null or empty. " +
                        "It's required to build post policy");
        }

        if (string.IsNullOrEmpty(contentType))
        {
            throw new ArgumentException(
                        "contentType cannot be null or empty. " +
                        "It's required to build post policy");
        }

        string policy = null;
        //Document reference: http://docs.aws.amazon.com/AmazonS3/latest/API/sigv4-HTTPPOSTConstructPolicy.html
        //The following implementation verify policy for private & public HTTP Post to S3. With the implementation, the user is only allowed to create content under the folder
        //assigned by the uploadFileName. User can also overwrite previous uploaded file.

        int idx = key.LastIndexOf('/');
        // The key up to its last slash bounds where uploads may land: worldmap/u1/map.dat allows
        // any key starting worldmap/u1/, while a key with no slash gives an empty prefix that
        // allows every key.
        if (idx == -1)
        {
            // Expires 24 hours after the current UTC time in ISO 8601 form with a trailing Z, and
            // also requires the private ACL and exactly the given content type.
            policy = "{\"expiration\": \""
                     + DateTime.UtcNow.AddHours(24).ToString("yyyy-MM-ddTHH:mm:ssZ")
                     + "\",\"conditions\": [{\"bucket\": \"" + bucketName + "\"},"
                     + "[\"starts-with\", \"$key\", \"\"],"
                     + "{\"acl\": \"private\"},"
                     + "[\"eq\", \"$Content-Type\", \"" + contentType + "\"]]}";
        }
        else
        {
            policy = "{\"expiration\": \""
                     + DateTime.UtcNow.AddHours(24).ToString("yyyy-MM-ddTHH:mm:ssZ")
                     + "\",\"conditions\": [{\"bucket\": \"" + bucketName + "\"},"
                     + "[\"starts-with\", \"$key\", \"" + key.Substring(0, idx) + "/\"],"
                     + "{\"acl\": \"private\"},"
                     + "[\"eq\", \"$Content-Type\", \"" + contentType + "\"]]}";
        }
        return policy;
    }
}
