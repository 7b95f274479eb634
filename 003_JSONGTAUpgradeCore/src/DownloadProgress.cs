/*
 * Per-URL progress report; BatchHttpDownloader caps in-flight values at 99.
 */
namespace JSON.GTA.Upgrade.Core
{
    /// <summary>
    /// 一个文件的下载进度，完成时为 100
    /// </summary>
    public class DownloadProgress
    {
        public string Url { get; set; }

        public int ProgressPercentage { get; set; }
    }
}
