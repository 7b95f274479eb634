/*
 * Represents one blacklisted buyer for a shop type, with the number of reports made and the
 * creation time, and links to its address, a report relation and a summary of report counts.
 * Scalar properties raise PropertyChanged only on a real change, while the three linked objects
 * are auto-properties that raise nothing when replaced. All members carry [DataMember], and the
 * linked ones are serialized under their underscore-prefixed names.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class BlackList : INotifyPropertyChanged
    {
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        private int _seqId;
        private int _summarySeqId;
        private ShopType _shopType;
        private string _buyerId;
        private int _reportTotalCount;
        private DateTime? _createTime;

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
        public int SummarySeqId
        {
            get { return _summarySeqId; }
            set { if (_summarySeqId != value) { _summarySeqId = value; OnPropertyChanged("SummarySeqId"); } }
        }
        [DataMember]
        public ShopType ShopType
        {
            get { return _shopType; }
            set { if (_shopType != value) { _shopType = value; OnPropertyChanged("ShopType"); } }
        }
        [DataMember]
        public string BuyerId
        {
            get { return _buyerId; }
            set { if (_buyerId != value) { _buyerId = value; OnPropertyChanged("BuyerId"); } }
        }
        [DataMember]
        public int ReportTotalCount
        {
            get { return _reportTotalCount; }
            set { if (_reportTotalCount != value) { _reportTotalCount = value; OnPropertyChanged("ReportTotalCount"); } }
        }
        [DataMember]
        public DateTime? CreateTime
        {
            get { return _createTime; }
            // For DateTime?, the != operator treats two nulls as equal and a null against a value
            // as different, so clearing a set time raises CreateTime, while setting null over null
            // does not.
            set { if (_createTime != value) { _createTime = value; OnPropertyChanged("CreateTime"); } }
        }

        /// <summary>
        /// Replacing any of these three objects sends no change notice; views bound through them
        /// only see changes that the linked object raises itself.
        /// </summary>
        [DataMember]
        public BlackAddressInfo _blackAddressInfo { get; set; }
        [DataMember]
        public BlackListRelate _blackListRelate { get; set; }
        [DataMember]
        public BlackListSummary _blackListSummary { get; set; }

    }
}
