/*
 * Holds the CSV output settings used for logging. The date column has an output flag, a format
 * flag, a heading and a format string. The trigger column has an output flag, a heading, and
 * markers for met and unmet triggers. There are also flags for the data type row, the data heading
 * row and index numbers, plus nested CSV header settings. Defaults come from field initializers,
 * and the constructor adds the header object; Clone copies every value and clones the header
 * object.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ロギングCSVダイアログに設定しているCSV出力に関する値を保持します。
    /// </summary>
    [Serializable]
    public class LoggingCsvData : ICloneable
    {
        const ushort CLASS_CODE = 0x1120;

        #region Private Member

        //CSV出力の設定値退避用フィールド群

        /// <summary>
        /// 日付の出力の設定を保持します。
        /// </summary>
        private bool _bDateOutput = true;
        
        /// <summary>
        /// 日付の表記の設定を保持します。
        /// </summary>
        private bool _bDateFormat = false;
        
        /// <summary>
        /// 日付の見出しの設定を保持します。
        /// </summary>
        private string _strDateTitle = "TIME";
        
        /// <summary>
        /// 日付の数値のフォーマットの設定を保持します。
        /// </summary>
        private string _strDateFormat = "YYYY/MM/DD hh:mm:ss.s";
        
        /// <summary>
        /// トリガの出力の設定を保持します。
        /// </summary>
        private bool _bTriggerOutput = true;
        
        /// <summary>
        /// トリガの見出しの設定を保持します。
        /// </summary>
        private string _strTriggerTitle = "Trigger";
        
        /// <summary>
        /// トリガ成立を表記する値の設定を保持します。
        /// </summary>
        private string _strTriggerOccurrence = "*";

        /// <summary>
        /// トリガ不成立を表記する値の設定を保持します。
        /// </summary>
        private string _strTriggerCancel = "-";
        
        /// <summary>
        /// データ型の出力の設定を保持します。
        /// </summary>
        private bool _bDataTypeOutput = true;

        /// <summary>
        /// データの見出し行の設定を保持します。
        /// </summary>
        private bool _bDataHeaderOutput = true;

        /// <summary>
        /// インデックス番号の出力の設定を保持します。
        /// </summary>
        private bool _bIndexOutput = true;

        /// <summary>
        /// CSVヘッダ情報の設定値を保持します。
        /// </summary>
        private CsvHeaderData _csvHeaderData = null;
        #endregion

        #region Public Method

        #region Constructor
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public LoggingCsvData()
        {
            _csvHeaderData = new CsvHeaderData();
        }
        #endregion

        /// <summary>
        /// 日付の出力の設定を返します。
        /// </summary>
        public bool BDateOutput
        {
            get { return _bDateOutput; }
            set { _bDateOutput = value; }
        }

        /// <summary>
        /// 日付の表記の設定を返します。
        /// false：yyyymmdd
        /// true ：数値
        /// </summary>
        public bool BDateFormat
        {
            get { return _bDateFormat; }
            set { _bDateFormat = value; }
        }

        /// <summary>
        /// 日付の見出しの設定を返します。
        /// </summary>
        public string StrDateTitle
        {
            get { return _strDateTitle; }
            set { _strDateTitle = value; }
        }

        /// <summary>
        /// 日付の数値のフォーマットの設定を返します。
        /// </summary>
        public string StrDateFormat
        {
            get { return _strDateFormat; }
            set { _strDateFormat = value; }
        }

        /// <summary>
        /// トリガの出力の設定を返します。
        /// </summary>
        public bool BTriggerOutput
        {
            get { return _bTriggerOutput; }
            set { _bTriggerOutput = value; }
        }

        /// <summary>
        /// トリガの見出しの設定を返します。
        /// </summary>
        public string StrTriggerTitle
        {
            get { return _strTriggerTitle; }
            set { _strTriggerTitle = value; }
        }

        /// <summary>
        /// トリガ成立を表記する値の設定を返します。
        /// </summary>
        public string StrTriggerOccurrence
        {
            get { return _strTriggerOccurrence; }
            set { _strTriggerOccurrence = value; }
        }

        /// <summary>
        /// トリガ不成立を表記する値の設定を返します。
        /// </summary>
        public string StrTriggerCancel
        {
            get { return _strTriggerCancel; }
            set { _strTriggerCancel = value; }
        }

        /// <summary>
        /// データ型の出力の設定を返します。
        /// </summary>
        public bool BDataTypeOutput
        {
            get { return _bDataTypeOutput; }
            set { _bDataTypeOutput = value; }
        }

        /// <summary>
        /// データの見出し行の設定を返します。
        /// </summary>
        public bool BDataHeaderOutput
        {
            get { return _bDataHeaderOutput; }
            set { _bDataHeaderOutput = value; }
        }

        /// <summary>
        /// インデックス番号の出力の設定を返します。
        /// </summary>
        public bool BIndexOutput
        {
            get { return _bIndexOutput; }
            set { _bIndexOutput = value; }
        }

        /// <summary>
        /// CSVヘッダ情報の設定値を取得・設定します。
        /// </summary>
        public CsvHeaderData CsvHeaderData
        {
            get { return _csvHeaderData; }
            set { _csvHeaderData = value; }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// このインスタンスをコピーした新しいオブジェクトを作成して返します。
        /// </summary>
        /// <returns>
        /// コピーしたLoggingCsvDataを返します。
        /// </returns>
        public Object Clone()
        {
            LoggingCsvData obj = new LoggingCsvData();

            obj.BDateOutput = _bDateOutput;
            obj.BDateFormat = _bDateFormat;
            obj.StrDateTitle = _strDateTitle;
            obj.StrDateFormat = _strDateFormat;
            obj.BTriggerOutput = _bTriggerOutput;
            obj.StrTriggerTitle = _strTriggerTitle;
            obj.StrTriggerOccurrence = _strTriggerOccurrence;
            obj.StrTriggerCancel = _strTriggerCancel;
            obj.BDataTypeOutput = _bDataTypeOutput;
            obj.BDataHeaderOutput = _bDataHeaderOutput;
            obj.BIndexOutput = _bIndexOutput;
            // A null header is copied as null. Otherwise the copy gets the result of the header's
            // own Clone instead of a shared reference, so changing the copy's header object leaves
            // this one unchanged.
            if (_csvHeaderData != null)
            {
                obj.CsvHeaderData = (CsvHeaderData)_csvHeaderData.Clone();
            }
            else
            {
                obj.CsvHeaderData = null;
            }
            return obj;
        }
		#endregion
    }
}
