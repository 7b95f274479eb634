namespace JSON.GTA.API.Contract.Entity.Collection
{
    /// <summary>
    /// 商品采集记录
    /// </summary>
    public class CollectionInfo : ICollectionInfo
    {
        /// <summary>
        /// 平台
        /// </summary>
        public PlatFormType PlatFormType { get; set; }


        /// <summary>
        /// 商品链接
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 基本信息
        /// </summary>
        public string BaseInfoHtml { get; set; }

        /// <summary>
        /// 详情
        /// </summary>
        public string DetailHtml { get; set; }
    }
}
