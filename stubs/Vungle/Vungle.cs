// Stand-in for the Vungle SDK (old static API): Vungle and AdFinishedEventArgs.
using System;
using System.Collections.Generic;
using GooglePlayGames.OurUtils;

public class AdFinishedEventArgs : EventArgs
{
    public double TimeWatched { get; set; }
    public bool IsCompletedView { get; set; }
}

public static class Vungle
{
    private static readonly Dictionary<string, bool> s_placements = new Dictionary<string, bool>();
    private static bool s_initialized;

    public static event Action onInitializeEvent;
    public static event Action<string, bool> adPlayableEvent;
    public static event Action<string> onAdStartedEvent;
    public static event Action<string, AdFinishedEventArgs> onAdFinishedEvent;

    // A reset engine is a new process: no placement or listener carries over.
    static Vungle()
    {
        UnityEngine.EngineLoop.Resetting += () =>
        {
            s_placements.Clear();
            s_initialized = false;
            onInitializeEvent = null;
            adPlayableEvent = null;
            onAdStartedEvent = null;
            onAdFinishedEvent = null;
        };
    }

    public static void init(string appId, string[] placements)
    {
        s_placements.Clear();
        foreach (string placement in placements)
        {
            s_placements[placement] = false;
        }
        PlayGamesHelperObject.RunOnGameThread(() =>
        {
            s_initialized = !string.IsNullOrEmpty(appId);
            if (s_initialized)
            {
                onInitializeEvent?.Invoke();
            }
        });
    }

    public static void loadAd(string placementId)
    {
        PlayGamesHelperObject.RunOnGameThread(() =>
        {
            bool playable = s_initialized && placementId != null && s_placements.ContainsKey(placementId);
            if (playable)
            {
                s_placements[placementId] = true;
            }
            adPlayableEvent?.Invoke(placementId, playable);
        });
    }

    public static bool isAdvertAvailable(string placementId)
    {
        bool available;
        return placementId != null && s_placements.TryGetValue(placementId, out available) && available;
    }

    /// <summary>
    /// No ad is shown. A loaded placement reports a start and then a completed 30-second view on
    /// later game-thread callbacks, unlike the SDK, which displays the ad and reports what was
    /// actually watched.
    /// </summary>
    public static void playAd(string placementId)
    {
        if (!isAdvertAvailable(placementId))
        {
            return;
        }
        s_placements[placementId] = false;
        PlayGamesHelperObject.RunOnGameThread(() =>
        {
            onAdStartedEvent?.Invoke(placementId);
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                onAdFinishedEvent?.Invoke(placementId, new AdFinishedEventArgs { TimeWatched = 30, IsCompletedView = true });
            });
        });
    }
}
