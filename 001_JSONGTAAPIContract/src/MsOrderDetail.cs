/*
 * Extends the order with its product lines, held in a list that starts empty at construction so
 * callers can add without a null check.
 */
using System.Collections.Generic;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 订单详情
    /// </summary>
    public class MsOrderDetail : MsOrder
    {
        private List<MsOrderProduct> _orderProducts;

        public MsOrderDetail()
        {
            _orderProducts = new List<MsOrderProduct>();
        }

        /// <summary>
        /// 产品
        /// </summary>
        public List<MsOrderProduct> OrderProducts
        {
            get
            {
                return _orderProducts;
            }
            set
            {
                // Stores the caller's list reference as given, so null is kept as is.
                _orderProducts = value;
            }
        }
    }
}
