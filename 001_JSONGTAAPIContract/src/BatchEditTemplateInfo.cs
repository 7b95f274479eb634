/*
 * Describes a saved batch-edit template for a member: its name, text content, shop type and last
 * update time, plus an IsEdit flag. Only IsEdit and Name raise PropertyChanged, and only when the
 * value differs. Id, MemberId, Context, ShopType and UpdateTime are plain auto-properties that
 * change silently, and ShopType starts as ShopType.Ali.
 */
using System;
using System.ComponentModel;

namespace JSON.GTA.API.Contract
{
    public class BatchEditTemplateInfo:INotifyPropertyChanged
    {
    /// <summary>
    /// Keeps subscribers out of binary-serialized copies; += and -= below add and remove handlers
    /// on this field.
    /// </summary>
    [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private bool _isEdit;
        public bool IsEdit
        {
            get { return _isEdit; }
            set
            {
                if (_isEdit != value)
                {
                    _isEdit = value;
                    OnPropertyChanged("IsEdit");
                }
            }
        }
        public int Id { get; set; }
        public int MemberId { get; set; }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { if (_name != value) { _name = value; OnPropertyChanged("Name"); } }
        }

        public string Context { get; set; }
        public ShopType ShopType { get; set; } = ShopType.Ali;

        public DateTime? UpdateTime { get; set; }
    }
}
