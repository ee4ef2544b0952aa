/*
 * Sends game logs to an HTTP endpoint with Unity WWW requests inside coroutines, and writes text
 * files to disk. UploadLogFile builds today's log path and starts DoUploadLogFile on
 * GameMain.Inst. DoUploadLogFile hands the outcome to OnUploadLogFinishCallBack, which only logs
 * it. DoReport posts a single string field without checking the response.
 */
using UnityEngine;
using System.Collections;
using System.IO;

[XLua.ReflectionUse]
public class LogReporter
{
    /// <summary>
    /// Multipart upload endpoint used by DoUploadLogFile; it is public static, so it can be
    /// reassigned at runtime.
    /// </summary>
    public static string LogFileServerURL = "http://203.0.113.10/openapi/uploadgamelog";//上传地址
    /// <summary>
    /// Base prefixed to the uploaded file name when a successful upload is logged.
    /// </summary>
    public static string LogFileServerFilePos = "http://203.0.113.10/openapi/gamelog/";//文件下载地址
    private string logFilePath;

    /// <summary>
    /// 上传到服务器
    /// </summary>
    /// <param name="url"></param>
    /// <param name="logdata"></param>
    /// <returns></returns>
    static IEnumerator DoReport(string url, string logdata)
    {
        WWWForm form = new WWWForm();
        form.AddField("logdata", logdata);
        WWW post = new WWW(url, form);
        yield return post;
    }

    public static void UploadLogFile(ulong playerId, string playerName)
    {
        System.DateTime dt = System.DateTime.Now;
        // The date formatted as yyyyMMdd gives names of log plus eight digits, stored under
        // persistentDataPath/Log with a .txt extension.
        string logFileName = "log" + dt.ToString("yyyyMMdd");
        string logFilePath = Application.persistentDataPath + "/Log/" + logFileName + ".txt";

        BRASABEX.Game.GameMain.Inst.StartCoroutine(DoUploadLogFile(logFilePath, playerId.ToString(), playerName, (success, result) =>
        {
            OnUploadLogFinishCallBack(logFilePath, playerId.ToString(), playerName, success, result);
        }));
    }

    /// <summary>
    /// 上传日志文件
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="flag">必须不重名，可用playerId</param>
    /// <param name="playerName"></param>
    /// <param name="onUploadFinishCallback"></param>
    /// <returns></returns>
    public static IEnumerator DoUploadLogFile(string filePath, string flag, string playerName, System.Action<bool, string> onUploadFinishCallback)
    {
        // If the file is missing, the coroutine ends without calling onUploadFinishCallback, so
        // callers get no result at all.
        if(!System.IO.File.Exists(filePath))
        {
            yield break;
        }
        byte[] content = null;

        using (FileStream fs = new FileStream(filePath, FileMode.Open))
        {
            content = new byte[fs.Length];
            fs.Read(content, 0, (int)fs.Length);
            fs.Close();
        }

        // The local file name is dropped; the form field "file" carries the bytes under flag +
        // .txt.
        string newFileName = flag + ".txt";

         WWWForm form = new WWWForm();
        form.AddBinaryData("file", content, newFileName);

        WWW request = new WWW(LogFileServerURL, form);
        yield return request;

        // When EngineSetting.SafeWWWEnabled is set, the coroutine waits one more frame before
        // reading error or text.
        if (BRASABEX.Engine.EngineSetting.SafeWWWEnabled)
            yield return null;

        // A non-empty error means failure and is passed on as the result; otherwise the response
        // body is passed with true.
        if (!string.IsNullOrEmpty(request.error))
        {
            if (onUploadFinishCallback != null)
                onUploadFinishCallback(false, request.error);
        }
        else
        {
            if (onUploadFinishCallback != null)
                onUploadFinishCallback(true, request.text);
        }

        request.Dispose();
    }

    static void OnUploadLogFinishCallBack(string filePath, string flag, string playerName, bool success, string result)
    {
        if (success)
        {
            Debug.Log("SUCCESS upload " + playerName + " log finished:  " + LogFileServerFilePos + flag + ".txt");
        }
        else
        {
            Debug.Log("FAIL upload " + playerName + " " + flag + "log: " + result);
        }
    }

    /// <summary>
    /// 写入文件
    /// </summary>
    /// <param name="DirPath"></param>
    /// <param name="FileName"></param>
    /// <param name="Strs"></param>
    /// <param name="IsCleanFile"></param>
    public static void WriteTxtToFile(string DirPath, string FileName, string Strs, bool IsCleanFile = false)
    {
        // Null or empty text returns before any directory or file is created.
        if (string.IsNullOrEmpty(Strs))
            return;
        if (!Directory.Exists(DirPath))
        {
            Directory.CreateDirectory(DirPath);
        }
        //创建一个文件流
        FileStream fs = null;
        string FilePath = DirPath + "/" + FileName;
        bool FileExists = File.Exists(FilePath);
        // The file is created first because FileMode.Truncate requires an existing file, while
        // Append would create it on its own.
        if (!FileExists)
        {
            fs = File.Create(FilePath);
            fs.Dispose();
        }
        // 以追加写入方式打开
        fs = new FileStream(FilePath, IsCleanFile ? FileMode.Truncate : FileMode.Append, FileAccess.Write);

        //需要清空文件历史记录
        if (File.Exists(FilePath) && IsCleanFile)
        {
            fs.SetLength(0);
        }

        //创建写入流
        StreamWriter sw = new StreamWriter(fs);

        // 写入文本
        sw.Write(Strs);

        // 关闭写入
        sw.Close();
        fs.Dispose();
    }

}
