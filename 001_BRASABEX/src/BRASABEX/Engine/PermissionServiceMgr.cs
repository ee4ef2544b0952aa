/*
 * Checks and requests device permissions through one shared manager that forwards every check to
 * PermissionProvider.Inst. A request first checks the permission. If it is already held, the
 * request reports true at once. Otherwise it hands the request to the provider's verify call and
 * reports that call's answer when it completes. On both paths the caller's callback runs first,
 * then the scripting layer is told to close the permission window, and then that the request
 * finished.
 */
using BRASABEX.Engine.Common;
using XLua;

namespace BRASABEX.Engine
{
    /// <summary>
    /// 权限管理
    /// </summary>
    [ReflectionUse()]
    public class PermissionServiceMgr
    {
        /// <summary>
        /// 权限判断回调
        /// </summary>
        /// <param name="result">结果</param>
        [CSharpCallLua]
        public delegate void OnPermissionCallback(bool result);

        private static PermissionServiceMgr _instance;

        /// <summary>
        /// Private so that Instance is the only way to obtain the manager.
        /// </summary>
        private PermissionServiceMgr() { }

        public static PermissionServiceMgr Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PermissionServiceMgr();
                }

                return _instance;
            }
        }

        /// <summary>
        /// 请求权限
        /// </summary>
        /// <param name="permission"></param>
        public void RequestPermission(PermissionProvider.PermissionRequestCodeEnum permission, OnPermissionCallback callback)
        {
            // When the permission is already granted no prompt is shown, so the callback runs
            // before RequestPermission returns.
            bool result = HasPermission(permission);
            if (result)
            {
                if (null != callback)
                {
                    callback(true);
                }

                // Both the notify object and its handler are checked because either may be unset;
                // a missing one is simply skipped.
                if(XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.CClientCardTableMgr_OnClosePermissionServiceWnd != null)
                {
                    XLuaManager.notifyCallback.CClientCardTableMgr_OnClosePermissionServiceWnd();
                }

                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.PermissionRequestFinished != null)
                {
                    XLuaManager.notifyCallback.PermissionRequestFinished();
                }
            }
            else
            {
                // The callback and notifications run whenever the provider invokes this delegate,
                // so their timing depends on the provider.
                PermissionProvider.Inst.VerifyPermission(permission,
              delegate (bool success)
              {
                  // A null callback is allowed; the scripting notifications still fire.
                  if (null != callback)
                  {
                      callback(success);
                  }

                  if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.CClientCardTableMgr_OnClosePermissionServiceWnd != null)
                  {
                      XLuaManager.notifyCallback.CClientCardTableMgr_OnClosePermissionServiceWnd();
                  }

                  if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.PermissionRequestFinished != null)
                  {
                      XLuaManager.notifyCallback.PermissionRequestFinished();
                  }
              }
              );
            }
        }
        /// <summary>
        /// 判断是否有权限
        /// </summary>
        /// <param name="permission"></param>
        /// <returns></returns>
        public bool HasPermission(PermissionProvider.PermissionRequestCodeEnum permission)
        {
            return PermissionProvider.Inst.HasPermission(permission);
        }

        public bool IsPermissionStillCanPopup(PermissionProvider.PermissionRequestCodeEnum permission)
        {
            // Returns the provider's rationale answer unchanged, with no caching or extra checks.
            return PermissionProvider.Inst.ShouldShowRequestPermissionRationale(permission);
        }
    }
}
