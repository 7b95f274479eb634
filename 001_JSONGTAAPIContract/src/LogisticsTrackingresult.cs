/*
 * Carries one parcel-tracking result as a data contract: order and shop ids, tracking number,
 * free-text details and package status. Each property only wraps its own private field. No checks
 * or conversions are made, so any value, including a null string, is stored and serialized as
 * given.
 */
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class LogisticsTrackingresult
    {
        /// <summary>
        /// The explicit 0 equals the Int64 default, so an OrderId that is never set reads as 0.
        /// </summary>
        private Int64 _orderId = 0;
        [DataMember]
        public Int64 OrderId
        {
            get { return _orderId; }
            set { _orderId = value; }
        }

        private string _shopName;
        [DataMember]
        public string ShopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }

        private int _shopId = 0;
        [DataMember]
        public int ShopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        private string _trackingNumber;
        [DataMember]
        public string TrackingNumber
        {
            get { return _trackingNumber; }
            set { _trackingNumber = value; }
        }

        private string _details;
        [DataMember]
        public string Details
        {
            get { return _details; }
            set { _details = value; }
        }

        /// <summary>
        /// Status is free text, and nothing here limits it to a fixed set of values.
        /// </summary>
        private string _packageStatus;
        [DataMember]
        public string PackageStatus
        {
            get { return _packageStatus; }
            set { _packageStatus = value; }
        }
    }
}
