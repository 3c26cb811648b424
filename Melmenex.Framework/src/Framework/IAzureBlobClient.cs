using System.Threading.Tasks;

using Azure.Storage.Blobs.Models;

using Microsoft.AspNetCore.Mvc;

namespace Melmenex.Framework;

/// <summary>
/// azure blob客户端接口
/// </summary>
public interface IAzureBlobClient
{
    /// <summary>
    /// 上传字符串
    /// </summary>
    Task<Azure.Response> UploadStringAsync(string groupName, string fileName, string data, System.Threading.CancellationToken token);

    /// <summary>
    /// 返回字符串
    /// </summary>
    Task<string> DownloadStringAsync(string groupName, string fileName, System.Threading.CancellationToken token);

    /// <summary>
    /// 删除文件
    /// </summary>
    Task DeleteFileAsync(string groupName, string fileName, System.Threading.CancellationToken token);

	/// <summary>
	/// 删除分组
	/// </summary>
	Task DeleteGroupAsync(string groupName, System.Threading.CancellationToken token);
}
