// Stand-in for Google Play Games: PlayGamesHelperObject, the queue that brings SDK callbacks back to the game thread.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames.OurUtils
{
    public class PlayGamesHelperObject : MonoBehaviour
    {
        private static readonly List<Action> s_queue = new List<Action>();
        private static PlayGamesHelperObject s_instance;

        static PlayGamesHelperObject()
        {
            EngineLoop.Resetting += () =>
            {
                lock (s_queue)
                {
                    s_queue.Clear();
                }
            };
        }

        public static void RunOnGameThread(Action action)
        {
            // Null is ignored here; the real plugin throws ArgumentNullException.
            if (action == null)
            {
                return;
            }
            lock (s_queue)
            {
                s_queue.Add(action);
            }
            // Made on first use here; the real plugin makes it only in CreateObject.
            if (s_instance == null)
            {
                GameObject go = new GameObject("PlayGamesHelperObject");
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<PlayGamesHelperObject>();
            }
        }

        private void Update()
        {
            Action[] actions;
            lock (s_queue)
            {
                actions = s_queue.ToArray();
                s_queue.Clear();
            }
            foreach (Action action in actions)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
