using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 订单
    /// </summary>
    public class MsOrder : INotifyPropertyChanged
    {
        /// <summary>
        /// Handlers stay out of binary serialization. Screen subscribers are not written with the
        /// order, and a deserialized order starts with no listeners.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// 属性变化事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Explicit add and remove are needed so the backing field can carry NonSerialized. A
            // field-like event would not allow that.
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        /// <summary>
        /// 属性变化
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the field is null, so nothing is raised. Setting properties on
            // an order with no screen attached is allowed.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        [DataMember]
        public long Id { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        [DataMember]
        public string OrderId { get; set; }

        /// <summary>
        /// 会员ID
        /// </summary>
        [DataMember]
        public int MemberId { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        [DataMember]
        public int ShopId { get; set; }

        /// <summary>
        /// 店铺信息
        /// </summary>
        [IgnoreDataMember]
        public MsShop ShopInfo { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [DataMember]
        public short OrderStatus { get; set; }

        /// <summary>
        /// 状态展示
        /// </summary>
        public MsBasicDatas OrderStatu { get; set; }

        /// <summary>
        /// 能否包装
        /// </summary>
        [DataMember]
        public bool CanPack { get; set; }

        /// <summary>
        /// 已完成订单
        /// </summary>
        [DataMember]
        public bool IsFinish { get; set; }

        /// <summary>
        /// 包装状态
        /// </summary>
        [DataMember]
        public MsPackStatus PackStatus { get; set; }

        /// <summary>
        /// 交易开始时间
        /// </summary>
        [DataMember]
        public DateTime? BeginTime { get; set; }

        /// <summary>
        /// 支付时间
        /// </summary>
        [DataMember]
        public DateTime? PayTime { get; set; }

        /// <summary>
        /// 截止到期时间
        /// </summary>
        [DataMember]
        public DateTime? ExpirationTime { get; set; }

        /// <summary>
        /// 交易完成时间
        /// </summary>
        [DataMember]
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 币种 1 人民币 2 美元
        /// </summary>
        [DataMember]
        public short? Currency { get; set; }

        /// <summary>
        /// 订单金额
        /// </summary>
        [DataMember]
        public decimal? OrderAmount { get; set; }

        /// <summary>
        /// 支付金额
        /// </summary>
        [DataMember]
        public decimal? PayAmount { get; set; }

        /// <summary>
        /// 物流费
        /// </summary>
        [DataMember]
        public decimal? LogisticsAmount { get; set; }

        /// <summary>
        /// 支付方式 1 1 支付宝 2 微信 3 pp 4 Wire2 Wire
        /// </summary>
        [DataMember]
        public short? PaymentType { get; set; }

        /// <summary>
        /// 保证金费率 50 对应 5
        /// </summary>
        [DataMember]
        public short? EscrowFeeRate { get; set; }

        /// <summary>
        /// 买家ID
        /// </summary>
        [DataMember]
        public string BuyerId { get; set; }

        /// <summary>
        /// 买家用户名
        /// </summary>
        [DataMember]
        public string BuyerName { get; set; }

        /// <summary>
        /// 买家国家
        /// </summary>
        [DataMember]
        public string BuyerCountry { get; set; }

        /// <summary>
        /// 买家邮箱
        /// </summary>
        [DataMember]
        public string BuyerEmail { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [DataMember]
        public string ContactName { get; set; }

        /// <summary>
        /// 街区1
        /// </summary>
        [DataMember]
        public string Street1 { get; set; }

        /// <summary>
        /// 街区2
        /// </summary>
        [DataMember]
        public string Street2 { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        [DataMember]
        public string City { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        [DataMember]
        public string Province { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        [DataMember]
        public string Country { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        [DataMember]
        public string Postcode { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        [DataMember]
        public string Mobile { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        [DataMember]
        public string Tel { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [DataMember]
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Events are raised only on a real change. Setting the same value again raises
                // neither PropertyChanged nor IsSelectChange, which stops two-way bindings from
                // bouncing values back and forth.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    // PropertyChanged is raised before IsSelectChange. The bound screen already
                    // shows the new state when selection listeners run, and those listeners can
                    // read IsSelected as already updated.
                    OnPropertyChanged("IsSelected");
                    OnSelectedChange();
                }
            }
        }

        /// <summary>
        /// Raised after IsSelected flips, in either direction. Listeners must read IsSelected to
        /// know whether the order was selected or cleared.
        /// </summary>
        public event EventHandler IsSelectChange;

        private void OnSelectedChange()
        {
            if (IsSelectChange != null)
            {
                // The event args are always null here. Handlers must not read members of e.
                IsSelectChange(this, null);
            }
        }
    }
}
