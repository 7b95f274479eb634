/*
 * Holds one address record for a member (country, province, city, county and street as id/name
 * pairs, three street address lines, postcode and contact fields) and tells listeners when any
 * property changes. Every setter compares the new value with the stored one. Only when they differ
 * does it store the value and call OnPropertyChanged with the property's own name, so bound views
 * refresh just for real changes. The class is a DataContract: members marked [DataMember] are
 * written by the DataContract serializer, while the handler field and IsAddressinfoEn are not.
 * ToString joins the province, city, county and first street line into one text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{       /// <summary>
        /// 地址对象
        /// </summary>
       [DataContract]
    
    public class AddressInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// [NonSerialized] keeps the subscriber list out of binary-formatted copies, so a
        /// deserialized address starts with no handlers; the DataContract serializer skips this
        /// field anyway because it has no [DataMember].
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Backing stores for the properties below; being private, they are changed from outside
        /// only through the setters, which is what keeps change notice in step with the data.
        /// </summary>
        private int _id;
        private int _memberId;
        private string _countryId;
        private string _countryName;
        private string _provinceId;
        private string _provinceName;
        private string _cityId;
        private string _cityName;
        private string _countyId;
        private string _countyName;
        private string _streetId;
        private string _streetName;
        private string _streetAddress;
        private string _streetAddress1;
        private string _streetAddress2;
        private string _postcode;
        private string _name;
        private string _phone;
        private string _mobile;
        private string _email;
        private string _trademanageId;
        private string _fax;
        private string _company;
        private bool _isAddressinfoEn;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Delegate.Combine appends the handler and Delegate.Remove drops its last occurrence,
            // so subscribing the same handler twice makes it run twice and one removal still
            // leaves one copy subscribed.
            add {_propertyChanged = (PropertyChangedEventHandler) Delegate.Combine(_propertyChanged, value); }
            remove {_propertyChanged = (PropertyChangedEventHandler) Delegate.Remove(_propertyChanged, value); }
        }

        /// <summary>
        /// Raises PropertyChanged with the given name; while nobody has subscribed the field is
        /// null and the call does nothing. Each setter passes its name as a string literal, so
        /// renaming a property means changing that string too, or bindings stop updating.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// 主键
        /// </summary>
              [DataMember]
        public int Id
        {
            get { return _id; }
            // Setters compare before assigning: for the int keys, setting 5 over 5 raises nothing.
            // For strings, != compares text, so equal text in a different instance raises nothing,
            // while null to "" does count as a change.
            set {if(_id != value)   { _id = value;OnPropertyChanged("Id");} }
        }
        /// <summary>
        /// 会员ID
        /// </summary>
              [DataMember]
        public int MemberId
        {
            get { return _memberId; }
            set {if(_memberId != value)   { _memberId = value;OnPropertyChanged("MemberId");} }
        }
        /// <summary>
        /// 国家ID
        /// </summary>
              [DataMember]
        public string CountryId
        {
            get { return _countryId; }
            set {if(_countryId != value)   { _countryId = value;OnPropertyChanged("CountryId");} }
        }
        /// <summary>
        /// 国家名称
        /// </summary>
              [DataMember]
        public string CountryName
        {
            get { return _countryName; }
            set {if(_countryName != value)   { _countryName = value;OnPropertyChanged("CountryName");} }
        }
        /// <summary>
        /// 省ID
        /// </summary>
              [DataMember]
        public string ProvinceId
        {
            get { return _provinceId; }
            set {if(_provinceId != value)   { _provinceId = value;OnPropertyChanged("ProvinceId");} }
        }
        /// <summary>
        /// 省名
        /// </summary>
              [DataMember]
        public string ProvinceName
        {
            get { return _provinceName; }
            set {if(_provinceName != value)   { _provinceName = value;OnPropertyChanged("ProvinceName");} }
        }
        /// <summary>
        /// 市ID
        /// </summary>
              [DataMember]
        public string CityId
        {
            get { return _cityId; }
            set {if(_cityId != value)   { _cityId = value;OnPropertyChanged("CityId");} }
        }
        /// <summary>
        /// 市名
        /// </summary>
              [DataMember]
        public string CityName
        {
            get { return _cityName; }
            set {if(_cityName != value)   { _cityName = value;OnPropertyChanged("CityName");} }
        }
        /// <summary>
        /// 镇ID
        /// </summary>
              [DataMember]
        public string CountyId
        {
            get { return _countyId; }
            set {if(_countyId != value)   { _countyId = value;OnPropertyChanged("CountyId");} }
        }
        /// <summary>
        /// 镇名
        /// </summary>
              [DataMember]
        public string CountyName
        {
            get { return _countyName; }
            set {if(_countyName != value)   { _countyName = value;OnPropertyChanged("CountyName");} }
        }
        /// <summary>
        /// 街道ID
        /// </summary>
              [DataMember]
        public string StreetId
        {
            get { return _streetId; }
            set {if(_streetId != value)   { _streetId = value;OnPropertyChanged("StreetId");} }
        }
        /// <summary>
        /// 街道名
        /// </summary>
              [DataMember]
        public string StreetName
        {
            get { return _streetName; }
            set {if(_streetName != value)   { _streetName = value;OnPropertyChanged("StreetName");} }
        }
        /// <summary>
        /// 街道地址
        /// </summary>
              [DataMember]
        public string streetAddress
        {
            // This property and its two siblings keep lower-case names, and that exact spelling is
            // both the serialized member name and the name OnPropertyChanged reports, so bindings
            // must use the same case.
            get { return _streetAddress; }
            set {if(_streetAddress != value)   { _streetAddress = value;OnPropertyChanged("streetAddress");} }
        }
        /// <summary>
        /// 街道地址1
        /// </summary>
              [DataMember]
        public string streetAddress1
        {
            get { return _streetAddress1; }
            set {if(_streetAddress1 != value)   { _streetAddress1 = value;OnPropertyChanged("streetAddress1");} }
        }
        /// <summary>
        /// 街道地址2
        /// </summary>
              [DataMember]
        public string streetAddress2
        {
            get { return _streetAddress2; }
            set {if(_streetAddress2 != value)   { _streetAddress2 = value;OnPropertyChanged("streetAddress2");} }
        }
        /// <summary>
        /// 邮政编码
        /// </summary>
              [DataMember]
        public string Postcode
        {
            get { return _postcode; }
            set {if(_postcode != value)   { _postcode = value;OnPropertyChanged("Postcode");} }
        }
        /// <summary>
        /// 收件人
        /// </summary>
              [DataMember]
        public string Name
        {
            get { return _name; }
            set {if(_name != value)   { _name = value;OnPropertyChanged("Name");} }
        }
        /// <summary>
        /// 电话
        /// </summary>
              [DataMember]
        public string Phone
        {
            get { return _phone; }
            set {if(_phone != value)   { _phone = value;OnPropertyChanged("Phone");} }
        }
        /// <summary>
        /// 手机
        /// </summary>
              [DataMember]
        public string Mobile
        {
            get { return _mobile; }
            set {if(_mobile != value)   { _mobile = value;OnPropertyChanged("Mobile");} }
        }
        /// <summary>
        /// 邮箱
        /// </summary>
              [DataMember]
        public string Email
        {
            get { return _email; }
            set {if(_email != value)   { _email = value;OnPropertyChanged("Email");} }
        }
        /// <summary>
        /// 商管返回国家ID
        /// </summary>
              [DataMember]
        public string TrademanageId
        {
            get { return _trademanageId; }
            set {if(_trademanageId != value)   { _trademanageId = value;OnPropertyChanged("TrademanageId");} }
        }
        /// <summary>
        /// 传真
        /// </summary>
              [DataMember]
        public string Fax
        {
            get { return _fax; }
            set {if(_fax != value)   { _fax = value;OnPropertyChanged("Fax");} }
        }
        /// <summary>
        /// 公司
        /// </summary>
              [DataMember]
        public string Company
        {
            get { return _company; }
            set {if(_company != value)   { _company = value;OnPropertyChanged("Company");} }
        }
        /// <summary>
        /// 是否国际包裹  
        /// </summary>
        public bool IsAddressinfoEn
        {
            // Unlike the other properties this flag has no [DataMember], so it is left out when
            // the object passes through the DataContract serializer and arrives as false; in
            // memory it still raises change notice.
            get { return _isAddressinfoEn; }
            set { if (_isAddressinfoEn != value) { _isAddressinfoEn = value; OnPropertyChanged("IsAddressinfoEn"); } }
        }

        public override string ToString()
        {
            // Concatenates with no separators, and C# treats null parts as empty text:
            // ProvinceName "P", CityName null, CountyName "C", streetAddress "S" gives "PCS".
            // Country, streetAddress1, streetAddress2, postcode and contact fields are not
            // included.
            return ProvinceName + CityName + CountyName + streetAddress;
        }
    }
}
