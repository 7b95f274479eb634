/*
 * Holds the address and contact details of one blacklist entry (contact, buyer name, street, city,
 * province, country, two phone fields and postcode), keyed by SeqId and BlackSeqId. It is a
 * DataContract in which all eleven properties are [DataMember], so they are what the DataContract
 * serializer writes, while the handler field is not. Each setter stores a value and raises
 * PropertyChanged with its own name only when the value differs, so assigning the same text twice
 * raises once. BlackList holds one of these in its _blackAddressInfo property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class BlackAddressInfo
        : INotifyPropertyChanged
    {
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        private int _seqId;
        private int _blackSeqId;
        private string _contact;
        private string _buyerName;
        private string _streetAddress;
        private string _city;
        private string _province;
        private string _country;
        private string _tel;
        private string _phone;
        private string _postcode;

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Delegate.Combine appends the handler and Delegate.Remove drops its last occurrence,
            // so a handler added twice stays subscribed after one removal.
            add { _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_propertyChanged, value); }
            remove { _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value); }
        }

        /// <summary>
        /// The field is null when nobody has subscribed; then setters only update their field and
        /// nothing else happens.
        /// </summary>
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
        public int BlackSeqId
        {
            get { return _blackSeqId; }
            set { if (_blackSeqId != value) { _blackSeqId = value; OnPropertyChanged("BlackSeqId"); } }
        }
        [DataMember]
        public string Contact
        {
            get { return _contact; }
            // String != compares text, so null to "" counts as a change and raises Contact, while
            // setting equal text again does not.
            set { if (_contact != value) { _contact = value; OnPropertyChanged("Contact"); } }
        }
        [DataMember]
        public string BuyerName
        {
            get { return _buyerName; }
            set { if (_buyerName != value) { _buyerName = value; OnPropertyChanged("BuyerName"); } }
        }
        [DataMember]
        public string StreetAddress
        {
            get { return _streetAddress; }
            set { if (_streetAddress != value) { _streetAddress = value; OnPropertyChanged("StreetAddress"); } }
        }
        [DataMember]
        public string City
        {
            get { return _city; }
            set { if (_city != value) { _city = value; OnPropertyChanged("City"); } }
        }
        [DataMember]
        public string Province
        {
            get { return _province; }
            set { if (_province != value) { _province = value; OnPropertyChanged("Province"); } }
        }
        [DataMember]
        public string Country
        {
            get { return _country; }
            set { if (_country != value) { _country = value; OnPropertyChanged("Country"); } }
        }
        [DataMember]
        public string Tel
        {
            get { return _tel; }
            set { if (_tel != value) { _tel = value; OnPropertyChanged("Tel"); } }
        }
        [DataMember]
        public string Phone
        {
            get { return _phone; }
            set { if (_phone != value) { _phone = value; OnPropertyChanged("Phone"); } }
        }
        [DataMember]
        public string Postcode
        {
            get { return _postcode; }
            set { if (_postcode != value) { _postcode = value; OnPropertyChanged("Postcode"); } }
        }
    }
}
