/*
 * Handles HTTP traffic to outside services for C# and Lua callers: server lists, notices, plain
 * GET and POST, textures, raw files, and voice clips and images going to or from storage. Most
 * work runs as coroutines started on GameMain.Inst, and results come back through a C# Action or a
 * LuaFunction. The static state is shared by all callers: two Lua server-list hooks that Lua sets
 * and OnDestroy disposes, and m_Coroutine, which lets GetServerlist keep only one of its own
 * downloads running. Notice downloads hash their content and compare it with a stored MD5 to
 * decide whether the notice is new.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Networking;
using BRASABEX.Game;
using BRASABEX.UI;
using XLua;
using Random = UnityEngine.Random;

namespace BRASABEX.Engine.Network
{
    //专门放对外部协议访问的类
    //如第三方平台、web接口
    [ReflectionUse]
	public class HTTPHelper : MonoBehaviour
    {
	    /// <summary>
	    /// The hooks are static, so destroying any instance clears them for every caller. Later
	    /// server-list downloads then skip the Lua calls, because they check for null.
	    /// </summary>
	    void OnDestroy()
	    {
		    if (m_ServerListDownloadOk != null)
			    m_ServerListDownloadOk.Dispose();
		    m_ServerListDownloadOk = null;
		    if (m_ServerListDownloadFailed != null)
			    m_ServerListDownloadFailed.Dispose();
		    m_ServerListDownloadFailed = null;
	    }

	    private const string PROJECT_CODE = "l15";
	    /// <summary>
	    /// Paths are built by plain concatenation, so this root ends with a slash and keys appended
	    /// to it must be relative names.
	    /// </summary>
	    public static readonly string CACHE_DIR = Application.temporaryCachePath + "/";
	    public static readonly string VOICE_CACHE_DIR = CACHE_DIR + "voices/";
	    public static LuaFunction m_ServerListDownloadOk;
	    public static LuaFunction m_ServerListDownloadFailed;

	    /// <summary>
	    /// Builds the JSON policy for an S3 browser POST. It expires 86400 seconds (one day) from
	    /// now, in ISO 8601 "s" format with "Z" for UTC. It limits the upload to this bucket and
	    /// this exact key, with a public-read ACL and an octet-stream content type.
	    /// </summary>
	    private static string getPolicy(string s3Bucket, string key)
	    {
		    var lifeTime = 86400d;
		    var utcNow = DateTime.UtcNow;

		    var awsFormattedExpirationDate = utcNow.AddSeconds(lifeTime).ToString("s") + "Z";
		    var policy = @"{ ""expiration"": """ +
		                 awsFormattedExpirationDate +
		                 @""", ""conditions"": [" +
		                 @"   {""bucket"": """ + s3Bucket + @""" }," +
		                 @"   {""acl"": ""public-read"" },  " +
		                 @"  [""eq"", ""$key"", """ + key + @"""], " +
		                 @"  [""starts-with"", ""$Content-Type"", ""application/octet-stream""]," +
		                 @"]}";
		    return policy;
	    }

	    /// <summary>
	    /// Fills the form with the S3 POST fields. The policy is Base64 encoded, and the signature
	    /// is an HMAC-SHA1 of that Base64 text, not of the raw JSON, then Base64 encoded too. The
	    /// file read from path/key is added after every other field. File.ReadAllBytes throws if
	    /// the file is missing.
	    /// </summary>
	    private static void BuildPostRequest_S3(ref WWWForm requestForm, string s3Bucket, string key, string path)
	    {
		    var AwsAccessKey = String.Empty;
		    var AwsSecretKey = String.Empty;

		    var policy = getPolicy(s3Bucket, key);
		    var encodedPolicy = Convert.ToBase64String(Encoding.UTF8.GetBytes(policy));
		    var hmacsha1 = new HMACSHA1(Encoding.UTF8.GetBytes(AwsSecretKey));
		    var securityCodeBytes = hmacsha1.ComputeHash(Encoding.UTF8.GetBytes(encodedPolicy));
		    var securityCode = Convert.ToBase64String(securityCodeBytes);

		    requestForm.AddField("key", key); // uploaded (S3) object key
		    requestForm.AddField("acl", "public-read"); // access control level
		    requestForm.AddField("Content-Type", "application/octet-stream"); // content type of file
		    requestForm.AddField("AWSAccessKeyId", AwsAccessKey); // AWS user's access key
		    requestForm.AddField("policy", encodedPolicy); // Policy document - previously encoded and signed
		    requestForm.AddField("signature", securityCode); // Encoded Policy signature, previously signed with users' AWS secret key

		    var fileExt = new FileInfo($@"{path}/{key}");
		    var data = File.ReadAllBytes(fileExt.FullName);
		    requestForm.AddBinaryData("file", data, fileExt.Name, "text/plain");
	    }

	    //  This example follows documentation of S3 REST API Post Objects found here:
	    //  http://docs.aws.amazon.com/AmazonS3/latest/API/AmazonS3_POST.html
	    //
	    //  Note, bucket name must not contain periods/dots
	    //  in case upload fails regardless of configuration please create a new
	    //  bucket and check bucket and upload url.
	    private static IEnumerator PostFile_S3(string s3Bucket, string key, string path, Action<bool, string> onUploadFinishCallback)
	    {
		    // Path-style bucket URL.
		    var url = $"https://s3.amazonaws.com/{s3Bucket}";

		    var form = new WWWForm();

		    BuildPostRequest_S3(ref form, s3Bucket, key, path);

		    using (var www = UnityWebRequest.Post(url, form))
		    {
			    // Send is the older name of SendWebRequest; the coroutine resumes once the request
			    // is done.
			    yield return www.Send();
			    // Any transport error, or a status other than 200, 201 or 204, counts as failure.
			    // The key is passed back on both paths so the caller can match the result to its
			    // object.
			    if (!String.IsNullOrEmpty(www.error) ||
			        (www.responseCode != 200 && www.responseCode != 201 && www.responseCode != 204))
			    {
				    Debug.LogWarning($"[DoPostFile]: Error {www.error} code ={www.responseCode} {www.downloadHandler.text}");
				    onUploadFinishCallback?.Invoke(false, key);
				    yield break;
			    }
			    Debug.LogWarning("[DoPostFile]: success");
			    onUploadFinishCallback?.Invoke(true, key);
		    }
	    }

	/// <summary>
	/// Puts the voice clip named by key into CACHE_DIR, in this order. An empty key ends the
	/// coroutine without calling the callback. A key that resolves outside the cache folder fails.
	/// A bundled copy under syncload/chatbot is copied in without any network use. Otherwise the
	/// clip is fetched from the voice platform, using a host and user number derived from playerId.
	/// An existing cache file is never overwritten.
	/// </summary>
	private static IEnumerator DownloadVoice(string key, ulong playerId, System.Action<bool, string> onDownloadFinishCallback)
	{
		if (string.IsNullOrEmpty(key))
			yield break;

		// Checked before the key is used in any path, so names such as "../x" cannot reach a file
		// outside the cache folder.
		if (!IsPathInCacheDir(key))
		{
			onDownloadFinishCallback?.Invoke(false, key);
			yield break;
		}

		var voiceFile = CResourceMgr.Inst.GetSyncLoadPath($"assets/res/syncload/chatbot/{key}");
		if (File.Exists(voiceFile))
		{
			var voicePath = CACHE_DIR + key;
			// File.Copy without overwrite throws when the target exists, hence the check.
			if (!File.Exists(voicePath))
				File.Copy(voiceFile, voicePath);

			onDownloadFinishCallback?.Invoke(true, key);
			yield break;
		}

		var host = GetHostByPlayerId(playerId);
		var usernum = GetUserNumByPlayerId(playerId);
		var url = $"{VoicePlatformBaseURL}/getfile?key={key}&host={host}&usernum={usernum}";

		var headers = new Dictionary<string, string>();
		headers.Add("User-Agent", PROJECT_CODE);

		var request = new WWW(url.MakeTimestampURL(), null, headers);
		yield return request;

		// When SafeWWWEnabled is set, the response is read one frame after the request reports
		// done.
		if (EngineSetting.SafeWWWEnabled)
			yield return null;

		if (!String.IsNullOrEmpty(request.error))
		{
			onDownloadFinishCallback?.Invoke(false, key);
		}
		else
		{
			var solidStr = request.text;
			// A valid response carries a two-byte "0\n" status prefix before the clip data.
			if (!solidStr.StartsWith("0\n"))
			{
				onDownloadFinishCallback?.Invoke(false, key);
			}
			else
			{
				var voicePath = CACHE_DIR + key;
				if (!File.Exists(voicePath))
				{
					using (var s = new FileStream(voicePath, FileMode.Create))
					{
						// Writes the body without its two-byte prefix; for example, a 1002-byte
						// response stores 1000 bytes.
						s.Write(request.bytes, 2, request.bytes.Length - 2);
						s.Flush();
						s.Close();
					}
				}

				onDownloadFinishCallback?.Invoke(true, key);
			}
		}
		// Reached only on paths that created the request; the early exits above return before it
		// exists.
		request.Dispose();
	}

	/// <summary>
	/// Resolves the cache root and root+key to absolute paths. It accepts only a result that is
	/// strictly longer than the root and starts with it, so "." (the folder itself) and "../x" are
	/// rejected. Invalid path characters throw, and that case returns false. The comparison is
	/// ordinal and therefore case-sensitive.
	/// </summary>
	private static bool IsPathInCacheDir(string key)
	{
		try
		{
			var baseDir = Path.GetFullPath(CACHE_DIR);
			var fullPath = Path.GetFullPath(CACHE_DIR + key);
			return fullPath.Length > baseDir.Length && fullPath.StartsWith(baseDir, StringComparison.Ordinal);
		}
		catch (Exception)
		{
			return false;
		}
	}

	/// <summary>
	/// Splits playerId at its last four decimal digits: the remainder is the host and the quotient
	/// is the user number. For example, 1234567 gives host 4567 and user number 123.
	/// </summary>
	public static ulong GetHostByPlayerId(ulong playerId)
	{
		return playerId % 10000;
	}

	public static ulong GetUserNumByPlayerId(ulong playerId)
	{
		return playerId / 10000;
	}

	/// <summary>
	/// 上传图片到Facebook专用Bucket
	/// </summary>
	/// <param name="s3Key">保存到Key，也可认为是文件名，不包含文件全路径</param>
	/// <param name="fileFullPath">文件全路径</param>
	/// <param name="s3Bucket">Bucket桶</param>	
	/// <param name="s3BucketPath">Bucket桶下的路径</param>
	/// <param name="onUploadFinishCallback">上传结果回调(成功与否,文件名，不是文件路径)</param>
	public static void UploadFBImage(string s3Key, string fileFullPath, string s3Bucket, string s3BucketPath,LuaFunction onUploadFinishCallback)
	{
		// Forwards to AmazonS3Manager and hands the result to Lua after logging it. The Lua
		// callback is called without a null check, so callers must pass one.
		AmazonS3Manager.Instance.PostObject(fileFullPath, s3Key, s3Bucket, s3BucketPath, (success, result) =>
		{
			Debug.LogWarning("[Upload] " + success + " " + result);
			onUploadFinishCallback.Call(success,result);
		});
	}
	
	/// <summary>
	/// Same flow as UploadFBImage, but the image comes as Base64 text instead of a file path.
	/// </summary>
	public  static  void UploadFBImageByBase64(string s3Key,string imgBase64, string s3Bucket, string s3BucketPath, LuaFunction onUploadFinishCallback)
	{
		AmazonS3Manager.Instance.PostObjectFromBase64(imgBase64,s3Key, s3Bucket, s3BucketPath, (success, result) =>
		{
			Debug.LogWarning("[Upload] " + success + " " + result);
			onUploadFinishCallback.Call(success,result);
		});
	}
	
	
	/// <summary>
	/// 上传动态图片(gif)到Facebook专用Bucket
	/// </summary>
	/// <param name="stream">文件流</param>
	/// <param name="s3Key">保存到Key，也可认为是文件名，不包含文件全路径</param>
	/// <param name="s3Bucket">Bucket桶</param>	
	/// <param name="s3BucketPath">Bucket桶下的路径</param>
	/// <param name="onUploadFinishCallback">上传结果回调(成功与否,文件名，不是文件路径)</param>
	public static void UploadStream(Stream stream, string s3Key,string s3Bucket, string s3BucketPath,LuaFunction onUploadFinishCallback)
	{
		// Same flow as UploadFBImage, but the bytes are read from a caller-supplied stream.
		AmazonS3Manager.Instance.PostObject(stream, s3Key, s3Bucket, s3BucketPath, (success, result) =>
		{
			Debug.LogWarning("[Upload] " + success + " " + result);
			onUploadFinishCallback.Call(success,result);
		});
	}

	/// <summary>
	/// The object key is recordInfo.Identify plus the file's extension, e.g. "abc" and "x.ogg" give
	/// "abc.ogg". An empty Identify returns before uploading and leaves the recording on disk.
	/// </summary>
	public static void UploadVoice(string filePath,VoiceRecordInfo recordInfo,double timeDuration)
	{
		var file = new FileInfo(filePath);
		var playerId = GameMain.Inst.ClientMainPlayerId;

		var objkey = recordInfo.Identify +file.Extension;
		if(string.IsNullOrEmpty(recordInfo.Identify))
			return;
		
		AmazonS3Manager.Instance.PostVoice(filePath, objkey, (success, result) =>
		{
			Debug.LogWarning("[Upload] " + success + " " + result);
			OnUploadVoiceFinishCallBack(filePath,recordInfo, timeDuration,success,result);
		});
	}

	/// <summary>
	/// On success, moves the recording into VOICE_CACHE_DIR under the returned key, so later
	/// playback can find it locally. It then sends a voice message built from that key and the
	/// duration to the recorded channel. On failure it deletes the recording.
	/// </summary>
	private static void OnUploadVoiceFinishCallBack(string filePath, VoiceRecordInfo info, double timeDuration, bool success, string result)
	{
		if (success)
		{
			if (File.Exists(filePath))
			{
				Utilities.SafeCreateDirectory(VOICE_CACHE_DIR + result);
				// Copy with overwrite, then delete, acts as a move that replaces an older cached
				// copy with the same key.
				File.Copy(filePath, VOICE_CACHE_DIR + result, true);
				File.Delete(filePath);
			}

			var content = CVoiceMsg.Encapsulate(result, timeDuration);
			Debug.LogWarning($"[OnUploadVoiceFinishCallBack] channel={info.channel} key={info.Identify}");
			UIManager.instance.SendVoiceMsg(info.channel, content);
		}
		else
		{
			if (File.Exists(filePath)) File.Delete(filePath);				
			Debugger.Log($"upload error:{result}");
		}
	}

		/// <summary>
		/// Holds the running server-list coroutine so that a new GetServerlist call stops the
		/// previous one. The completion callback clears it.
		/// </summary>
		private static Coroutine m_Coroutine;
		public static void GetServerlist(string serverListUrl)
		{
			// The stop happens before the URL check, so a call with an empty URL still cancels a
			// pending download.
			if (m_Coroutine != null)
			{
				GameMain.Inst.StopCoroutine(m_Coroutine);
				m_Coroutine = null;
			}
			
			if (String.IsNullOrEmpty(serverListUrl))
			{
				Debugger.LogError("DownloadServerlist Error: serverListUrl is null");
				return;
			}

			// This lambda only logs; Lua learns the outcome through the static hooks that
			// DownloadServerList calls.
			m_Coroutine = GameMain.Inst.StartCoroutine(DownloadServerList( serverListUrl, (success, result) =>
			{
				m_Coroutine = null;
				if (!success || string.IsNullOrEmpty(result))
				{
					Debugger.LogError("DownloadServerlist Error: Server List Download Failed!! ==========");		
				}
			}));
		}

		/// <summary>
		/// Failure means a transport error or a status other than 200. On failure, the Lua hook
		/// gets the response body while the C# callback gets the error string. On success, both get
		/// the body, with the C# callback called first.
		/// </summary>
		public static IEnumerator DownloadServerList(string serverListUrl, System.Action<bool, string> onDownloadFinishCallback)
		{
			 using (UnityWebRequest request = UnityWebRequest.Get(serverListUrl.MakeTimestampURL()))
			{
				yield return request.Send();
					// Waits one extra frame before reading the result.
					yield return null;
				if (!string.IsNullOrEmpty(request.error) || request.responseCode != 200)
				{
					//请求服务器列表失败, 弹出框提示
					Debugger.LogError(
						$"Error: Server List Request Failed!! ==========\r\nURL: {serverListUrl}; Code: {request.responseCode}; Error: {request.error}");

					if (m_ServerListDownloadFailed != null)
					{
						m_ServerListDownloadFailed.Call(request.downloadHandler.text);
					}
					onDownloadFinishCallback?.Invoke(false, request.error);
				} else
				{
					onDownloadFinishCallback?.Invoke(true, request.downloadHandler.text);
					if (m_ServerListDownloadOk != null)
					{
						m_ServerListDownloadOk.Call(request.downloadHandler.text);
					}
				}
			}
		}

	/// <summary>
	/// A timeout of 0 means UnityWebRequest applies no timeout. Lua receives an empty string
	/// instead of null, and the LuaFunction is disposed after its one call, so each callback serves
	/// a single request.
	/// </summary>
	public static void SimpleHttpGet(string url, LuaFunction f , int timeout = 0)
	{
		GameMain.Inst.StartCoroutine(SimpleHttpGetImpl(url, timeout, (bool success, string result)=> {
			if (f != null)
			{
				if (string.IsNullOrEmpty(result))
					result = string.Empty;

				f.Call(success, result);
				f.Dispose();
			}
		}));
	}

	/// <summary>
	/// The body is passed on even on failure, so the caller can read a server error page.
	/// </summary>
	public static IEnumerator SimpleHttpGetImpl(string url, int timeout, System.Action<bool, string> onDownloadFinishCallback)
	{
		using (UnityWebRequest request = UnityWebRequest.Get(url.MakeTimestampURL()))
		{
			request.timeout = timeout;
			yield return request.SendWebRequest();
				yield return null;
			var ret = true;
			if (!string.IsNullOrEmpty(request.error) || request.responseCode != 200)
			{
				Debugger.LogError("SimpleHttpGet error, code: " + request.responseCode + ", url: " + url);
				ret = false;
			}

			onDownloadFinishCallback?.Invoke(ret, request.downloadHandler.text);
		}
	}

	/// <summary>
	/// Same single-use callback handling as SimpleHttpGet.
	/// </summary>
	public static void SimpleHttpPost(string url, LuaTable postData, LuaFunction f)
	{
		GameMain.Inst.StartCoroutine(SimpleHttpPostImpl(url, postData, (bool success, string result)=> {
			if (f != null)
			{
				if (string.IsNullOrEmpty(result))
					result = string.Empty;

				f.Call(success, result);
				f.Dispose();
			}
		}));
	}

	/// <summary>
	/// Every Lua table entry is read as a string key and string value and sent as a form field.
	/// Unlike the GET path, the URL gets no timestamp.
	/// </summary>
	public static IEnumerator SimpleHttpPostImpl(string url, LuaTable postData, System.Action<bool, string> onDownloadFinishCallback)
	{
		var formData = new WWWForm();
		postData.ForEach<string, string>((key, value) =>
		{
			formData.AddField(key, value);
		});

		using (UnityWebRequest request = UnityWebRequest.Post(url, formData))
		{
			yield return request.Send();
			yield return null;
			var ret = true;
			if (!string.IsNullOrEmpty(request.error) || request.responseCode != 200)
			{
				Debugger.LogError("SimpleHttpPostImpl error, code: " + request.responseCode + ", url: " + url);
				ret = false;
			}

			onDownloadFinishCallback?.Invoke(ret, request.downloadHandler.text);
		}
	}
	/// <summary>
	/// 下载公告URL
	/// </summary>
	/// <returns></returns>
	public static IEnumerator LoadBulletinInfo(int eType, LoadCompletedHandler handler, string urlName = "")
	{
		var content = string.Empty;
		string url = string.Empty;
		switch (eType)
		{
			case BulletinInfo.LoginNotice:
				url = PatchMgr.Inst.GetPublicNoticeURL(false, "backup_publicnotice_url", "publicnotice_url");
				break;
			case BulletinInfo.MaintenanceNotice:
				url = PatchMgr.Inst.GetPublicNoticeURL(false, "backup_server_close_notice_url", "server_close_notice_url");
				break;
			case BulletinInfo.PushNotice:
				url = PatchMgr.Inst.GetPublicNoticeURL(false, "backup_server_stop_notice_url", "server_stop_notice_url");
				break;
			case BulletinInfo.RebootTime:
				url = PatchMgr.Inst.GetPublicNoticeURL(false, "backup_server_stop_time_url", "server_stop_time_url");
				break;
			default:
				if (!string.IsNullOrEmpty(urlName))
				{
					url = PatchMgr.Inst.GetPublicNoticeURL(false, string.Concat("backup_", urlName), urlName);
				}
				break;
		}

		if (string.IsNullOrEmpty(url))
		{
			if (handler != null && handler.OnLoadFail != null)
				handler.OnLoadFail($"{eType.ToString()}---------url is empty");
			yield break;
		}

		var newURL = url;
		// The %BUILDTYPEFLAG% placeholder is replaced with the platform string.
		var preURL = url.Replace("%BUILDTYPEFLAG%", GetPlatformStr());
			
		if (preURL.EndsWith(".txt"))
		{
			newURL = preURL.Substring(0, preURL.Length - ".txt".Length);
		}
			
		var bSucc = false;
		var errCode = string.Empty;

		if (eType != BulletinInfo.RebootTime)
		{
			var newPath = string.Concat(newURL, "_", CAppClient.Inst.GetLocalData().Language,".txt");
			yield return DownloadFileFromURLImpl(newPath, (buffer, success, code, error) =>
			{
				bSucc = success;
				if (success)
				{
					content = Encoding.UTF8.GetString(buffer);
				}

				// Keeps only the latest attempt's result, e.g. code 404 gives "404:" followed by
				// the error text.
				errCode = code.ToString() + ":" + error;
			});
		}

		
		// Runs when the language-specific attempt failed or was skipped.
		if (!bSucc)
		{ 
			yield return DownloadFileFromURLImpl(preURL, (buffer, success, code, error) =>
			{
				bSucc = success;
				if (success)
				{
					content = Encoding.UTF8.GetString(buffer);
				}

				errCode = code.ToString() + ":" + error;
			});
		}
			

		if (!bSucc)
		{
			if (handler != null && handler.OnLoadFail != null)
			{
				var errMsg = $"{CAppClient.Inst.GetLocalData().Language}-----{preURL}-----{errCode}";
				handler.OnLoadFail(errMsg);
			}
		}
		else
		{
			var md5 = MD5.Create();
			// BitConverter gives uppercase hex pairs joined by dashes; stripping and lowercasing
			// yields the 32-character form that is stored.
			var md5str = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(content)));
			md5str = md5str.Replace("-", string.Empty).ToLower();

			var localData = CAppClient.Inst.GetLocalData();
			if (localData.GetBulletinMD5(eType).Equals(md5str))
			{
				//本地md5与服务器相同，不重复弹出
				if (handler != null && handler.OnLoadCompleted != null)
					handler.OnLoadCompleted(content, false);
			}
			else
			{
				//弹出公告
				if(handler != null && handler.OnLoadCompleted != null)
					handler.OnLoadCompleted(content, true);
				// Saved only when the content changed, so the next identical download reports
				// false.
				localData.SetBulletinMD5(eType, md5str);
			}
		}
	}

	private static string GetPlatformStr()
	{
		return "android";
	}

	/// <summary>
	/// Calls ation once: with a null buffer when there is an error or the status is not 200,
	/// otherwise with the body bytes.
	/// </summary>
	private static IEnumerator DownloadFileFromURLImpl(string url, Action<byte[], bool, long, string> ation)
	{
		using (UnityWebRequest www = UnityWebRequest.Get(url.MakeTimestampURL()))
		{
			yield return www.Send();
			if (!string.IsNullOrEmpty(www.error) || www.responseCode != 200)
			{
				ation?.Invoke(null, false, www.responseCode, www.error);
				yield break;
			}

			var data = www.downloadHandler.data;
			ation?.Invoke(data, true, www.responseCode, www.error);
		}
	}

	/// <summary>
	/// Copies the downloaded image into a new texture of the same size and format without mipmaps,
	/// then destroys the texture that WWW made. The callback gets null on failure; on success the
	/// caller owns the returned texture.
	/// </summary>
	public static IEnumerator LoadTextureFromURL(string url, Action<Texture2D> action)
	{
		var www = new WWW(url.MakeTimestampURL());
		yield return www;

		var oldTexture = www.texture;
		if (!www.IsOK() || oldTexture == null)
		{
			if (oldTexture != null)
				UnityEngine.Object.Destroy(oldTexture);
			action?.Invoke(null);
			www.Dispose();
			yield break;
		}

		var texture2D = new Texture2D(oldTexture.width, oldTexture.height, oldTexture.format, false);
		www.LoadImageIntoTexture(texture2D);

		www.Dispose();
		UnityEngine.Object.Destroy(oldTexture);
		action?.Invoke(texture2D);

	}

		/// <summary>
		/// Lua receives the success flag and the bytes, which are null on failure. The LuaFunction
		/// is disposed after this single call.
		/// </summary>
		public static void DownloadFileFromURL(string url, LuaFunction f)
		{
			GameMain.Inst.StartCoroutine(DownloadFileFromURLImpl(url, (byte[] buffer, bool success, long code, string error) => {
				if (!success)
				{
					Debugger.LogError("DownloadFileFromURL error, code: " + code + ", url: " + url + ",error: " + error);
				}
 
				if (f != null)
				{
					f.Call(success, buffer);
					f.Dispose();
				}
			}));
		}


		private static ulong MaxUserNum = (ulong) Mathf.Pow(2, 31);

		/// <summary>
		/// Public and static, so code elsewhere can change the voice server for later downloads.
		/// </summary>
		public static string VoicePlatformBaseURL = "http://203.0.113.10:8080/";
    }
}
