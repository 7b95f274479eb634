/*
 * Defines two data-contract types for error help. ErrorHelp carries an error's ID, messages, help
 * link, remark, shop type and module, plus an array of PlatformErrorHelp entries, each giving a
 * platform error code, API name and rule. Both implement INotifyPropertyChanged through a private
 * delegate behind explicit add and remove accessors. A setter raises the event only when the new
 * value differs from the stored one. In ErrorHelp only PlatformErrors notifies, so changes to its
 * other properties reach no listener.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 错误提示
    /// </summary>
    [DataContract]
    public class ErrorHelp : INotifyPropertyChanged
    {
        /// <summary>
        /// 错误Id
        /// </summary>
        [DataMember]
        public int ErrorId { get; set; }

        /// <summary>
        /// 英文错误提示
        /// </summary>
        [DataMember]
        public string ErrorMessageEn { get; set; }

        /// <summary>
        /// 错误提示
        /// </summary>
        [DataMember]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 帮助Url
        /// </summary>
        [DataMember]
        public string HelpUrl { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string Remark { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        [DataMember]
        public ShopType ShopType { get; set; }

        /// <summary>
        /// 模块类型
        /// </summary>
        [DataMember]
        public NavigationMenus ModuleType { get; set; }

        /// <summary>
        /// NonSerialized keeps the subscriber list out of binary serialization. Having no
        /// DataMember, it is also outside the data contract.
        /// </summary>
        [field: NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        private PlatformErrorHelp[] _platformErrors;
        /// <summary>
        /// 平台错误提示
        /// </summary>
        [DataMember]
        public PlatformErrorHelp[] PlatformErrors
        {
            get
            {
                return _platformErrors;
            }
            set
            {
                // The comparison is by reference. Assigning a new array with identical elements
                // still raises the event, while editing an element of the current array does not.
                if(_platformErrors != value)
                {
                    _platformErrors = value;
                    OnPropertyChanged(nameof(PlatformErrors));
                }
            }
        }

        /// <summary>
        /// Subscribers are stored in _propertyChanged, which OnPropertyChanged reads when raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }

        /// <summary>
        /// The null-conditional call makes raising with no subscribers a no-op. An override must
        /// call the base method to keep notifying.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Every property of this type notifies on change, unlike ErrorHelp, where only PlatformErrors
    /// does.
    /// </summary>
    [DataContract]
    public class PlatformErrorHelp : INotifyPropertyChanged
    {
        [field: NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        private int _errorId;
        /// <summary>
        /// 平台错误Id
        /// </summary>
        [DataMember]
        public int ErrorId
        {
            get
            {
                return _errorId;
            }
            set
            {
                // Assigning the same number again raises nothing.
                if(_errorId != value)
                {
                    _errorId = value;
                    OnPropertyChanged(nameof(ErrorId));
                }
            }
        }

        private string _errorCode;
        /// <summary>
        /// 平台错误码
        /// </summary>
        [DataMember]
        public string ErrorCode
        {
            get
            {
                return _errorCode;
            }
            set
            {
                // The string != compares by value, so an equal string from another instance raises
                // nothing, while null to "" counts as a change.
                if(_errorCode != value)
                {
                    _errorCode = value;
                    OnPropertyChanged(nameof(ErrorCode));
                }
            }
        }

        private string _apiName;
        /// <summary>
        /// 接口名称
        /// </summary>
        [DataMember]
        public string ApiName
        {
            get
            {
                return _apiName;
            }
            set
            {
                if(_apiName != value)
                {
                    _apiName = value;
                    OnPropertyChanged(nameof(ApiName));
                }
            }
        }

        private string _verifyRule;
        /// <summary>
        /// 业务规则
        /// </summary>
        [DataMember]
        public string VerifyRule
        {
            get
            {
                return _verifyRule;
            }
            set
            {
                if(_verifyRule != value)
                {
                    _verifyRule = value;
                    OnPropertyChanged(nameof(VerifyRule));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
