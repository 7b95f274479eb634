using System.ComponentModel.DataAnnotations;


namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 下载状态类型
    /// </summary>
    public enum DownloadStatusType : byte
    {
        /// <summary>
        /// 未下载
        /// </summary>
        [Display(Name = "未下载")]
        unDownLoad = 0,

        /// <summary>
        /// 下载中
        /// </summary>
        [Display(Name = "下载中")]
        DownLoading = 1,

        /// <summary>
        /// 下载完成
        /// </summary>
        [Display(Name = "已下载")]
        DownLoaded = 2
    }
}
