/*
 * Describes one block of a report layout. It records where the block goes on a worksheet (sheet
 * name, a range string, and numeric row/column starts and counts), a free comment, which kind of
 * output it carries, and the layout details for logging and present-value output.
 * StrReportSettingType turns the kind into display text from the resource strings. Clone produces
 * a copy with its own clones of both nested layout objects.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// レポートレイアウト情報を保持するデータクラスです。
    /// </summary>
    [Serializable]
    public class ReportLayoutData : ICloneable
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4398;

        /// <summary>
        /// Both nested layouts are created up front regardless of _reportSettingType. The setters
        /// accept null, and Clone keeps null as null.
        /// </summary>
        private LoggingLayoutData _loggingLayoutData;

        private PresentDataLayoutData _presentDataLayoutData;

        private string _strSheetName;

        /// <summary>
        /// The range string and the four numeric fields are stored separately and are not derived
        /// from each other in this class. A caller that changes one must update the others to
        /// match.
        /// </summary>
        private string _strCellRange;

        private int _iCellRangeRowStart;

        private int _iCellRangeColStart;

        private int _iCellRangeRowCount;

        private int _iCellRangeColCount;

        private string _strComment;

        /// <summary>
        /// Defaults to Logging. StrReportSettingType reads this value through the property.
        /// </summary>
        private ReportSettingType _reportSettingType;

        /// <summary>
        /// レポートレイアウト情報を作成します。
        /// </summary>
        public ReportLayoutData()
        {
            // All string fields start as empty strings and all numeric cell-range fields as 0.
            _loggingLayoutData = new LoggingLayoutData();
            _presentDataLayoutData = new PresentDataLayoutData();
            _strSheetName = "";
            _strCellRange = "";
            _iCellRangeRowStart = 0;
            _iCellRangeColStart = 0;
            _iCellRangeRowCount = 0;
            _iCellRangeColCount = 0;
            _strComment = "";
            _reportSettingType = ReportSettingType.Logging;
        }

        /// <summary>
        /// ロギング時出力するレイアウトのデータを取得または設定します。
        /// </summary>
        public LoggingLayoutData LoggingLayoutData
        {
            get { return _loggingLayoutData; }
            set { _loggingLayoutData = value; }
        }

        /// <summary>
        /// 現在値出力するレイアウトのデータを取得または設定します。
        /// </summary>
        public PresentDataLayoutData PresentDataLayoutData
        {
            get { return _presentDataLayoutData; }
            set { _presentDataLayoutData = value; }
        }

        /// <summary>
        /// シート名を取得または設定します。
        /// </summary>
        public string StrSheetName
        {
            get { return _strSheetName; }
            set { _strSheetName = value; }
        }

        /// <summary>
        /// セル範囲をアドレス形式で取得または設定します。
        /// </summary>
        public string StrCellRange
        {
            get { return _strCellRange; }
            set { _strCellRange = value; }
        }

        /// <summary>
        /// 開始行番号を取得または設定します。
        /// </summary>
        public int ICellRangeRowStart
        {
            get { return _iCellRangeRowStart; }
            set { _iCellRangeRowStart = value; }
        }

        /// <summary>
        /// 開始列番号を取得または設定します。
        /// </summary>
        public int ICellRangeColStart
        {
            get { return _iCellRangeColStart; }
            set { _iCellRangeColStart = value; }
        }

        /// <summary>
        /// 行数を取得または設定します。
        /// </summary>
        public int ICellRangeRowCount
        {
            get { return _iCellRangeRowCount; }
            set { _iCellRangeRowCount = value; }
        }

        /// <summary>
        /// 列数を取得または設定します。
        /// </summary>
        public int ICellRangeColCount
        {
            get { return _iCellRangeColCount; }
            set { _iCellRangeColCount = value; }
        }

        /// <summary>
        /// コメントを取得または設定します。
        /// </summary>
        public string StrComment
        {
            get { return _strComment; }
            set { _strComment = value; }
        }

        /// <summary>
        /// レイアウトの出力種別を取得、または設定します。
        /// </summary>
        public ReportSettingType ReportSettingType
        {
            get { return _reportSettingType; }
            set { _reportSettingType = value; }
        }

        /// <summary>
        /// レイアウトの出力種別を表す文字列を取得します。
        /// </summary>
        public string StrReportSettingType
        {
            get
            {
                // Maps each output kind to its resource text; for example, PresentData returns
                // ReportSettingTypePresentDataText. Any value not listed falls to the default
                // branch and yields SummarySettingNoneText.
                switch (ReportSettingType)
                {
                    case ReportSettingType.Logging:
                        return Resources.ReportSettingTypeLoggingText;
                    case ReportSettingType.PresentData:
                        return Resources.ReportSettingTypePresentDataText;
                    case ReportSettingType.CreateTime:
                        return Resources.ReportSettingTypeCreateTimeText;
                    default:
                        return Resources.SummarySettingNoneText;
                }
            }
        }

        /// <summary>
        /// このインスタンスのクローンの作成を行います。
        /// </summary>
        /// <returns>作成されたクローン</returns>
        public object Clone()
        {
            ReportLayoutData clone = new ReportLayoutData();

            // Each nested layout gets its own Clone result, so edits to the copy's layouts do not
            // reach the source through a shared reference. A null layout is copied as null,
            // overwriting the instance the clone's constructor made.
            if (_loggingLayoutData != null)
            {
                clone.LoggingLayoutData = (LoggingLayoutData)_loggingLayoutData.Clone();
            }
            else
            {
                clone.LoggingLayoutData = null;
            }

            if (_presentDataLayoutData != null)
            {
                clone.PresentDataLayoutData = (PresentDataLayoutData)_presentDataLayoutData.Clone();
            }
            else
            {
                clone.PresentDataLayoutData = null;
            }

            // The remaining fields are strings, ints and the output kind, assigned directly.
            // Strings are immutable, so sharing them cannot let one object change the other.
            clone.StrSheetName = _strSheetName;
            clone.StrCellRange = _strCellRange;
            clone.ICellRangeRowStart = _iCellRangeRowStart;
            clone.ICellRangeColStart = _iCellRangeColStart;
            clone.ICellRangeRowCount = _iCellRangeRowCount;
            clone.ICellRangeColCount = _iCellRangeColCount;
            clone.StrComment = _strComment;
            clone.ReportSettingType = _reportSettingType;

            return clone;
        }
    }
}
