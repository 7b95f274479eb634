/*
 * Records one product in a stock-clearance task: member, product, original quantity, the actual
 * counted quantity, operator, active flag, creation time and product details. Only
 * RealityProductQuantity raises PropertyChanged, so only edits to the actual count reach
 * listeners. The other properties are plain auto-properties.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 清库产品
    /// </summary>
    public class LiquidationProducts : INotifyPropertyChanged
    {
        /// <summary>
        /// NonSerialized keeps subscribers out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// 标识
        /// </summary>
        [DataMember]
        public long SeqId { get; set; }

        /// <summary>
        /// 会员Id
        /// </summary>
        [DataMember]
        public int MemberId { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        [DataMember]
        public long ProductId { get; set; }

        /// <summary>
        /// 商品实际库存
        /// </summary>
        [DataMember]
        public int? RealityProductQuantity
        {
            get
            {
                return _realityProductQuantity;
            }
            set
            {
                // Null and 0 differ for int?, so entering 0 where no count was set still raises
                // the event.
                if(_realityProductQuantity != value)
                {
                    _realityProductQuantity = value;
                    OnPropertyChanged(nameof(RealityProductQuantity));
                }
            }
        }

        /// <summary>
        /// 原始库存
        /// </summary>
        [DataMember]
        public int OriginalQuantity { get; set; }

        /// <summary>
        /// 操作者
        /// </summary>
        [DataMember]
        public string Operator { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 商品信息
        /// </summary>
        [DataMember]
        public Product ProductInfo { get; set; }

        /// <summary>
        /// This backing field for RealityProductQuantity is declared after its property. It starts
        /// null until a count is assigned.
        /// </summary>
        private int? _realityProductQuantity;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // A null-conditional call, so raising with no subscribers does nothing.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
