/*
 * Holds one buyer's profile and trade history as a data contract with short serialized names (type
 * B, members ID, BLI, BN and so on). Only BuyerLevel raises PropertyChanged. The other properties
 * are auto-properties and notify nothing. BuyerLevel, GroupNames and IssueRatio carry no
 * DataMember, so they are not serialized. The first two stay null after deserialization, and
 * IssueRatio is worked out from PayCount and IssueCount on every read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 买家【高优】
    /// </summary>
    [DataContract(Name = "B")]
    public class SmtBuyer2 : INotifyPropertyChanged
    {
        /// <summary>
        /// The field: target puts NonSerialized on the event's backing field, so attached handlers
        /// are not carried into binary serialization of the buyer.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 客户类型-关注标签
        /// </summary>
        private string _buyerLevel;

        /// <summary>
        /// This is virtual so a subclass can add work around the notification. The name passed in
        /// must match the property exactly for bindings to react.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raising the event with no subscribers would throw NullReferenceException, so the
            // code checks for subscribers first.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 客户ID
        /// </summary>
        [DataMember(Name = "ID")]
        public long BuyerId { get; set; }


        /// <summary>
        /// 客户登录邮件
        /// </summary>
        [DataMember(Name = "BLI")]
        public string BuyerLoginId { get; set; }

        /// <summary>
        /// 客户昵称
        /// </summary>
        [DataMember(Name = "BN")]
        public string BuyerName { get; set; }

        /// <summary>
        /// 客户国家简称
        /// </summary>
        [DataMember(Name = "BC")]
        public string BuyerCountry { get; set; }

        /// <summary>
        /// 客户邮箱
        /// </summary>
        [DataMember(Name = "BE")]
        public string BuyerEmail { get; set; }

        /// <summary>
        /// 客户最后的订单ID
        /// </summary>
        [DataMember(Name = "LOI")]
        public Int64 LastOrderId { get; set; }
        /// <summary>
        /// 客户最后的创建时间
        /// </summary>
        [DataMember(Name = "LGC")]
        public DateTime? LastGmtCreate { get; set; }

        /// <summary>
        /// 交易记录：交易总金额
        /// </summary>
        [DataMember(Name = "TA")]
        public decimal TotalAmount { get; set; }

        /// <summary>
        /// 交易记录：总下单数
        /// </summary>
        [DataMember(Name = "TC")]
        public Int32 TotalCount { get; set; }

        /// <summary>
        /// 交易记录：首次付款总金额
        /// </summary>
        [DataMember(Name = "PA")]
        public decimal PayAmount { get; set; }

        /// <summary>
        /// 交易记录：首次付款总订单数
        /// </summary>
        [DataMember(Name = "PC")]
        public Int32 PayCount { get; set; }

        /// <summary>
        /// 交易记录：首次付款发起退款退货的金额
        /// </summary>
        [DataMember(Name = "IA")]
        public decimal IssueAmount { get; set; }

        /// <summary>
        /// 交易记录：首次付款发起退款退货的的订单数
        /// </summary>
        [DataMember(Name = "IC")]
        public Int32 IssueCount { get; set; }

        /// <summary>
        /// 客户等级，1-5
        /// </summary>
        [DataMember(Name = "LS")]
        public Byte LevelScore { get; set; }

        /// <summary>
        /// 客户等级，一般客户-重要客户-VIP客户
        /// </summary>
        public string BuyerLevel
        {
            get
            {
                return _buyerLevel;
            }
            set
            {
                // An unchanged value skips both the store and the event, so setting the same label
                // twice raises one notification. Null to null is skipped too.
                if (this._buyerLevel != value)
                {
                    this._buyerLevel = value;
                    // The event is raised after the field is updated, so handlers that read
                    // BuyerLevel see the new value.
                    this.OnPropertyChanged("BuyerLevel");
                }
            }
        }

        /// <summary>
        /// 分组
        /// </summary>
        [DataMember(Name = "GI")]
        public List<int> GroupIds { get; set; }

        /// <summary>
        /// 分组名称
        /// </summary>
        public string GroupNames { get; set; }

        /// <summary>
        /// 退货率
        /// </summary>
        public decimal IssueRatio
        {
            get
            {
                // A buyer with no first-payment orders gets 0 instead of a division-by-zero
                // exception.
                if (this.PayCount == 0)
                    return decimal.Zero;

                // Casting to decimal before dividing avoids integer division: 1 issue out of 3
                // paid orders gives 0.3333… rather than 0. No rounding is applied.
                return (decimal)this.IssueCount / this.PayCount;
            }

        }

    }
}
