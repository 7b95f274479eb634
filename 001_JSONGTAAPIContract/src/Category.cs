/*
 * Holds a product category whose Id and Name are checked in the constructor. Afterwards Id can
 * only be set inside the class, while Name, Sort (9999 unless assigned) and the two UTC timestamps
 * stay freely settable.
 */
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 商品分类
    /// </summary>
    [DataContract]
    public class Category
    {
        /// <param name="id">分类ID</param>
        /// <param name="name">分类名称</param>
        public Category(int id, string name)
        {
            // Zero is accepted; only negative IDs throw.
            if (id < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }

            // A null, empty or whitespace-only name raises ArgumentNullException.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            Id = id;
            // Trimming happens only here, so " Shoes " becomes "Shoes", but later assignments to
            // Name are stored as given.
            Name = name.Trim();
        }

        /// <summary>
        /// 类目ID
        /// </summary>
        [DataMember]
        public int Id { get; private set; }

        /// <summary>
        /// 排序
        /// </summary>
        [DataMember]
        public int? Sort { get; set; } = 9999;

        /// <summary>
        /// 类目名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [DataMember]
        public DateTime? CreatedTimeUtc { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        [DataMember]
        public DateTime? UpdatedTimeUtc { get; set; }
    }
}
