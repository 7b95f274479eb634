/*
 * Holds the criteria for listing inventory records: a time range, a search category and keyword,
 * an import type, a selected shop and a sort order. Every property raises PropertyChanged only
 * when its value actually changes, which suits two-way data binding. Subscribers live in the
 * private _propertyChanged delegate behind explicit event accessors. OnPropertyChanged is virtual,
 * so a subclass can react to each change. No cross-field rule is enforced, so a BeginTime later
 * than OverTime is accepted.
 */
using System;
using System.ComponentModel;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 进销存记录筛选条件
    /// </summary>
    public class InventoryRecordFilter : INotifyPropertyChanged
    {
        [field: NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        private DateTime? _beginTime;
        /// <summary>
        /// 起始时间
        /// </summary>
        public DateTime? BeginTime
        {
            get
            {
                return _beginTime;
            }
            set
            {
                // Nullable comparison: null to a date, or a date to null, counts as a change,
                // while two equal dates do not.
                if(_beginTime != value)
                {
                    _beginTime = value;
                    OnPropertyChanged(nameof(BeginTime));
                }
            }
        }

        private DateTime? _overTime;
        /// <summary>
        /// 截至时间
        /// </summary>
        public DateTime? OverTime
        {
            get
            {
                return _overTime;
            }
            set
            {
                // Same nullable rule as BeginTime. The end time is not checked against the start
                // time.
                if(_overTime != value)
                {
                    _overTime = value;
                    OnPropertyChanged(nameof(OverTime));
                }
            }
        }

        private InventorySearchType _inventorySearch;
        /// <summary>
        /// 筛选条件类别
        /// </summary>
        public InventorySearchType InventorySearch
        {
            get
            {
                return _inventorySearch;
            }
            set
            {
                // Enums compare by numeric value, so reselecting the current category raises
                // nothing.
                if(_inventorySearch != value)
                {
                    _inventorySearch = value;
                    OnPropertyChanged(nameof(InventorySearch));
                }
            }
        }

        private string _searchText;
        /// <summary>
        /// 筛选的关键字
        /// </summary>
        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                // Strings compare by value, and null and "" differ, so clearing the keyword from
                // null to "" raises an event.
                if(_searchText != value)
                {
                    _searchText = value;
                    OnPropertyChanged(nameof(SearchText));
                }
            }
        }

        /// <summary>
        /// Starts at ImportType.All instead of the enum's default value. Assigning All again on a
        /// new filter raises no event.
        /// </summary>
        private ImportType _storage = ImportType.All;
        /// <summary>
        /// 筛选的类型
        /// </summary>
        public ImportType Storage
        {
            get
            {
                return _storage;
            }
            set
            {
                if(_storage != value)
                {
                    _storage = value;
                    OnPropertyChanged(nameof(Storage));
                }
            }
        }

        private int? _selectShopId;
        /// <summary>
        /// 选择的平台Id
        /// </summary>
        public int? SelectShopId
        {
            get
            {
                return _selectShopId;
            }
            set
            {
                // Null and 0 differ, so changing from no selection to shop 0 raises an event.
                if(_selectShopId != value)
                {
                    _selectShopId = value;
                    OnPropertyChanged(nameof(SelectShopId));
                }
            }
        }

        private OrderBy _orderByType;
        /// <summary>
        /// 排序类型
        /// </summary>
        public OrderBy OrderByType
        {
            get
            {
                return _orderByType;
            }
            set
            {
                // Re-choosing the current sort order raises nothing.
                if(_orderByType != value)
                {
                    _orderByType = value;
                    OnPropertyChanged(nameof(OrderByType));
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
            // Runs synchronously on the setter's thread after the field is written, so handlers
            // read the new value.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
