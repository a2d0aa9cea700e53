/*
 * Builds display summaries of trigger and event conditions, picks default CSV and binary output
 * formats for a data type, and queries or resets the condition lists kept under the Logging, Event
 * and Report settings. Most methods take a SettingType and a settingIndex, reach the setting
 * through GetInstance().SettingData or GetDeviceDataArray, and read or change its condition arrays
 * in place. The summary methods turn enum values into display text through small SortedLists
 * filled from Properties.Resources. The high-speed helpers treat array slots from index 4 upward
 * as one group: the Is... methods report whether any of those slots is filled, and the
 * Initilize... methods set them to null.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using System.Text;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス
    /// </summary>
    public partial class DataManager
    {
        ////////////////<summary>
        /// 一致比較トリガ条件情報データサマリの取得
        ///</summary>
        ///<param name="compareData">一致比較データ</param>
        ///<param name="settingType">設定種別</param>
        ///<param name="settingIndex">設定インデックス</param>
        ///<returns>一致比較データサマリ</returns>
        public static string GetEventConditionCompareSummary(
            EventConditionCompareData compareData, SettingType settingType, int settingIndex)
        {
            // The summary is built in a fixed order: data name, then condition text, then observed
            // value. No separator is added here, so any spacing must come from the resource texts.
            StringBuilder sb = new StringBuilder();
            DataManager dataManager = GetInstance();

            // データ名
            DeviceData[] dataArray = GetDeviceDataArray(settingType, settingIndex);
            // An IDeviceDataIndex of -1 means no device entry is chosen, and the name part is then
            // left out. The index is checked only against -1, so a value past the array end throws
            // IndexOutOfRangeException.
            if (dataArray != null && compareData.IDeviceDataIndex != -1)
            {
                DeviceData data = dataArray[compareData.IDeviceDataIndex];
                if (data != null)
                {
                    sb.Append(data.StrDataName);
                }
            }

            // 比較条件
            SortedList<sbyte, string> conditionList = new SortedList<sbyte, string>();
            // Each CompareConditionType, cast to sbyte, is keyed to its display text. A type not
            // added here, such as CompareConditionType.ValueChanged (which IsEventConditionLevel
            // tests for), makes the indexer below throw KeyNotFoundException.
            conditionList.Add((sbyte)CompareConditionType.None, Properties.Resources.CompareConditionTypeNoneText);
            conditionList.Add((sbyte)CompareConditionType.Equal, Properties.Resources.CompareConditionTypeEqualText);
            conditionList.Add((sbyte)CompareConditionType.NotEqual, Properties.Resources.CompareConditionTypeNotEqualText);
            conditionList.Add((sbyte)CompareConditionType.GreaterThanOrEqual, Properties.Resources.CompareConditionTypeGreaterThanOrEqualText);
            conditionList.Add((sbyte)CompareConditionType.GreaterThan, Properties.Resources.CompareConditionTypeGreaterThanText);
            conditionList.Add((sbyte)CompareConditionType.LessThanOrEqual, Properties.Resources.CompareConditionTypeLessThanOrEqualText);
            conditionList.Add((sbyte)CompareConditionType.LessThan, Properties.Resources.CompareConditionTypeLessThanText);
            // The condition text is appended even when no device is chosen, so a summary with no
            // device entry holds only this text.
            sb.Append(conditionList[(sbyte)compareData.CompareConditionType]);

            // 監視値
            DeviceData[] deviceDataArray  = GetDeviceDataArray(settingType, settingIndex);
            if (deviceDataArray != null && compareData.IDeviceDataIndex != -1
                && deviceDataArray[compareData.IDeviceDataIndex] != null)
            {
                DeviceData deviceData = deviceDataArray[compareData.IDeviceDataIndex];
                // The device type found from the entry's start device decides the format. Bit
                // devices show a None/On/Off text, and all other devices show the stored value
                // string as it is.
                if (GetDeviceType(deviceData.StrDeviceStart) == DeviceType.Bit)
                {
                    // ビットタイプ
                    SortedList<sbyte, string> bitList = new SortedList<sbyte, string>();
                    bitList.Add((sbyte)BitValueType.None, Properties.Resources.BitValueTypeNoneText);
                    bitList.Add((sbyte)BitValueType.On, Properties.Resources.BitValueTypeOnText);
                    bitList.Add((sbyte)BitValueType.Off, Properties.Resources.BitValueTypeOffText);
                    // BitObservedValueType must be None, On or Off, or the lookup throws
                    // KeyNotFoundException.
                    sb.Append(bitList[(sbyte)compareData.BitObservedValueType]);
                }
                else
                {
                    // 実数タイプ
                    sb.Append(compareData.StrObservedValue);

                    // A restored value is shown only for the ordering comparisons and only when
                    // BRestore is set. For example, with GreaterThan, observed "100", BRestore
                    // true and restored "90", the text gets "100" and then the restored-value
                    // format applied to "90". With Equal or NotEqual it never appears.
                    if (compareData.CompareConditionType != CompareConditionType.Equal
                        && compareData.CompareConditionType != CompareConditionType.NotEqual
                        && compareData.BRestore)
                    {
                        sb.Append(string.Format(Properties.Resources.EventConditionCompareDataRestoredValueFormat, compareData.StrRestoredValue));
                    }
                }
            }

            // If the entry is null or no device is chosen, the observed-value part is left out
            // entirely.
            return sb.ToString();
        }

        ////////////////<summary>
        /// 条件成立回数、実行順条件判定データサマリの取得
        ///</summary>
        ///<param name="conditionData">条件判定データ</param>
        ///<param name="settingType">設定種別</param>
        ///<param name="settingIndex">設定インデックス</param>
        ///<returns>条件成立回数、実行順条件判定データサマリ</returns>
        public static string GetConditionCountOrderSummary(
            ConditionData conditionData, SettingType settingType, int settingIndex)
        {
            DataManager dataManager = GetInstance();

            // 設定データ取得
            DeviceData[] dataArray = GetDeviceDataArray(settingType, settingIndex);
            // A missing device data array gives null, while an unmatched case at the end gives an
            // empty string, so callers can tell the two apart.
            if (dataArray == null)
            {
                return null;
            }

            // The Compare branch gathers source name, condition text and target into one string,
            // then wraps it with ConditionDataCompareFormat.
            if (conditionData.CompareType == CompareType.Compare)
            {
                StringBuilder format_text = new StringBuilder();

                int iDeviceDataIndex = conditionData.IDeviceDataIndex;

                // If no source is chosen (-1), its name is left out, but the condition text and
                // the target still follow. Indices are checked only against -1, not against the
                // array length.
                if (iDeviceDataIndex != -1
                    && dataArray[iDeviceDataIndex] != null)
                {
                    format_text.Append(dataArray[iDeviceDataIndex].StrDataName);
                }

                // The table is the same one used in GetEventConditionCompareSummary. A
                // CompareConditionType missing from it throws KeyNotFoundException at the lookup
                // below.
                SortedList<sbyte, string> conditionList = new SortedList<sbyte, string>();
                conditionList.Add(
                    (sbyte)CompareConditionType.None,
                    Properties.Resources.CompareConditionTypeNoneText);
                conditionList.Add(
                    (sbyte)CompareConditionType.Equal,
                    Properties.Resources.CompareConditionTypeEqualText);
                conditionList.Add(
                    (sbyte)CompareConditionType.NotEqual,
                    Properties.Resources.CompareConditionTypeNotEqualText);
                conditionList.Add(
                    (sbyte)CompareConditionType.GreaterThanOrEqual,
                    Properties.Resources.CompareConditionTypeGreaterThanOrEqualText);
                conditionList.Add(
                    (sbyte)CompareConditionType.GreaterThan,
                    Properties.Resources.CompareConditionTypeGreaterThanText);
                conditionList.Add(
                    (sbyte)CompareConditionType.LessThanOrEqual,
                    Properties.Resources.CompareConditionTypeLessThanOrEqualText);
                conditionList.Add(
                    (sbyte)CompareConditionType.LessThan,
                    Properties.Resources.CompareConditionTypeLessThanText);
                format_text.Append(conditionList[(sbyte)conditionData.CompareConditionType]);

                // The target is either a second device entry, shown by its name, or a constant,
                // shown as a bit text or a value string. Any other CompareTargetType adds nothing
                // after the condition text.
                if (conditionData.CompareTargetType == CompareTargetType.DeviceData)
                {
                    // デバイスデータとデバイスデータの比較

                    int iDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;

                    // IDeviceDataTargetIndex indexes the same setting's dataArray as the source
                    // index, with the same -1 rule.
                    if (iDeviceDataTargetIndex != -1
                        && dataArray[iDeviceDataTargetIndex] != null)
                    {
                        format_text.Append(dataArray[iDeviceDataTargetIndex].StrDataName);
                    }
                }
                else if (conditionData.CompareTargetType == CompareTargetType.Constant)
                {
                    // デバイスデータと固定値の比較

                    int iDeviceDataIndex2 = conditionData.IDeviceDataIndex;

                    // A constant has no device of its own, so its format is chosen from the source
                    // device at IDeviceDataIndex. If no source is chosen, the constant is not
                    // shown at all.
                    if (iDeviceDataIndex2 != -1
                        && dataArray[iDeviceDataIndex2] != null)
                    {
                        DeviceData deviceData = dataArray[conditionData.IDeviceDataIndex];
                        // For a bit source, the constant is shown as the None/On/Off text for
                        // BitValueType. For any other source, StrValue is appended unformatted.
                        if (GetDeviceType(deviceData.StrDeviceStart) == DeviceType.Bit)
                        {
                            // ビットタイプ
                            SortedList<sbyte, string> bitList = new SortedList<sbyte, string>();
                            bitList.Add((sbyte)BitValueType.None, Properties.Resources.BitValueTypeNoneText);
                            bitList.Add((sbyte)BitValueType.On, Properties.Resources.BitValueTypeOnText);
                            bitList.Add((sbyte)BitValueType.Off, Properties.Resources.BitValueTypeOffText);
                            format_text.Append(bitList[(sbyte)conditionData.BitValueType]);
                        }
                        else
                        {
                            // 実数タイプ
                            format_text.Append(conditionData.StrValue);
                        }
                    }
                }
                
                // The built text is passed as the single argument to the resource format, so an
                // empty builder still gives the format's fixed text.
                return string.Format(Properties.Resources.ConditionDataCompareFormat, format_text.ToString());
            }
            else if (conditionData.CompareType == CompareType.ValueChanged)
            {
                // 測定値変化

                int iDeviceDataIndex = conditionData.IDeviceDataValueChangedIndex;

                // ValueChanged uses its own index, IDeviceDataValueChangedIndex, not
                // IDeviceDataIndex. With no entry there, control falls through to the empty-string
                // return.
                if (iDeviceDataIndex != -1
                    && dataArray[iDeviceDataIndex] != null)
                {
                    return string.Format(Properties.Resources.ConditionDataValueChangedFormat, dataArray[iDeviceDataIndex].StrDataName);
                }
            }

            // This is reached for ValueChanged without a device entry and for any CompareType
            // other than Compare and ValueChanged.
            return "";
        }

        ////////////////<summary>
        /// Neutral CSV出力形式初期設定
        ///</summary>
        ///<param name="outputTypeData">出力タイプ形式</param>
        ///<param name="dataType">データ型</param>
        public static void SetNumberCsvOutputTypeInit(OutputTypeData outputTypeData,
            DataType dataType)
        {
            // Both integer and BCD types get decimal output with 0 digits, and both floating types
            // get decimal output with 6 digits. Types not listed leave both fields of
            // outputTypeData untouched.
            switch (dataType)
            {
                case DataType.Int:     //符号付16ビット2進数
                case DataType.DInt:    //符号付32ビット2進数
                case DataType.Word:    //符号なし16ビット2進数
                case DataType.DWord:   //符号なし32ビット2進数
                case DataType.Bcd16:   //BCD値16ビット
                case DataType.Bcd32:   //BCD値32ビット
                    outputTypeData.NumberCsvOutputType = NumberCsvOutputType.Decimal;
                    outputTypeData.IDigit = 0;
                    break;
                case DataType.Real:    //単精度浮動小数点数
                case DataType.DReal:   //倍精度浮動小数点数
                    outputTypeData.NumberCsvOutputType = NumberCsvOutputType.Decimal;
                    outputTypeData.IDigit = 6;
                    break;
                // Any other data type leaves NumberCsvOutputType and IDigit with whatever values
                // they already held.
                default:
                    break;
            }
        }

        /////////////////<summary>
        /// binary CSV出力形式初期設定
        ///</summary>
        ///<param name="outputTypeData">出力タイプ形式</param>
        ///<param name="isScaleTransform">スケール変換有無</param>
        ///<param name="dataType">データ型</param>
        public static void SetNumberBinaryOutputTypeInit(OutputTypeData outputTypeData,
            bool isScaleTransform, DataType dataType)
        {
            //スケール変換するとき
            if (isScaleTransform)
            {
                // With scale conversion, every data type, including ones the switch does not list,
                // gets DReal output. The early return skips the per-type mapping.
                outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.DReal;
                return;
            }

            //変換しないとき
            switch (dataType)
            {
                case DataType.Int:
                    outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.Int;
                    break;
                case DataType.DInt:
                    outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.DInt;
                    break;
                case DataType.Word:
                    outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.Word;
                    break;
                case DataType.DWord:
                    outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.DWord;
                    break;
                case DataType.Real:
                    outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.Real;
                    break;
                case DataType.DReal:
                    outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.DReal;
                    break;
                case DataType.Bcd16:
                    outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.Bcd16;
                    break;
                case DataType.Bcd32:
                    outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.Bcd32;
                    break;
                default:
                    break;
            }

        }


        ////////////////<summary>
        /// 指定したデバイスを表示用文字列に変換して返す
        ///</summary>
        ///<param name="device">デバイス</param>
        /// <returns>変換後の文字列</returns>
        public static string GetDeviceText(string device)
        {
            DeviceInfo deviceInfo;

            // GetDeviceInfo fills deviceInfo through the out parameter. Only its StrDevice text is
            // used here.
            GetDeviceInfo(device, out deviceInfo);

            return deviceInfo.StrDevice;
        }

        ///////////////<summary>
        /// 実行順判定データのデバイス監視タイムアウト値を初期化します
        ///</summary>
        public static void InitilizeConditionOrderDataTimeout(SettingType settingType,
            int settingIndex, bool isHighSpeed)
        {
            DataManager dataManager = GetInstance();

            // Each branch walks the order entries of one setting and skips null slots. A
            // SettingType other than the three cases changes nothing.
            switch (settingType)
            {
                case SettingType.Logging:
                    ConditionOrderData[] loggingData =
                        dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionOrderDataArray;
                    foreach (ConditionOrderData data in loggingData)
                    {
                        if (data != null)
                        {
                            if (isHighSpeed)
                            {
                                // The same 60000 is written on both sides of the isHighSpeed test,
                                // so the result does not depend on the flag.
                                data.ITimeout = 60000;
                            }
                            else
                            {
                                data.ITimeout = 60000;
                            }
                        }
                    }
                    break;

                // For Event settings, every non-null condition of the setting is visited, and then
                // each entry of that condition's order array. BComplex and ComplexType are not
                // checked, so conditions that are not Order types are also updated.
                case SettingType.Event:
                    EventConditionData[] conditionData =
                        dataManager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray;
                    foreach (EventConditionData eventCondition in conditionData)
                    {
                        if (eventCondition != null)
                        {
                            
                            // The order array of a non-null condition is enumerated without a null
                            // check of its own.
                            foreach (ConditionOrderData data in eventCondition.ConditionOrderDataArray)
                            {
                                if (data != null)
                                {
                                    if (isHighSpeed)
                                    {
                                        data.ITimeout = 60000;
                                    }
                                    else
                                    {
                                        data.ITimeout = 60000;
                                    }
                                }
                            }
                        }
                    }
                    break;

                case SettingType.Report:
                    // Report settings are handled like Logging ones, through the trigger data's
                    // ConditionOrderDataArray.
                    ConditionOrderData[] reportData =
                        dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData.ConditionOrderDataArray;
                    foreach (ConditionOrderData data in reportData)
                    {
                        if (data != null)
                        {
                            if (isHighSpeed)
                            {
                                data.ITimeout = 60000;
                            }
                            else
                            {
                                data.ITimeout = 60000;
                            }
                        }
                    }
                    break;
            }
        }

        ///////////////<summary>
        /// CSV形式を取得
        ///</summary>
        public static bool IsCsvData(SettingType settingType, int settingIndex)
        {
            // The result is exactly fileType.BCsv.
            FileTypeData fileType = GetFileTypeData(settingType, settingIndex);
            
            // CSV
            if(fileType.BCsv)
            {
                return true;
            }

            return false;
        }

        ///////////////<summary>
        /// 実行順条件ありかチェックを行います
        ///</summary>
        public static bool IsConditionOrderData(SettingType settingType, int settingIndex)
        {
            DataManager dataManager = GetInstance();
            
            // The method returns true as soon as one setting uses a complex Order-type condition
            // with at least one non-null order entry. For Event settings, any one of its
            // conditions is enough.
            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingTriggerData loggingTriggerData =
                        dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

                    // Order entries count only when the trigger is complex and its ComplexType is
                    // Order. Otherwise, leftover entries in the array are ignored.
                    if (loggingTriggerData.BComplex &&
                        loggingTriggerData.ComplexType == ComplexType.Order)
                    {                
                        ConditionOrderData[] conditionOrderDataArray = loggingTriggerData.ConditionOrderDataArray;


                        foreach (ConditionOrderData conditionOrderData in conditionOrderDataArray)
                        {
                            if (conditionOrderData != null)
                            {
                                return true;
                            }
                        }
                    }
                    break;

                case SettingType.Event:
                    EventSettingData eventSettingData =
                        dataManager.SettingData.EventSettingDataArray[settingIndex];

                    EventConditionData[] dataArray = eventSettingData.EventConditionDataArray;

                    foreach (EventConditionData eventConditionData in dataArray)
                    {
                        // Null conditions and conditions that are simple or not Order types are
                        // skipped, and the scan moves on to the next condition.
                        if (eventConditionData != null &&
                            eventConditionData.BComplex &&
                            eventConditionData.ComplexType == ComplexType.Order)
                        {
                            ConditionOrderData[] conditionOrderDataArray = eventConditionData.ConditionOrderDataArray;


                            foreach (ConditionOrderData conditionOrderData in conditionOrderDataArray)
                            {
                                if (conditionOrderData != null)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    break;

                case SettingType.Report:
                    ReportTriggerData reportTriggerData =
                        dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData;

                    if (reportTriggerData.BComplex &&
                        reportTriggerData.ComplexType == ComplexType.Order)
                    {
                        ConditionOrderData[] conditionOrderDataArray = reportTriggerData.ConditionOrderDataArray;


                        foreach (ConditionOrderData conditionOrderData in conditionOrderDataArray)
                        {
                            if (conditionOrderData != null)
                            {
                                return true;
                            }
                        }
                    }
                    break;
            }

            // This is reached for unknown setting types and when every relevant order slot is
            // null.
            return false;
        }

        ///////////////<summary>
        /// デバイス条件比較タイプがレベル条件ありかどうか（ロギングトリガのみ）
        ///</summary>
        public static bool IsTriggerConditionLevel(SettingType settingType, int settingIndex)
        {
            DataManager dataManager = GetInstance();

            // Only Logging settings can give true. Event and Report settings always give false
            // here.
            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingSettingData loggingSettingData =
                        dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                    return IsTriggerConditionLevel(loggingSettingData);
            }

            return false;
        }

        /// <summary>
        /// A logging setting has a level condition only if it is a Trigger logging type and either
        /// its simple device condition uses CompareType.Compare, or its complex Compare condition
        /// is AND-combined and made only of device comparisons. A null setting gives false.
        /// </summary>
        public static bool IsTriggerConditionLevel(LoggingSettingData loggingSettingData)
        {
            if (loggingSettingData == null)
            {
                return false;
            }

            // Logging types other than Trigger always give false.
            if (loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger)
            {
                LoggingTriggerData loggingTriggerData = loggingSettingData.LoggingTriggerData;
                if (!loggingTriggerData.BComplex)
                {
                    if (loggingTriggerData.SimpleConditionData != null &&
                        loggingTriggerData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Device)
                    {
                        ConditionData conditionData = loggingTriggerData.SimpleConditionData.ConditionData;
                        // A simple device condition counts only for CompareType.Compare, so
                        // ValueChanged and other compare types give false.
                        if (conditionData.CompareType == CompareType.Compare)
                        {
                            // シンプルタイプ、かつ、デバイス条件、かつ、比較型
                            return true;
                        }
                    }
                }
                else if (loggingTriggerData.ComplexType == ComplexType.Compare)
                {
                    // This counts non-null entries that are device comparisons. The first entry
                    // that is not a device condition, or not a comparison, ends the check with
                    // false, whatever the combination type.
                    int numOfTriggerCompareType = 0;

                    foreach (TriggerConditionCompareData compareData in loggingTriggerData.ConditionCompareDataArray)
                    {
                        if (compareData != null)
                        {
                            if (compareData.TriggerConditionType != TriggerConditionType.Device)
                            {
                                // 複合比較条件でデバイス条件以外がある
                                return false;
                            }

                            ConditionData conditionData = compareData.ConditionData;
                            if (conditionData.CompareType != CompareType.Compare)
                            {
                                // 複合比較条件で比較条件以外がある
                                return false;
                            }

                            numOfTriggerCompareType++;
                        }
                    }

                    // Both AND and at least one entry are required. For example, slots [A, null,
                    // B] where A and B are device comparisons give a count of 2 and true under
                    // And, but false under any other combination. An all-null array gives a count
                    // of 0 and false.
                    if (loggingTriggerData.CombinationType == CombinationType.And && numOfTriggerCompareType > 0)
                    {
                        // 複合比較条件、かつ、AND条件、かつ、デバイス条件＆比較型
                        return true;
                    }
                }
            }
            return false;
        }

        ///////////////<summary>
        /// デバイス条件比較データがレベル条件ありかどうか（イベント条件のみ）
        ///</summary>
        public static bool IsEventConditionLevel(SettingType settingType, int settingIndex, int conditionIndex)
        {
            DataManager dataManager = GetInstance();

            // Only Event settings are examined, and any other type gives false. A null event
            // setting also gives false.
            switch (settingType)
            {
                case SettingType.Event:
                    EventSettingData eventSettingData =
                        dataManager.SettingData.EventSettingDataArray[settingIndex];
                    if (eventSettingData != null)
                    {
                        EventConditionData[] eventConditionDataArray = eventSettingData.EventConditionDataArray;
                        // conditionIndex is not range-checked, so an index past the condition
                        // array throws IndexOutOfRangeException. A null slot gives false through
                        // the overload.
                        return IsEventConditionLevel(eventConditionDataArray[conditionIndex]);
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// An event condition is a level condition when it is simple with a compare type other than
        /// ValueChanged, or complex with ComplexType.Compare. A complex Compare gives true without
        /// looking at its entries, and a complex Order gives false.
        /// </summary>
        public static bool IsEventConditionLevel(EventConditionData eventConditionData)
        {
            if (eventConditionData == null)
            {
                return false;
            }

            if (!eventConditionData.BComplex)
            {
                if (eventConditionData.SimpleConditionData != null &&
                    eventConditionData.SimpleConditionData.CompareConditionType != CompareConditionType.ValueChanged)
                { // 比較型であれば
                    return true;
                }
            }
            else if (eventConditionData.ComplexType == ComplexType.Compare)
            {
                // デバイス条件比較条件
                return true;
            }
            return false;
        }

        ///////////////<summary>
        /// デバイスデータ指定個数を取得
        ///</summary>
        public static int GetDeviceDataDeviceCount(SettingType settingType, int settingIndex, int deviceDataIndex)
        {
            // A count of 1 is the default for non-Report settings, and for Report settings when no
            // layout refers to the device entry.
            int iDeviceCount = 1;

            DataManager dataManager = GetInstance();
            DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
            
            //初期値の場合
            if(deviceDataArray == null ||
               deviceDataArray[deviceDataIndex] == null)
            {
                // A missing array or a null entry gives 0, which is distinct from the default
                // count of 1. deviceDataIndex is not range-checked.
                return 0;
            }

            switch (settingType)
            {
                // Only Report settings read a count from their layout data.
                case SettingType.Report:
                    // 繰り返し表示設定を一旦取得
                    ReportLayoutData[] reportLayoutData =
                        dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportLayoutDataArray;
                    if (reportLayoutData != null)
                    {
                        for (int j = 0; j < reportLayoutData.Length; j++)
                        {
                            // The first layout whose present-data entry points at deviceDataIndex
                            // decides the count. For example, if layout 2 points at entry 5 with
                            // IOutputCount 10, asking for entry 5 gives 10, and the break keeps
                            // later layouts that point at entry 5 from overriding it.
                            if (reportLayoutData[j] != null &&
                                reportLayoutData[j].PresentDataLayoutData.IDeviceDataIndex == deviceDataIndex)
                            {
                                // 指定されたデバイス個数を取得
                                iDeviceCount = reportLayoutData[j].PresentDataLayoutData.IOutputCount;
                                break;
                            }
                        }
                    }
                    break;
            }

            return iDeviceCount;
        }

        /// <summary>
        /// This returns the data-type choices for a device as integer keys mapped to display texts.
        /// Every map has key 0 with an empty text, and the other keys depend on the device's type
        /// and IDeviceDegit.
        /// </summary>
        public static SortedList<int, string> GetDataTypeMap(string device)
        {
            DeviceInfo deviceInfo;

            GetDeviceInfo(device, out deviceInfo);

            // A bit device offers only the blank entry and key 1 with the bit text.
            if (deviceInfo.DeviceType == DeviceType.Bit)
            {
                return new SortedList<int, string>()
                {
                    { 0, "" },
                    { 1, Properties.Resources.DataTypeBitText },
                };
            }
            else if (deviceInfo.DeviceType == DeviceType.Word)
            {
                // An IDeviceDegit from 4 to 16 gives the three 16-bit types, and one from 20 to 32
                // gives the three 32-bit types.
                if (deviceInfo.IDeviceDegit >= 4 && deviceInfo.IDeviceDegit <= 16)
                {
                    // 16bit
                    return new SortedList<int, string>()
                    {
                        { 0, "" },
                        { 2, Properties.Resources.DataTypeIntText },
                        { 4, Properties.Resources.DataTypeWordText },
                        { 8, Properties.Resources.DataTypeBcd16Text },
                    };
                }
                else if (deviceInfo.IDeviceDegit >= 20 && deviceInfo.IDeviceDegit <= 32)
                {
                    // 32bit
                    return new SortedList<int, string>()
                    {
                        { 0, "" },
                        { 3, Properties.Resources.DataTypeDIntText },
                        { 5, Properties.Resources.DataTypeDWordText },
                        { 9, Properties.Resources.DataTypeBcd32Text },
                    };
                }
                else
                {
                    // A word device whose IDeviceDegit falls outside both ranges, such as 0, 18 or
                    // 40, gets the full list: the blank entry plus keys 2 through 11, twelve
                    // entries in all.
                    return new SortedList<int, string>()
                    {
                        { 0, "" },
                        { 2, Properties.Resources.DataTypeIntText },
                        { 3, Properties.Resources.DataTypeDIntText },
                        { 4, Properties.Resources.DataTypeWordText },
                        { 5, Properties.Resources.DataTypeDWordText },
                        { 6, Properties.Resources.DataTypeRealText },
                        { 7, Properties.Resources.DataTypeDRealText },
                        { 8, Properties.Resources.DataTypeBcd16Text },
                        { 9, Properties.Resources.DataTypeBcd32Text },
                        { 10, Properties.Resources.DataTypeStringText },
                        { 11, Properties.Resources.DataTypeBinaryText },
                    };

                }
            }

            // A device type that is neither Bit nor Word gets only the blank entry.
            return new SortedList<int, string>()
            {
                { 0, "" },
            };
        }

        ///////////////<summary>
        /// デバイス条件比較データに高速条件ありかどうか
        ///</summary>
        public static bool IsConditionCompareHighSpeedData(SettingType settingType, int settingIndex)
        {
            // The flag only ever moves from false to true, so it ends true if any setting that
            // qualifies has a non-null compare entry at slot 4 or above.
            bool bComplexHighCond = false;

            DataManager dataManager = GetInstance();
            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingSettingData loggingSettingData =
                        dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                    // A Logging setting qualifies only when it is a Trigger logging type and its
                    // trigger is complex with ComplexType.Compare.
                    if (loggingSettingData != null &&
                        loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger &&
                        loggingSettingData.LoggingTriggerData.BComplex &&
                        loggingSettingData.LoggingTriggerData.ComplexType == ComplexType.Compare)
                    {
                        TriggerConditionCompareData[] conditionCompareDataArray =
                            loggingSettingData.LoggingTriggerData.ConditionCompareDataArray;
                        // The loop does not stop at the first hit. It scans every slot, and slots
                        // 0 to 3 never set the flag.
                        for (int j = 0; j < conditionCompareDataArray.Length; j++)
                        {
                            if (conditionCompareDataArray[j] != null)
                            {
                                // 高速条件が設定されている場合
                                if (j >= 4)
                                {
                                    bComplexHighCond = true;
                                }
                            }
                        }
                    }
                    break;

                case SettingType.Event:

                    // For Event settings, each complex Compare condition is scanned in turn. A
                    // filled slot at 4 or above in any one of them sets the flag.
                    EventSettingData eventSettingData =
                        dataManager.SettingData.EventSettingDataArray[settingIndex];
                    if (eventSettingData != null)
                    {
                        EventConditionData[] eventConditionDataArray = eventSettingData.EventConditionDataArray;
                        foreach (EventConditionData eventConditionData in eventConditionDataArray)
                        {
                            if (eventConditionData != null &&
                                eventConditionData.BComplex &&
                                eventConditionData.ComplexType == ComplexType.Compare)
                            {
                                for (int j = 0; j < eventConditionData.ConditionCompareDataArray.Length; j++)
                                {
                                    if (eventConditionData.ConditionCompareDataArray[j] != null)
                                    {
                                        // 高速条件が設定されている場合
                                        if (j >= 4)
                                        {
                                            bComplexHighCond = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;

                case SettingType.Report:
                    ReportSettingData reportSettingData =
                        dataManager.SettingData.ReportSettingDataArray[settingIndex];
                    // Report settings qualify on BComplex and ComplexType.Compare alone, with no
                    // logging-type check.
                    if (reportSettingData != null &&
                        reportSettingData.ReportTriggerData.BComplex &&
                        reportSettingData.ReportTriggerData.ComplexType == ComplexType.Compare)
                    {
                        TriggerConditionCompareData[] conditionCompareDataArray =
                            reportSettingData.ReportTriggerData.ConditionCompareDataArray;
                        for (int j = 0; j < conditionCompareDataArray.Length; j++)
                        {
                            if (conditionCompareDataArray[j] != null)
                            {
                                // 高速条件が設定されている場合
                                if (j >= 4)
                                {
                                    bComplexHighCond = true;
                                }
                            }
                        }
                    }
                    break;
            }

            return bComplexHighCond;
        }


        ///////////////<summary>
        /// デバイス条件比較データの高速条件設定初期化
        ///</summary>
        public static void InitilizeConditionCompareHighSpeedData(SettingType settingType, int settingIndex)
        {
            DataManager dataManager = GetInstance();

            // Slots from index 4 upward are set to null for the chosen setting, and slots 0 to 3
            // are kept. Neither BComplex nor ComplexType is checked first.
            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingSettingData loggingData =
                        dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                    if (loggingData != null)
                    {
                        // For example, an array of length 8 has slots 4 to 7 cleared, and an array
                        // of length 4 or less is left unchanged.
                        for (int j = 0; j < loggingData.LoggingTriggerData.ConditionCompareDataArray.Length; j++)
                        {
                            if (j >= 4)
                            {
                                loggingData.LoggingTriggerData.ConditionCompareDataArray[j] = null;
                            }
                        }
                        // Returning here and breaking when the setting is null both end the
                        // method. The return only skips the rest of the switch.
                        return;
                    }
                    break;

                case SettingType.Event:

                    EventSettingData eventSettingData =
                        dataManager.SettingData.EventSettingDataArray[settingIndex];
                    if (eventSettingData != null)
                    {
                        EventConditionData[] eventConditionDataArray = eventSettingData.EventConditionDataArray;
                        // Every non-null condition of the Event setting has its compare slots from
                        // 4 upward cleared, whatever its ComplexType.
                        foreach (EventConditionData eventConditionData in eventConditionDataArray)
                        {
                            if (eventConditionData != null)
                            {
                                for (int j = 0; j < eventConditionData.ConditionCompareDataArray.Length; j++)
                                {
                                    if (j >= 4)
                                    {
                                        eventConditionData.ConditionCompareDataArray[j] = null;
                                    }
                                }
                            }
                        }
                        return;
                    }
                    break;

                case SettingType.Report:
                    ReportSettingData reportSettingData =
                        dataManager.SettingData.ReportSettingDataArray[settingIndex];
                    if (reportSettingData != null)
                    {
                        // Report settings are cleared in place on the trigger data's
                        // ConditionCompareDataArray, as for Logging.
                        for (int j = 0; j <
                            reportSettingData.ReportTriggerData.ConditionCompareDataArray.Length; j++)
                        {
                            if (j >= 4)
                            {
                                reportSettingData.ReportTriggerData.ConditionCompareDataArray[j] = null;
                            }
                        }
                        return;
                    }
                    break;
            }
        }

        ///////////////<summary>
        /// 実行順判定データに高速条件ありかどうか
        ///</summary>
        public static bool IsConditionOrderHighSpeedData(SettingType settingType, int settingIndex)
        {
            // This works like IsConditionCompareHighSpeedData, but it reads the order arrays and
            // requires ComplexType.Order.
            bool bComplexHighCond = false;

            DataManager dataManager = GetInstance();
            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingSettingData loggingSettingData =
                        dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                    // A Logging setting counts only when it is a Trigger logging type with a
                    // complex Order trigger.
                    if (loggingSettingData != null &&
                        loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger &&
                        loggingSettingData.LoggingTriggerData.BComplex &&
                        loggingSettingData.LoggingTriggerData.ComplexType == ComplexType.Order)
                    {
                        ConditionOrderData[] conditionOrderDataArray =
                            loggingSettingData.LoggingTriggerData.ConditionOrderDataArray;
                        // Every slot is scanned without early exit. Only a non-null entry at index
                        // 4 or above sets the flag.
                        for (int j = 0; j < conditionOrderDataArray.Length; j++)
                        {
                            if (conditionOrderDataArray[j] != null)
                            {
                                // 高速値が設定されている場合
                                if (j >= 4)
                                {
                                    bComplexHighCond = true;
                                }
                            }
                        }
                    }
                    break;

                case SettingType.Event:

                    EventSettingData eventSettingData =
                        dataManager.SettingData.EventSettingDataArray[settingIndex];
                    if (eventSettingData != null)
                    {
                        EventConditionData[] eventConditionDataArray = eventSettingData.EventConditionDataArray;
                        foreach (EventConditionData eventConditionData in eventConditionDataArray)
                        {
                            // For Event settings, only complex Order conditions are scanned. A
                            // filled slot at 4 or above in any one of them is enough.
                            if (eventConditionData != null &&
                                eventConditionData.BComplex &&
                                eventConditionData.ComplexType == ComplexType.Order)
                            {
                                ConditionOrderData[] conditionOrderDataArray =
                                    eventConditionData.ConditionOrderDataArray;
                                for (int j = 0; j < conditionOrderDataArray.Length; j++)
                                {
                                    if (conditionOrderDataArray[j] != null)
                                    {
                                        // 高速値が設定されている場合
                                        if (j >= 4)
                                        {
                                            bComplexHighCond = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;


                case SettingType.Report:
                    ReportSettingData reportSettingData =
                        dataManager.SettingData.ReportSettingDataArray[settingIndex];
                    // Report settings have no logging-type check, only BComplex and
                    // ComplexType.Order.
                    if (reportSettingData != null &&
                        reportSettingData.ReportTriggerData.BComplex &&
                        reportSettingData.ReportTriggerData.ComplexType == ComplexType.Order)
                    {
                        ConditionOrderData[] conditionOrderDataArray =
                            reportSettingData.ReportTriggerData.ConditionOrderDataArray;
                        for (int j = 0; j < conditionOrderDataArray.Length; j++)
                        {
                            if (conditionOrderDataArray[j] != null)
                            {
                                // 高速値が設定されている場合
                                if (j >= 4)
                                {
                                    bComplexHighCond = true;
                                }
                            }
                        }
                    }
                    break;
            }

            return bComplexHighCond;
        }

        ///////////////<summary>
        /// 実行順判定データの高速条件設定初期化
        ///</summary>
        public static void InitilizeConditionOrderHighSpeedData(SettingType settingType, int settingIndex)
        {
            // This works like InitilizeConditionCompareHighSpeedData, but it clears order slots
            // from index 4 upward and keeps slots 0 to 3, without checking the complex type.
            DataManager dataManager = GetInstance();

            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingSettingData loggingData =
                        dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                    if (loggingData != null)
                    {
                        // The array is cleared in place on the stored trigger data, so later reads
                        // of the setting see the null slots.
                        for (int j = 0; j < loggingData.LoggingTriggerData.ConditionOrderDataArray.Length; j++)
                        {
                            if (j >= 4)
                            {
                                loggingData.LoggingTriggerData.ConditionOrderDataArray[j] = null;
                            }
                        }
                        return;
                    }
                    break;

                case SettingType.Event:

                    EventSettingData eventSettingData =
                        dataManager.SettingData.EventSettingDataArray[settingIndex];
                    if (eventSettingData != null)
                    {
                        EventConditionData[] eventConditionDataArray = eventSettingData.EventConditionDataArray;
                        foreach (EventConditionData eventConditionData in eventConditionDataArray)
                        {
                            if (eventConditionData != null)
                            {
                                ConditionOrderData[] conditionOrderDataArray =
                                    eventConditionData.ConditionOrderDataArray;
                                for (int j = 0; j < conditionOrderDataArray.Length; j++)
                                {
                                    if (j >= 4)
                                    {
                                        // conditionOrderDataArray refers to the condition's own
                                        // array, so setting a slot to null here changes the stored
                                        // setting directly.
                                        conditionOrderDataArray[j] = null;
                                    }
                                }
                            }
                        }
                        return;
                    }
                    break;

                case SettingType.Report:
                    ReportSettingData reportSettingData =
                        dataManager.SettingData.ReportSettingDataArray[settingIndex];
                    if (reportSettingData != null)
                    {
                        // Report order slots from 4 upward are cleared in place, and the return
                        // below ends the method the same way a break would.
                        for (int j = 0; j < reportSettingData.ReportTriggerData.ConditionOrderDataArray.Length; j++)
                        {
                            if (j >= 4)
                            {
                                reportSettingData.ReportTriggerData.ConditionOrderDataArray[j] = null;
                            }
                        }
                        return;
                    }
                    break;
            }
        }
    }
}
