// Stand-in for the Audience Network SDK: RewardedVideoAd and its bridge callbacks.
using System;
using GooglePlayGames.OurUtils;
using UnityEngine;

namespace AudienceNetwork
{
    /// <summary>
    /// Fakes a rewarded video with no network: LoadAd reports a load on a later game-thread run
    /// unless the placement id is empty, and Show reports an impression and, one run after, a
    /// close; no click is ever reported.
    /// </summary>
    public delegate void FBRewardedVideoAdBridgeCallback();
    public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);

    public class RewardedVideoAd : IDisposable
    {
        private bool m_loaded;
        private bool m_disposed;

        public FBRewardedVideoAdBridgeCallback RewardedVideoAdDidLoad;
        public FBRewardedVideoAdBridgeCallback RewardedVideoAdWillLogImpression;
        public FBRewardedVideoAdBridgeErrorCallback RewardedVideoAdDidFailWithError;
        public FBRewardedVideoAdBridgeCallback RewardedVideoAdDidClick;
        // The SDK's backing field: only what goes through the property's setter reaches the native bridge.
        public FBRewardedVideoAdBridgeCallback rewardedVideoAdDidClose;
        private FBRewardedVideoAdBridgeCallback m_bridgeDidClose;

        public FBRewardedVideoAdBridgeCallback RewardedVideoAdDidClose
        {
            get { return rewardedVideoAdDidClose; }
            set { rewardedVideoAdDidClose = m_bridgeDidClose = value; }
        }

        public RewardedVideoAd(string placementId)
        {
            PlacementId = placementId;
        }

        public string PlacementId { get; private set; }
        public GameObject RegisteredObject { get; private set; }

        public void Register(GameObject gameObject)
        {
            RegisteredObject = gameObject;
        }

        public bool LoadAd()
        {
            if (m_disposed)
            {
                return false;
            }
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                if (m_disposed)
                {
                    return;
                }
                if (string.IsNullOrEmpty(PlacementId))
                {
                    RewardedVideoAdDidFailWithError?.Invoke("Invalid placement id");
                    return;
                }
                m_loaded = true;
                RewardedVideoAdDidLoad?.Invoke();
            });
            return true;
        }

        public bool Show()
        {
            if (!m_loaded || m_disposed)
            {
                return false;
            }
            m_loaded = false;
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                RewardedVideoAdWillLogImpression?.Invoke();
                PlayGamesHelperObject.RunOnGameThread(() =>
                {
                    m_bridgeDidClose?.Invoke();
                });
            });
            return true;
        }

        public void Dispose()
        {
            m_disposed = true;
            m_loaded = false;
        }
    }
}
