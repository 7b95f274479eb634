using System;

namespace JSON.GTA.API.Contract
{
    //阿里国际站 信用订单数据
    public class AeTradeRecord 
    {
        /// <summary>
        /// 订单ID
        /// </summary>  
        public long TradeNo { get; set; }

        /// <summary>
        /// 阿里旺旺账号
        /// </summary>
        public string TbNick { get; set; }

        /// <summary>
        /// 订单标题
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// 信用订单付款时间
        /// </summary>
        public DateTime? PaymentTime { get; set; }

        /// <summary>
        /// 有效期开始时间
        /// </summary>
        public DateTime? BeginTime { get; set; }

        /// <summary>
        /// /有效期结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 期数
        /// </summary>
        public byte? Qtd { get; set; }

        /// <summary>
        /// 时间单位
        /// </summary>
        public AeTradeUnit Unit { get; set; }

        /// <summary>
        /// 交易类型
        /// </summary>
        public AeTradeType TradeType { get; set; }

        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal? PaymentAmount { get; set; }

        /// <summary>
        /// 来源
        /// </summary>
        public byte Source { get; set; }
    }
}
