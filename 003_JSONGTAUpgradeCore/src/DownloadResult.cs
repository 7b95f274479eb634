/*
 * Per-file outcome that BatchHttpDownloader returns in input order.
 */
namespace JSON.GTA.Upgrade.Core
{
    /// <summary>
    /// 一个文件的下载结果
    /// </summary>
    public class DownloadResult
    {
        public bool Success { get; set; }
    }
}
