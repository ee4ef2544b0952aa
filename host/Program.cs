// The host: does the engine's part for the first scene and runs frames.
//   dotnet run --project host [-- --seconds N] [--data DIR] [--fast]
// --seconds: stop after N seconds of game time (default: run until the program quits or Ctrl+C);
// --data: folder for the runnable start data and the persistent data (default: <temp>/brasabex-host);
// --fast: frames back to back (1 ms apart) instead of 30 per real second.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using BRASABEX.Engine;
using UnityEngine;

namespace Host
{
    public static class Program
    {
        const float FrameTime = 1f / 30f;

        public static int Main(string[] args)
        {
            float seconds = -1f;
            bool fast = false;
            string data = Path.Combine(Path.GetTempPath(), "brasabex-host");
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--seconds": seconds = float.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture); break;
                    case "--data": data = args[++i]; break;
                    case "--fast": fast = true; break;
                    default:
                        Console.Error.WriteLine("usage: host [--seconds N] [--data DIR] [--fast]");
                        return 2;
                }
            }

            bool stop = false;
            Console.CancelKeyPress += (o, e) =>
            {
                e.Cancel = true;
                stop = true;
            };
            using (StartSession session = new StartSession(data, false, Console.WriteLine))
            {
                Console.WriteLine("[host] data {0}; patch server http://127.0.0.1:{1}/; game server 127.0.0.1:{2}", session.DataDir, session.Patch.Port, session.Game.Port);
                FirstScene.Load();
                Stopwatch clock = Stopwatch.StartNew();
                string last = null;
                int frame = 0;
                while (!stop && !EngineLoop.QuitRequested && (seconds < 0f || frame * FrameTime < seconds))
                {
                    EngineLoop.Tick(FrameTime);
                    frame++;
                    string now = string.Format("launcher {0} {1}, patch {2} {3}", Launcher.Inst.Status, Launcher.Inst.Result, PatchMgr.Inst.Status, PatchMgr.Inst.Result);
                    if (now != last)
                    {
                        Console.WriteLine("[host] {0:0.00} s: {1}", Time.time, now);
                        last = now;
                    }
                    int ahead = (int)(frame * FrameTime * 1000f - clock.ElapsedMilliseconds);
                    Thread.Sleep(fast ? 1 : Math.Max(ahead, 0));
                }
                Console.WriteLine("[host] stopped after {0} frames ({1:0.0} s of game time){2}", frame, frame * FrameTime, EngineLoop.QuitRequested ? ", the program quit" : "");
                Console.WriteLine("[host] launch: {0} ({1})", StartSession.Launched ? "succeeded" : "not finished", session.Report());
                // The player closes: the program gets OnApplicationQuit and stops its threads.
                Application.Quit();
                return StartSession.Launched ? 0 : 1;
            }
        }
    }
}
