using System.IO;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;

namespace Core.Util.AWSHelpers
{
    /// <summary>
    /// Moves files to and from the S3 bucket named by the S3BucketName app setting. The region and
    /// the endpoint come from the SDK's own settings (AWS_REGION, AWS_ENDPOINT_URL).
    /// </summary>
    public class S3Util
    {
        private readonly IAmazonS3 _client = new AmazonS3Client(new AmazonS3Config { ForcePathStyle = true });
        private readonly string _bucketName = ConfigurationManager.GetAppSetting("S3BucketName");

        /// <summary>
        /// Sends the whole stream from its start and leaves it open, so callers can upload the same
        /// stream again.
        /// </summary>
        public void TransferFile(Stream stream, string key)
        {
            new TransferUtility(_client).Upload(new TransferUtilityUploadRequest
            {
                InputStream = stream,
                BucketName = _bucketName,
                Key = key,
                AutoCloseStream = false,
                AutoResetStreamPosition = true
            });
        }

        public void TransferFile(string localPath, string key)
        {
            new TransferUtility(_client).Upload(localPath, _bucketName, key);
        }

        public void DeleteFile(string key)
        {
            _client.DeleteObject(_bucketName, key);
        }

        public byte[] DownloadFileToByteArray(string key)
        {
            using (GetObjectResponse response = _client.GetObject(_bucketName, key))
            using (MemoryStream memoryStream = new MemoryStream())
            {
                response.ResponseStream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }

        public void DownloadFile(string key, string localPath)
        {
            new TransferUtility(_client).Download(localPath, _bucketName, key);
        }
    }
}
