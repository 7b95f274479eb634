/*
 * Records one member's report against a blacklist entry: the reporting member, the BlackListId it
 * refers to, the shop type, the chosen reason, free-text other reasons, the creation time and an
 * IsStatistics flag. Every property except IsStatistics raises PropertyChanged only when its value
 * differs; IsStatistics is an auto-property and changes silently. Every property is [DataMember].
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class BlackListRelate : INotifyPropertyChanged
    {
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        private int _memberId;
        private int _blackListId;
        /// <summary>
        /// The shop type here is a raw byte, whereas BlackList uses the ShopType enum, so moving a
        /// value between the two needs a cast.
        /// </summary>
        private byte _shopType;

        private ReportReasonsType _reportReasons;
        private string _otherReasons;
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
        public int MemberId
        {
            get { return _memberId; }
            set { if (_memberId != value) { _memberId = value; OnPropertyChanged("MemberId"); } }
        }
        [DataMember]
        public int BlackListId
        {
            get { return _blackListId; }
            set { if (_blackListId != value) { _blackListId = value; OnPropertyChanged("BlackListId"); } }
        }
        [DataMember]
        public byte ShopType
        {
            get { return _shopType; }
            set { if (_shopType != value) { _shopType = value; OnPropertyChanged("ShopType"); } }
        }
        [DataMember]
        public ReportReasonsType ReportReasons
        {
            get { return _reportReasons; }
            // Enums compare by their underlying value, so only choosing a different reason raises
            // ReportReasons.
            set { if (_reportReasons != value) { _reportReasons = value; OnPropertyChanged("ReportReasons"); } }
        }
        [DataMember]
        public string OtherReasons
        {
            get { return _otherReasons; }
            set { if (_otherReasons != value) { _otherReasons = value; OnPropertyChanged("OtherReasons"); } }
        }
        [DataMember]
        public DateTime? CreateTime
        {
            get { return _createTime; }
            set { if (_createTime != value) { _createTime = value; OnPropertyChanged("CreateTime"); } }
        }
        /// <summary>
        /// Setting this flag sends no change notice, unlike the properties above.
        /// </summary>
        [DataMember]
        public bool IsStatistics { get; set; }
    }
}
