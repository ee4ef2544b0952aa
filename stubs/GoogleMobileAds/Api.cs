// Stand-in for the Google Mobile Ads plugin (old rewarded-video API): MobileAds, RewardBasedVideoAd, AdRequest, Reward.
using System;
using GooglePlayGames.OurUtils;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static bool Initialized { get; private set; }

        public static void Initialize(string appId)
        {
            Initialized = !string.IsNullOrEmpty(appId);
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class RewardBasedVideoAd
    {
        private static readonly RewardBasedVideoAd s_instance = new RewardBasedVideoAd();
        private bool m_loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public static RewardBasedVideoAd Instance
        {
            get { return s_instance; }
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                if (request == null || string.IsNullOrEmpty(adUnitId) || !MobileAds.Initialized)
                {
                    OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "Internal error" });
                    return;
                }
                m_loaded = true;
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded()
        {
            return m_loaded;
        }

        public void Show()
        {
            if (!m_loaded)
            {
                return;
            }
            m_loaded = false;
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                OnAdOpening?.Invoke(this, EventArgs.Empty);
                OnAdStarted?.Invoke(this, EventArgs.Empty);
                PlayGamesHelperObject.RunOnGameThread(() =>
                {
                    // Fixed reward, type "reward" and amount 1, with no ad shown; the real plugin
                    // plays the ad and passes its ad unit's reward.
                    OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
                    OnAdClosed?.Invoke(this, EventArgs.Empty);
                });
            });
        }

        public string MediationAdapterClassName()
        {
            // Fixed here; the real plugin names the mediation adapter class that loaded the ad.
            return "AdMob";
        }
    }
}
