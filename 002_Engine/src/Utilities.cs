/*
 * Static helpers shared across the client. They hold server address settings, turn text into
 * Base64 GZip and back, inflate zlib bytes, build MD5-based ids and find the streaming assets
 * folder. CompressGZip and ZipUnCompressStringToString are a matching pair. GetAppTimeUUID builds
 * on GetSafeUUID, which hashes a fresh GUID together with the current Unix millisecond time.
 * GetStreamingAssetsPath caches a folder found through a static Java call and falls back to
 * Unity's streaming assets path.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using UnityEngine;

public static class Utilities
{
    public static string ServerIP { get; set; }

    public static int ServerPort { get; set; }

    public static string ServerHost { get; set; }

    public static string ServerGroupID { get; set; }


    /// <summary>
    /// 压缩字符串（采用GZip算法，压缩后的数据采用Base64编码，压缩和还原的编码统一采用UTF-8）
    /// </summary>
    public static string CompressGZip(string data)
    {
        byte[] buffer = null;
        using (Stream s = new MemoryStream())
        {
            using (GZipOutputStream g = new GZipOutputStream(s))
            {
                // A StreamWriter given no encoding writes UTF-8, which matches the default of the
                // StreamReader used for decoding.
                using (StreamWriter w = new StreamWriter(g))
                {
                    w.Write(data);
                    w.Flush();
                    // Finish writes the GZip trailer while the memory stream is still open;
                    // reading the stream before this would give incomplete data.
                    g.Finish();
                    // Copies the whole memory stream from its start, because writing left the
                    // position at the end.
                    buffer = new byte[s.Length];
                    s.Seek(0, SeekOrigin.Begin);
                    s.Read(buffer, 0, buffer.Length);
                    return Convert.ToBase64String(buffer);
                }
            }
        }
    }
    
    public static string ZipUnCompressStringToString(string str)
    {
        // Expects the Base64 text made by CompressGZip; text that is not valid Base64 throws
        // FormatException.
        byte[] inputBytes = Convert.FromBase64String(str);
        using (Stream s = new MemoryStream(inputBytes))
        {
            using (var g = new GZipInputStream(s))
            {
                using (var r = new StreamReader(g))
                {
                    string data = r.ReadToEnd();
                    return data;
                }
            }
        }
    }

    public static string ZipUnCompressBytesToString(byte[] inputBytes)
    {
        string outString = string.Empty;
        MemoryStream ms = new MemoryStream(inputBytes);
        // InflaterInputStream reads zlib-wrapped deflate data, not GZip, so it cannot read the
        // output of CompressGZip.
        Stream zip = new InflaterInputStream(ms);
        StreamReader streamReader = new StreamReader(zip, Encoding.UTF8);
        try
        {
            outString = streamReader.ReadToEnd();
        }
        catch(Exception e)
        {
            // Read errors are logged and not rethrown, so the caller gets an empty string.
            Debugger.LogError("Zip Uncompress Fail: " + e.Message);
        }
        finally
        {
            zip.Close();
            ms.Close();
        }
        return outString;
    }
    
    
    
    
    public static void CheckMultipleInst(UnityEngine.Object obj)
    {
        // Unity's overloaded == also treats destroyed objects as null, so they are not reported.
        if (obj == null)
        {
            return;
        }
        string strErr;
        if (obj)
        {
            strErr = string.Format("Multiple Instance {0} type: {1} found, Please Check", obj.name, obj.GetType().ToString());
        }
        else
        {
            strErr = "Multiple Instance Unknown found, Please Check";
        }
        Debug.LogError(strErr);
    }

	public static string GetStringMD5(string input)
	{
	    using (MD5 md5 = MD5.Create())
	    {
	        // ASCII encoding turns each non-ASCII character into '?' before hashing.
	        byte[] inputBytes = Encoding.ASCII.GetBytes(input);
	        byte[] hash = md5.ComputeHash(inputBytes);
	        StringBuilder sb = new StringBuilder();
	        for (int i = 0; i < hash.Length; i++)
	        {
	            // The x2 format gives two lowercase hex digits per byte, so the 16-byte hash
	            // becomes a 32-character string.
	            sb.Append(hash[i].ToString("x2"));
	        }
	        return sb.ToString();
	    }



	}

    public static void SafeCreateDirectory(string filePath)
    {
        try
        {
            // The argument is treated as a file path. Only its parent folder is created, along
            // with any missing ancestors, and failures are logged instead of thrown.
            FileInfo finfo = new FileInfo(filePath);
            DirectoryInfo directoryInfo = finfo.Directory;
            if (directoryInfo != null && !directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
        }
        catch (Exception e)
        {
            Debugger.LogError(e.Message);
        }
    }

    public static ulong GetClientUTCTimeMillisecond()
    {
        // Milliseconds since the Unix epoch; the cast drops the fractional part.
        return (ulong)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
    }

    public static bool IsIPValid(string address)
    {
        try
        {
            System.Net.IPAddress ip;
            // TryParse accepts IPv4 and IPv6 text and returns false for text it cannot parse.
            return System.Net.IPAddress.TryParse(address, out ip);
        }
        catch(Exception)
        {
            
                
        }
        return false;
    }

    public static int TryParseInt(string intString)
    {
        int result;
        if(int.TryParse(intString,out result))
        {
            return result;
        }
        // Text that cannot be parsed gives 0, the same result as a real "0".
        return 0;
    }

    public static string LongNum2Str(ulong num)
    {
        return num.ToString();
    }

	public static string GetNewGUID()
	{
		return Guid.NewGuid().ToString();
	}

	public static string GetSafeUUID()
	{
		string uuid = GetNewGUID();
		ulong timestamp = Utilities.GetClientUTCTimeMillisecond();
		// The result is the MD5 of the GUID text followed by the decimal timestamp, as 32
		// lowercase hex characters.
		string safeUUid = GetStringMD5(uuid + timestamp);
		return safeUUid;
	}

	public static int GetUniformRandomRange(int count)
	{
		if(count <= 0)
		{
			return 0;
		}

		string uuid = GetNewGUID();
        int hashCode = uuid.GetHashCode();
        // This reduces the hash of a new GUID string modulo count; for example, a hash of -37 with
        // count 10 gives 37 % 10 = 7.
        int randNum = Mathf.Abs(hashCode) % count;

		return randNum;
	}

    public static string GetAppTimeUUID()
    {
        // Returns the id saved in PlayerPrefs when there is one; only a call that finds no saved
        // id creates and stores a new one.
        string timeUUID = PlayerPrefs.GetString("KEY_CLIENT_APP_TIME_UUID", string.Empty);
        if (!string.IsNullOrEmpty(timeUUID))
        {
            return timeUUID;
        }

        string safeUUID = GetSafeUUID();
        PlayerPrefs.SetString("KEY_CLIENT_APP_TIME_UUID", safeUUID);
        
        return safeUUID;
    }

    /// <summary>
    /// Holds the result of GetOBBStreamingAssetsPath and is filled on the first call to
    /// GetStreamingAssetsPath.
    /// </summary>
    private static string _obbStreamingAssets = null;
    public static string GetStreamingAssetsPath()
    {
        if (string.IsNullOrEmpty(_obbStreamingAssets))
        {
            _obbStreamingAssets = GetOBBStreamingAssetsPath();
        }
        return _obbStreamingAssets;
    }

    public static string GetOBBExtractPath()
    {
        try
        {
            // Calls a static Java method; any exception is logged and the method returns null.
            string path = GetStatic<string>("com.zenvalor.tools.Utility", "GetInternalPath");
            return path;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }

        return null;
    }

    private static string GetOBBStreamingAssetsPath()
    {
        string path = GetOBBExtractPath();
        if (string.IsNullOrEmpty(path))
        {
            // With no extract path, falls back to Unity's own streaming assets folder.
            return Application.streamingAssetsPath;
        }
        else
        {
            // Appends the assets subfolder, so a path P gives P/assets.
            return string.Format("{0}/assets", path);
        }
    }

    public static void CallStatic<T>(string className, string method, params object[] args)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass(className))
        {
            // The Java return value is discarded; T only sets the return type the call expects.
            cls.CallStatic<T>(method, args);
        }
    }

    public static T GetStatic<T>(string className, string method, params object[] args)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass(className))
        {
            // The using block releases the Java class reference once the call returns.
            return cls.CallStatic<T>(method, args);
        }
    }
}
