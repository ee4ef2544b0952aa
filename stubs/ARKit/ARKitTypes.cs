// Stand-in for the Unity ARKit plugin (UnityEngine.XR.iOS): enums, points, camera state, anchors, world map, configuration.
using System;
using System.IO;

namespace UnityEngine.XR.iOS
{
    public enum ARWorldMappingStatus
    {
        ARWorldMappingStatusNotAvailable,
        ARWorldMappingStatusLimited,
        ARWorldMappingStatusExtending,
        ARWorldMappingStatusMapped
    }

    public enum ARTrackingStateReason
    {
        ARTrackingStateReasonNone,
        ARTrackingStateReasonInitializing,
        ARTrackingStateReasonExcessiveMotion,
        ARTrackingStateReasonInsufficientFeatures,
        ARTrackingStateReasonRelocalizing
    }

    [Flags]
    public enum UnityARSessionRunOption
    {
        ARSessionRunOptionResetTracking = 1,
        ARSessionRunOptionRemoveExistingAnchors = 2
    }

    [Flags]
    public enum ARHitTestResultType : long
    {
        ARHitTestResultTypeExistingPlaneUsingExtent = 16
    }

    public struct ARPoint
    {
        public double x;
        public double y;
    }

    public struct UnityARCamera
    {
        public ARWorldMappingStatus worldMappingStatus;
        public ARTrackingStateReason trackingReason;
    }

    public class ARPlaneAnchor
    {
        public string identifier;
        public Vector3 center;
        public Vector3 extent;
    }

    public struct ARKitWorldTrackingSessionConfiguration
    {
        public ARWorldMap worldMap;
    }

    // Serialized as a tag and six floats: center and extent.
    public class ARWorldMap
    {
        private const int Tag = 0x50414D57;

        public Vector3 center;
        public Vector3 extent;

        /// <summary>
        /// These bytes hold only a tag followed by center and extent as floats, 28 bytes in all,
        /// and SerializeFromByteArray gives null for any other buffer. The plugin's map serializes
        /// ARKit's native world map data instead.
        /// </summary>
        public byte[] SerializeToByteArray()
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(Tag);
                foreach (float f in new float[] { center.x, center.y, center.z, extent.x, extent.y, extent.z })
                {
                    writer.Write(f);
                }
                return stream.ToArray();
            }
        }

        public static ARWorldMap SerializeFromByteArray(byte[] data)
        {
            if (data == null || data.Length != 28 || BitConverter.ToInt32(data, 0) != Tag)
            {
                return null;
            }
            ARWorldMap map = new ARWorldMap();
            map.center = new Vector3(BitConverter.ToSingle(data, 4), BitConverter.ToSingle(data, 8), BitConverter.ToSingle(data, 12));
            map.extent = new Vector3(BitConverter.ToSingle(data, 16), BitConverter.ToSingle(data, 20), BitConverter.ToSingle(data, 24));
            return map;
        }
    }

    public class UnityARGeneratePlane : MonoBehaviour
    {
        public int DestroyCount { get; private set; }

        public void DestroyPlanes()
        {
            DestroyCount++;
        }
    }

    public class UnityARCameraManager : MonoBehaviour
    {
        public ARKitWorldTrackingSessionConfiguration sessionConfiguration;
    }
}
