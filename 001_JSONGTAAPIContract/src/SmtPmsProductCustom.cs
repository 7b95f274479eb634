/*
 * Defines a filter for listing product customizations, plus the data contracts for a product's
 * custom homepage entries. ShopeeProductCustom ties a product id to an array of
 * ShopeeProductCustomSource items, each with a title, URI, remark and SortIndex. The filter
 * carries no contract attributes and holds shop, type, search and paging values, which nothing
 * here validates or applies.
 */
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 商品自主推广过滤器
    /// </summary>
    public class ProductCustomFilterInfo
    {
        public int ShopId { set; get; }
        /// <summary>
        /// 个性化类型
        /// </summary>
        public ProductCustomFilterInfoType Type { get; set; }
        /// <summary>
        /// Both a list of search values and a single value exist, and no code here decides which
        /// one takes precedence.
        /// </summary>
        public string[] SearchValues { set; get; }
        public string SearchValue { set; get; }
        /// <summary>
        /// No base index or range is enforced, and both paging values read as 0 when unset.
        /// </summary>
        public int PageIndex { set; get; }
        public int PageSize { set; get; }
    }

    [DataContract]
    public class ShopeeProductCustomSource
    {
        private string _title;
        [DataMember]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _uri;
        [DataMember]
        public string Uri
        {
            get { return _uri; }
            set { _uri = value; }
        }
        private string _remark;
        [DataMember]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// SortIndex is stored as given, and nothing here reorders SourceList by it.
        /// </summary>
        [DataMember]
        public int SortIndex { get; set; }
    }

    /// <summary>
    /// 商品主页个性化
    /// </summary>
    [DataContract]
    public class ShopeeProductCustom
    {
        private Int64 _productId;
        [DataMember]
        public Int64 ProductId
        {
            get { return _productId; }
            set { _productId = value; }
        }

        /// <summary>
        /// No default is assigned, so the array may be null as well as empty.
        /// </summary>
        private ShopeeProductCustomSource[] _sourceList;
        [DataMember]
        public ShopeeProductCustomSource[] SourceList
        {
            get { return _sourceList; }
            set { _sourceList = value; }
        }
    }
}
