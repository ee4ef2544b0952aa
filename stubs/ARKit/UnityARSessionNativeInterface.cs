// Stand-in for the Unity ARKit plugin (UnityEngine.XR.iOS): the AR session, its events and hit tests.
using System;
using System.Collections.Generic;
using GooglePlayGames.OurUtils;

namespace UnityEngine.XR.iOS
{
    public class UnityARSessionNativeInterface
    {
        private static UnityARSessionNativeInterface s_session;

        // Raised by the device side (the host or a test), as the native plugin does.
        public static Action<UnityARCamera> ARFrameUpdatedEvent;
        public static Action<ARPlaneAnchor> ARAnchorAddedEvent;
        public static Action<ARPlaneAnchor> ARAnchorUpdatedEvent;
        public static Action<ARPlaneAnchor> ARAnchorRemovedEvent;
        public static bool ARSessionShouldAttemptRelocalization;

        private readonly List<string> m_removedAnchors = new List<string>();

        public bool Running { get; private set; }
        public ARKitWorldTrackingSessionConfiguration Configuration { get; private set; }
        public UnityARSessionRunOption RunOptions { get; private set; }
        public IList<string> RemovedAnchors { get { return m_removedAnchors; } }

        // What the device would find; the host or a test fills it.
        public List<ARHitTestResult> HitTestResults = new List<ARHitTestResult>();

        public static UnityARSessionNativeInterface GetARSessionNativeInterface()
        {
            if (s_session == null)
            {
                s_session = new UnityARSessionNativeInterface();
            }
            return s_session;
        }

        public void RunWithConfigAndOptions(ARKitWorldTrackingSessionConfiguration config, UnityARSessionRunOption runOptions)
        {
            Configuration = config;
            RunOptions = runOptions;
            Running = true;
        }

        public void RemoveUserAnchor(string anchorId)
        {
            m_removedAnchors.Add(anchorId);
        }

        public void GetCurrentWorldMapAsync(Action<ARWorldMap> onComplete)
        {
            ARWorldMap map = Running ? (Configuration.worldMap ?? new ARWorldMap()) : null;
            PlayGamesHelperObject.RunOnGameThread(() => onComplete(map));
        }

        /// <summary>
        /// The point and types arguments are ignored. A running session returns a copy of
        /// HitTestResults and a stopped one an empty list, while the plugin asks ARKit to hit-test
        /// at that screen point.
        /// </summary>
        public List<ARHitTestResult> HitTest(ARPoint point, ARHitTestResultType types)
        {
            return Running ? new List<ARHitTestResult>(HitTestResults) : new List<ARHitTestResult>();
        }
    }

    public struct ARHitTestResult
    {
        public ARHitTestResultType type;
        public Matrix4x4 worldTransform;
    }

    public static class UnityARMatrixOps
    {
        public static Vector3 GetPosition(Matrix4x4 matrix)
        {
            return new Vector3(matrix.m03, matrix.m13, matrix.m23);
        }

        public static Quaternion GetRotation(Matrix4x4 matrix)
        {
            return matrix.rotation;
        }
    }
}
