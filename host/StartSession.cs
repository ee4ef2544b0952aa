// What the start needs around the program: the runnable start data, the patch server and the game server stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.Game;
using BRASABEX.UI;
using GameServer;
using UnityEngine;

namespace Host
{
    public sealed class StartSession : IDisposable
    {
        public readonly string DataDir;
        public readonly PatchServer Patch;
        public readonly TcpGameServer Game;
        readonly string m_Shipped;
        readonly Dictionary<string, string> m_Ports = new Dictionary<string, string>();

        // With freePorts the servers take free ports and the data's URLs and ports are rewritten to them (tests);
        // otherwise they listen on the ports the shipped config files name.
        public StartSession(string dataDir, bool freePorts, Action<string> log)
        {
            DataDir = Path.GetFullPath(dataDir);
            string repo = StartData.FindRepository();
            m_Shipped = StartData.ShippedStreamingAssets(repo);
            int http = StartData.HttpPort(m_Shipped);
            int game = StartData.GamePort(m_Shipped);
            Patch = new PatchServer(Path.Combine(DataDir, "PatchServer"), freePorts ? 0 : http) { Log = log };
            Game = new TcpGameServer(freePorts ? 0 : game) { Log = log };
            if (freePorts)
            {
                m_Ports[http.ToString()] = Patch.Port.ToString();
                m_Ports[game.ToString()] = Game.Port.ToString();
            }
            StartData.Build(StartData.PatchFolderSource(repo), Path.Combine(DataDir, "PatchServer"), m_Ports);
            Apply();
        }

        // Sets the engine's paths and writes the start data where the program reads it (it keeps the folder it
        // saw first, so that one is used).
        public void Apply()
        {
            FirstScene.SetPaths(DataDir);
            string streamingAssets = Utilities.GetStreamingAssetsPath();
            Application.streamingAssetsPath = streamingAssets;
            StartData.Build(m_Shipped, streamingAssets, m_Ports);
        }

        public static bool Launched
        {
            get { return Launcher.Inst.Status == EnumLauncherStatus.Done && Launcher.Inst.Result == EnumLauncherResult.Succeeded; }
        }

        // How far the launch got.
        public string Report()
        {
            return string.Format("Launcher {0}/{1}, patch {2}/{3}, GameMain {4}, CAppClient {5}, Lua {6}, UIManager {7}, game server connections {8}, patch server requests {9}",
                Launcher.Inst.Status, Launcher.Inst.Result, PatchMgr.Inst.Status, PatchMgr.Inst.Result,
                Up(GameMain.Inst != null), Up(CAppClient.Inst != null && CAppClient.IsRunning), Up(XLuaManager.GetLuaEnv() != null),
                Up(UIManager.instance != null), Game.Connections, Patch.Requests);
        }

        static string Up(bool up)
        {
            return up ? "up" : "down";
        }

        public void Dispose()
        {
            Patch.Dispose();
            Game.Dispose();
        }
    }
}
