// Stand-in for the AWS Mobile SDK for Unity: regions, the Unity initializer, credentials and callback results.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Amazon
{
    public class RegionEndpoint
    {
        private static readonly Dictionary<string, RegionEndpoint> s_regions = new Dictionary<string, RegionEndpoint>();

        public static readonly RegionEndpoint USEast1 = GetBySystemName("us-east-1");

        private RegionEndpoint(string systemName)
        {
            SystemName = systemName;
        }

        public string SystemName { get; private set; }

        public static RegionEndpoint GetBySystemName(string systemName)
        {
            lock (s_regions)
            {
                RegionEndpoint region;
                if (!s_regions.TryGetValue(systemName, out region))
                {
                    region = new RegionEndpoint(systemName);
                    s_regions.Add(systemName, region);
                }
                return region;
            }
        }
    }

    public static class UnityInitializer
    {
        public static GameObject AttachedObject { get; private set; }

        /// <summary>
        /// Here this only stores the object; the SDK also attaches its main-thread dispatcher to
        /// it.
        /// </summary>
        public static void AttachToGameObject(GameObject gameObject)
        {
            AttachedObject = gameObject;
        }
    }
}

namespace Amazon.Runtime
{
    public abstract class AWSCredentials
    {
    }

    public class BasicAWSCredentials : AWSCredentials
    {
        /// <summary>
        /// Both keys are dropped here, unlike the SDK, which keeps them to sign requests.
        /// </summary>
        public BasicAWSCredentials(string accessKey, string secretKey)
        {
        }
    }

    public class AmazonServiceException : Exception
    {
        public AmazonServiceException(string message) : base(message)
        {
        }
    }

    public class AmazonServiceResult<TRequest, TResponse>
    {
        public AmazonServiceResult(TRequest request, TResponse response, Exception exception)
        {
            Request = request;
            Response = response;
            Exception = exception;
        }

        public TRequest Request { get; private set; }
        public TResponse Response { get; private set; }
        public Exception Exception { get; private set; }
    }

    public delegate void AmazonServiceCallback<TRequest, TResponse>(AmazonServiceResult<TRequest, TResponse> result);
}
