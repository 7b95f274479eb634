/*
 * Holds one platform's product count in the collection box and notifies listeners when Count
 * changes. Source raises no notification.
 */
using System;
using System.ComponentModel;

namespace JSON.GTA.API.Contract.Entity.Collection
{
    /// <summary>
    /// 采集箱按平台分组统计数据
    /// </summary>
    public class GroupCountInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// The event uses an explicit backing field so that NonSerialized can mark the handler
        /// list, which keeps subscribers out of serializers that honor the attribute.
        /// </summary>
        [NonSerialized]
        // 定义一个事件
        private PropertyChangedEventHandler _propertyChanged;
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
            // With no subscribers the field is null, so raising the event is skipped.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 商品来源平台
        /// </summary>
        public PlatFormType Source { get; set; }

        /// <summary>
        /// 对应平台的商品数量
        /// </summary>
        private int _count;
        public int Count
        {
            get { return this._count; }
            set
            {
                // Assigning the current value raises nothing, and only a real change fires
                // PropertyChanged with the name Count.
                if (this._count != value)
                {
                    this._count = value;
                    this.OnPropertyChanged("Count");
                }
            }
        }

    }
}
