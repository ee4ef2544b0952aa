// Stand-in for the AWS Mobile SDK for Unity: the S3 client, keeping each bucket as a folder under StorageRoot.
using System;
using System.Collections.Generic;
using System.IO;
using Amazon.Runtime;
using Amazon.S3.Model;
using GooglePlayGames.OurUtils;

namespace Amazon.S3
{
    public class S3CannedACL
    {
        public static readonly S3CannedACL Private = new S3CannedACL("private");
        public static readonly S3CannedACL PublicReadWrite = new S3CannedACL("public-read-write");

        public S3CannedACL(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }

    public interface IAmazonS3
    {
        void ListBucketsAsync(ListBucketsRequest request, AmazonServiceCallback<ListBucketsRequest, ListBucketsResponse> callback);
        void GetObjectAsync(string bucketName, string key, AmazonServiceCallback<GetObjectRequest, GetObjectResponse> callback);
        void PostObjectAsync(PostObjectRequest request, AmazonServiceCallback<PostObjectRequest, PostObjectResponse> callback);
        void ListObjectsAsync(ListObjectsRequest request, AmazonServiceCallback<ListObjectsRequest, ListObjectsResponse> callback);
        void DeleteObjectsAsync(DeleteObjectsRequest request, AmazonServiceCallback<DeleteObjectsRequest, DeleteObjectsResponse> callback);
    }

    public class AmazonS3Client : IAmazonS3
    {
        // Folder holding one folder per bucket; the host or a test sets it. Null means <temp>/S3.
        public static string StorageRoot;

        /// <summary>
        /// Credentials and region are only stored here. Nothing is signed or sent over the network
        /// as in the SDK; every call works on local files.
        /// </summary>
        public AmazonS3Client(AWSCredentials credentials, RegionEndpoint region)
        {
            Credentials = credentials;
            Region = region;
        }

        public AWSCredentials Credentials { get; private set; }
        public RegionEndpoint Region { get; private set; }

        private static string Root
        {
            get { return Path.GetFullPath(StorageRoot ?? Path.Combine(Path.GetTempPath(), "S3")); }
        }

        private static string BucketPath(string bucket)
        {
            // Bucket names are checked only for being empty, holding a slash or being a dot
            // segment, far fewer rules than S3 sets for them.
            if (string.IsNullOrEmpty(bucket) || bucket.IndexOfAny(new[] { '/', '\\' }) >= 0 || bucket == "." || bucket == "..")
            {
                throw new AmazonServiceException("InvalidBucketName: " + bucket);
            }
            return Path.Combine(Root, bucket);
        }

        private static string ObjectPath(string bucket, string key)
        {
            string bucketPath = BucketPath(bucket);
            string path = Path.GetFullPath(Path.Combine(bucketPath, key ?? string.Empty));
            if (string.IsNullOrEmpty(key) || !path.StartsWith(bucketPath + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                throw new AmazonServiceException("InvalidKey: " + key);
            }
            return path;
        }

        /// <summary>
        /// The work runs at once on the calling thread and only the callback is queued to the game
        /// thread, whereas the SDK sends the request and calls back later. Any exception, including
        /// local file errors, goes into the result.
        /// </summary>
        private static void Answer<TRequest, TResponse>(TRequest request, Func<TResponse> work, AmazonServiceCallback<TRequest, TResponse> callback)
            where TResponse : class
        {
            TResponse response = null;
            Exception exception = null;
            try
            {
                response = work();
            }
            catch (Exception e)
            {
                exception = e;
            }
            if (callback != null)
            {
                PlayGamesHelperObject.RunOnGameThread(() => callback(new AmazonServiceResult<TRequest, TResponse>(request, response, exception)));
            }
        }

        public void ListBucketsAsync(ListBucketsRequest request, AmazonServiceCallback<ListBucketsRequest, ListBucketsResponse> callback)
        {
            Answer(request, () =>
            {
                ListBucketsResponse response = new ListBucketsResponse();
                if (Directory.Exists(Root))
                {
                    foreach (string dir in Directory.GetDirectories(Root))
                    {
                        response.Buckets.Add(new S3Bucket { BucketName = Path.GetFileName(dir), CreationDate = Directory.GetCreationTimeUtc(dir) });
                    }
                }
                return response;
            }, callback);
        }

        public void GetObjectAsync(string bucketName, string key, AmazonServiceCallback<GetObjectRequest, GetObjectResponse> callback)
        {
            GetObjectRequest request = new GetObjectRequest { BucketName = bucketName, Key = key };
            Answer(request, () =>
            {
                string path = ObjectPath(bucketName, key);
                if (!File.Exists(path))
                {
                    throw new AmazonServiceException("NoSuchKey: " + key);
                }
                byte[] data = File.ReadAllBytes(path);
                return new GetObjectResponse { BucketName = bucketName, Key = key, ContentLength = data.Length, ResponseStream = new MemoryStream(data) };
            }, callback);
        }

        public void PostObjectAsync(PostObjectRequest request, AmazonServiceCallback<PostObjectRequest, PostObjectResponse> callback)
        {
            Answer(request, () =>
            {
                string path = ObjectPath(request.Bucket, request.Key);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (Stream input = request.InputStream)
                using (FileStream output = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    input.CopyTo(output);
                }
                return new PostObjectResponse();
            }, callback);
        }

        public void ListObjectsAsync(ListObjectsRequest request, AmazonServiceCallback<ListObjectsRequest, ListObjectsResponse> callback)
        {
            Answer(request, () =>
            {
                string bucketPath = BucketPath(request.BucketName);
                if (!Directory.Exists(bucketPath))
                {
                    throw new AmazonServiceException("NoSuchBucket: " + request.BucketName);
                }
                ListObjectsResponse response = new ListObjectsResponse();
                List<string> files = new List<string>(Directory.GetFiles(bucketPath, "*", SearchOption.AllDirectories));
                // Every key comes back in one response, in ordinal order; S3 pages listings at
                // 1000 keys.
                files.Sort(StringComparer.Ordinal);
                foreach (string file in files)
                {
                    string key = Path.GetRelativePath(bucketPath, file).Replace(Path.DirectorySeparatorChar, '/');
                    response.S3Objects.Add(new S3Object { BucketName = request.BucketName, Key = key, Size = new FileInfo(file).Length });
                }
                return response;
            }, callback);
        }

        public void DeleteObjectsAsync(DeleteObjectsRequest request, AmazonServiceCallback<DeleteObjectsRequest, DeleteObjectsResponse> callback)
        {
            Answer(request, () =>
            {
                DeleteObjectsResponse response = new DeleteObjectsResponse();
                foreach (KeyVersion version in request.Objects)
                {
                    File.Delete(ObjectPath(request.BucketName, version.Key));
                    response.DeletedObjects.Add(new DeletedObject { Key = version.Key });
                }
                return response;
            }, callback);
        }
    }
}
