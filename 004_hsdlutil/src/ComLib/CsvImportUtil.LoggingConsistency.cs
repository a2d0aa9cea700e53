/*
 * Checks logging and extended-event settings for combinations of values that contradict one
 * another, reading the setting at the given index from the shared SettingData of DataManager's
 * single instance. Each check stops at the first inconsistency and returns a CsvImportResult
 * listing the CSV file, array name, one-based element number and field names to blame, with a
 * specific HSDLCommunicationReturnCode; when nothing fails it returns a parameterless result. The
 * filter check walks the filter array in slot order. The save check goes through file-switch
 * flags, switch conditions, detail file-name data and FTP transfer. The extended-event check
 * chains an event-part check, per-device checks, a CSV date-format check and a save-part check,
 * and returns early on the first result whose code is not OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleRex.QD81DL96.HSDLUtil.ComLib;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVインポートユーティリティクラス
    /// </summary>
    static partial class CsvImportUtil
    {
        #region メソッド - CSVインポート

        #region 登録内容の矛盾チェック

        #region 収集機能

        /// <summary>
        /// 収集設定登録内容の矛盾チェック(条件部)
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="settingIndex">設定No</param>
        /// <returns>CSVインポート結果</returns>
        private static CsvImportResult CheckDataLoggingConsistencyFilter(CsvFileInfo csvFileInfo, int settingIndex)
        {
            AppCheckResult appCheckResult;
            SettingType settingType = SettingType.Logging;
            // Reads the setting at settingIndex from the shared DataManager instance; settingIndex
            // must be a valid index into LoggingSettingDataArray, or the array indexer throws.
            LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex];

            // Every error from this method is reported against the ARRAY_NAME_PRDCOND array of the
            // CSV file, with the element number added per entry.
            string csvArrayName = ARRAY_NAME_PRDCOND;

            // Counts only populated slots; the array may hold nulls, so its Length alone would not
            // tell whether any filter was given.
            int length = Array.FindAll(loggingSettingData.LoggingFilterData.FilterDetailDataArray,
                filterDetailData => filterDetailData != null).Length;

            if (length == 0)
            {
                // With no filter entries at all, the result names the array with a null element
                // index, because the fault is the count and not any one entry.
                return new CsvImportResult(
                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, null) },
                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_PRDCOND_COUNT_ERROR);
            }

            // Walks every slot, nulls included, so that i stays aligned with the element's
            // position in the CSV; the first failing entry ends the whole check.
            for (int i = 0; i < loggingSettingData.LoggingFilterData.FilterDetailDataArray.Length; i++)
            {
                FilterDetailData filterDetailData = loggingSettingData.LoggingFilterData.FilterDetailDataArray[i];
                if (filterDetailData != null)
                {
                    // CSV element numbers are one-based: slot 0 is reported as "1", slot 2 as "3".
                    string csvArrayIndex = string.Format("{0}", i + 1);
                    // Only Device, Date, Time and Week filters have checks here; an entry of any
                    // other FilterType passes without a check.
                    switch (filterDetailData.FilterType)
                    {
                        case FilterType.Device:
                            // Validates the device condition in the context of a logging setting;
                            // only the first entry of ErrorList decides which CSV fields are
                            // blamed.
                            appCheckResult = DataManager.CheckConditionData(filterDetailData.ConditionData, settingType, settingIndex);

                            if (appCheckResult.IsError)
                            {
                                // The bit, string and binary compare-condition error types share
                                // one mapping: DATA1 together with DATAOPE, under the DATAOPE
                                // return code.
                                if (appCheckResult.ErrorList[0] is CompareConditionTypeCheckBitError
                                  || appCheckResult.ErrorList[0] is CompareConditionTypeCheckStringError
                                  || appCheckResult.ErrorList[0] is CompareConditionTypeCheckBinaryCompareConditionTypeError)
                                {
                                    return new CsvImportResult(
                                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA1"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATAOPE") },
                                        HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DATAOPE_ERROR);
                                }
                                else if (appCheckResult.ErrorList[0] is CompareConditionTypeCheckBinaryCompareTargetTypeError)
                                {
                                    return new CsvImportResult(
                                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA1"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA2TYPE") },
                                        HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DATA_RAW_ERROR);
                                }
                                else if (appCheckResult.ErrorList[0] is CompareDataTypeCheckError)
                                {
                                    // A data-type mismatch blames DATA1 and DATA2; a
                                    // constant-value error below blames DATA1 and DATA2CONST
                                    // instead.
                                    return new CsvImportResult(
                                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA1"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA2") },
                                        HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DEVICE_TYPE_ERROR);
                                }
                                else if (appCheckResult.ErrorList[0] is CompareValueNumberCheckError)
                                {
                                    return new CsvImportResult(
                                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA1"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA2CONST") },
                                        HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DATA2CONST_ERROR);
                                }
                            }
                            // An error whose first entry matches none of the four mappings above
                            // is not returned, and the loop goes on to the next filter entry.
                            break;

                        case FilterType.Date:
                            // Start and end dates are optional and checked separately: slot 0 is
                            // the start, reported with DATES_ fields, and slot 1 is the end,
                            // reported with DATEE_ fields; a null slot skips its month/day check.
                            if (filterDetailData.DateRangeDataArray[0] != null)
                            {
                                appCheckResult = DataManager.CheckDate(filterDetailData.DateRangeDataArray[0].MonthType,
                                    filterDetailData.DateRangeDataArray[0].DayType);
                                if (appCheckResult.IsError)
                                {
                                    return new CsvImportResult(
                                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATES_MONTH"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATES_DAY") },
                                        HSDLCommunicationReturnCode.CSV_IMPORT_LOG_PRDCOND_START_MONTH_DAY_ERROR);
                                }
                            }
                            if (filterDetailData.DateRangeDataArray[1] != null)
                            {
                                appCheckResult = DataManager.CheckDate(filterDetailData.DateRangeDataArray[1].MonthType,
                                    filterDetailData.DateRangeDataArray[1].DayType);
                                if (appCheckResult.IsError)
                                {
                                    return new CsvImportResult(
                                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATEE_MONTH"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATEE_DAY") },
                                        HSDLCommunicationReturnCode.CSV_IMPORT_LOG_PRDCOND_END_MONTH_DAY_ERROR);
                                }
                            }

                            // Runs after both single-date checks, so an invalid month/day is
                            // reported before any range problem; this range check runs even when
                            // one or both dates are null.
                            appCheckResult = DataManager.CheckFilterDataRangeAny(filterDetailData);
                            if (appCheckResult.IsError)
                            {
                                // A range error blames both month fields, the start and the end,
                                // under the DATE_EVERY code.
                                return new CsvImportResult(
                                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATES_MONTH"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATEE_MONTH") },
                                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_PRDCOND_DATE_EVERY_ERROR);
                            }
                            break;

                        case FilterType.Time:
                            // For time filters only the range check applies; the type of its first
                            // error selects the hour fields, the minute fields or all four.
                            appCheckResult = DataManager.CheckFilterDataRangeAny(filterDetailData);
                            if (appCheckResult.IsError)
                            {
                                if (appCheckResult.ErrorList[0] is FilterTimeRangeAnyCheckHourTypeError)
                                {
                                    return new CsvImportResult(
                                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "TIMES_HOUR"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "TIMEE_HOUR") },
                                        HSDLCommunicationReturnCode.CSV_IMPORT_LOG_PRDCOND_TIME_EVERY_ERROR);
                                }
                                else if (appCheckResult.ErrorList[0] is FilterTimeRangeAnyCheckMinuteTypeError)
                                {
                                    return new CsvImportResult(
                                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "TIMES_MIN"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "TIMEE_MIN") },
                                        HSDLCommunicationReturnCode.CSV_IMPORT_LOG_PRDCOND_TIME_EVERY_ERROR);
                                }
                                else if (appCheckResult.ErrorList[0] is DateRangeAnyCheckFilterMinuteTypeError)
                                {
                                    // This error type blames the hour and minute fields of both
                                    // start and end, with its own TIME_MIN_EVERY code rather than
                                    // TIME_EVERY.
                                    return new CsvImportResult(
                                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "TIMES_HOUR"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "TIMEE_HOUR"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "TIMES_MIN"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "TIMEE_MIN") },
                                        HSDLCommunicationReturnCode.CSV_IMPORT_LOG_PRDCOND_TIME_MIN_EVERY_ERROR);
                                }
                                // Any other error from the time range check falls back to a
                                // generic ERROR naming only the file, whereas the Device case
                                // continues the loop on unmatched error types.
                                return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName) },
                                    HSDLCommunicationReturnCode.ERROR);
                            }
                            break;

                        case FilterType.Week:
                            // At least one weekday flag must be set; with all seven clear, every
                            // WEEK day field is reported together.
                            if (!filterDetailData.BSunday && !filterDetailData.BMonday && !filterDetailData.BTuesday && !filterDetailData.BWednesday
                                && !filterDetailData.BThursday && !filterDetailData.BFriday && !filterDetailData.BSaturday)
                            {
                                return new CsvImportResult(
                                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEKSUN"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEKMON"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEKTUE"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEKWED"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEKTHU"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEKFRI"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEKSAT") },
                                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_PRDCOND_WEEKDAY_ERROR);
                            }
                            // When BWeek is on, at least one of BWeek1 to BWeek5 must also be set;
                            // with BWeek off these flags are not checked.
                            if (filterDetailData.BWeek && !filterDetailData.BWeek1 && !filterDetailData.BWeek2 &&
                                !filterDetailData.BWeek3 && !filterDetailData.BWeek4 && !filterDetailData.BWeek5)
                            {
                                return new CsvImportResult(
                                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEK1ST"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEK2ND"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEK3RD"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEK4TH"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "WEEKLAST") },
                                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_PRDCOND_WEEK_ERROR);
                            }
                            break;
                    }
                }
            }

            // Reached only when every populated filter entry passed; the parameterless result is
            // what each method here returns on success.
            return new CsvImportResult();
        }

        /// <summary>
        /// 収集設定登録内容の矛盾チェック(保存部)
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="settingIndex">設定No</param>
        /// <returns>CSVインポート結果</returns>
        private static CsvImportResult CheckDataLoggingConsistencySave(CsvFileInfo csvFileInfo, int settingIndex)
        {
            AppCheckResult appCheckResult;
            SettingType settingType = SettingType.Logging;
            LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
            // The save-side checks below read this object, the logging type and the transfer data;
            // the raw CSV text map is consulted only for SAVSWICTMNTYPE.
            LoggingSaveData loggingSaveData = loggingSettingData.LoggingSaveData;

            // Condition-record errors are reported under ARRAY_NAME_SAVSWICTMNCOND; switch-type,
            // file-name and FTP errors name plain fields without an array.
            string csvArrayName = ARRAY_NAME_SAVSWICTMNCOND;

            // Counts how many file-switch triggers are enabled, one per flag, so the value ranges
            // from 0 to 4.
            int commonFalseCount = 0;
            if (loggingSaveData.BFileChangeLine)
            {
                ++commonFalseCount;
            }
            if (loggingSaveData.BFileChangeFileSize)
            {
                ++commonFalseCount;
            }
            if (loggingSaveData.BFileChangeCondition)
            {
                ++commonFalseCount;
            }
            if (loggingSaveData.BFileChangeTriggerLogging)
            {
                ++commonFalseCount;
            }
            // MULTI in the raw CSV text demands at least two enabled triggers: for example, only
            // BFileChangeLine set gives a count of 1 and fails, while line plus file size gives 2
            // and passes. The text is read from the record map, not from a parsed field.
            if (GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "SAVSWICTMNTYPE") == "MULTI" && commonFalseCount < 2)
            {
                return new CsvImportResult(
                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPEREC"),
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPEFILE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPECOND"),
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPETRIG") },
                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVSWICTMNTYPE_MULTI_ERROR);
            }
            // For trigger-type logging, switching by condition and by trigger logging cannot both
            // be on; this runs after the MULTI check, so a MULTI setting with exactly these two
            // flags passes that check and fails here.
            if (loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger && loggingSaveData.BFileChangeCondition && loggingSaveData.BFileChangeTriggerLogging)
            {
                return new CsvImportResult(
                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPECOND"),
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPETRIG") },
                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVSWICTMNTYPE_COND_TRIG_ERROR);
            }
            // Condition records are checked only when switching by condition is enabled; otherwise
            // the method goes straight to the file-name checks.
            if (loggingSaveData.BFileChangeCondition)
            {
                List<TriggerConditionCompareData> triggerConditionCompareDataList = new List<TriggerConditionCompareData>();
                List<ConditionData> conditionDataList = new List<ConditionData>();
                // conditionDataList and csvArrayIndexList grow together, so the device condition
                // at position k is reported at CSV element csvArrayIndexList[k].
                List<string> csvArrayIndexList = new List<string>();
                // In simple mode there is exactly one record, SimpleConditionData, always reported
                // as element "1"; a null record is a count error with no element index.
                if (!loggingSaveData.BComplex)
                {
                    TriggerConditionCompareData singleRecord = loggingSaveData.SimpleConditionData;
                    if (singleRecord == null)
                    {
                        return new CsvImportResult(
                            new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, null) },
                            HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVSWICTMNCOND_SINGLE_COUNT_ERROR);
                    }
                    triggerConditionCompareDataList.Add(singleRecord);
                    // Only device-type records carry a ConditionData to validate later; records of
                    // other types add nothing to the two parallel lists.
                    if (singleRecord.TriggerConditionType == TriggerConditionType.Device)
                    {
                        conditionDataList.Add(singleRecord.ConditionData);
                        csvArrayIndexList.Add("1");
                    }
                }
                else
                {
                    // In complex mode at least one slot of ConditionCompareDataArray must be
                    // populated, otherwise a compare-count error is returned.
                    int count = Array.FindAll(loggingSaveData.ConditionCompareDataArray,
                        triggerConditionCompareData => triggerConditionCompareData != null).Length;
                    if (count == 0)
                    {
                        return new CsvImportResult(
                            new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, null) },
                            HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVSWICTMNCOND_COMPARE_COUNT_ERROR);
                    }
                    // Slots are walked in order with one-based numbering, so a populated slot at i
                    // = 2 is reported as "3" even if the earlier slots are null.
                    for (int i = 0; i < loggingSaveData.ConditionCompareDataArray.Length; i++)
                    {
                        string csvArrayIndex = string.Format("{0}", i + 1);
                        TriggerConditionCompareData triggerConditionCompareData = loggingSaveData.ConditionCompareDataArray[i];
                        if (triggerConditionCompareData != null)
                        {
                            triggerConditionCompareDataList.Add(triggerConditionCompareData);
                            if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
                            {
                                conditionDataList.Add(triggerConditionCompareData.ConditionData);
                                csvArrayIndexList.Add(csvArrayIndex);
                            }
                            // Short-circuiting matters here: ConditionData is read only for device
                            // records. Under AND combination every record must be a device record
                            // with CompareType.Compare; for example, a non-device record in slot
                            // "2" fails with SAVSWICTMNCOMPTYPE and element "2". This fires during
                            // collection, before any condition data is validated.
                            if (triggerConditionCompareData.TriggerConditionType != TriggerConditionType.Device ||
                                triggerConditionCompareData.ConditionData.CompareType != CompareType.Compare)
                            {
                                if (loggingSaveData.CombinationType == CombinationType.And)
                                {
                                    return new CsvImportResult(
                                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNCOMPTYPE"),
                                            new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "TYPE") },
                                        HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVSWICTMNCOND_AND_ERROR);
                                }
                            }
                        }
                    }
                }
                // Validates each collected device condition in slot order, with the same
                // error-type-to-field mapping as the filter check; a null ConditionData is
                // skipped, and an unmatched error type lets the loop continue.
                for (int i = 0; i < conditionDataList.Count; i++)
                {
                    string csvArrayIndex = csvArrayIndexList[i];
                    ConditionData conditionData = conditionDataList[i];
                    if (conditionData != null)
                    {
                        appCheckResult = DataManager.CheckConditionData(conditionData, settingType, settingIndex);
                        if (appCheckResult.IsError)
                        {
                            if (appCheckResult.ErrorList[0] is CompareConditionTypeCheckBitError
                              || appCheckResult.ErrorList[0] is CompareConditionTypeCheckStringError
                              || appCheckResult.ErrorList[0] is CompareConditionTypeCheckBinaryCompareConditionTypeError)
                            {
                                return new CsvImportResult(
                                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA1"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATAOPE") },
                                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DATAOPE_ERROR);
                            }
                            else if (appCheckResult.ErrorList[0] is CompareConditionTypeCheckBinaryCompareTargetTypeError)
                            {
                                return new CsvImportResult(
                                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA1"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA2TYPE") },
                                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DATA_RAW_ERROR);
                            }
                            else if (appCheckResult.ErrorList[0] is CompareDataTypeCheckError)
                            {
                                return new CsvImportResult(
                                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA1"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA2") },
                                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DEVICE_TYPE_ERROR);
                            }
                            else if (appCheckResult.ErrorList[0] is CompareValueNumberCheckError)
                            {
                                return new CsvImportResult(
                                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA1"),
                                        new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, csvArrayIndex, "DATA2CONST") },
                                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DATA2CONST_ERROR);
                            }
                        }
                    }
                }
            }

            // File-name checks apply only to Detail naming; two passes over the two detail slots
            // follow, the first for placeholder agreement and the second for duplicate data
            // selection.
            SaveFileNameData saveFileNameData = loggingSaveData.SaveFileNameData;

            if (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
            {
                SaveFileNameDetailData saveFileNameDetailData = saveFileNameData.SaveFileNameDetailDataArray[0];
                if (saveFileNameDetailData != null)
                {
                    // The format string must contain <DATA1> exactly when slot 0 is attached:
                    // format "LOG_<DATA1>" with BAttached false fails, and so does BAttached true
                    // with format "LOG". A null slot skips this test, and StrSaveFileNameFormat
                    // must be non-null or Contains throws.
                    if (saveFileNameDetailData.BAttached && !saveFileNameData.StrSaveFileNameFormat.Contains("<DATA1>"))
                    {
                        return new CsvImportResult(
                            new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVNAMEDETLFRMT"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVNAMEDETLDATA1") },
                            HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVNAMEDETLDAT_ERROR);
                    }
                    else if (!saveFileNameDetailData.BAttached && saveFileNameData.StrSaveFileNameFormat.Contains("<DATA1>"))
                    {
                        return new CsvImportResult(
                            new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVNAMEDETLFRMT"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVNAMEDETLDATA1") },
                            HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVNAMEDETLDAT_ERROR);
                    }
                }
                // The same two-way rule applies to slot 1 and the <DATA2> placeholder, reported
                // with SAVNAMEDETLDATA2.
                SaveFileNameDetailData saveFileNameDetailData2 = saveFileNameData.SaveFileNameDetailDataArray[1];
                if (saveFileNameDetailData2 != null)
                {
                    if (saveFileNameDetailData2.BAttached && !saveFileNameData.StrSaveFileNameFormat.Contains("<DATA2>"))
                    {
                        return new CsvImportResult(
                            new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVNAMEDETLFRMT"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVNAMEDETLDATA2") },
                            HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVNAMEDETLDAT_ERROR);
                    }
                    else if (!saveFileNameDetailData2.BAttached && saveFileNameData.StrSaveFileNameFormat.Contains("<DATA2>"))
                    {
                        return new CsvImportResult(
                            new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVNAMEDETLFRMT"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVNAMEDETLDATA2") },
                            HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVNAMEDETLDAT_ERROR);
                    }
                }
            }
            // Second pass: when both slots exist and both device indexes are non-negative, they
            // must differ; for example, 4 and 4 fail as a duplicate, while -1 in either slot skips
            // the comparison.
            if (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
            {
                SaveFileNameDetailData saveFileNameDetailData = saveFileNameData.SaveFileNameDetailDataArray[0];
                SaveFileNameDetailData saveFileNameDetailData2 = saveFileNameData.SaveFileNameDetailDataArray[1];
                if (saveFileNameDetailData != null && saveFileNameDetailData2 != null)
                {
                    if (saveFileNameDetailData.IDeviceDataIndex >= 0 && saveFileNameDetailData2.IDeviceDataIndex >= 0)
                    {
                        if (saveFileNameDetailData.IDeviceDataIndex == saveFileNameDetailData2.IDeviceDataIndex)
                        {
                            return new CsvImportResult(
                                new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVNAMEDETLDATA1"),
                                    new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVNAMEDETLDATA2") },
                                HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVNAMEDETLDAT_DUPLICATE_ERROR);
                        }
                    }
                }
            }

            // FTP transfer needs at least one of the three FTP indexes to be something other than
            // -1; with transfer off, the indexes are not checked.
            LoggingTransferData loggingTransferData = loggingSettingData.LoggingTransferData;
            if (loggingTransferData.BFtpTransfer &&
                loggingTransferData.IFtpDataIndex1 == -1 && loggingTransferData.IFtpDataIndex2 == -1 && loggingTransferData.IFtpDataIndex3 == -1)
            {
                return new CsvImportResult(
                    new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVFTPT1"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVFTPT2"),
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVFTPT3") },
                    HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVFTPT_ERROR);
            }

            // Reached only after every save-side check passed.
            return new CsvImportResult();
        }

        #endregion

        #region 拡張イベント収集

        /// <summary>
        /// 拡張イベント収集設定登録内容の矛盾チェック
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="settingIndex">設定No</param>
        /// <param name="deviceNumberMap">デバイス番号Map</param>
        /// <returns>CSVインポート結果</returns>
        private static CsvImportResult CheckExEventLoggingConsistency(CsvFileInfo csvFileInfo, int settingIndex, SortedList<DeviceNumberInfo, int> deviceNumberMap)
        {
            AppCheckResult appCheckResult;
            // Reads the extended-event setting at settingIndex from the shared DataManager
            // instance; the index must be in range for ExEventSettingDataArray.
            ExEventSettingData exEventSettingData = DataManager.GetInstance().SettingData.ExEventSettingDataArray[settingIndex];
            EventSettingData eventSettingData = exEventSettingData.EventSettingData;

            // Device errors name the ARRAY_NAME_DAT array, with the device number from
            // deviceNumberMap as the element.
            string csvArrayName = ARRAY_NAME_DAT;

            // The event-part check runs first; any return code other than OK is passed straight
            // back, so the device, CSV-date and save checks run only after it succeeds.
            CsvImportResult csvImportResultEvent = CheckExEventLoggingConsistencyEvent(csvFileInfo, settingIndex);
            if (csvImportResultEvent.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return csvImportResultEvent;
            }

            // Null device slots are skipped; i is the slot position, which GetDeviceNo turns into
            // the CSV element number through deviceNumberMap.
            for (int i = 0; i < eventSettingData.DeviceDataArray.Length; i++)
            {
                DeviceData deviceData = eventSettingData.DeviceDataArray[i];
                if (deviceData != null)
                {
                    string number = GetDeviceNo(i, deviceNumberMap);
                    // The allowed data types depend on the start device: DataType, cast to int,
                    // must be a key in the map that GetDataTypeMap returns for StrDeviceStart.
                    SortedList<int, string> deviceMap = DataManager.GetDataTypeMap(deviceData.StrDeviceStart);
                    if (!deviceMap.Keys.Contains((int)deviceData.DataType))
                    {
                        return new CsvImportResult(
                            new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, number, "DEVICE"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, number, "TYPE") },
                            HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DEVICE_TYPE_ERROR);
                    }
                    ExDeviceInfo exDeviceInfo;
                    // The point count derived from type and size is checked against the start
                    // device as a monitoring device. A failure blames DEVICE, TYPE and SIZE
                    // together, since the start comes from DEVICE and the count from TYPE and
                    // SIZE.
                    int dataPoints = DataManager.GetDeviceDataPoints(deviceData.DataType, deviceData.ISize);
                    appCheckResult = DataManager.CheckExDevice(deviceData.StrDeviceStart, dataPoints, ExEventDeviceType.Monitoring, out exDeviceInfo);
                    if (appCheckResult.IsError)
                    {
                        return new CsvImportResult(
                            new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, number, "DEVICE"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, number, "TYPE"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, number, "SIZE") },
                            HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DEVICE_END_ERROR);
                    }
                    // When the system's operation mode has BExEventMode set, a device whose label
                    // relation is of type Ex is rejected; the error names both the EXEVENTMODE
                    // field of the operation-mode CSV file and this device's LBL field.
                    if (DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode &&
                        deviceData.LabelRelationData.LabelRelationType == LabelRelationType.Ex)
                    {
                        return new CsvImportResult(
                            new List<CsvImportItemInfo>() { new CsvImportItemInfo(CSV_FILE_OPERATIONMODE, "EXEVENTMODE"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, csvArrayName, number, "LBL") },
                            HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DAT_LBL_ERROR);
                    }
                }
            }

            // The comma check on the CSV date title and date format applies only when CSV output
            // is enabled in FileTypeData.
            if (eventSettingData.FileTypeData.BCsv)
            {
                appCheckResult = DataManager.CheckDateFormatCommaCount(eventSettingData.EventCsvData.StrDateTitle, eventSettingData.EventCsvData.StrDateFormat);
                if (appCheckResult.IsError)
                {
                    return new CsvImportResult(
                        new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "CSVDATEDATSTR"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "CSVDATEFRMT") },
                        HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_CSVDATE_COMMA_ERROR);
                }
            }

            // The save-part check runs last; as with the event check, a non-OK code is returned
            // unchanged.
            CsvImportResult csvImportResultSave = CheckExEventLoggingConsistencySave(csvFileInfo, settingIndex);
            if (csvImportResultSave.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return csvImportResultSave;
            }

            // Reached only when the event part, every device, the CSV date format and the save
            // part all passed.
            return new CsvImportResult();
        }

        #endregion

        #endregion

        #endregion
    }
}
