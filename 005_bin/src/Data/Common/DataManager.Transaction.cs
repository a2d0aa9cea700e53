/*
 * Keeps the setting data as one confirmed copy plus a stack of working copies. StartChange pushes
 * a clone, either of the confirmed data or of the current top. While changing, the SettingData
 * property reads and replaces that top. Commit folds the top into the level below it or into the
 * confirmed data, and Rollback discards it. A call made in the wrong state is recorded through
 * AddAssertInfo into a bounded log in the attached data instead of throwing. The static helpers
 * read the current settings through GetInstance, build display strings, and turn Check* failures
 * into null, 0 or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス
    /// </summary>
    public partial class DataManager
    {
        #region プロパティ

        /// <summary>設定データ</summary>
        public SettingData SettingData
        {
            // The result depends on Status. Callers get a copy in the confirmed state but the live
            // working object while a change is open.
            get
            {
                // In the confirmed state the getter clones the whole setting data on every read.
                // Code that reads SettingData repeatedly, such as the index checks further down,
                // builds a fresh copy each time.
                if (this.Status == DataManagerStatusType.Confirmed)
                {
                    // A clone is handed out so that edits by the caller can never reach
                    // _confirmedData. Only Commit replaces the confirmed data.
                    return (SettingData)_confirmedData.Clone();
                }
                else
                {
                    // While changing, the top of the stack itself is returned, not a copy. Edits
                    // made to it are part of the working data without a set.
                    return _stackWorkData.Peek();
                }
            }

            set
            {
                // Assigning while confirmed is not an exception: the value is dropped and only an
                // assert entry is logged.
                if (this.Status == DataManagerStatusType.Confirmed)
                {
                    AssertInfo instance = new AssertInfo("DataManager", "SettingData", "ConfirmedAssert", Resources.ConfirmedAssertMessage);
                    this.AddAssertInfo(instance);
                }
                else
                {
                    // Replaces the current working level in place (pop, then push), so the stack
                    // depth is unchanged. A nested StartChange level therefore stays nested.
                    _stackWorkData.Pop();
                    _stackWorkData.Push(value);
                }
            }
        }
        /// <summary>引継ぎ情報</summary>
        public AttachedData AttachedData
        {
            get
            {
                // Holds the assert log that AddAssertInfo writes into, besides any other
                // carried-over data.
                return _attachedData;
            }

            set
            {
                _attachedData = value;
            }
        }
        /// <summary>プロジェクトファイルヘッダー情報</summary>
        public ProjectFileHeaderData ProjectFileHeaderData
        {
            get
            {
                return _projectFileHeaderData;
            }

            set
            {
                _projectFileHeaderData = value;
            }
        }

        #endregion

        #region method

        /// <summary>
        /// [内部処理用]データの初期化処理
        /// </summary>
        public void Initilize()
        {
            // Resets all four stores to fresh objects. The working stack starts empty, which is
            // the state the other methods treat as having no open change, and the assert log is
            // replaced too.
            _projectFileHeaderData = new ProjectFileHeaderData();
            _confirmedData = new SettingData();
            _stackWorkData = new Stack<SettingData>();
            _attachedData = new AttachedData();
        }

        /// <summary>
        /// [内部処理用]変更作業の開始
        /// </summary>
        public void StartChange()
        {
            // 状態により処理分岐
            switch (this.Status)
            {
                // Opening the first level of a change copies the confirmed data. Until Commit,
                // _confirmedData stays as it was.
                case DataManagerStatusType.Confirmed:
                    // 確定データ取得
                    _stackWorkData.Push((SettingData)_confirmedData.Clone());
                    break;
                // A nested StartChange clones the current top. An inner Rollback can then restore
                // the outer level exactly.
                case DataManagerStatusType.Changing:
                    // スタック最高数越え？
                    if (_stackWorkData.Count >= STACK_MAXLENGTH)
                    {
                        // Reaching STACK_MAXLENGTH only logs an assert. The push on the following
                        // line still happens, so the stack can grow past that count.
                        AssertInfo instance = new AssertInfo("DataManager", "StartChange", "" , Resources.StackCountOverAssertMessage);
                        this.AddAssertInfo(instance);
                    }
                    // ワークデータ取得
                    _stackWorkData.Push((SettingData)_stackWorkData.Peek().Clone());
                    break;
            }
        }

        /// <summary>
        /// [内部処理用]変更作業の確定
        /// </summary>
        public void Commit()
        {
            // 状態により処理分岐
            switch (this.Status)
            {
                // Commit without an open change logs an assert and changes nothing.
                case DataManagerStatusType.Confirmed:
                    // アサートを出す
                    AssertInfo instance = new AssertInfo("DataManager", "Commit", "", Resources.ConfirmedAssertMessage);
                    this.AddAssertInfo(instance);
                    break;
                case DataManagerStatusType.Changing:
                    // The popped top becomes the result of this level. Where it goes depends on
                    // how many levels remain below it.
                    SettingData setData = _stackWorkData.Pop();
                    // 通常ならワークが無くなるはず
                    if (_stackWorkData.Count == 0)
                    {
                        // The outermost level is done, so the working copy becomes the new
                        // confirmed data. This is the only place _confirmedData is replaced
                        // outside Initilize.
                        _confirmedData = setData;
                    }
                    else
                    {
                        // 通常ならこの処理を通らない
                        _stackWorkData.Pop();
                        // A nested commit overwrites the enclosing level with the inner result.
                        // Example with depth 2: pop level 2, pop level 1, push level 2's data, so
                        // depth 1 now holds the inner edits.
                        _stackWorkData.Push(setData);
                    }
                    break;
            }
        }

        /// <summary>
        /// [内部処理用]変更作業の取消
        /// </summary>
        public void Rollback()
        {
            // 状態により処理分岐
            switch (this.Status)
            {
                // Rollback without an open change logs an assert and changes nothing.
                case DataManagerStatusType.Confirmed:
                    // アサートを出す
                    AssertInfo instance = new AssertInfo("DataManager", "Rollback", "", Resources.ConfirmedAssertMessage);
                    this.AddAssertInfo(instance);
                    break;
                case DataManagerStatusType.Changing:
                    // Dropping the top discards this level's edits. The level below, or the
                    // confirmed data if the stack is now empty, is visible again through
                    // SettingData.
                    _stackWorkData.Pop();
                    break;
            }
        }

        /// <summary>
        /// [内部処理用]アサート情報の追加
        /// </summary>
        /// <param name="assertInfo">アサート情報</param>
        public void AddAssertInfo(AssertInfo assertInfo)
        {
            // The lock makes the read of IAssertCount, the list insert and the increment one step.
            // Two threads therefore never receive the same IAssertNo.
            lock (addAssertInfoLock)
            {
                // Numbers run from 1 upward and count every assert, including ones the lists later
                // drop. Example: with IAssertCount 24 the new entry gets number 25.
                assertInfo.IAssertNo = _attachedData.AssertData.IAssertCount + 1;
                assertInfo.StrDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

                // アサートデータ追加
                if (_attachedData.AssertData.FirstAssertInfoList.Count < 10)
                {
                    // The first 10 asserts ever logged are kept for good.
                    _attachedData.AssertData.FirstAssertInfoList.Add(assertInfo);
                }
                else if (_attachedData.AssertData.LastAssertInfoList.Count < 10)
                {
                    // Asserts 11 to 20 fill the second list.
                    _attachedData.AssertData.LastAssertInfoList.Add(assertInfo);
                }
                else
                {
                    // Once both lists are full, the oldest entry of the second list is removed, so
                    // it always holds the latest 10. Example: after 25 asserts it holds numbers 16
                    // to 25, while the first list still holds 1 to 10.
                    _attachedData.AssertData.LastAssertInfoList.RemoveAt(0);
                    _attachedData.AssertData.LastAssertInfoList.Add(assertInfo);
                }
                _attachedData.AssertData.IAssertCount++;
            }
        }

        /// <summary>
        /// Excel雛形の合計サイズを算出する。
        /// </summary>
        /// <returns>Excel雛形の合計サイズ</returns>
        public static int GetExcelTemplateFileTotalSize()
        {
            DataManager dm = GetInstance();
            int allSize = 0;
            // The size is computed from the current SettingData, which is the working top while a
            // change is open and a clone of the confirmed data otherwise.
            allSize = AppUtil.GetExcelTemplateFileTotalSize(dm.SettingData);
            return allSize;
        }

        /// <summary>
        /// Excel雛形のサイズを算出する。
        /// </summary>
        /// <returns>Excel雛形のサイズ</returns>
        public static int GetExcelTemplateFileSize(int settingIndex)
        {
            DataManager dm = GetInstance();
            int allSize = 0;
            // Same source as the total above, but limited to the entry at settingIndex; the index
            // is passed through unchecked.
            allSize = AppUtil.GetExcelTemplateFileSize(dm.SettingData, settingIndex);
            return allSize;
        }

        /// <summary>
        /// 帳票レイアウト設定種類の文字を取得する
        /// </summary>
        /// <param name="reportLayoutData">帳票レイアウトデータ</param>
        public string GetStringReportLayoutType(ReportLayoutData reportLayoutData)
        {
            // A null layout falls through to the "none" text, the same as a setting type not
            // listed in the switch.
            if (reportLayoutData != null)
            {
                switch (reportLayoutData.ReportSettingType)
                {
                    case ReportSettingType.Logging:
                        return Resources.ReportSettingTypeLoggingText;
                    case ReportSettingType.Event:
                        return Resources.ReportSettingTypeEventText;
                    case ReportSettingType.PresentData:
                        return Resources.ReportSettingTypePresentDataText;
                    case ReportSettingType.CreateTime:
                        return Resources.ReportSettingTypeCreateTimeText;
                    default:
                        break;
                }
            }
            return Resources.SummarySettingNoneText;
        }

        /// <summary>
         /// [概要表示用]帳票レイアウトデータ取得
         /// </summary>
         /// <param name="reportIndex">帳票数</param>
         /// <param name="layoutIndex">レイアウト数</param>
         /// <returns>概要レイアウトデータ</returns>
        public string GetSummaryReportLayoutData(int reportIndex, int layoutIndex)
        {
            StringBuilder str = new StringBuilder();

            try
            {
                // The report index and layout index are range- and null-checked before any lookup.
                // Out-of-range indexes return null without logging an assert.
                if (reportIndex >= 0 &&
                    this.SettingData.ReportSettingDataArray.Length > reportIndex &&
                    this.SettingData.ReportSettingDataArray[reportIndex] != null &&
                    layoutIndex >= 0 &&
                    layoutIndex < this.SettingData.ReportSettingDataArray[reportIndex].ReportLayoutDataArray.Length &&
                    this.SettingData.ReportSettingDataArray[reportIndex].ReportLayoutDataArray[layoutIndex] != null)
                {
                    //● データ表示迄の文字列取得 ●
                    DataManager dm = DataManager.GetInstance();
                    // The layout is read again through GetInstance after the checks. The index
                    // values inside it, such as ILoggingNum and IDeviceDataIndex, are not checked
                    // here; a bad one throws and is caught below.
                    ReportLayoutData reportLayoutData = dm.SettingData.ReportSettingDataArray[reportIndex].ReportLayoutDataArray[layoutIndex];
                    switch (reportLayoutData.ReportSettingType)
                    {
                        case ReportSettingType.Logging:
                            {
                                // ロギング設定
                                string strLoggingName = dm.SettingData.LoggingSettingDataArray[reportLayoutData.LoggingLayoutData.ILoggingNum].StrLoggingName;

                                // ロギングファイル種類
                                string outputSourceFileTypeText = "";
                                // An OutputSourceFileType value that is none of the three listed
                                // leaves its text empty, and the format receives an empty slot.
                                if (reportLayoutData.LoggingLayoutData.OutputSourceFileType == OutputSourceFileType.Saved)
                                {
                                    // 保存済みのみ
                                    outputSourceFileTypeText = Resources.OutputSourceFileTypeSavedText;
                                }
                                else if (reportLayoutData.LoggingLayoutData.OutputSourceFileType == OutputSourceFileType.Accumulating)
                                {
                                    // 蓄積中のみ
                                    outputSourceFileTypeText = Resources.OutputSourceFileTypeAccumulatingText;
                                }
                                else if (reportLayoutData.LoggingLayoutData.OutputSourceFileType == OutputSourceFileType.Both)
                                {
                                    // 両方
                                    outputSourceFileTypeText = Resources.OutputSourceFileTypeBothText;
                                }

                                // 出力方向
                                string outputDirectionTypeText = "";
                                if (reportLayoutData.LoggingLayoutData.OutputDirectionType == OutputDirectionType.Landscape)
                                {
                                    outputDirectionTypeText = Resources.OutputDirectionTypeLandscapeText;
                                }
                                else if (reportLayoutData.LoggingLayoutData.OutputDirectionType == OutputDirectionType.Portrait)
                                {
                                    outputDirectionTypeText = Resources.OutputDirectionTypePortraitText;
                                }

                                // 記録方向
                                string loggingDirectionTypeText = "";
                                if (reportLayoutData.LoggingLayoutData.LoggingDirectionType == LoggingDirectionType.New)
                                {
                                    loggingDirectionTypeText = Resources.LoggingDirectionTypeNewText;
                                }
                                else if (reportLayoutData.LoggingLayoutData.LoggingDirectionType == LoggingDirectionType.Old)
                                {
                                    loggingDirectionTypeText = Resources.LoggingDirectionTypeOldText;
                                }

                                // 文字列生成
                                str.AppendFormat(
                                    Resources.SummaryReportLayoutDataLoggingFormat,
                                    reportLayoutData.StrComment,
                                    strLoggingName,
                                    outputSourceFileTypeText,
                                    outputDirectionTypeText,
                                    loggingDirectionTypeText);
                                break;
                            }
                        case ReportSettingType.Event:
                            {
                                // イベント設定名
                                string strEventName = dm.SettingData.EventSettingDataArray[reportLayoutData.LoggingLayoutData.ILoggingNum].StrEventName;

                                // 出力方向
                                string outputDirectionTypeText = "";
                                if (reportLayoutData.LoggingLayoutData.OutputDirectionType == OutputDirectionType.Landscape)
                                {
                                    outputDirectionTypeText = Resources.OutputDirectionTypeLandscapeText;
                                }
                                else if (reportLayoutData.LoggingLayoutData.OutputDirectionType == OutputDirectionType.Portrait)
                                {
                                    outputDirectionTypeText = Resources.OutputDirectionTypePortraitText;
                                }

                                // 記録方向
                                string loggingDirectionTypeText = "";
                                if (reportLayoutData.LoggingLayoutData.LoggingDirectionType == LoggingDirectionType.New)
                                {
                                    loggingDirectionTypeText = Resources.LoggingDirectionTypeNewText;
                                }
                                else if (reportLayoutData.LoggingLayoutData.LoggingDirectionType == LoggingDirectionType.Old)
                                {
                                    loggingDirectionTypeText = Resources.LoggingDirectionTypeOldText;
                                }

                                // 文字列生成
                                str.AppendFormat(
                                    Resources.SummaryReportLayoutDataLoggingFormat,
                                    reportLayoutData.StrComment,
                                    strEventName,
                                    string.Empty,
                                    outputDirectionTypeText,
                                    loggingDirectionTypeText);
                                break;
                            }
                        case ReportSettingType.PresentData:
                            {
                                // デバイスデータ
                                DeviceData deviceData = dm.SettingData.ReportSettingDataArray[reportIndex].DeviceDataArray[reportLayoutData.PresentDataLayoutData.IDeviceDataIndex];
                                // アクセスCPU
                                AccessCpuData accessCpuData = dm.SettingData.SystemSettingData.AccessCpuDataArray[deviceData.IAccessCpuIndex];

                                // 文字列生成
                                str.AppendFormat(
                                    Resources.SummaryReportLayoutDataPresentDataFormat,
                                    reportLayoutData.StrComment,
                                    accessCpuData.StrAccessCpuName,
                                    deviceData.StrDataName,
                                    GetDataTypeText(deviceData.DataType));
                                break;
                            }
                        case ReportSettingType.CreateTime:
                            // 文字列生成
                            str.AppendFormat(
                                Resources.SummaryReportLayoutDataCreateTimeFormat,
                                reportLayoutData.StrComment);
                            break;
                    }
                }
                else
                {
                    // Null means the indexes did not address an existing layout. An empty string
                    // can also come back when the setting type matches no case.
                    return null;
                }
            }
            catch (Exception)
            {
                // Any exception here, for example an index out of range from the lookups above, is
                // logged as an assert and turned into null. The message text is the same whatever
                // the cause.
                AssertInfo assertInfo = new AssertInfo("DataManager", "GetSummaryReportLayoutData", "", "Unexpected reportsettingtype." );
                DataManager.GetInstance().AddAssertInfo(assertInfo);
                return null;
            }
            return str.ToString();
        }

        /// <summary>
        /// [概要表示用]デバイスデータ取得
        /// </summary>
        /// <param name="deviceData">デバイスデータ</param>
        /// <param name="fileTypeData">ファイル種類設定</param>
        /// <returns>概要レイアウトデータ</returns>
        public static string GetSummaryDeviceData(DeviceData deviceData, FileTypeData fileTypeData)
        {
            // Stays empty for data types not handled below, which then produce the start device
            // with empty parentheses.
            string summaryDeviceData = string.Empty;
            // データ方式
            switch (deviceData.DataType)
            {
                case DataType.Bit:
                    // ビット
                    summaryDeviceData = Resources.DataTypeBitText;
                    break;
                case DataType.String:
                    // 文字列
                    summaryDeviceData = Resources.DataTypeStringText;
                    break;
                case DataType.Binary:
                    // バイナリ
                    summaryDeviceData = Resources.DataTypeBinaryText;
                    break;
                case DataType.Int:// 2byte符号付きBIN
                case DataType.DInt:// 4byte符号付きBIN
                case DataType.Word:// 2byte符号無しBIN
                case DataType.DWord:// 4byte符号無しBIN
                case DataType.Real:// 単精度実数型(4byte)
                case DataType.DReal:// 倍精度実数型(8byte)
                case DataType.Bcd16:// 4桁BCD
                case DataType.Bcd32:// 8桁BCD
                    // For every numeric data type the label comes from the chosen binary output
                    // type, not from the data type itself. Example: DataType.Word with
                    // NumberBinaryOutputType.DInt shows the DInt text.
                    switch (deviceData.OutputTypeData.NumberBinaryOutputType)
                    {
                        case NumberBinaryOutputType.Int:
                            // Int
                            summaryDeviceData = Resources.NumberBinaryOutputTypeIntText;
                            break;
                        case NumberBinaryOutputType.DInt:
                            // DInt
                            summaryDeviceData = Resources.NumberBinaryOutputTypeDIntText;
                            break;
                        case NumberBinaryOutputType.Word:
                            // Word
                            summaryDeviceData = Resources.NumberBinaryOutputTypeWordText;
                            break;
                        case NumberBinaryOutputType.DWord:
                            // DWord
                            summaryDeviceData = Resources.NumberBinaryOutputTypeDWordText;
                            break;
                        case NumberBinaryOutputType.Real:
                            // Real
                            summaryDeviceData = Resources.NumberBinaryOutputTypeRealText;
                            break;
                        case NumberBinaryOutputType.DReal:
                            // DReal
                            summaryDeviceData = Resources.NumberBinaryOutputTypeDRealText;
                            break;
                        case NumberBinaryOutputType.Bcd16:
                            // Bcd16
                            summaryDeviceData = Resources.NumberBinaryOutputTypeBcd16Text;
                            break;
                        case NumberBinaryOutputType.Bcd32:
                            // Bcd32
                            summaryDeviceData = Resources.NumberBinaryOutputTypeBcd32Text;
                            break;
                    }
                    break;
            }

            // The result is the start device followed by the type label in parentheses.
            string summary = string.Format(
                "{0}({1})",
                deviceData.StrDeviceStart,
                summaryDeviceData
                );

            return summary;
        }

        /// <summary>
        /// [概要表示用]データ表示倍率設定取得
        /// </summary>
        /// <param name="scaleTransform">データ表示倍率設定</param>
        /// <returns>データ表示倍率設定概要</returns>
        public static string GetScaleTransform(ScaleTransform scaleTransform)
        {
            StringBuilder sb = new StringBuilder();

            // 演算子(1)
            switch (scaleTransform.Operator1)
            {
                case OperatorType.Multiplication:
                    // 乗算
                    sb.Append(Resources.OperatorTypeMultiplicationTransformText);
                    // 数値
                    sb.Append(GetScaleTransformValueText(scaleTransform.LValue1));
                    break;
                case OperatorType.Division:
                    // 除算
                    sb.Append(Resources.OperatorTypeDivisionTransformText);
                    // 数値
                    sb.Append(GetScaleTransformValueText(scaleTransform.LValue1));
                    break;
                case OperatorType.Remainder:
                    // 剰余
                    sb.Append(Resources.OperatorTypeRemainderTransformText);
                    // 数値
                    sb.Append(GetScaleTransformValueText(scaleTransform.LValue1));
                    break;
            }

            // 演算子(2)
            switch (scaleTransform.Operator2)
            {
                case OperatorType.Plus:
                    // 加算
                    sb.Append(Resources.OperatorTypePlusTransformText);
                    // 数値
                    sb.Append(GetScaleTransformValueText(scaleTransform.LValue2));
                    break;
                case OperatorType.Minus:
                    // 減算
                    sb.Append(Resources.OperatorTypeMinusTransformText);
                    // 数値
                    sb.Append(GetScaleTransformValueText(scaleTransform.LValue2));
                    break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// [編集画面用]データ表示倍率の表示文字列から値の整数表現を取得する
        /// </summary>
        /// <param name="text">データ表示倍率の表示文字列</param>
        /// <returns>値の整数表現</returns>
        public static long GetScaleTransformValue(string text)
        {
            long editLValue;
            // Parsing and validation are left to CheckScaleTransformValue. The integer form it
            // outputs is the value GetScaleTransformValueText divides back down.
            DataManagerCheckResult result = CheckScaleTransformValue(text, out editLValue);

            // Invalid text gives 0, which cannot be told apart from text that really means 0.
            // Callers must validate first if they need to know.
            if (result.IsError)
            {
                // 例外は発生しない想定
                return 0;
            }

            return editLValue;
        }

        /// <summary>
        /// [概要用]データ表示倍率の値の整数表現から概要表示用の文字列を取得する
        /// </summary>
        /// <param name="value">値の整数表現</param>
        /// <returns>概要表示用の文字列</returns>
        public static string GetScaleTransformValueText(long value)
        {
            decimal summaryNumber = value;
            // Decimal division keeps the digits exact. Example: 123456789 becomes 1.23456789, and
            // -50000000 becomes -0.5. The string uses the current culture's number format.
            string result = string.Format("{0}", (summaryNumber / 100000000m));
            return result;
        }

        /// <summary>
        /// [編集画面用]通常ロギングの通過値の表示文字列から通過値の整数表現を取得する
        /// </summary>
        /// <param name="text">通常ロギングの通過値の表示文字列</param>
        /// <returns>通常ロギングの通過値の整数表現</returns>
        public static int GetNormalLoggingValue(string text)
        {
            int intValue;
            // CheckNumberNormalLogging does the parsing and validation. Its integer output is what
            // GetNormalLoggingValueText divides by 1000.
            DataManagerCheckResult result = CheckNumberNormalLogging(text, out intValue);

            // As with the scale value, an error returns 0, the same result as a valid zero.
            if (result.IsError)
            {
                // 例外は発生しない想定
                return 0;
            }

            return intValue;
        }

        /// <summary>
        /// [概要表示用]通常ロギングの通過値の値の整数表現から概要表示用の文字列を取得する
        /// </summary>
        /// <param name="value">通常ロギングの通過値の整数表現</param>
        /// <returns>概要表示用の文字列</returns>
        public static string GetNormalLoggingValueText(int value)
        {
            decimal summaryNumber = value;
            // Example: 1500 shows as 1.5 and 7 shows as 0.007. The culture's decimal separator is
            // used.
            string result = string.Format("{0}", (summaryNumber / 1000m));
            return result;
        }

        /// <summary>
        /// [概要表示用]出力形式設定文字列の取得
        /// </summary>
        /// <param name="dataType">データ方式</param>
        /// <param name="outputTypeData">出力形式設定</param>
        /// <param name="fileTypeData">ファイル種類設定</param>
        /// <returns>出力形式設定文字列</returns>
        public static string GetOutputTypeData(DataType dataType, OutputTypeData outputTypeData, FileTypeData fileTypeData)
        {
            StringBuilder str = new StringBuilder();

            // No data type means an empty description.
            if (dataType == DataType.None)
            {
                return str.ToString();
            }

            switch (dataType)
            {
                case DataType.Bit:
                    // ビット
                    if (fileTypeData.BCsv)
                    {
                        // CSV
                        string on = "1";
                        string off = "0";
                        if (outputTypeData.BitOutputType == BitOutputType.Specify)
                        {
                            // 指定による 
                            on = outputTypeData.StrOn;
                            off = outputTypeData.StrOff;
                        }
                        str.Append(string.Format(Resources.OutputTypeBitFormat, on, off));
                    }
                    break;
                case DataType.Int:// 2byte符号付きBIN
                case DataType.DInt:// 4byte符号付きBIN
                case DataType.Word:// 2byte符号無しBIN
                case DataType.DWord:// 4byte符号無しBIN
                case DataType.Real:// 単精度実数型(4byte)
                case DataType.DReal:// 倍精度実数型(8byte)
                case DataType.Bcd16:// 4桁BCD
                case DataType.Bcd32:// 8桁BCD
                    // The CSV part and the binary part are independent. Either, both or neither
                    // can appear, depending on the two file-type flags.
                    if (fileTypeData.BCsv)
                    {
                        // CSV
                        switch (outputTypeData.NumberCsvOutputType)
                        {
                            case NumberCsvOutputType.Decimal:
                                // 10進
                                str.Append(string.Format(Resources.OutputTypeDecimalFormat, outputTypeData.IDigit));
                                break;
                            case NumberCsvOutputType.Index:
                                // 指数型
                                str.Append(string.Format(Resources.OutputTypeIndexFormat, outputTypeData.IDigit));
                                break;
                            case NumberCsvOutputType.Hex:
                                // 16進
                                str.Append(string.Format(Resources.OutputTypeHexFormat));
                                break;
                        }
                    }
                    if (fileTypeData.BBinary)
                    {
                        // Binary
                        if (!string.IsNullOrEmpty(str.ToString()))
                        {
                            str.Append(",");
                        }
                        switch (outputTypeData.NumberBinaryOutputType)
                        {
                            case NumberBinaryOutputType.Int:
                                // Int
                                str.Append(Resources.NumberBinaryOutputTypeIntText);
                                break;
                            case NumberBinaryOutputType.DInt:
                                // DInt
                                str.Append(Resources.NumberBinaryOutputTypeDIntText);
                                break;
                            case NumberBinaryOutputType.Word:
                                // Word
                                str.Append(Resources.NumberBinaryOutputTypeWordText);
                                break;
                            case NumberBinaryOutputType.DWord:
                                // DWord
                                str.Append(Resources.NumberBinaryOutputTypeDWordText);
                                break;
                            case NumberBinaryOutputType.Real:
                                // Real
                                str.Append(Resources.NumberBinaryOutputTypeRealText);
                                break;
                            case NumberBinaryOutputType.DReal:
                                // DReal
                                str.Append(Resources.NumberBinaryOutputTypeDRealText);
                                break;
                            case NumberBinaryOutputType.Bcd16:
                                // Bcd16
                                str.Append(Resources.NumberBinaryOutputTypeBcd16Text);
                                break;
                            case NumberBinaryOutputType.Bcd32:
                                // Bcd32
                                str.Append(Resources.NumberBinaryOutputTypeBcd32Text);
                                break;
                        }
                    }
                    break;
            }

            return str.ToString();
        }

        /// <summary>
        /// [内部処理用]デバイス終了番号取得
        /// </summary>
        /// <param name="device">デバイス(開始番号)</param>
        /// <param name="dataType">データ方式</param>
        /// <param name="size">データサイズ</param>
        /// <param name="accessCpuIndex">アクセスCPUインデックス</param>
        /// <returns>デバイス終了番号</returns>
        public static string GetDeviceEnd(string device, DataType dataType, int size, int accessCpuIndex)
        {
            string stringValue;
            // A count of 1 is passed, so the end device is computed for a single item of the given
            // type and size. Any check error comes back as null.
            DataManagerCheckResult result = CheckDeviceEnd(device, dataType, size, 1, accessCpuIndex, out stringValue);

            if (result.IsError)
            {
                return null;
            }

            return stringValue;
        }

        /// <summary>
        /// [内部処理用]デバイス終了番号取得
        /// </summary>
        /// <param name="device">デバイス(開始番号)</param>
        /// <param name="dataType">データ方式</param>
        /// <param name="size">データサイズ</param>
        /// <param name="accessCpuIndex">アクセスCPUインデックス</param>
        /// <returns>デバイス終了番号</returns>
        public static string GetReportLayoutDeviceEnd(string device, DataType dataType, int size, int count, int accessCpuIndex)
        {
            string stringValue;
            // Unlike GetDeviceEnd, the caller supplies the count, which is passed straight to
            // CheckReportLayoutDeviceEnd. An error again gives null.
            DataManagerCheckResult result = CheckReportLayoutDeviceEnd(device, dataType, size, count, accessCpuIndex, out stringValue);

            if (result.IsError)
            {
                return null;
            }

            return stringValue;
        }

        /// <summary>
        /// [内部処理用]デバイス番号単位で指定デバイス番号から指定番号スライドした先のデバイス番号を取得する
        /// </summary>
        /// <param name="device">デバイス番号</param>
        /// <param name="interval">指定番号スライド</param>
        /// <param name="accessCpuIndex">アクセスCPUインデックス</param>
        /// <returns>現在開始デバイスから指定デバイス数スライドした先のデバイス番号</returns>
        public static string GetNextDevice(string device, int interval, int accessCpuIndex)
        {
            // Indexes outside 0 to 63 return null before the access CPU array is touched.
            if (accessCpuIndex < 0 || accessCpuIndex >= 64)
            {
                return null;
            }

            DataManager dm = GetInstance();
            // The series of the selected access CPU is passed to CheckDevice, so the same device
            // text can be checked differently depending on that CPU.
            PcSeriesType pcSeriesType = dm.SettingData.SystemSettingData.AccessCpuDataArray[accessCpuIndex].PcSeriesType;

            string stringValue;
            DeviceInfo deviceInfo;

            // CheckDevice receives interval + 1. Example: interval 0 passes 1, and interval 9
            // passes 10. Any check error gives null.
            DataManagerCheckResult result = CheckDevice(device, interval + 1, pcSeriesType, out stringValue, out deviceInfo);

            if (result.IsError)
            {
                return null;
            }

            return stringValue;
        }

        /// <summary>
        /// [内部処理用]アクセスCPUを持たないデバイス(レシピ等)で、指定デバイス番号から指定番号スライドした先のデバイス番号を取得する
        /// </summary>
        /// <param name="device">デバイス番号</param>
        /// <param name="interval">指定番号スライド</param>
        /// <returns>現在開始デバイスから指定デバイス数スライドした先のデバイス番号</returns>
        public static string GetNextDevice(string device, int interval)
        {
            string stringValue;
            DeviceInfo deviceInfo;

            // Same as the overload above, but with PcSeriesType.None in place of an access CPU's
            // series.
            DataManagerCheckResult result = CheckDevice(device, interval + 1, PcSeriesType.None, out stringValue, out deviceInfo);

            if (result.IsError)
            {
                return null;
            }

            return stringValue;
        }

        /// <summary>
        /// [内部処理用]デバイス番号情報からデバイス種類を取得する
        /// </summary>
        public static DeviceType GetDeviceType(string device)
        {
            string stringValue;
            DeviceInfo deviceInfo;
            // The check result is not examined. Only the DeviceType that CheckDevice writes to
            // deviceInfo is returned, even when the device text fails the check.
            CheckDevice(device, 1, PcSeriesType.None, out stringValue, out deviceInfo);

            return deviceInfo.DeviceType;
        }

        /// <summary>
        /// [内部処理用]デバイス番号から10進進数の桁数を取得する
        /// </summary>
        public static int GetIDeviceDegit(string device)
        {
            string stringValue;
            DeviceInfo deviceInfo;
            // As in GetDeviceType, only the digit count from deviceInfo is used and the check
            // result is ignored.
            CheckDevice(device, 1, PcSeriesType.None, out stringValue, out deviceInfo);

            return deviceInfo.IDeviceDegit;
        }

        /// <summary>
        /// [内部処理用]デバイス番号から情報を取得する
        /// </summary>
        public static void GetDeviceInfo(string device, out DeviceInfo deviceInfo)
        {
            string stringValue;
            // The info is taken from a check of a single device with no series. Whether the text
            // was valid is not reported to the caller.
            CheckDevice(device, 1, PcSeriesType.None, out stringValue, out deviceInfo);
        }

        /// <summary>
        /// 各データのタイトル名を取得する
        /// </summary>
        /// <param name="settingType">設定種類</param>
        /// <param name="settingIndex">番号</param>
        public static string GetSettingDataTitle(SettingType settingType, int settingIndex)
        {
            DataManager dm = DataManager.GetInstance();
            string settingName;
            // 各データごとに名称を取得
            switch (settingType)
            {
                case SettingType.Logging:
                    // settingIndex is used without a range check, so the caller must pass an index
                    // that exists in the chosen array.
                    settingName = dm.SettingData.LoggingSettingDataArray[settingIndex].StrLoggingName;
                    break;
                case SettingType.Event:
                    settingName = dm.SettingData.EventSettingDataArray[settingIndex].StrEventName;
                    break;
                case SettingType.Report:
                    settingName = dm.SettingData.ReportSettingDataArray[settingIndex].StrReportName;
                    break;
                case SettingType.ExEvent:
                    // For external events the name comes from the event setting data nested inside
                    // each entry.
                    settingName = dm.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.StrEventName;
                    break;
                default:
                    // A setting type with no case here gives an empty title instead of a formatted
                    // one.
                    return "";
            }

            // The displayed number is one-based. Example: settingIndex 0 with name "A" fills the
            // format with 1 and "A".
            return string.Format(Resources.SettingTitleFormat, settingIndex + 1, settingName);
        }

        /// <summary>
        /// イベント条件設定のタイトル名を取得する
        /// </summary>
        /// <param name="settingIndex">設定種類</param>
        /// <param name="conditionIndex">番号</param>
        public static string GetEventConditionDataTitle(int settingIndex, int conditionIndex)
        {
            DataManager dm = DataManager.GetInstance();
            // A null event setting or a null condition entry gives an empty string. Out-of-range
            // indexes are not checked.
            EventSettingData eventSettingData = dm.SettingData.EventSettingDataArray[settingIndex];
            // イベント設定データの存在チェック
            if (eventSettingData == null)
            {
                return "";
            }
            EventConditionData eventConditionData = eventSettingData.EventConditionDataArray[conditionIndex];
            // イベント条件設定データの存在チェック
            if (eventConditionData == null)
            {
                return "";
            }

            return eventConditionData.StrEventName;
        }

        /// <summary>
        /// 各データのデバイス設定のタイトル名を取得する
        /// </summary>
        /// <param name="settingType">設定種類</param>
        /// <param name="settingIndex">設定数</param>
        /// <param name="deviceDataIndex">デバイスデータ数</param>
        public static string GetDeviceDataTitle(SettingType settingType, int settingIndex, int deviceDataIndex)
        {
            DataManager dm = DataManager.GetInstance();

            // Null from GetDeviceDataArray, meaning no array for this type and index, ends the
            // lookup with null.
            DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
            if (deviceDataArray == null)
            {
                return null;
            }

            // -1 is treated as "no device selected" and gives null. It is checked only after the
            // array lookup, so a null array still returns first.
            if (deviceDataIndex == -1)
            {
                return null;
            }

            DeviceData deviceData = deviceDataArray[deviceDataIndex];
            if (deviceData == null)
            {
                return null;
            }

            //デバイスNO文言生成
            string deviceDataText = GetDeviceDataNoText(settingType, settingIndex, deviceDataIndex);

            // The title joins the numbering text from GetDeviceDataNoText with the device's own
            // name.
            return string.Format(Resources.DeviceDataTitleFormat, deviceDataText, deviceData.StrDataName);
        }

        /// <summary>
        /// [内部処理用]デバイス設定のタイトル名を取得する
        /// </summary>
        /// <param name="settingType">設定種類</param>
        /// <param name="settingIndex">設定数</param>
        /// <param name="deviceDataIndex">デバイスデータ数</param>
        public static string GetDeviceDataNoText(SettingType settingType, int settingIndex, int deviceDataIndex)
        {
            DataManager dm = DataManager.GetInstance();
            DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
            if (deviceDataArray == null)
            {
                return null;
            }

            // This repeats the array and null checks of GetDeviceDataTitle, so the method can also
            // be called on its own.
            DeviceData deviceData = deviceDataArray[deviceDataIndex];
            if (deviceData == null)
            {
                return null;
            }

            // GetDeviceDataInfo decides which kind of device slot this is and its display number.
            // The switch below picks the matching format for that kind.
            DeviceDataInfo deviceDataInfo = GetDeviceDataInfo(settingType, settingIndex, deviceDataIndex);

            switch (deviceDataInfo.DeviceDataType)
            {
                case DeviceDataType.Condition:
                    return string.Format(Resources.DeviceDataConditionNoFormat, deviceDataInfo.IDeviceDataNo);
                case DeviceDataType.Event:
                    return string.Format(Resources.DeviceDataEventNoFormat, deviceDataInfo.IDeviceDataNo);
                case DeviceDataType.Logging:
                    return string.Format(Resources.DeviceDataLoggingNoFormat, deviceDataInfo.IDeviceDataNo);
                case DeviceDataType.Now:
                    return string.Format(Resources.DeviceDataNowNoFormat, deviceDataInfo.IDeviceDataNo);
                case DeviceDataType.SaveFileName:
                    return string.Format(Resources.DeviceDataSaveFileNameNoFormat, deviceDataInfo.IDeviceDataNo);
                case DeviceDataType.MailContent:
                    return string.Format(Resources.DeviceDataMailContentNoFormat, deviceDataInfo.IDeviceDataNo);
                default:
                    break;
            }

            // A DeviceDataType not listed above gives an empty string, not null. A title built
            // from it then has an empty number part.
            return "";
        }
        #endregion

    }
}
