/*
 * Holds one product's inventory summary for a member over a numbered period. It pairs sales,
 * purchase and stock-movement counts with the product's SKU, image, name and link, and has no
 * constructor logic or checks.
 */
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    public class InventorySummary
    {
        /// <summary>
        /// 商家标识
        /// </summary>
        [DataMember]
        public int MemberId { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [DataMember]
        public long ProductId { get; set; }

        /// <summary>
        /// 周期数
        /// </summary>
        [DataMember]
        public int TimeQuantum { get; set; }

        /// <summary>
        /// 销售数量
        /// </summary>
        [DataMember]
        public int Sales { get; set; }

        /// <summary>
        /// 进货量
        /// </summary>
        [DataMember]
        public int Impory { get; set; }

        /// <summary>
        /// 进出库量
        /// </summary>
        [DataMember]
        public int InOutStockQuantity { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// These four text fields describe the product named by ProductId alongside the figures.
        /// </summary>
        [DataMember]
        public string Sku { get; set; }

        [DataMember]
        public string ImageUrl { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Url { get; set; }
    }
}
