namespace JSON.GTA.API.Contract.Entity.Collection
{
    /// <summary>
    /// 收藏信息
    /// </summary>
    public interface ICollectionInfo
    {
        /// <summary>
        /// 平台类型
        /// </summary>
        PlatFormType PlatFormType { get; set; }
        /// <summary>
        /// Url
        /// </summary>
        string Url { get; set; }
    }
}
