// Stand-in for the AWS Mobile SDK for Unity: the S3 requests and responses the code uses.
using System;
using System.Collections.Generic;
using System.IO;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Plain S3 request and response field holders; nothing here contacts S3.
    /// </summary>
    public class ListBucketsRequest
    {
    }

    public class S3Bucket
    {
        public string BucketName { get; set; }
        public DateTime CreationDate { get; set; }
    }

    public class ListBucketsResponse
    {
        public List<S3Bucket> Buckets { get; set; } = new List<S3Bucket>();
    }

    public class GetObjectRequest
    {
        public string BucketName { get; set; }
        public string Key { get; set; }
    }

    public class GetObjectResponse
    {
        public string BucketName { get; set; }
        public string Key { get; set; }
        public long ContentLength { get; set; }
        public Stream ResponseStream { get; set; }
    }

    public class PostObjectRequest
    {
        public string Bucket { get; set; }
        public string Key { get; set; }
        public Stream InputStream { get; set; }
        public S3CannedACL CannedACL { get; set; }
    }

    public class PostObjectResponse
    {
    }

    public class ListObjectsRequest
    {
        public string BucketName { get; set; }
    }

    public class S3Object
    {
        public string BucketName { get; set; }
        public string Key { get; set; }
        public long Size { get; set; }
    }

    public class ListObjectsResponse
    {
        public List<S3Object> S3Objects { get; set; } = new List<S3Object>();
    }

    public class KeyVersion
    {
        public string Key { get; set; }
    }

    public class DeleteObjectsRequest
    {
        public string BucketName { get; set; }
        public List<KeyVersion> Objects { get; set; } = new List<KeyVersion>();
    }

    public class DeletedObject
    {
        public string Key { get; set; }
    }

    public class DeleteObjectsResponse
    {
        public List<DeletedObject> DeletedObjects { get; set; } = new List<DeletedObject>();
    }
}
