/*
 * Tests that an xLua environment, started from an entry script written to disk, calls into C# and
 * back. Each test writes its own entry through Start, runs it with XLuaManager.StartUp and reads
 * Lua globals to check the result. The tests cover notify callbacks, static calls, Lua functions
 * turned into delegates, client API wrappers and error reporting from a bridge session.
 */
using System;
using System.IO;
using System.Threading;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using UnityEngine;
using XLua;
using Xunit;

namespace BRASABEX.Tests
{
    public class LuaBridgeTests
    {
        // Writes the Lua entry into a fresh StreamingAssets folder and starts the environment as the game does.
        static LuaEnv Start(string entry)
        {
            // A fresh GUID-named temp folder per call keeps one test's entry script out of
            // another's; it is set before Utilities.GetStreamingAssetsPath is read, so the file
            // lands under the new root.
            Application.streamingAssetsPath = Path.Combine(Path.GetTempPath(), "luabridge-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(Utilities.GetStreamingAssetsPath(), XLuaManager.LUA_DIR, XLuaManager.LUA_ENTRY + ".lua");
            // The LUA_DIR subfolder does not exist in a fresh temp folder, and File.WriteAllText
            // would throw without it.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, entry);
            return XLuaManager.StartUp();
        }

        [Fact]
        public void EntryRunsAndFillsNotifyCallback()
        {
            // The Lua function is stored in a C# field, so the C# call with "ad7" runs Lua, which
            // appends '!' and sets the global clicked to "ad7!".
            LuaEnv env = Start("started = true\nCS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.GameShopWnd_OnAdClick = function(id) clicked = id .. '!' end");
            Assert.Same(env, XLuaManager.GetLuaEnv());
            Assert.True(env.Global.Get<bool>("started"));
            XLuaManager.notifyCallback.GameShopWnd_OnAdClick("ad7");
            Assert.Equal("ad7!", env.Global.Get<string>("clicked"));
        }

        [Fact]
        public void LuaCallsReflectionUseStatic()
        {
            // Id 901 is stored by GenerateUIData and read back by GetHWndPath; the result sits in
            // a nested table that GetInPath reaches with "wnd.path".
            LuaEnv env = Start("local D = CS.BRASABEX.UI.UIDefine\nD.GenerateUIData(901, 'ui/shop_wnd', 'Shop', true, 1, 2, 3)\nwnd = { path = D.GetHWndPath(901) }");
            Assert.Equal("ui/shop_wnd", env.Global.GetInPath<string>("wnd.path"));
        }

        [Fact]
        public void LuaFunctionBecomesDelegateThroughBridge()
        {
            LuaEnv env = Start("function isOdd(i) return i % 2 == 1 end");
            CCardTableHandler.OnGetStatus_t isOdd = env.Global.Get<CCardTableHandler.OnGetStatus_t>("isOdd");
            // The delegate's Target is a DelegateBridge, so each call runs the Lua function: 3 % 2
            // == 1 gives true, 4 % 2 == 0 gives false.
            Assert.IsType<DelegateBridge>(isOdd.Target);
            Assert.True(isOdd(3));
            Assert.False(isOdd(4));
        }

        [Fact]
        public void LuaLogsInThroughClientApiWrap()
        {
            // The pcall passes only the request, so the wrapper reports invalid arguments into
            // bad; the full call sets id through its success callback.
            LuaEnv env = Start(@"
local req = CS.PlayFab.ClientModels.LoginWithCustomIDRequest()
req.TitleId, req.CustomId, req.CreateAccount = 'T1', 'player-1', true
CS.PlayFab.PlayFabClientAPI.LoginWithCustomID(req, function(r) id = r.PlayFabId end, function(e) failed = e.ErrorMessage end)
local ok, e = pcall(CS.PlayFab.PlayFabClientAPI.LoginWithCustomID, req)
bad = e");
            Assert.Null(env.Global.Get<string>("failed"));
            Assert.False(string.IsNullOrEmpty(env.Global.Get<string>("id")));
            Assert.Contains("invalid arguments to PlayFab.PlayFabClientAPI.LoginWithCustomID", env.Global.Get<string>("bad"));
        }

        [Fact]
        public void SessionInvokeReportsLuaErrorMessage()
        {
            LuaEnv env = Start("function boom() error('table on fire') end");
            DelegateBridge bridge = (DelegateBridge)env.Global.Get<Action>("boom").Target;
            // The session is started before Invoke; once the Lua error is thrown, the lock check
            // shows this thread no longer holds luaEnvLock.
            bridge.InvokeSessionStart();
            LuaException e = Assert.Throws<LuaException>(() => bridge.Invoke(0));
            Assert.Contains("table on fire", e.Message);
            Assert.False(Monitor.IsEntered(env.luaEnvLock));
        }
    }
}
