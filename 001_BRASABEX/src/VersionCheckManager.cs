/*
 * Singleton MonoBehaviour that runs the minimum engine version check and passes its result to a
 * callback held by XLuaManager.notifyCallback. When Launcher.Inst.SkipCodePath is set it reports
 * Succeeded at once; otherwise it starts PatchMgr's check coroutine and passes this instance to
 * it.
 */
using UnityEngine;
using BRASABEX.Engine;

[XLua.ReflectionUse]
public class VersionCheckManager : MonoBehaviour
{
    public static VersionCheckManager Inst { get; private set; }

    void Awake()
    {
        Inst = this;
        this.Initialize();
    }

    public void Initialize()
    {

    }
    public void CheckMinEngineVersion()
    {
        //官服或跳过以下检测
        if (Launcher.Inst.SkipCodePath)
        {
            this.OnVersionCheckFinish(EnumPatchResult.Succeeded);
        }
        else
        {
            StartCoroutine(PatchMgr.Inst.CheckMinEngineVersion(this));
        }
    }

    public void OnVersionCheckFinish(EnumPatchResult versionCheckResult)
    {
        // With no callback set, the result is dropped.
        if (BRASABEX.Engine.Common.XLuaManager.notifyCallback.VersionCheckManager_OnVersionCheckCallback != null)
            BRASABEX.Engine.Common.XLuaManager.notifyCallback.VersionCheckManager_OnVersionCheckCallback(versionCheckResult);
    }
}
