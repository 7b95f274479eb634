/*
 * Data contract for a captured product. It holds the capture type, source platform and URL, title,
 * category and category properties, SKU price rows, detail text and images, and keywords. It also
 * holds packaging dimensions, bulk settings and prices. Nested data uses ProductProperty and
 * SkuPriceProperty arrays, and only the DataMember-marked properties belong to the contract.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract.Entity.Collection
{
    [DataContract]
    public class CaptureProduct
    {
        [DataMember]
        public ImportType CaptureType { get; set; }
        [DataMember]
        public PlatFormType CaptureUrlType { get; set; }
        [DataMember]
        public string CaptureUrl { get; set; }
        [DataMember]
        public int ProductLocalId { get; set; }
        [DataMember]
        public string ProductID { get; set; }
        [DataMember]
        public string Subject { get; set; }
        [DataMember]
        public long CategoryId { get; set; }
        [DataMember]
        public string CategoryName { get; set; }
        /// <summary>
        /// Category properties use the same ProductProperty shape as FilterSkuPropertys and as the
        /// entries inside each SkuPriceProperty.
        /// </summary>
        [DataMember]
        public ProductProperty[] CagegoryProperty { get; set; }
        [DataMember]
        public SkuPriceProperty[] PriceSkuList { get; set; }
        [DataMember]
        public string ProductDeteil { get; set; }
        [DataMember]
        public string[] DeteilImage { get; set; }
        [DataMember]
        public string Keyword { get; set; }
        [DataMember]
        public string Productmorekeyword1 { get; set; }
        [DataMember]
        public string Productmorekeyword2 { get; set; }
        [DataMember]
        public string[] ProductImg { get; set; }
        [DataMember]
        public string ProductUnit { get; set; }
        [DataMember]
        public string[] ProductGroup { get; set; }
        /// <summary>
        /// IsPackSale and IsBulk are ints rather than bools, so whatever integers the caller sets
        /// are what get sent.
        /// </summary>
        [DataMember]
        public int IsPackSale { get; set; }
        [DataMember]
        public int PackSaleCount { get; set; }
        /// <summary>
        /// Dimensions and weight are doubles, and this type fixes no unit for them.
        /// </summary>
        [DataMember]
        public double PackageLength { get; set; }
        [DataMember]
        public double PackageWidth { get; set; }
        [DataMember]
        public double PackageHeigth { get; set; }
        [DataMember]
        public double ProductWeight { get; set; }
        [DataMember]
        public int IsBulk { get; set; }
        [DataMember]
        public int BulkMinQuautity { get; set; }
        [DataMember]
        public double BulkDisCount { get; set; }
        [DataMember]
        public double ProductPrice { get; set; }
        [DataMember]
        public double ActivityPrice { get; set; }
        [DataMember]
        public ProductProperty[] FilterSkuPropertys { get; set; }

    }
}
