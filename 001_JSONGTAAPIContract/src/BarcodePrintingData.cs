/*
 * Holds the settings of one barcode label template (paper size, barcode height, font size, a grid
 * of columns and rows, which text items to print, and custom text), with change notice for binding
 * and per-field validation through IDataErrorInfo. Setters store a value only when it differs and
 * raise PropertyChanged for it, and the PaperHeight setter also announces BarcodeHeight. FontZoom
 * is kept derived from FontSize divided by ColumnCount whenever either of those changes. The
 * indexer checks each field's range, Error gathers every failure into one text, and Clone copies
 * the settings into a new instance that has no subscribers.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace JSON.GTA.API.Contract
{
    public class BarcodePrintingData : INotifyPropertyChanged, IDataErrorInfo
    {

        /// <summary>
        /// The handler list is excluded from binary serialization; += and -= combine and remove
        /// delegates, so a handler added twice runs twice.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Virtual so a subclass can hook notifications; does nothing while no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// The defaults describe a 60 by 40 label with a 20-high barcode, font 13, one column and
        /// one row, and all of them pass the indexer's checks; for example, 20 is below the paper
        /// height of 40.
        /// </summary>
        private int _paperWidth = 60;

        public int PaperWidth
        {
            get { return _paperWidth; }
            set
            {
                if (_paperWidth != value)
                {
                    _paperWidth = value;
                    OnPropertyChanged("PaperWidth");
                }
            }
        }
        private int _paperHeight = 40;


        public int PaperHeight
        {
            get { return _paperHeight; }
            set
            {
                if (_paperHeight != value)
                {
                    _paperHeight = value;
                    OnPropertyChanged("PaperHeight");
                    // The indexer checks BarcodeHeight against PaperHeight, so a paper height
                    // change also announces BarcodeHeight and bound views re-run that check. With
                    // a barcode of 20, lowering the paper to 20 makes the barcode rule fail even
                    // though BarcodeHeight itself did not change.
                    OnPropertyChanged("BarcodeHeight");
                }
            }
        }
        /// <summary>
        /// FontZoom is normally written by the ColumnCount and FontSize setters; a value assigned
        /// directly lasts only until one of those changes again.
        /// </summary>
        private int _fontZoom = 13;
        public int FontZoom
        {
            get
            {
                return _fontZoom;
            }
            set
            {
                if (_fontZoom != value)
                {
                    _fontZoom = value;
                    OnPropertyChanged("FontZoom");
                }
            }
        }

        private int _barcodeHeight = 20;

        public int BarcodeHeight
        {
            get { return _barcodeHeight; }
            set
            {
                if (_barcodeHeight != value)
                {
                    _barcodeHeight = value;
                    OnPropertyChanged("BarcodeHeight");
                }
            }
        }

        private int _columnCount = 1;
        public int ColumnCount
        {
            get { return _columnCount; }
            set
            {
                if (_columnCount != value)
                {
                    _columnCount = value;
                    OnPropertyChanged("ColumnCount");
                    // Integer division gives the per-column font: FontSize 13 with 2 columns gives
                    // 6, and with 3 columns gives 4. The guard prevents a divide by zero; at 0 or
                    // fewer columns, FontZoom keeps its last value.
                    if (ColumnCount > 0)
                    {
                        this.FontZoom = this.FontSize / ColumnCount;
                    }
                }
            }
        }

        private int _rowCount = 1;
        public int RowCount
        {
            get { return _rowCount; }
            set
            {
                if (_rowCount != value)
                {
                    _rowCount = value;
                    OnPropertyChanged("RowCount");
                }
            }
        }

        private int _fontSize = 13;
        public int FontSize
        {
            get { return _fontSize; }
            set
            {
                if (_fontSize != value)
                {
                    _fontSize = value;
                    OnPropertyChanged("FontSize");
                    // The same derivation runs from the font side: FontSize 26 with 2 columns
                    // gives FontZoom 13.
                    if (ColumnCount > 0)
                    {
                        this.FontZoom = this.FontSize / ColumnCount;
                    }
                }
            }
        }

        private bool _isSkuCode = true;
        public bool IsSkuCode
        {
            get { return _isSkuCode; }
            set
            {
                if (_isSkuCode != value)
                {
                    _isSkuCode = value;
                    OnPropertyChanged("IsSkuCode");
                }
            }
        }

        private bool _isProductName = true;
        public bool IsProductName
        {
            get { return _isProductName; }
            set
            {
                if (_isProductName != value)
                {
                    _isProductName = value;
                    OnPropertyChanged("IsProductName");
                }
            }
        }

        private bool _isShelves;
        public bool IsShelves
        {
            get { return _isShelves; }
            set
            {
                if (_isShelves != value)
                {
                    _isShelves = value;
                    OnPropertyChanged("IsShelves");
                }
            }
        }

        private bool _isCustomText;
        public bool IsCustomText
        {
            get { return _isCustomText; }
            set
            {
                if (_isCustomText != value)
                {
                    _isCustomText = value;
                    OnPropertyChanged("IsCustomText");
                }
            }
        }

        private bool _isCurrentTime = true;
        public bool IsCurrentTime
        {
            get { return _isCurrentTime; }
            set
            {
                if (_isCurrentTime != value)
                {
                    _isCurrentTime = value;
                    OnPropertyChanged("IsCurrentTime");
                }
            }
        }

        /// <summary>
        /// Starts as empty text rather than null, so the indexer's length check can read it on a
        /// fresh object.
        /// </summary>
        private string _customText = "";

        public string CustomText
        {
            get { return _customText; }
            set
            {
                if (_customText != value)
                {
                    _customText = value;
                    OnPropertyChanged("CustomText");
                }
            }
        }

        private string _templateName;

        public string TemplateName
        {
            get { return _templateName; }
            set
            {
                if (_templateName != value)
                {
                    _templateName = value;
                    OnPropertyChanged("TemplateName");
                }
            }
        }

        /// <summary>
        /// Implements the Error property from the <see cref="IDataErrorInfo"/> interface. Returns all validation messages joined by line breaks.
        /// </summary>
        public string Error
        {
            get
            {
                // Asks the indexer about six fields in a fixed order, keeps only the non-blank
                // messages and joins them with CRLF, so the result is empty when all six pass.
                // FontSize, FontZoom, the flags and TemplateName take no part.
                return string.Join("\r\n", new[] { this["PaperWidth"], this["PaperHeight"], this["BarcodeHeight"], this["CustomText"], this["ColumnCount"], this["RowCount"] }.Where(o => !string.IsNullOrWhiteSpace(o)));
            }
        }

        /// <summary>
        /// Implements the string indexer from <see cref="IDataErrorInfo"/> interface.
        /// Validates the supplied property by column name.
        /// </summary>
        /// <param name="columnName">The name of the property to validate</param>
        public string this[string columnName]
        {
            get
            {
                // Unknown names and valid values both end in an empty string, which IDataErrorInfo
                // reads as no error. The accepted ranges are: width and height 1 to 200, barcode
                // height from 1 up to one less than the paper height, custom text at most 20
                // characters, and rows and columns at least 1.
                switch (columnName)
                {
                    case "PaperWidth":
                        // Each case returns at its first failed test, so a field reports only one
                        // message at a time.
                        if (PaperWidth > 200)
                        {
                            return "纸张宽度最大为200";
                        }
                        if (PaperWidth <= 0)
                        {
                            return "纸张宽度需大于0";
                        }
                        break;
                    case "PaperHeight":
                        if (PaperHeight > 200)
                        {
                            return "纸张高度最大为200";
                        }
                        if (PaperHeight <= 0)
                        {
                            return "纸张高度需大于0";
                        }
                        break;
                    case "BarcodeHeight":
                        if (BarcodeHeight <= 0)
                        {
                            return "条码高度需大于0";
                        }
                        if (BarcodeHeight >= PaperHeight)
                        {
                            return "条码高度需小于纸张高度";
                        }
                        break;
                    case "CustomText":
                        if (CustomText.Length > 20)
                        {
                            return "内容字符不能超过20个";
                        }
                        break;
                    case "RowCount":
                        if (RowCount <= 0)
                        {
                            return "行数最小为1";
                        }
                        break;
                    case "ColumnCount":
                        if (ColumnCount <= 0)
                        {
                            return "列数最小为1";
                        }
                        break;
                }

                return string.Empty;
            }
        }

        public BarcodePrintingData Clone()
        {
            // The initializer runs in the written order, so PaperHeight is set before
            // BarcodeHeight and FontSize before ColumnCount. FontZoom is not copied; the copy's
            // setters recompute it. A source with 26 and 2 gives 26 after FontSize, then 13 after
            // ColumnCount. If both match the defaults it stays 13, so a FontZoom set directly on
            // the source is not carried over.
            return new BarcodePrintingData() { Id = this.Id, PaperWidth = this.PaperWidth, PaperHeight = this.PaperHeight, BarcodeHeight = this.BarcodeHeight, IsCurrentTime = this.IsCurrentTime, IsCustomText = this.IsCustomText, IsProductName = this.IsProductName, IsShelves = this.IsShelves, IsSkuCode = this.IsSkuCode, TemplateName = this.TemplateName, FontSize = this.FontSize, CustomText = this.CustomText, ColumnCount = this.ColumnCount, RowCount = this.RowCount };
        }
    }
}
