/*
 * Describes a print template for a member and shop, with an optional shop type, freight method,
 * template type, content, display text, update time and category. Only Name and PreviewImage raise
 * PropertyChanged, and only when their value changes. The remaining auto-properties never notify.
 * ToString returns Name, so anything that renders the object as text shows the template name.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Imaging;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 代打印模板
    /// </summary>
    public class GtaTemplateInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// 标识
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 标识
        /// </summary>
        public int MemberId { get; set; }

        /// <summary>
        /// 模板使用店铺
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 店铺类型
        /// </summary>
        public ShopType? ShopType { get; set; }
        /// <summary>
        /// 物流服务方法
        /// </summary>
        public int? FreightId { get; set; }

        /// <summary>
        /// NonSerialized keeps subscribers out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        private string _name;
        /// <summary>
        /// 模板名称
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String comparison is by value, so setting an equal name raises no event.
                if(_name != value)
                {
                    _name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }
        /// <summary>
        /// The preview is a WPF BitmapImage held only in memory, and NonSerialized keeps it out of
        /// binary serialization.
        /// </summary>
        [field: NonSerialized]
        private BitmapImage _previewImage;

        public BitmapImage PreviewImage
        {
            get
            {
                return _previewImage;
            }
            set
            {
                // Images compare by reference: the same instance again raises nothing, while a
                // different instance always raises the event.
                if (_previewImage != value)
                {
                    _previewImage = value;
                    OnPropertyChanged(nameof(PreviewImage));
                }
            }
        }
        /// <summary>
        /// 模板类型 
        /// </summary>
        public TemplateType? TemType { get; set; }

        /// <summary>
        /// 模板上下文
        /// </summary>
        public string TemContext { get; set; }

        /// <summary>
        /// 展开信息
        /// </summary>
        public string DisplaySurfacePlot { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        public long? CategoryId { get; set; }

        public string CategoryName { get; set; }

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

        /// <summary>
        /// Returns null when Name has not been set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
