/*
 * Holds per-reason report tallies for a blacklist entry (open disputes, bad reviews, fraud, refund
 * requests, dishonour and other reasons) together with a numeric timestamp and an update time. The
 * counts are int?, so "no value" can be told apart from zero. Each setter raises PropertyChanged
 * with its own name only when the value changes. All properties are [DataMember], and BlackList
 * refers to one of these through _blackListSummary.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class BlackListSummary
        : INotifyPropertyChanged
    {
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        private int _seqId;
        private int? _disorderlyOpenDispute;
        private int? _maliciousBadReview;
        private int? _fraud;
        private int? _malignityApplicationForRefund;
        private int? _dishonour;
        private int? _otherReasons;
        /// <summary>
        /// Timestamp is a plain Int64 rather than a DateTime; nothing in this class converts
        /// between it and UpdateTime.
        /// </summary>
        private Int64 _timestamp;
        private DateTime? _updateTime;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_propertyChanged, value); }
            remove { _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value); }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        [DataMember]
        public int SeqId
        {
            get { return _seqId; }
            set { if (_seqId != value) { _seqId = value; OnPropertyChanged("SeqId"); } }
        }
        [DataMember]
        public int? DisorderlyOpenDispute
        {
            get { return _disorderlyOpenDispute; }
            // Lifted != on int? is true when exactly one side is null: null to 0 raises
            // DisorderlyOpenDispute, 0 to null raises it too, and null to null raises nothing. The
            // other counters follow the same rule.
            set { if (_disorderlyOpenDispute != value) { _disorderlyOpenDispute = value; OnPropertyChanged("DisorderlyOpenDispute"); } }
        }
        [DataMember]
        public int? MaliciousBadReview
        {
            get { return _maliciousBadReview; }
            set { if (_maliciousBadReview != value) { _maliciousBadReview = value; OnPropertyChanged("MaliciousBadReview"); } }
        }
        [DataMember]
        public int? Fraud
        {
            get { return _fraud; }
            set { if (_fraud != value) { _fraud = value; OnPropertyChanged("Fraud"); } }
        }
        [DataMember]
        public int? MalignityApplicationForRefund
        {
            get { return _malignityApplicationForRefund; }
            set { if (_malignityApplicationForRefund != value) { _malignityApplicationForRefund = value; OnPropertyChanged("MalignityApplicationForRefund"); } }
        }
        [DataMember]
        public int? Dishonour
        {
            get { return _dishonour; }
            set { if (_dishonour != value) { _dishonour = value; OnPropertyChanged("Dishonour"); } }
        }
        [DataMember]
        public int? OtherReasons
        {
            get { return _otherReasons; }
            set { if (_otherReasons != value) { _otherReasons = value; OnPropertyChanged("OtherReasons"); } }
        }
        [DataMember]
        public Int64 Timestamp
        {
            get { return _timestamp; }
            set { if (_timestamp != value) { _timestamp = value; OnPropertyChanged("Timestamp"); } }
        }
        [DataMember]
        public DateTime? UpdateTime
        {
            get { return _updateTime; }
            // The same nullable rule applies here: clearing a set time raises UpdateTime, and
            // repeating null does not.
            set { if (_updateTime != value) { _updateTime = value; OnPropertyChanged("UpdateTime"); } }
        }

    }
}
