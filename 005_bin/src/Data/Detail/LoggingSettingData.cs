/*
 * Gathers everything describing one logging configuration: a slot array of device entries, one
 * sub-object per settings area (type, interval, device, trigger, filter, line buffer, CSV, binary,
 * save, transfer), a name, a group number and an index flag. The read-only Str* properties turn
 * these values into localized display text from Resources for a summary view, returning a shared
 * "none" text when a setting does not apply, for example the trigger fields when the logging type
 * is not Trigger. Those getters dereference the sub-objects without null checks, so they need the
 * constructor's objects, or replacements, to be present. Clone copies each part through its own
 * Clone and keeps null parts null.
 */
using System;
using System.Text;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ロギング設定データクラス
    /// </summary>
    [Serializable]
    public class LoggingSettingData : ICloneable
    {
        #region フィールド

        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x110F;
        /// <summary>デバイスデータ配列</summary>
        private DeviceData[] _deviceDataArray;
        /// <summary>ロギング種別データ</summary>
        private LoggingTypeData _loggingTypeData;
        /// <summary>ロギング時間間隔データ</summary>
        private LoggingIntervalData _loggingIntervalData;
        /// <summary>ロギングデバイスデータ</summary>
        private LoggingDeviceData _loggingDeviceData;
        /// <summary>ロギングトリガーデータ</summary>
        private LoggingTriggerData _loggingTriggerData;
        /// <summary>ロギングフィルタデータ</summary>
        private LoggingFilterData _loggingFilterData;
        /// <summary>ロギング出力条件格納エリアデータ</summary>
        private LoggingLineData _loggingLineData;
        /// <summary>CSVタイプ出力設定データ</summary>
        private LoggingCsvData _loggingCsvData;
        /// <summary>バイナリタイプ出力設定データ</summary>
        private LoggingBinaryData _loggingBinaryData;
        /// <summary>ロギングファイル保存データ</summary>
        private LoggingSaveData _loggingSaveData;
        /// <summary>ロギングデータ転送設定データ</summary>
        private LoggingTransferData _loggingTransferData;
        /// <summary>ロギング名</summary>
        private string _strLoggingName;
        /// <summary>同時刻先頭化グループ番号</summary>
        private int _iSameTimeForwardGroupNo;
        /// <summary>インデックス有り</summary>
        private bool _bIndexOutput;

        #endregion

        #region プロパティ
        /// <summary>
        /// デバイスデータ
        /// </summary>
        public DeviceData[] DeviceDataArray
        {
            // The setter accepts an array of any length, or null; Clone copies whatever length is
            // stored here rather than the constructor's 256.
            get { return _deviceDataArray; }
            set { _deviceDataArray = value; }
        }
        /// <summary>
        /// ロギング種別データ
        /// </summary>
        public LoggingTypeData LoggingTypeData
        {
            get { return _loggingTypeData; }
            set { _loggingTypeData = value; }
        }
        /// <summary>
        /// ロギング時間間隔データ
        /// </summary>
        public LoggingIntervalData LoggingIntervalData
        {
            get { return _loggingIntervalData; }
            set { _loggingIntervalData = value; }
        }
        /// <summary>
        /// ロギングデバイスデータ
        /// </summary>
        public LoggingDeviceData LoggingDeviceData
        {
            get { return _loggingDeviceData; }
            set { _loggingDeviceData = value; }
        }
        /// <summary>
        /// ロギングトリガーデータ
        /// </summary>
        public LoggingTriggerData LoggingTriggerData
        {
            get { return _loggingTriggerData; }
            set { _loggingTriggerData = value; }
        }
        /// <summary>
        /// ロギングフィルタデータ
        /// </summary>
        public LoggingFilterData LoggingFilterData
        {
            get { return _loggingFilterData; }
            set { _loggingFilterData = value; }
        }
        /// <summary>
        /// ロギング出力条件格納エリアデータ
        /// </summary>
        public LoggingLineData LoggingLineData
        {
            get { return _loggingLineData; }
            set { _loggingLineData = value; }
        }
        /// <summary>
        /// CSVタイプ出力データ
        /// </summary>
        public LoggingCsvData LoggingCsvData
        {
            get { return _loggingCsvData; }
            set { _loggingCsvData = value; }
        }
        /// <summary>
        /// バイナリタイプ出力設定データ
        /// </summary>
        public LoggingBinaryData LoggingBinaryData
        {
            get { return _loggingBinaryData; }
            set { _loggingBinaryData = value; }
        }
        /// <summary>
        /// ロギングファイル保存データ
        /// </summary>
        public LoggingSaveData LoggingSaveData
        {
            get { return _loggingSaveData; }
            set { _loggingSaveData = value; }
        }
        /// <summary>
        /// ロギングデータ転送設定データ
        /// </summary>
        public LoggingTransferData LoggingTransferData
        {
            get { return _loggingTransferData; }
            set { _loggingTransferData = value; }
        }
        /// <summary>
        /// ロギング名
        /// </summary>
        public String StrLoggingName
        {
            get { return _strLoggingName; }
            set { _strLoggingName = value; }
        }
        /// <summary>
        /// 同時刻先頭化グループ番号
        /// </summary>
        public int ISameTimeForwardGroupNo
        {
            get { return _iSameTimeForwardGroupNo; }
            set { _iSameTimeForwardGroupNo = value; }
        }
        /// <summary>
        /// インデックス有り
        /// </summary>
        public bool BIndexOutput
        {
            get { return _bIndexOutput; }
            set { _bIndexOutput = value; }
        }
        #endregion

        #region 公開プロパティ
        /// <summary>
        /// ロギング種別
        /// </summary>
        public string StrLoggingType
        {
            get
            {
                // Always and Trigger each get their own text; any other value of the type maps to
                // the shared "none" summary text that the other Str* properties also use when
                // something is not applicable.
                switch (LoggingTypeData.LoggingType)
                {
                    case LoggingType.Always :
                        return Resources.LoggingTypeAlwaysText;
                    case LoggingType.Trigger:
                        return Resources.LoggingTypeTriggerText;
                    default :
                        return Resources.SummarySettingNoneText;
                }
            }
        }
        /// <summary>
        /// ロギングファイル形式
        /// </summary>
        public string StrLoggingFileType
        {
            get
            {
                // Builds a comma-joined list from the two file-type flags: CSV only gives the CSV
                // text, binary only gives the binary text, and both give the CSV text, a comma,
                // then the binary text. The comma is added only when the builder already holds
                // something. With neither flag set the result is an empty string, not the "none"
                // text the other properties fall back to.
                StringBuilder sb = new StringBuilder();
                if ( LoggingTypeData.FileTypeData.BCsv )
                {
                    sb.Append(Resources.LoggingFileTypeCsvText);
                }
                if ( LoggingTypeData.FileTypeData.BBinary )
                {
                    if (!string.IsNullOrEmpty(sb.ToString()))
                    {
                        sb.Append(",");
                    }
                    sb.Append(Resources.LoggingFileTypeBinaryText);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// ロギング間隔種別
        /// </summary>
        public string StrLoggingIntervalType
        {
            get
            {
                // Maps the interval type to its text; any value other than HighSpeed or Normal
                // yields the "none" text.
                switch (LoggingIntervalData.LoggingIntervalType)
                {
                    case LoggingIntervalType.HighSpeed:
                        return Resources.LoggingIntervalTypeHighSpeedText;
                    case LoggingIntervalType.Normal:
                        return Resources.LoggingIntervalTypeNormalText;
                    default:
                        return Resources.SummarySettingNoneText;
                }
            }
        }
        /// <summary>
        /// ロギング間隔
        /// </summary>
        public string StrLoggingInterval
        {
            get
            {
                // The shown text depends on both the interval type and a unit field that belongs
                // to that type: HighSpeed reads LoggingUnitType (Scan or MilliSecond), while
                // Normal reads LoggingGeneralUnitType (Second or Interval). For Normal with
                // Second, the seconds value goes through DataManager.GetNormalLoggingValueText
                // before being put into the format; for Interval the whole text comes from
                // DataManager.GetIntervalTimeSummary using the interval time and its unit.
                switch (LoggingIntervalData.LoggingIntervalType)
                {
                    case LoggingIntervalType.HighSpeed:
                        if (LoggingIntervalData.LoggingUnitType == LoggingUnitType.Scan)
                        {
                            // string.Format with no arguments still parses the resource as a
                            // format string, so any brace in that text must be doubled or a
                            // FormatException is thrown.
                            return string.Format(Resources.LoggingIntervalScanFormat);
                        }
                        else if (LoggingIntervalData.LoggingUnitType == LoggingUnitType.MilliSecond)
                        {
                            return string.Format(Resources.LoggingIntervalMilliSecondFormat, LoggingIntervalData.IMilliSecond);
                        }
                        // A unit value other than Scan or MilliSecond leaves the switch and ends
                        // at the "none" text after it.
                        break;
                    case LoggingIntervalType.Normal:
                        if (LoggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Second)
                        {
                            return string.Format(Resources.LoggingIntervalSecondFormat,DataManager.GetNormalLoggingValueText( LoggingIntervalData.ISecond));
                        }
                        else if (LoggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval)
                        {
                            return DataManager.GetIntervalTimeSummary(LoggingIntervalData.IIntervalTime, LoggingIntervalData.IntervalTimeUnitType);
                        }
                        // The same fall-through applies here: a Normal interval whose general unit
                        // is neither Second nor Interval gives the "none" text.
                        break;
                }
                return Resources.SummarySettingNoneText;
            }
        }
        /// <summary>
        /// 複合条件
        /// </summary>
        public string StrComplex
        {
            get
            {
                // Simple versus complex trigger is only reported for Trigger logging; for any
                // other logging type the trigger settings are treated as not applicable.
                if (LoggingTypeData.LoggingType == LoggingType.Trigger)
                {
                    if (LoggingTriggerData.BComplex)
                    {
                        return Resources.LoggingTriggerDataComplexText;
                    }
                    else
                    {
                        return Resources.LoggingTriggerDataSimpleText;
                    }
                }
                return Resources.SummarySettingNoneText;
            }
        }
        /// <summary>
        /// 複合条件種別
        /// </summary>
        public String StrComplexType
        {
            get
            {
                // Compare is split further by combination type into And or Or texts, while Count
                // and Order each have a single text. A Compare with another combination type, or a
                // complex type not listed, breaks out and returns the "none" text.
                if (LoggingTypeData.LoggingType == LoggingType.Trigger && LoggingTriggerData.BComplex)
                {
                    switch (LoggingTriggerData.ComplexType)
                    {
                        case ComplexType.Compare:
                            if (LoggingTriggerData.CombinationType == CombinationType.And)
                            {
                                return Resources.LoggingTriggerDataComplexTypeAndText;
                            }
                            else if (LoggingTriggerData.CombinationType == CombinationType.Or)
                            {
                                return Resources.LoggingTriggerDataComplexTypeOrText;
                            }
                            break;
                        case ComplexType.Count:
                            return Resources.LoggingTriggerDataComplexTypeCountText;
                        case ComplexType.Order:
                            return Resources.LoggingTriggerDataComplexTypeOrderText;
                    }
                }
                return Resources.SummarySettingNoneText;
            }
        }
        /// <summary>
        /// バッファサイズ(行)
        /// </summary>
        public string StrBufferSize
        {
            get
            {
                // When BAfterCancel is set, the stored buffer size is shown through the line-count
                // format. Otherwise the buffer size shown is the sum of the before- and
                // after-trigger line counts as a bare number without that format, e.g. 100 before
                // and 200 after gives "300".
                if (LoggingTypeData.LoggingType == LoggingType.Trigger)
                {
                    if (LoggingLineData.BAfterCancel)
                    {
                        return string.Format(Resources.LoggingLineDataFormat, LoggingLineData.IBufferSize);
                    }
                    else
                    {
                        return (LoggingLineData.IBeforeTrigger + LoggingLineData.IAfterTirgger).ToString();
                    }
                }
                return Resources.SummarySettingNoneText;
            }
        }
        /// <summary>
        /// トリガー前(行)
        /// </summary>
        public string StrBeforeTrigger
        {
            get
            {
                if (LoggingTypeData.LoggingType == LoggingType.Trigger)
                {
                    // The before-trigger line count is shown whenever the type is Trigger,
                    // whatever the BAfterCancel setting.
                    return string.Format(Resources.LoggingLineDataFormat, LoggingLineData.IBeforeTrigger);
                }
                return Resources.SummarySettingNoneText;
            }
        }
        /// <summary>
        /// トリガー後(行)
        /// </summary>
        public string StrAfterTirgger
        {
            get
            {
                if (LoggingTypeData.LoggingType == LoggingType.Trigger)
                {
                    // The after-trigger line count is likewise shown for every Trigger
                    // configuration.
                    return string.Format(Resources.LoggingLineDataFormat, LoggingLineData.IAfterTirgger);
                }
                return Resources.SummarySettingNoneText;
            }
        }
        /// <summary>
        /// CSV日付出力
        /// </summary>
        public string StrCsvDateOutput
        {
            get
            {
                // The CSV date setting depends only on the CSV file flag, not on the logging type,
                // so it is reported for Always logging as well.
                if (LoggingTypeData.FileTypeData.BCsv)
                {
                    if (LoggingCsvData.BDateOutput)
                    {
                        return Resources.LoggingOutputOnText;
                    }
                    else
                    {
                        return Resources.LoggingOutputOffText;
                    }
                }
                return Resources.SummarySettingNoneText;
            }
        }
        /// <summary>
        /// CSVトリガー出力
        /// </summary>
        public string StrCsvTriggerOutput
        {
            get
            {
                // Both conditions are required: a trigger row in CSV output only means something
                // when logging is trigger based and CSV output is selected.
                if (LoggingTypeData.LoggingType == LoggingType.Trigger && LoggingTypeData.FileTypeData.BCsv)
                {
                    if (LoggingCsvData.BTriggerOutput)
                    {
                        return Resources.LoggingOutputOnText;
                    }
                    else
                    {
                        return Resources.LoggingOutputOffText;
                    }
                }
                return Resources.SummarySettingNoneText;
            }
        }
        /// <summary>
        /// バイナリ日付出力
        /// </summary>
        public string StrBinaryDateOutput
        {
            get
            {
                // The binary date setting depends only on the binary file flag, matching the CSV
                // date rule above.
                if (LoggingTypeData.FileTypeData.BBinary)
                {
                    if (LoggingBinaryData.BDateOutput)
                    {
                        return Resources.LoggingOutputOnText;
                    }
                    else
                    {
                        return Resources.LoggingOutputOffText;
                    }
                }
                return Resources.SummarySettingNoneText;
            }
        }
        /// <summary>
        /// バイナリトリガー出力
        /// </summary>
        public string StrBinaryTriggerOutput
        {
            get
            {
                // Reported only when logging is trigger based and binary output is selected; in
                // every other case the "none" text is returned.
                if (LoggingTypeData.LoggingType == LoggingType.Trigger && LoggingTypeData.FileTypeData.BBinary)
                {
                    if (LoggingBinaryData.BDateOutput)
                    {
                        return Resources.LoggingOutputOnText;
                    }
                    else
                    {
                        return Resources.LoggingOutputOffText;
                    }
                }
                return Resources.SummarySettingNoneText;
            }
        }
        /// <summary>
        /// ファイル名
        /// </summary>
        public string StrFileName
        {
            get
            {
                // Passed straight through with no "none" fallback, so an empty or null name shows
                // as stored.
                return LoggingSaveData.StrFileName;
            }
        }
        /// <summary>
        /// ファイル変更
        /// </summary>
        public string StrFileSize
        {
            get
            {
                // The line-count part is always added: the configured ILineSize when line-based
                // file change is on, otherwise DataManager's default line count. A comma then
                // separates the file-size part, which likewise uses IFileSize or a default. The
                // condition and trigger-logging texts follow, each after a comma. Example: line
                // change on at 1000, size change off and condition change on gives the 1000-line
                // text, the default-size text and the condition text, joined by commas.
                StringBuilder sb = new StringBuilder();
                if (sb.ToString() != string.Empty)
                {
                    sb.Append(",");
                }
                if (LoggingSaveData.BFileChangeLine)
                {
                    sb.Append(string.Format(Resources.FileChangeLineFormat,LoggingSaveData.ILineSize));
                }
                else
                {
                    sb.Append(string.Format(Resources.FileChangeLineFormat,DataManager.GetFileChangeLineDefault()));
                }
                if (sb.ToString() != string.Empty)
                {
                    sb.Append(",");
                }
                if (LoggingSaveData.BFileChangeFileSize)
                {
                    sb.Append(string.Format(Resources.FileChangeFileSizeFormat, LoggingSaveData.IFileSize));
                }
                else
                {
                    // The default file size depends on whether mail sending is enabled, so this
                    // getter also needs LoggingTransferData to be non-null.
                    sb.Append(string.Format(Resources.FileChangeFileSizeFormat,DataManager.GetFileChangeFileSizeDefault(LoggingTransferData.BMailSend)));
                }
                if (LoggingSaveData.BFileChangeCondition)
                {
                    if (sb.ToString() != string.Empty)
                    {
                        sb.Append(",");
                    }
                    sb.Append(Resources.FileChangeTypeConditionText);
                }
                // Trigger-logging file change is listed only for Trigger logging, even if the flag
                // is stored as on for another logging type.
                if (LoggingTypeData.LoggingType == LoggingType.Trigger && LoggingSaveData.BFileChangeTriggerLogging)
                {
                    if (sb.ToString() != string.Empty)
                    {
                        sb.Append(",");
                    }
                    sb.Append(Resources.FileChangeTypeTriggerLoggingText);
                }

                if (sb.ToString() != string.Empty)
                {
                    return sb.ToString();
                }
                else
                {
                    return Resources.SummarySettingNoneText;
                }
            }
        }
        /// <summary>
        /// ファイル追加
        /// </summary>
        public string StrFileAdd
        {
            get
            {
                // For Simple naming, the name, date and time parts that are enabled are joined by
                // commas in that fixed order; for Detail naming a single detail text is used
                // instead. Example: Simple with date and time on and FileCreate dating enabled
                // gives the date text, a comma, the time text, then the file-create text in
                // parentheses.
                StringBuilder sb = new StringBuilder();
                // 単純の場合は、名前追加、日付追加、時間追加のどれかが設定されていたかどうか
                if (_loggingSaveData.SaveFileNameData.SaveFileNameType == SaveFileNameType.Simple)
                {
                    if (_loggingSaveData.SaveFileNameData.BAddName)
                    {
                        if (!string.IsNullOrEmpty(sb.ToString()))
                        {
                            sb.Append(",");
                        }
                        sb.Append(Resources.LoggingSaveDataFileAddNameText);
                    }
                    if (_loggingSaveData.SaveFileNameData.BAddDate)
                    {
                        if (!string.IsNullOrEmpty(sb.ToString()))
                        {
                            // 先頭以外はカンマ区切りにする
                            sb.Append(",");
                        }
                        sb.Append(Resources.LoggingSaveDataFileAddDateText);
                    }
                    if (_loggingSaveData.SaveFileNameData.BAddTime)
                    {
                        if (!string.IsNullOrEmpty(sb.ToString()))
                        {
                           // 先頭以外はカンマ区切りにする
                            sb.Append(",");
                        }
                        sb.Append(Resources.LoggingSaveDataFileAddTimeText);
                    }
                }
                else if (_loggingSaveData.SaveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
                {
                    sb.Append(Resources.SaveFileNameTypeDetailText);
                }

                // Whether the date basis is shown at all is decided by DataManager from the
                // file-name settings. When it is, the text is appended in parentheses directly
                // after the existing text, with no comma.
                if (DataManager.GetSaveFileNameDateTypeEnabled(_loggingSaveData.SaveFileNameData))
                {
                    // カッコ付で表示
                    if (_loggingSaveData.SaveFileNameData.SaveFileNameDateType == SaveFileNameDateType.FileCreate)
                    {
                        sb.Append(string.Format("({0})", Resources.LoggingSaveDataFileAddFileCreateText));
                    }
                    else if (_loggingSaveData.SaveFileNameData.SaveFileNameDateType == SaveFileNameDateType.Condition)
                    {
                        sb.Append(string.Format("({0})", Resources.LoggingSaveDataFileAddConditionText));
                    }
                }

                if (!string.IsNullOrEmpty(sb.ToString()))
                {
                    return sb.ToString();
                }
                else
                {
                    // The empty case uses a separate "no format" resource text rather than the
                    // shared "none" text.
                    return Resources.SaveFileNameFormatNoneText;
                }

            }
        }
        /// <summary>
        /// ファイル数
        /// </summary>
        public string StrFileCount
        {
            get
            {
                // The excess-handling text defaults to "none" and is replaced only for Overwrite
                // or Stop; the file count itself is always shown.
                String countStr = Resources.SummarySettingNoneText;
                switch (LoggingSaveData.FileExcessType)
                {
                    case FileExcessType.Overwrite:
                        countStr = Resources.FileExcessTypeOverwriteText;
                        break;
                    case FileExcessType.Stop:
                        countStr = Resources.FileExcessTypeStopText;
                        break;
                }
                // The count is formatted first and then combined with the excess text in a
                // two-argument format, so the resource must accept two placeholders in that order.
                string fileCountStr = string.Format(Resources.LoggingFileCountFormat,LoggingSaveData.IFileCount);
                return string.Format(Resources.LoggingSaveDataFileNameFormat, fileCountStr, countStr);
            }
        }
        /// <summary>
        /// FTP転送
        /// </summary>
        public string StrTransferFtp
        {
            get
            {
                // FTP transfer always maps to an on or off text; there is no "none" case.
                if (LoggingTransferData.BFtpTransfer)
                {
                    return Resources.LoggingTransferDataFtpTransferOnText;
                }
                return Resources.LoggingTransferDataFtpTransferOffText;
            }
        }
        /// <summary>
        /// メール送信
        /// </summary>
        public string StrTransferMail
        {
            get
            {
                // Mail sending likewise always maps to an on or off text.
                if (LoggingTransferData.BMailSend)
                {
                    return Resources.LoggingTransferDataMailSendOnText;
                }
                return Resources.LoggingTransferDataMailSendOffText;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingSettingData()
        {
            // The device array starts as 256 null slots; entries are filled in elsewhere, and the
            // Clone loop and the setter both allow null slots.
            _deviceDataArray = new DeviceData[256];
            _loggingTypeData = new LoggingTypeData();
            _loggingIntervalData = new LoggingIntervalData();
            _loggingDeviceData = new LoggingDeviceData();
            _loggingTriggerData = new LoggingTriggerData();
            _loggingFilterData = new LoggingFilterData();
            _loggingLineData = new LoggingLineData();
            _loggingCsvData = new LoggingCsvData();
            _loggingBinaryData = new LoggingBinaryData();
            _loggingSaveData = new LoggingSaveData();
            _loggingTransferData = new LoggingTransferData();
            _strLoggingName = "";
            _iSameTimeForwardGroupNo = 0;
            _bIndexOutput = false;
        }

        #endregion

        #region ICloneableメンバ

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public object Clone()
        {
            // Each part the constructor creates for the copy is replaced below, so the copy's
            // parts come from this instance and not from the defaults.
            LoggingSettingData copyData = new LoggingSettingData();

            // The copy gets an array of the same length, with each non-null slot cloned and each
            // null slot left null. If the array itself was set to null through the property,
            // reading Length throws NullReferenceException.
            copyData.DeviceDataArray = new DeviceData[_deviceDataArray.Length];
            for (int i = 0; i < _deviceDataArray.Length; i++)
            {
                if (_deviceDataArray[i] != null)
                {
                    copyData.DeviceDataArray[i] = (DeviceData)_deviceDataArray[i].Clone();
                }
                else
                {
                    copyData.DeviceDataArray[i] = null;
                }
            }

            // Each sub-object is copied through its own Clone and cast back, so how deeply it is
            // copied is up to that type. A null part is set to null on purpose; without that, the
            // copy would keep the default object from its constructor and differ from the source.
            if (_loggingTypeData != null)
            {
                copyData.LoggingTypeData = (LoggingTypeData)_loggingTypeData.Clone();
            }
            else
            {
                copyData.LoggingTypeData = null;
            }

            if (_loggingIntervalData != null)
            {
                copyData.LoggingIntervalData = (LoggingIntervalData)_loggingIntervalData.Clone();
            }
            else
            {
                copyData.LoggingIntervalData = null;
            }

            if (_loggingDeviceData != null)
            {
                copyData.LoggingDeviceData = (LoggingDeviceData)_loggingDeviceData.Clone();
            }
            else
            {
                copyData.LoggingDeviceData = null;
            }

            if (_loggingTriggerData != null)
            {
                copyData.LoggingTriggerData = (LoggingTriggerData)_loggingTriggerData.Clone();
            }
            else
            {
                copyData.LoggingTriggerData = null;
            }

            if (_loggingFilterData != null)
            {
                copyData.LoggingFilterData = (LoggingFilterData)_loggingFilterData.Clone();
            }
            else
            {
                copyData.LoggingFilterData = null;
            }

            if (_loggingLineData != null)
            {
                copyData.LoggingLineData = (LoggingLineData)_loggingLineData.Clone();
            }
            else
            {
                copyData.LoggingLineData = null;
            }

            if (_loggingCsvData != null)
            {
                copyData.LoggingCsvData = (LoggingCsvData)_loggingCsvData.Clone();
            }
            else
            {
                copyData.LoggingCsvData = null;
            }

            if (_loggingBinaryData != null)
            {
                copyData.LoggingBinaryData = (LoggingBinaryData)_loggingBinaryData.Clone();
            }
            else
            {
                copyData.LoggingBinaryData = null;
            }

            if (_loggingSaveData != null)
            {
                copyData.LoggingSaveData = (LoggingSaveData)_loggingSaveData.Clone();
            }
            else
            {
                copyData.LoggingSaveData = null;
            }

            if (_loggingTransferData != null)
            {
                copyData.LoggingTransferData = (LoggingTransferData)_loggingTransferData.Clone();
            }
            else
            {
                copyData.LoggingTransferData = null;
            }

            // Strings cannot be changed, so sharing the reference is enough; the int and bool are
            // copied by value.
            copyData.StrLoggingName = _strLoggingName;

            copyData.ISameTimeForwardGroupNo = _iSameTimeForwardGroupNo;

            copyData.BIndexOutput = _bIndexOutput;

            return copyData;
        }
        #endregion
    }
}
