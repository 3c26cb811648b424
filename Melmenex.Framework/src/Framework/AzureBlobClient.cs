/*
 * Stores and reads text files in Azure Blob Storage. Each group name maps to a blob container and
 * each file name to a blob inside it. The class builds one BlobServiceClient from the configured
 * connection string in its constructor and reuses it for every call. An upload creates its
 * container on first use. Reads and deletes first check that the container and blob exist; when
 * either is missing they return null or simply return.
 */
using System;
using System.Buffers;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Azure;
using Azure.Storage.Blobs;

namespace Melmenex.Framework
{
    public interface IAzureBlobClient
    {
        Task<Response> UploadStringAsync(string groupName, string fileName, string data, CancellationToken token);

        Task<string> DownloadStringAsync(string groupName, string fileName, CancellationToken token);

        Task DeleteFileAsync(string groupName, string fileName, CancellationToken token); // will not throw exception when file not exist

        Task DeleteGroupAsync(string groupName, CancellationToken token); // will not throw exception when group not exist

    }
    public class AzureBlobClient : IAzureBlobClient
    {
        /// <summary>
        /// Kept only to build _blobClient in the constructor; no other method reads it.
        /// </summary>
        private string _connectionString;

        private BlobServiceClient _blobClient;

        public AzureBlobClient(StorageOptions storageOptions)
        {
            _connectionString = storageOptions.AzureBlobConnectionString;

            _blobClient = new BlobServiceClient(_connectionString);
        }

        public async Task<Response> UploadStringAsync(string groupName, string fileName, string data, CancellationToken token)
        {
            // A null or empty string uploads nothing, and the caller receives a null Response
            // instead of an empty blob.
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }
            var group = _blobClient.GetBlobContainerClient(groupName);
            if (!await group.ExistsAsync(token))
                await group.CreateAsync(Azure.Storage.Blobs.Models.PublicAccessType.BlobContainer, null, null, token);

            using var jsonStream = new MemoryStream();
            // The text is encoded as UTF-8, which is the encoding DownloadContentAsync's ToString
            // decodes on the way back.
            await jsonStream.WriteAsync(Encoding.UTF8.GetBytes(data));
            // WriteAsync leaves the position at the end of the stream; without this rewind
            // UploadAsync would read zero bytes.
            jsonStream.Seek(0, SeekOrigin.Begin);

            var fileService = group.GetBlobClient(fileName);
            // Overwrite is true, so an existing blob with the same name is replaced rather than
            // causing an error.
            return (await fileService.UploadAsync(jsonStream, true, token)).GetRawResponse();
        }

        public async Task<string> DownloadStringAsync(string groupName, string fileName, CancellationToken token)
        {
            var group = _blobClient.GetBlobContainerClient(groupName);
            // Null here means "not found" for either the container or the blob, so callers cannot
            // tell the two cases apart.
            if (!await group.ExistsAsync(token))
                return null;

            var fileService = group.GetBlobClient(fileName);
            if (!await fileService.ExistsAsync(token))
            {
                return null;
            }

            // Content is BinaryData, and ToString decodes it as UTF-8, which mirrors the encoding
            // used by UploadStringAsync.
            return (await fileService.DownloadContentAsync(token)).Value.Content.ToString();
        }

        public async Task DeleteFileAsync(string groupName, string fileName, CancellationToken token)
        {
            var group = _blobClient.GetBlobContainerClient(groupName);
            if (!await group.ExistsAsync(token))
                return;

            var fileService = group.GetBlobClient(fileName);
            if (!await fileService.ExistsAsync(token))
                return;

            // DeleteSnapshotsOption.None targets only the base blob, and no access conditions are
            // sent.
            await fileService.DeleteAsync(Azure.Storage.Blobs.Models.DeleteSnapshotsOption.None, null, token);
        }

        public async Task DeleteGroupAsync(string groupName, CancellationToken token)
        {
            var group = _blobClient.GetBlobContainerClient(groupName);
            if (!await group.ExistsAsync(token))
                return;

            // Deleting a container removes every blob in it, not just files written through this
            // class.
            await group.DeleteAsync(null, token);
        }
    }
}
