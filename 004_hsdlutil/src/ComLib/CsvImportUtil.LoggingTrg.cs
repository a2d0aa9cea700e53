/*
 * Reads the trigger-condition array section of a data-logging CSV into trigger-condition objects,
 * and imports one extended event-logging configuration file into the project settings.
 * ImportExEventLogging opens and parses the CSV. It builds the device-number map from the device
 * array, then passes that map and the device array to ImportDataLoggingArrayTrgCond so that
 * condition rows can point at devices by index. ImportDataLoggingArrayTrgCond validates each row
 * and places it according to the file-level condition type. It returns at the first error, so
 * arrays that were already filled keep partial data. After importing, the settings are pushed into
 * the shared DataManager inside a StartChange/Rollback pair so a consistency check can run against
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using C1.Win.C1FlexGrid;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVインポートユーティリティー。　
    /// </summary>
    internal static partial class CsvImportUtil
    {
        #region インポート処理

        /// <summary>
        /// データロギング配列情報（トリガ条件配列）インポート処理。　
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="arrayName">配列名</param>
        /// <param name="simpleTriggerConditionCompareData">シンプル単一トリガ条件データ</param>
        /// <param name="triggerConditionCompareDataArray">△合成トリガ条件データ</param>
        /// <param name="conditionCountDataArray">T合成トリガ条件データ</param>
        /// <param name="conditionOrderDataArray">→合成トリガ条件データ</param>
        /// <param name="deviceNumberMap">デバイス番号インデックスMap</param>
        /// <param name="deviceDataArray">デバイス設定データ配列</param>
        /// <param name="settingType">設定モード種別</param>
        /// <returns>CSVインポート処理結果</returns>
        private static CsvImportResult ImportDataLoggingArrayTrgCond(CsvFileInfo csvFileInfo, string arrayName,
                                                                     out TriggerConditionCompareData simpleTriggerConditionCompareData,
                                                                     TriggerConditionCompareData[] triggerConditionCompareDataArray,
                                                                     ConditionData[] conditionCountDataArray,
                                                                     ConditionOrderData[] conditionOrderDataArray,
                                                                     SortedList<DeviceNumberInfo, int> deviceNumberMap,
                                                                     DeviceData[] deviceDataArray,
                                                                     SettingType settingType)
        {
            // Reused by every per-field check; any check whose return code is not OK is returned
            // unchanged, so the caller sees the first failing cell only.
            CsvImportResult importResult;
            //配列項目名
            string[] headerArray = { "NO", "TYPE", "DATA1", "DATAOPE", "DATA2TYPE", "DATA2", "DATA2CONST", "CYCL",
                                     "ONHRTIME", "ONHRUNIT", "TIMEMONTH", "TIMEDAY", "TIMEHOUR", "TIMEMINUTE", "TIMESECOND",
                                     "ORDDTIMEOUT" };

            // Set before any early return so the out value is always defined; it stays null unless
            // the condition type is Single and a row with NO 1 is present.
            simpleTriggerConditionCompareData = null;

            // 配列データが無い場合
            if (!csvFileInfo.ArrayDataInfoMap.ContainsKey(arrayName))
            {
                // A missing array section is an error only when the record-level settings say
                // conditions are expected; otherwise the method returns an empty (OK) result and
                // leaves every output untouched.
                if (arrayName == ARRAY_NAME_TRGCOND)
                {
                    // For the ARRAY_NAME_TRGCOND section, the array is mandatory only when the
                    // record field TFFLGTP is exactly "TRIGGER".
                    if (GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "TFFLGTP") == "TRIGGER")
                    {
                        // The error item carries the file and array name but no row or column,
                        // since no row exists to point at.
                        return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null) 
                                                   }, 
                                                   HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR);
                    }
                    else
                    {
                        // 何もしない
                        return new CsvImportResult();
                    }
                }
                else
                {
                    // For any other array name the section is mandatory when SAVSWICTMNTYPE is
                    // "CONDITION", or when it is "MULTI" and SAVSWICTMNTYPECOND is "YES"; any
                    // other combination skips the array silently.
                    if (GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "SAVSWICTMNTYPE") == "CONDITION" ||
                        (GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "SAVSWICTMNTYPE") == "MULTI" &&
                         GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "SAVSWICTMNTYPECOND") == "YES"))
                    {
                        return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null) 
                                                   }, 
                                                   HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR);
                    }
                    else
                    {
                        // 何もしない
                        return new CsvImportResult();
                    }
                }
            }

            // CSV項目名情報を整理
            if (!csvFileInfo.ArrayDataInfoMap[arrayName].HeaderList.Contains("NO"))
            {
                // The NO column is required up front because every row needs it for its slot index
                // and for error reporting, whatever the condition type.
                return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null, "NO") 
                                           }, 
                                           HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
            }

            //---------------------------------------------------------------
            // トリガ条件種別による解析
            ConditionDataType csvConditionType = ConditionDataType.None;
            // Both texts default to empty so GetConditionDataType still gets a value when the
            // record lacks the corresponding key.
            string strCsvTriggerConditionType = string.Empty;
            string strCsvCompareConditionType = string.Empty;

            // トリガ条件種別解析
            if (arrayName == ARRAY_NAME_TRGCOND)
            {
                // データロギング
                if (csvFileInfo.RecordInfo.CsvTextMap.ContainsKey("TRGCONDTYPE"))
                {
                    // The trigger section takes its condition and compare types from the
                    // TRGCONDTYPE and TRGCOMPTYPE record keys.
                    strCsvTriggerConditionType = GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "TRGCONDTYPE");
                }
                if (csvFileInfo.RecordInfo.CsvTextMap.ContainsKey("TRGCOMPTYPE"))
                {
                    strCsvCompareConditionType = GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "TRGCOMPTYPE");
                }
            }
            else
            {
                // 実行回数付きのイベントデータロギング
                if (csvFileInfo.RecordInfo.CsvTextMap.ContainsKey("SAVSWICTMNCONDTYPE"))
                {
                    // Every other array name reads the SAVSWICTMN-prefixed keys instead, so one
                    // parser serves both kinds of section.
                    strCsvTriggerConditionType = GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "SAVSWICTMNCONDTYPE");
                }
                if (csvFileInfo.RecordInfo.CsvTextMap.ContainsKey("SAVSWICTMNCOMPTYPE"))
                {
                    strCsvCompareConditionType = GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "SAVSWICTMNCOMPTYPE");
                }
            }

            // The condition type is decided once per file and governs every row: which columns are
            // read, the type checks after the column loop, and where each row is stored.
            csvConditionType = GetConditionDataType(strCsvTriggerConditionType, strCsvCompareConditionType);

            //---------------------------------------------------------------

            List<int> indexList = new List<int>();
            // Each row is parsed independently into fresh objects; nothing from one row carries
            // over to the next except the list of slot indexes already used.
            foreach (CsvFileRecordInfo csvFileRecordInfo in csvFileInfo.ArrayDataInfoMap[arrayName].RecordInfoList)
            {
                // Holds the parsed NO value and, after the decrement below, the zero-based slot
                // the row is written to.
                int itemIndex = -1;

                // Both objects are filled from the same columns in parallel; the switch after the
                // column loop decides which one, if either, is kept.
                TriggerConditionCompareData triggerConditionCompareData = new TriggerConditionCompareData();
                ConditionOrderData conditionOrderData = new ConditionOrderData();

                // NOの取得とチェック
                SortedList<string, string> csvTextMap = csvFileRecordInfo.CsvTextMap;
                // Starts at the enum default and is only set when DATA1 is parsed, so DATA2CONST
                // relies on DATA1 coming earlier in headerArray.
                DataType csvDataType = default(DataType);
                string NOText = GetCsvText(csvTextMap, "NO");

                // NOのチェック
                CsvImportItemInfo importItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, NOText, "NO");
                // NO must be a number from 1 to 8; anything else ends the whole import with that
                // check's result.
                importResult = CheckNumberValue(NOText, importItemInfo, 1, 8, out itemIndex);
                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                {
                    return importResult;
                }
                // Converts to a zero-based index, e.g. NO "3" gives itemIndex 3, then 2 after the
                // decrement.
                itemIndex -= 1; //NO(1-8)→0-7

                // 重複チェック
                if (indexList.Contains(itemIndex))
                {
                    // Two rows with the same NO are rejected instead of letting the later row
                    // overwrite the earlier slot.
                    return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                    importItemInfo 
                                               }, 
                                               HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_NUMBER_DUPLICATE_ERROR);
                }
                // Recorded only after the duplicate test passes, so the list always holds distinct
                // indexes.
                indexList.Add(itemIndex);

                //--------------------------------------------------------------------------------
                foreach (string strHeader in headerArray)
                {
                    // Rebuilt per column so any error names the exact row (by its NO text) and
                    // column.
                    importItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, NOText, strHeader);

                    // トリガ条件有効判断
                    if (IsTriggerConditonEnabled(csvTextMap, strHeader, csvConditionType))
                    {
                        // CSV項目名チェック
                        if (!csvTextMap.ContainsKey(strHeader))
                        {
                            // A column that the condition type needs but the row lacks is an
                            // error; columns that are not needed are never checked, so they may be
                            // absent or hold anything.
                            return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                            importItemInfo 
                                                       }, 
                                                       HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                        }
                        // The raw text is fetched once and handed to the column-specific check
                        // below, which may reformat it before lookup.
                        string csvText = GetCsvText(csvTextMap, strHeader);

                        //--------------------------------------------------------------------------------
                        // 項目チェック
                        switch (strHeader)
                        {
                            // NO was already validated above, so nothing more is done for it here.
                            case "NO":  // NO
                                break;

                            case "TYPE":  // 種別
                                CsvImportTriggerConditionType actionType;
                                // The TYPE text is mapped through GetTriggerConditionTypeMap; an
                                // unmapped text ends the import with that check's error.
                                importResult = CheckEnumValue<CsvImportTriggerConditionType>(csvText, importItemInfo, GetTriggerConditionTypeMap(), out actionType);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }

                                // Only the Compare and ValueChanged cases touch the ConditionData
                                // of both objects; the timing kinds set only the trigger type.
                                switch (actionType)
                                {
                                    case CsvImportTriggerConditionType.Compare:  // 比較データ
                                        // The ExEvent setting mode does not allow device-compare
                                        // conditions, so this TYPE is rejected as an invalid value
                                        // there.
                                        if (settingType == SettingType.ExEvent) // 意図しない停止
                                        {
                                            return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                                            importItemInfo 
                                                                       }, 
                                                                       HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
                                        }
                                        else
                                        {
                                            // Device-based rows set the compare kind on both
                                            // objects, so the value is present whichever array the
                                            // row ends up in.
                                            triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Device;
                                            triggerConditionCompareData.ConditionData.CompareType = CompareType.Compare;
                                            conditionOrderData.ConditionData.CompareType = CompareType.Compare;
                                        }

                                        break;

                                    case CsvImportTriggerConditionType.ValueChanged:  // 値変更
                                        // Value-change conditions are refused under ExEvent for
                                        // the same reason as Compare.
                                        if (settingType == SettingType.ExEvent) // 意図しない停止
                                        {
                                            return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                                            importItemInfo 
                                                                       }, 
                                                                       HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
                                        }
                                        else
                                        {
                                            triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Device;
                                            triggerConditionCompareData.ConditionData.CompareType = CompareType.ValueChanged;
                                            conditionOrderData.ConditionData.CompareType = CompareType.ValueChanged;
                                        }

                                        break;

                                    case CsvImportTriggerConditionType.Cycle:  // 周期
                                        // Cycle-type rows keep only the trigger type here; their
                                        // interval comes from the CYCL column.
                                        triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Cycle;
                                        break;

                                    case CsvImportTriggerConditionType.Interval:  // 単一定周期
                                        triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Interval;
                                        break;

                                    case CsvImportTriggerConditionType.Time:  // 時刻
                                        triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Time;
                                        break;

                                    case CsvImportTriggerConditionType.Unit:  // 単位指定
                                        // Unit maps to the same Interval trigger type as Interval;
                                        // the ONHRTIME and ONHRUNIT columns carry what differs.
                                        triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Interval;
                                        break;

                                    default:
                                        //ここへは来ない
                                        break;
                                }

                                break;
                            case "DATA1":  // データ1
                                DeviceNumberInfo deviceNumber;
                                // DATA1 must parse as a device number within 1 to
                                // CSV_COL_COUNT_MAX before it is looked up.
                                importResult = CheckDeviceNumberValue(csvText, importItemInfo, 1, CSV_COL_COUNT_MAX, out deviceNumber);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }

                                // 機器一覧存在
                                if (!deviceNumberMap.ContainsKey(deviceNumber))
                                {
                                    // The device must appear in the map built from the device
                                    // array; a well-formed number that is not listed there is
                                    // reported as not found.
                                    return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                                    importItemInfo 
                                                               }, 
                                                               HSDLCommunicationReturnCode.CSV_IMPORT_LOG_NUMBER_NOT_FOUND_ERROR);
                                }
                                else
                                {
                                    // メモリマップ上の位置を保持
                                    triggerConditionCompareData.ConditionData.IDeviceDataIndex = deviceNumberMap[deviceNumber];
                                    // The compared device and the value-change device get the same
                                    // slot index, so both compare kinds point at the DATA1 device.
                                    triggerConditionCompareData.ConditionData.IDeviceDataValueChangedIndex = deviceNumberMap[deviceNumber];

                                    conditionOrderData.ConditionData.IDeviceDataIndex = deviceNumberMap[deviceNumber];
                                    conditionOrderData.ConditionData.IDeviceDataValueChangedIndex = deviceNumberMap[deviceNumber];

                                    // Keeps the DATA1 device's data type for this row; DATA2CONST
                                    // uses it to choose between bit and text parsing.
                                    csvDataType = deviceDataArray[deviceNumberMap[deviceNumber]].DataType;
                                }

                                break;
                            case "DATAOPE":  // 演算子
                                CompareConditionType compareConditionType;
                                // The comparison operator text is mapped through
                                // GetCompareConditionTypeMap and copied to both objects.
                                importResult = CheckEnumValue<CompareConditionType>(csvText, importItemInfo, GetCompareConditionTypeMap(), out compareConditionType);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                triggerConditionCompareData.ConditionData.CompareConditionType = compareConditionType;
                                conditionOrderData.ConditionData.CompareConditionType = compareConditionType;
                                break;
                            case "DATA2TYPE":  // データ2種別
                                CompareTargetType compareTargetType;
                                // DATA2TYPE selects what DATA2 is compared against; it is stored
                                // on both objects.
                                importResult = CheckEnumValue<CompareTargetType>(csvText, importItemInfo, GetCompareTargetTypeMap(), out compareTargetType);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                triggerConditionCompareData.ConditionData.CompareTargetType = compareTargetType;
                                conditionOrderData.ConditionData.CompareTargetType = compareTargetType;
                                break;
                            case "DATA2":  // データ2
                                DeviceNumberInfo targetDeviceNumber;
                                // DATA2 is checked like DATA1: the same number range, and it must
                                // be present in deviceNumberMap.
                                importResult = CheckDeviceNumberValue(csvText, importItemInfo, 1, CSV_COL_COUNT_MAX, out targetDeviceNumber);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }

                                // 機器一覧存在
                                if (!deviceNumberMap.ContainsKey(targetDeviceNumber))
                                {
                                    return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                                    importItemInfo 
                                                               }, 
                                                               HSDLCommunicationReturnCode.CSV_IMPORT_LOG_NUMBER_NOT_FOUND_ERROR);
                                }
                                else
                                {
                                    // メモリマップ上の位置を保持
                                    triggerConditionCompareData.ConditionData.IDeviceDataTargetIndex = deviceNumberMap[targetDeviceNumber];
                                    // Only the target index is set from DATA2; the DATA1 indexes
                                    // stay as they are.
                                    conditionOrderData.ConditionData.IDeviceDataTargetIndex = deviceNumberMap[targetDeviceNumber];
                                }

                                break;
                            case "DATA2CONST":  // 定数2（比較データ（定数））
                                // データ1と違い、"LATCH TMR等のビットデバイスは常にビット"と決まっていないので、条件項目毎に見る
                                if (csvDataType == DataType.Bit)
                                {
                                    BitValueType bitValue;
                                    // When DATA1 is a bit device, the constant must be one of the
                                    // GetBitValueTypeMap entries and is stored as a BitValueType.
                                    importResult = CheckEnumValue<BitValueType>(csvText, importItemInfo, GetBitValueTypeMap(), out bitValue);
                                    if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return importResult;
                                    }
                                    triggerConditionCompareData.ConditionData.BitValueType = bitValue;
                                    conditionOrderData.ConditionData.BitValueType = bitValue;
                                }
                                else
                                {
                                    // For any other data type, the constant is checked by
                                    // CheckTextValue with bounds 1 and 16 and stored as the raw
                                    // text, not converted to a number.
                                    importResult = CheckTextValue(csvText, importItemInfo, 1, 16);
                                    if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return importResult;
                                    }
                                    triggerConditionCompareData.ConditionData.StrValue = csvText;
                                    conditionOrderData.ConditionData.StrValue = csvText;
                                }
                                break;
                            case "CYCL":  // 周期
                                int constantInterval;
                                // The cycle must be an integer from 1 to 86400; it is stored only
                                // on the trigger object, because the order object has no interval.
                                importResult = CheckNumberValue(csvText, importItemInfo, 1, 86400, out constantInterval);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                triggerConditionCompareData.IConstantInterval = constantInterval;
                                break;
                            case "ONHRTIME":  // 単位指定時間
                                TimeValueType timeValueType;
                                importResult = CheckEnumValue<TimeValueType>(csvText, importItemInfo, GetTimeValueTypeMap(), out timeValueType);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                // The enum value itself is stored as the interval time, so the
                                // numbers assigned in TimeValueType are what end up in
                                // IIntervalTime.
                                triggerConditionCompareData.IIntervalTime = (int)timeValueType;
                                break;
                            case "ONHRUNIT":  // 単位指定
                                TimeUnitType timeUnitType;
                                importResult = CheckEnumValue<TimeUnitType>(csvText, importItemInfo, GetTimeUnitTypeMap(), out timeUnitType);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                triggerConditionCompareData.IntervalTimeUnitType = timeUnitType;
                                break;
                            case "TIMEMONTH":  // 時刻(月)
                                MonthType monthType;
                                // GetMonthTypeMap is called with true here, as GetHourTypeMap and
                                // GetMinuteTypeMap are below.
                                importResult = CheckEnumValue<MonthType>(csvText, importItemInfo, GetMonthTypeMap(true), out monthType);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                triggerConditionCompareData.MonthType = monthType;
                                break;
                            case "TIMEDAY":  // 時刻(日)
                                int numberValue;
                                // A day from 1 to 31 is first normalised to two digits, e.g. "7"
                                // becomes "07", so it matches the map's text keys.
                                importResult = CheckNumberValue(csvText, importItemInfo, 1, 31, out numberValue);
                                if (importResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                {
                                    csvText = string.Format("{0:D02}", numberValue);
                                }
                                DayType dayType;
                                // If the number check failed, the original text is still looked
                                // up, so non-numeric texts that the map contains are accepted;
                                // only a failed map lookup is an error.
                                importResult = CheckEnumValue<DayType>(csvText, importItemInfo, GetDayTypeMap(true, true), out dayType);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                triggerConditionCompareData.DayType = dayType;
                                break;
                            case "TIMEHOUR":  // 時刻(時)
                                // Hours 0 to 23 are padded the same way ("5" becomes "05") before
                                // the HourType lookup; other text goes to the map unchanged.
                                importResult = CheckNumberValue(csvText, importItemInfo, 0, 23, out numberValue);
                                if (importResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                {
                                    csvText = string.Format("{0:D02}", numberValue);
                                }
                                HourType hourType;
                                importResult = CheckEnumValue<HourType>(csvText, importItemInfo, GetHourTypeMap(true), out hourType);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                triggerConditionCompareData.HourType = hourType;
                                break;
                            case "TIMEMINUTE":  // 時刻(分)
                                // Minutes 0 to 59 are padded to two digits before the MinuteType
                                // lookup, using the same fallback as day and hour.
                                importResult = CheckNumberValue(csvText, importItemInfo, 0, 59, out numberValue);
                                if (importResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                {
                                    csvText = string.Format("{0:D02}", numberValue);
                                }
                                MinuteType minuteType;
                                importResult = CheckEnumValue<MinuteType>(csvText, importItemInfo, GetMinuteTypeMap(true), out minuteType);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                triggerConditionCompareData.MinuteType = minuteType;
                                break;
                            case "TIMESECOND":  // 時刻(秒)
                                // Seconds follow the same pad-then-lookup pattern, but with
                                // GetSecondTypeMap, which takes no argument.
                                importResult = CheckNumberValue(csvText, importItemInfo, 0, 59, out numberValue);
                                if (importResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                {
                                    csvText = string.Format("{0:D02}", numberValue);
                                }
                                SecondType secondType;
                                importResult = CheckEnumValue<SecondType>(csvText, importItemInfo, GetSecondTypeMap(), out secondType);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                triggerConditionCompareData.SecondType = secondType;
                                break;
                            case "ORDDTIMEOUT":  // 一般トリガ条件 許容時間
                                int timeout;
                                // The allowed-time value is validated by
                                // CheckGeneralIntervalValue, whose range rules live in that
                                // helper.
                                importResult = CheckGeneralIntervalValue(csvText, importItemInfo, out timeout);
                                if (importResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return importResult;
                                }
                                // The timeout exists only on the order object, so it matters only
                                // when rows are stored as order conditions.
                                conditionOrderData.ITimeout = timeout;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // トリガ条件種別と合成条件種別が一致していることのチェック
                if (csvConditionType == ConditionDataType.CombineCount &&
                    triggerConditionCompareData.TriggerConditionType != TriggerConditionType.Device)
                {
                    // Count-combined conditions accept only device rows; the error points to both
                    // the file-level TRGCOMPTYPE setting and this row's TYPE cell so either can be
                    // corrected.
                    return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                    new CsvImportItemInfo(csvFileInfo.CsvFileName, "TRGCOMPTYPE"),
                                                    new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, NOText, "TYPE") 
                                               }, 
                                               HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TRGCOND_TIMES_ERROR);
                }
                // Order-combined conditions have the same device-only rule, reported with a
                // separate return code.
                if (csvConditionType == ConditionDataType.CombineOrder &&
                    triggerConditionCompareData.TriggerConditionType != TriggerConditionType.Device)
                {
                    return new CsvImportResult(new List<CsvImportItemInfo> { 
                                                    new CsvImportItemInfo(csvFileInfo.CsvFileName, "TRGCOMPTYPE"),
                                                    new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, NOText, "TYPE") 
                                               }, 
                                               HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TRGCOND_ORDER_ERROR);
                }

                // 固定トリガ条件分岐
                switch (csvConditionType)
                {
                    // With no condition type, rows are still fully validated, but their parsed
                    // values are discarded.
                    case ConditionDataType.None:
                        break;

                    case ConditionDataType.Single:
                        // Only the row with NO 1 is kept for a single condition; rows NO 2 to 8
                        // are validated and then dropped.
                        if (itemIndex == 0)
                        {
                            // A new object is filled field by field instead of storing the parsed
                            // object, taking the trigger, interval and time fields.
                            simpleTriggerConditionCompareData = new TriggerConditionCompareData();
                            simpleTriggerConditionCompareData.TriggerConditionType = triggerConditionCompareData.TriggerConditionType;
                            // ConditionData is transferred by plain assignment; whether that
                            // shares or copies the data depends on ConditionData's type.
                            simpleTriggerConditionCompareData.ConditionData = triggerConditionCompareData.ConditionData;
                            simpleTriggerConditionCompareData.IConstantInterval = triggerConditionCompareData.IConstantInterval;
                            simpleTriggerConditionCompareData.IIntervalTime = triggerConditionCompareData.IIntervalTime;
                            simpleTriggerConditionCompareData.IntervalTimeUnitType = triggerConditionCompareData.IntervalTimeUnitType;
                            simpleTriggerConditionCompareData.BIntervalTimeOffset = triggerConditionCompareData.BIntervalTimeOffset;
                            simpleTriggerConditionCompareData.IIntervalTimeOffset = triggerConditionCompareData.IIntervalTimeOffset;
                            simpleTriggerConditionCompareData.MonthType = triggerConditionCompareData.MonthType;
                            simpleTriggerConditionCompareData.DayType = triggerConditionCompareData.DayType;
                            simpleTriggerConditionCompareData.HourType = triggerConditionCompareData.HourType;
                            simpleTriggerConditionCompareData.MinuteType = triggerConditionCompareData.MinuteType;
                            simpleTriggerConditionCompareData.SecondType = triggerConditionCompareData.SecondType;

                            // 以下はデフォルト設定時の値をコピー
                            simpleTriggerConditionCompareData.IEventSettingDataIndex = triggerConditionCompareData.IEventSettingDataIndex;
                            simpleTriggerConditionCompareData.IEventConditionDataIndex = triggerConditionCompareData.IEventConditionDataIndex;
                            simpleTriggerConditionCompareData.ILoggingSettingDataIndex = triggerConditionCompareData.ILoggingSettingDataIndex;
                        }
                        break;

                    // AND and OR combinations share the same storage: the whole trigger object
                    // goes into the compare array.
                    case ConditionDataType.CombineAnd:

                    case ConditionDataType.CombineOr:

                        // 合成AND・OR条件
                        if (itemIndex < triggerConditionCompareDataArray.Length)
                        {
                            triggerConditionCompareDataArray[itemIndex] = triggerConditionCompareData;
                        }
                        break;
                    case ConditionDataType.CombineCount:

                        // 合成回数条件
                        // 操作条件
                        if (itemIndex < conditionCountDataArray.Length)
                        {
                            // Count conditions keep only the ConditionData part of the order
                            // object, so ORDDTIMEOUT is not stored.
                            conditionCountDataArray[itemIndex] = conditionOrderData.ConditionData;
                        }
                        break;

                    case ConditionDataType.CombineOrder:

                        // 合成順序条件
                        // 操作条件
                        if (itemIndex < conditionOrderDataArray.Length)
                        {
                            // Order conditions keep the entire order object, including its
                            // timeout.
                            conditionOrderDataArray[itemIndex] = conditionOrderData;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Reached only when every row passed; an empty result means success.
            return new CsvImportResult();
        }

        /// <summary>
        /// 実行回数付きのイベントデータロギング情報 インポート処理。
        /// </summary>
        /// <param name="dirPath">モニタロギング情報格納フォルダパス</param>
        /// <param name="projectFileData">プロジェクトファイルデータ（戻り値）</param>
        /// <returns>CSVインポート処理結果</returns>
        /// <remarks>
        /// モニタロギング情報格納フォルダパス以下のファイルを全て取り込む。
        /// 実行回数付きのイベントデータロギング情報が１つも無い場合、何もしない。
        /// </remarks>
        private static CsvImportResult ImportExEventLogging(string dirPath, ProjectFileData projectFileData)
        {
            // Holds each step's result; every step returns at once on a non-OK code, so later
            // steps never see partial input.
            CsvImportResult result;

            // 実行回数付きのイベントデータロギング情報数分ループ
            for (int i = 0; i < 1; ++i)
            {
                // Built fresh and written into the project only after all imports succeed, so a
                // failure leaves ExEventSettingDataArray unchanged.
                ExEventSettingData setting = new ExEventSettingData();
                // The device array and trigger conditions below are written into this inner event
                // setting of the new ExEvent setting.
                EventSettingData eventSettingData = setting.EventSettingData;

                // 実行回数付きのイベントデータロギング実行モードチェック
                if (!projectFileData.SettingData.SystemSettingData.OperationModeData.BExEventMode)
                {
                    // 実行回数付きのイベントデータロギング実行モードがFalseの場合は何もしない
                    return new CsvImportResult();
                }

                // CSVファイルパス
                string CsvFilePath1 = dirPath + string.Format("/CFG_EXEVT{0:d2}.csv", i + 1);

                // 実行回数付きのイベントデータロギング設定CSVファイルを読み込む
                if (File.Exists(CsvFilePath1))
                {
                    // CSVファイル解析
                    string[][] CsvDdataArray;
                    // Runs only when the file exists; for i = 0 the name is CFG_EXEVT01.csv under
                    // dirPath, and a missing file is not an error but imports nothing.
                    result = OpenCsvFile(CsvFilePath1, out CsvDdataArray);
                    if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        return result;
                    }

                    // CSV情報取得
                    CsvFileInfo csvFileInfo;
                    // Only the file name, not the full path, goes into the parsed info, so error
                    // items name just the file.
                    result = GetCsvFileData(Path.GetFileName(CsvFilePath1), CsvDdataArray, out csvFileInfo);
                    if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        return result;
                    }

                    // ログ対象ラッチデバイス一覧　配列
                    SortedList<DeviceNumberInfo, int> deviceNumberMap;
                    // Must run first: it fills the device array and produces deviceNumberMap,
                    // which the data and trigger-condition imports use to resolve device numbers.
                    result = ImportDataLoggingArrayDat(csvFileInfo, ARRAY_NAME_DAT,
                                                       eventSettingData.DeviceDataArray,
                                                       out deviceNumberMap,
                                                       SettingType.ExEvent); // 意図しない停止
                    if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        return result;
                    }

                    // データロギング設定
                    result = ImportExEventLoggingData(csvFileInfo, eventSettingData, deviceNumberMap);

                    // The logging settings read from the file's record part are imported with the
                    // same device map before the event arrays.
                    if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        return result;
                    }

                    // イベント 配列
                    result = ImportExEventLoggingArrayExEvt(csvFileInfo, ARRAY_NAME_EXEVT,
                                                            setting.ExEventConditionDataArray);
                    // The event array fills ExEventConditionDataArray, which the EXEVTDAT import
                    // then extends.
                    if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        return result;
                    }

                    // ログ対象ラッチデバイス 配列
                    result = ImportExEventLoggingArrayExEvtDat(csvFileInfo, ARRAY_NAME_EXEVTDAT,
                                                               setting.ExEventConditionDataArray);
                    // The EXEVTDAT array writes into the same ExEventConditionDataArray filled by
                    // the previous step.
                    if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        return result;
                    }

                    // データロギング配列情報（モニタ条件配列）
                    TriggerConditionCompareData simpleTriggerConditionCompareData;
                    // Count and order arrays are passed as null, so only the single result and the
                    // compare array can be filled; ExEvent mode also makes device-compare TYPE
                    // values invalid.
                    result = ImportDataLoggingArrayTrgCond(csvFileInfo, ARRAY_NAME_SAVSWICTMNCOND,
                                                           out simpleTriggerConditionCompareData,
                                                           eventSettingData.EventSaveData.ConditionCompareDataArray,
                                                           null,
                                                           null,
                                                           deviceNumberMap,
                                                           eventSettingData.DeviceDataArray,
                                                           SettingType.ExEvent); // 意図しない停止
                    if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        return result;
                    }
                    // Stored even when null, which happens when no single condition with NO 1 was
                    // imported.
                    eventSettingData.EventSaveData.SimpleConditionData = simpleTriggerConditionCompareData;

                    // データロギング情報として保存
                    projectFileData.SettingData.ExEventSettingDataArray[i] = setting;

                    /****************************************************************
                     * 一時的にメモリ転送数が上限を超えていた場合には、ロールバックする。
                     * 一度この段階で、CSVの値を反映している。
                     ****************************************************************/
                    DataManager dataManager = GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance();
                    // The imported settings are pushed into the shared DataManager only so that
                    // the consistency check can evaluate them.
                    dataManager.StartChange();
                    // The assignment uses the same settings object that now holds the new ExEvent
                    // setting, so the check sees the imported values.
                    dataManager.SettingData = projectFileData.SettingData;

                    try
                    {
                        // 実行回数付きのイベントデータロギング機能目安占有数の矛盾（メモリ 転送数の全体が上限を超えていないかどうか）チェック
                        result = CheckExEventLoggingConsistency(csvFileInfo, i, deviceNumberMap);
                        // A failed check returns its result, but the imported setting already
                        // stored in projectFileData is not removed here.
                        if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            return result;
                        }
                    }
                    finally
                    {
                        // Called in finally, so the DataManager change is rolled back on both the
                        // error return and the success path.
                        dataManager.Rollback();
                    }
                }
            }

            // Also returned when the extended event mode is off or the file does not exist, so the
            // caller cannot tell those cases from a completed import.
            return new CsvImportResult();
        }

        #endregion

    }
}
