/*
 * Holds one event recording setting made of separate objects: file output types, sampling and
 * trigger-check intervals, trigger conditions, bit filters, CSV and binary output, saving,
 * transfer and mail. It also holds a name, a same-time forwarding group number, an index-output
 * flag and device data entries. Several read-only properties turn these parts into summary text
 * for display, taking wording from Resources and defaults or formatted values from DataManager.
 * Each summary reads the current sub-objects on every call, so replacing a sub-object through its
 * setter changes the summaries at once. Clone makes a deep copy through each part's own Clone
 * method and keeps nulls as nulls.
 */
using System;
using System.Linq;
using System.Text;

using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 記録設定（イベント）情報を表すクラスです。
    /// </summary>
    [Serializable]
    public class EventSettingData : ICloneable
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4367;

        #region メンバ変数の宣言

        /// <summary>
        /// [ファイル出力]データ
        /// </summary>
        private FileTypeData _fileTypeData;

        /// <summary>
        /// [サンプリング間隔・トリガー判定間隔]データ
        /// </summary>
        private EventIntervalData _eventIntervalData;

        /// <summary>
        /// [トリガー条件]配列
        /// </summary>
        private EventConditionData[] _EventConditionDataArray;

        /// <summary>
        /// [ビットON-OFF、ビットOFF→ON、ビットON→OFFフィルター条件]データ
        /// </summary>
        private EventFilterData _eventFilterData;

        /// <summary>
        /// [CSVデータ]データ
        /// </summary>
        private EventCsvData _eventCsvData;

        /// <summary>
        /// [バイナリデータ（x32）]データ
        /// </summary>
        private EventBinaryData _eventBinaryData;

        /// <summary>
        /// [データの保存]データ
        /// </summary>
        private EventSaveData _eventSaveData;

        /// <summary>
        /// [転送設定]データ
        /// </summary>
        private EventTransferData _eventTransferData;

        /// <summary>
        /// [メールの送信]データ
        /// </summary>
        private EventMailData _eventMailData;

        /// <summary>
        /// [共通]記録設定名称
        /// </summary>
        private string _strEventName;

        /// <summary>
        /// [共通]同時刻データ送信グループ番号
        /// </summary>
        private int _iSameTimeForwardGroupNo;

        /// <summary>
        /// [メール本文の指定]インデックス出力
        /// </summary>
        private bool _bIndexOutput;

        /// <summary>
        /// [CSV][時刻付きバイナリ][データ編集設定データ]
        /// </summary>
        private DeviceData[] _deviceDataArray;

        #endregion

        #region コンストラクタ

        public EventSettingData()
        {
            // Every sub-object starts as a fresh default instance, so the summary properties can
            // be read straight after construction.
            _fileTypeData = new FileTypeData();
            _eventIntervalData = new EventIntervalData();
            // Allocates 64 trigger condition slots, all null at first; Clone copies null slots as
            // null.
            _EventConditionDataArray = new EventConditionData[64];
            _eventFilterData = new EventFilterData();
            _eventCsvData = new EventCsvData();
            _eventBinaryData = new EventBinaryData();
            _eventSaveData = new EventSaveData();
            _eventTransferData = new EventTransferData();
            _eventMailData = new EventMailData();
            _strEventName = "";
            _iSameTimeForwardGroupNo = 0;
            _bIndexOutput = false;
            // Allocates 256 device data slots, likewise all null at first; the setter can replace
            // the array with one of any length.
            _deviceDataArray = new DeviceData[256];
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// [ファイル出力]データ
        /// </summary>
        public FileTypeData FileTypeData
        {
            get
            {
                return _fileTypeData;
            }
            set
            {
                _fileTypeData = value;
            }
        }

        /// <summary>
        /// [サンプリング間隔・トリガー判定間隔]データ
        /// </summary>
        public EventIntervalData EventIntervalData
        {
            get
            {
                return _eventIntervalData;
            }
            set
            {
                _eventIntervalData = value;
            }
        }

        /// <summary>
        /// [トリガー条件]配列
        /// </summary>
        public EventConditionData[] EventConditionDataArray
        {
            get
            {
                return _EventConditionDataArray;
            }
            set
            {
                _EventConditionDataArray = value;
            }
        }

        /// <summary>
        /// [ビットON-OFF、ビットOFF→ON、ビットON→OFFフィルター条件]データ
        /// </summary>
        public EventFilterData EventFilterData
        {
            get
            {
                return _eventFilterData;
            }
            set
            {
                _eventFilterData = value;
            }
        }

        /// <summary>
        /// [CSVデータ]データ
        /// </summary>
        public EventCsvData EventCsvData
        {
            get
            {
                return _eventCsvData;
            }
            set
            {
                _eventCsvData = value;
            }
        }

        /// <summary>
        /// [バイナリデータ（x32）]データ
        /// </summary>
        public EventBinaryData EventBinaryData
        {
            get
            {
                return _eventBinaryData;
            }
            set
            {
                _eventBinaryData = value;
            }
        }

        /// <summary>
        /// [データの保存]データ
        /// </summary>
        public EventSaveData EventSaveData
        {
            get
            {
                return _eventSaveData;
            }
            set
            {
                _eventSaveData = value;
            }
        }

        /// <summary>
        /// [転送設定]データ
        /// </summary>
        public EventTransferData EventTransferData
        {
            get
            {
                return _eventTransferData;
            }
            set
            {
                _eventTransferData = value;
            }
        }

        /// <summary>
        /// [メールの送信]データ
        /// </summary>
        public EventMailData EventMailData
        {
            get
            {
                return _eventMailData;
            }
            set
            {
                _eventMailData = value;
            }
        }

        /// <summary>
        /// [共通]記録設定名称
        /// </summary>
        public string StrEventName
        {
            get
            {
                return _strEventName;
            }
            set
            {
                _strEventName = value;
            }
        }

        /// <summary>
        /// [共通]同時刻データ送信グループ番号
        /// </summary>
        public int ISameTimeForwardGroupNo
        {
            get
            {
                return _iSameTimeForwardGroupNo;
            }
            set
            {
                _iSameTimeForwardGroupNo = value;
            }
        }

        /// <summary>
        /// [メール本文の指定]インデックス出力
        /// </summary>
        public bool BIndexOutput
        {
            get
            {
                return _bIndexOutput;
            }
            set
            {
                _bIndexOutput = value;
            }
        }

        /// <summary>
        /// [CSV][時刻付きバイナリ][データ編集設定データ]
        /// </summary>
        public DeviceData[] DeviceDataArray
        {
            get
            {
                return _deviceDataArray;
            }
            set
            {
                _deviceDataArray = value;
            }
        }

        /// <summary>
        /// ファイル出力概要表示用の文字列
        /// </summary>
        public string StrEventFileType
        {
            get
            {
                // Appends the CSV label when CSV output is on and the binary label when binary
                // output is on. A comma goes between them only when both are set. With neither set
                // the result is an empty string, not the none text that other summaries use.
                StringBuilder sbEventFileType = new StringBuilder();

                if (this.FileTypeData.BCsv)
                {
                    sbEventFileType.Append(Resources.LoggingFileTypeCsvText);
                }
                
                if (this.FileTypeData.BBinary)
                {
                    // The builder is non-empty here only if the CSV label was added, and that
                    // decides whether the comma is needed.
                    if (!string.IsNullOrEmpty(sbEventFileType.ToString()))
                    {
                        sbEventFileType.Append(",");
                    }
                    sbEventFileType.Append(Resources.LoggingFileTypeBinaryText);
                }

                return sbEventFileType.ToString();
            }
        }

        /// <summary>
        /// 記録間隔概要表示用の文字列（通常・高速）
        /// </summary>
        public string StrEventIntervalType
        {
            get
            {
                // Only HighSpeed and Normal have their own label; any other interval type value
                // shows the none text.
                switch (this.EventIntervalData.EventIntervalType)
                {
                    case EventIntervalType.HighSpeed:
                        return Resources.LoggingIntervalTypeHighSpeedText;

                    case EventIntervalType.Normal:
                        return Resources.LoggingIntervalTypeNormalText;

                    default:
                        return Resources.SummarySettingNoneText;
                }
            }
        }

        /// <summary>
        /// 記録間隔概要表示用の文字列（高速：スキャン、ミリ秒・通常：秒）
        /// </summary>
        public string StrEventInterval
        {
            get
            {
                // Chooses the text by interval type and then by the unit field that belongs to
                // that type: high speed reads EventUnitType and normal reads EventGeneralUnitType.
                switch (this.EventIntervalData.EventIntervalType)
                {
                    case EventIntervalType.HighSpeed:
                        if (this.EventIntervalData.EventUnitType == EventUnitType.Scan)
                        {
                            // The scan unit passes no value to its format.
                            return string.Format(Resources.LoggingIntervalScanFormat);
                        }
                        else if (this.EventIntervalData.EventUnitType == EventUnitType.MilliSecond)
                        {
                            // The millisecond unit fills its format with IMilliSecond.
                            return string.Format(Resources.LoggingIntervalMilliSecondFormat, this.EventIntervalData.IMilliSecond);
                        }
                        // A high speed setting whose unit is neither scan nor millisecond leaves
                        // the switch and ends in the none text below.
                        break;

                    case EventIntervalType.Normal:
                        if (this.EventIntervalData.EventGeneralUnitType == EventGeneralUnitType.Second)
                        {
                            // DataManager.GetNormalLoggingValueText turns the seconds value into
                            // text before it goes into the seconds format.
                            return string.Format(Resources.LoggingIntervalSecondFormat, DataManager.GetNormalLoggingValueText(this.EventIntervalData.ISecond));
                        }
                        else if (this.EventIntervalData.EventGeneralUnitType == EventGeneralUnitType.Interval)
                        {
                            // The interval unit returns DataManager's summary of the interval time
                            // and its unit type directly, without a local format.
                            return DataManager.GetIntervalTimeSummary(this.EventIntervalData.IIntervalTime, this.EventIntervalData.IntervalTimeUnitType);
                        }
                        break;
                }

                // Reached for any interval type or unit combination not matched above.
                return Resources.SummarySettingNoneText;
            }
        }

        /// <summary>
        /// ファイル名概要表示用の文字列
        /// </summary>
        public string StrFileName
        {
            get
            {
                // Passes the save settings' file name through unchanged.
                return this.EventSaveData.StrFileName;
            }
        }

        /// <summary>
        /// 変更文字列概要表示用の文字列
        /// </summary>
        public string StrFileSize
        {
            get
            {
                StringBuilder sbFileSize = new StringBuilder();

                //行数
                if (sbFileSize.ToString() != string.Empty)
                {
                    sbFileSize.Append(",");
                }
                // The line part is always present. With line-based switching on it shows
                // ILineSize; otherwise DataManager.GetFileChangeLineDefault supplies the number,
                // so the summary shows the effective limit either way.
                if (this.EventSaveData.BFileChangeLine)
                {
                    sbFileSize.Append(string.Format(Resources.FileChangeLineFormat, this.EventSaveData.ILineSize));
                }
                else
                {
                    sbFileSize.Append(string.Format(Resources.FileChangeLineFormat, DataManager.GetFileChangeLineDefault()));
                }

                //最大ファイル
                if (sbFileSize.ToString() != string.Empty)
                {
                    // The line part was appended just above, so this comma separates it from the
                    // file size part.
                    sbFileSize.Append(",");
                }
                // The file size part follows the same rule as the line part and shows IFileSize
                // only when size-based switching is on.
                if (this.EventSaveData.BFileChangeFileSize)
                {
                    sbFileSize.Append(string.Format(Resources.FileChangeFileSizeFormat, this.EventSaveData.IFileSize));
                }
                else
                {
                    // The default size passed to the format depends on
                    // EventTransferData.BMailSend. Toggling mail sending in the transfer settings
                    // therefore changes this summary even when size-based switching is off.
                    sbFileSize.Append(string.Format(Resources.FileChangeFileSizeFormat, DataManager.GetFileChangeFileSizeDefault(this.EventTransferData.BMailSend)));
                }

                //ビットのONで区切る
                if (this.EventSaveData.BFileChangeCondition)
                {
                    // Bit-condition switching adds only a fixed label, with no value, after a
                    // comma.
                    if (sbFileSize.ToString() != string.Empty)
                    {
                        sbFileSize.Append(",");
                    }
                    sbFileSize.Append(Resources.FileChangeTypeConditionText);
                }

                // Returns the joined parts and falls back to the none text only if the builder
                // ended up empty.
                if (sbFileSize.ToString() != string.Empty)
                {
                    return sbFileSize.ToString();
                }
                else
                {
                    return Resources.SummarySettingNoneText;
                }
            }
        }

        /// <summary>
        /// ファイル名付加概要表示用の文字列
        /// </summary>
        public string StrFileAdd
        {
            get
            {
                // Reads _eventSaveData directly, which is the same object the EventSaveData
                // property returns. Simple mode lists the selected name, date and time parts in
                // that order, joined by commas. Detail mode adds one label, and any other mode
                // adds nothing before the date-source step.
                StringBuilder sbFileAdd = new StringBuilder();

                //簡易設定
                if (this._eventSaveData.SaveFileNameData.SaveFileNameType == SaveFileNameType.Simple)
                {
                    //記録設定名称
                    if (this._eventSaveData.SaveFileNameData.BAddName)
                    {
                        // A comma goes in only when something is already in the builder, the same
                        // separator rule the other parts use.
                        if (!string.IsNullOrEmpty(sbFileAdd.ToString()))
                        {
                            sbFileAdd.Append(",");
                        }

                        sbFileAdd.Append(Resources.LoggingSaveDataFileAddNameText);
                    }

                    //記録開始日
                    if (this._eventSaveData.SaveFileNameData.BAddDate)
                    {
                        if (!string.IsNullOrEmpty(sbFileAdd.ToString()))
                        {
                            sbFileAdd.Append(",");
                        }

                        sbFileAdd.Append(Resources.LoggingSaveDataFileAddDateText);
                    }

                    //記録開始時刻
                    if (this._eventSaveData.SaveFileNameData.BAddTime)
                    {
                        if (!string.IsNullOrEmpty(sbFileAdd.ToString()))
                        {
                            sbFileAdd.Append(",");
                        }

                        sbFileAdd.Append(Resources.LoggingSaveDataFileAddTimeText);
                    }
                }
                //詳細設定
                else if (this._eventSaveData.SaveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
                {
                    // Detail mode shows a single label whatever the individual add flags are.
                    sbFileAdd.Append(Resources.SaveFileNameTypeDetailText);
                }

                //取得日時
                if (DataManager.GetSaveFileNameDateTypeEnabled(this._eventSaveData.SaveFileNameData))
                {
                    //ファイル作成日時
                    if (this._eventSaveData.SaveFileNameData.SaveFileNameDateType == SaveFileNameDateType.FileCreate)
                    {
                        // The date-source label is appended in parentheses with no comma, and only
                        // when DataManager.GetSaveFileNameDateTypeEnabled allows it. For example,
                        // Simple mode with name and date added and the file-create source gives
                        // the name label, a comma, the date label, then the file-create label in
                        // parentheses.
                        sbFileAdd.Append(string.Format("({0})", Resources.LoggingSaveDataFileAddFileCreateText));
                    }

                    //条件成立日時
                    else if (this._eventSaveData.SaveFileNameData.SaveFileNameDateType == SaveFileNameDateType.Condition)
                    {
                        // The condition source uses the condition-time label; any other date type
                        // appends nothing here.
                        sbFileAdd.Append(string.Format("({0})", Resources.LoggingSaveDataFileAddConditionText));
                    }
                }

                if (!string.IsNullOrEmpty(sbFileAdd.ToString()))
                {
                    return sbFileAdd.ToString();
                }
                else
                {
                    // An empty result uses SaveFileNameFormatNoneText, a different resource from
                    // the SummarySettingNoneText used by the other summaries.
                    return Resources.SaveFileNameFormatNoneText;
                }
            }
        }

        /// <summary>
        /// ファイル面数概要表示用の文字列
        /// </summary>
        public string StrFileCount
        {
            // Combines two pieces: the file count formatted with LoggingFileCountFormat, and the
            // text for what happens when the file count is exceeded. They become arguments 0 and 1
            // of LoggingSaveDataFileNameFormat.
            get
            {
                //ファイルの超過時の処理概要
                string strFileExcess = Resources.SummarySettingNoneText;
                // The excess-handling text stays as the none text unless the type is Overwrite or
                // Stop.
                switch (this.EventSaveData.FileExcessType)
                {
                    case FileExcessType.Overwrite:
                        {
                            strFileExcess = Resources.FileExcessTypeOverwriteText;
                        }
                        break;

                    case FileExcessType.Stop:
                        {
                            strFileExcess = Resources.FileExcessTypeStopText;
                        }
                        break;
                }

                //ファイル面数
                string strFileCount = string.Format(Resources.LoggingFileCountFormat, this.EventSaveData.IFileCount);

                //ファイル面数概要
                return string.Format(Resources.LoggingSaveDataFileNameFormat, strFileCount, strFileExcess);
            }
        }

        /// <summary>
        /// FTPの転送概要表示用の文字列
        /// </summary>
        public string StrTransferFtp
        {
            get
            {
                // Reads only the FTP flag in the transfer settings and shows on or off text, with
                // no further detail.
                if (this.EventTransferData.BFtpTransfer)
                {
                    return Resources.LoggingTransferDataFtpTransferOnText;
                }
                else
                {
                    return Resources.LoggingTransferDataFtpTransferOffText;
                }
            }
        }

        /// <summary>
        /// ファイル転送概要（メール送信）
        /// </summary>
        public string StrTransferMail
        {
            get
            {
                // Reads the mail flag in EventTransferData, which is separate from the flag in
                // EventMailData that StrMail reads.
                if (this.EventTransferData.BMailSend)
                {
                    return Resources.LoggingTransferDataMailSendOnText;
                }
                else
                {
                    return Resources.LoggingTransferDataMailSendOffText;
                }
            }
        }

        /// <summary>
        /// メール送信設定概要（メール送信）
        /// </summary>
        public string StrMail
        {
            get
            {
                // Reads EventMailData.BMailSend, not the transfer settings' flag that
                // StrTransferMail shows.
                if (this.EventMailData.BMailSend)
                {
                    return Resources.LoggingMailDataMailSendOnText;
                }
                else
                {
                    return Resources.LoggingMailDataMailSendOffText;
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 引数に指定されたオブジェクトのクローンを取得します。
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Starts from a fresh instance whose default parts are all overwritten below, with
            // null where this instance holds null.
            EventSettingData data = new EventSettingData();

            // Each sub-object is copied through its own Clone, so the copy shares no sub-object
            // with this instance. A null sub-object is set to null on the copy instead of being
            // left at the constructor default.
            if (_fileTypeData != null)
            {
                data.FileTypeData = (FileTypeData)_fileTypeData.Clone();
            }
            else
            {
                data.FileTypeData = null;
            }

            if (_eventIntervalData != null)
            {
                data.EventIntervalData = (EventIntervalData)_eventIntervalData.Clone();
            }
            else
            {
                data.EventIntervalData = null;
            }

            // The copy's array takes this array's length, not the constructor's 64, so a replaced
            // array of another size keeps its size. Each non-null condition is cloned and empty
            // slots stay null.
            data.EventConditionDataArray = new EventConditionData[_EventConditionDataArray.Length];
            for (int i = 0; i < _EventConditionDataArray.Length; i++)
            {
                if (_EventConditionDataArray[i] != null)
                {
                    data.EventConditionDataArray[i] = (EventConditionData)_EventConditionDataArray[i].Clone();
                }
                else
                {
                    data.EventConditionDataArray[i] = null;
                }
            }

            if (_eventFilterData != null)
            {
                data.EventFilterData = (EventFilterData)_eventFilterData.Clone();
            }
            else
            {
                data.EventFilterData = null;
            }

            if (_eventCsvData != null)
            {
                data.EventCsvData = (EventCsvData)_eventCsvData.Clone();
            }
            else
            {
                data.EventCsvData = null;
            }

            if (_eventBinaryData != null)
            {
                data.EventBinaryData = (EventBinaryData)_eventBinaryData.Clone();
            }
            else
            {
                data.EventBinaryData = null;
            }

            if (_eventSaveData != null)
            {
                data.EventSaveData = (EventSaveData)_eventSaveData.Clone();
            }
            else
            {
                data.EventSaveData = null;
            }

            if (_eventTransferData != null)
            {
                data.EventTransferData = (EventTransferData)_eventTransferData.Clone();
            }
            else
            {
                data.EventTransferData = null;
            }

            if (_eventMailData != null)
            {
                data.EventMailData = (EventMailData)_eventMailData.Clone();
            }
            else
            {
                data.EventMailData = null;
            }

            // Strings are immutable and the other two fields are value types, so direct assignment
            // is enough.
            data.StrEventName = _strEventName;
            data.ISameTimeForwardGroupNo = _iSameTimeForwardGroupNo;
            data.BIndexOutput = _bIndexOutput;
            // Device data entries are deep-copied the same way, keeping the length and the null
            // slots.
            data.DeviceDataArray = new DeviceData[_deviceDataArray.Length];
            for (int i = 0; i < _deviceDataArray.Length; i++)
            {
                if (_deviceDataArray[i] != null)
                {
                    data.DeviceDataArray[i] = (DeviceData)_deviceDataArray[i].Clone();
                }
                else
                {
                    data.DeviceDataArray[i] = null;
                }
            }

            return (object)data;
        }

        #endregion
    }
}
