/*
 * Static methods exposed to XLua through reflection that forward to CSystemInfoMgr.Inst, so that
 * instance must exist before any call.
 */
using Newtonsoft.Json;
using UnityEngine;
using BRASABEX.Engine;

[XLua.ReflectionUse]
public class WaiGuaUtil
{
    public static string FindProgress(string keyword)
    {
        System.Collections.Generic.List<string> list = CSystemInfoMgr.Inst.FindProcess(keyword);
        // The process list is returned as a JSON array of strings; a null list becomes the text
        // null.
        string json = JsonConvert.SerializeObject(list);
        return json;
    }

    public static void UpdateEmulatorList(string data)
    {
        CSystemInfoMgr.Inst.UpdateEmulatorList(data);
    }

    public static void UpdateRootList(string data)
    {
        CSystemInfoMgr.Inst.UpdateRootList(data);
    }

    public static bool IsEmulator()
    {
        return CSystemInfoMgr.Inst.IsEmulator();
    }

    public static bool IsRooted()
    {
        return CSystemInfoMgr.Inst.IsRooted();
    }

    public static string GetTouchHistory()
    {
        return CSystemInfoMgr.Inst.DumpTouchPosition();
    }
}
