/*
 * Validation checks over the logging, event and report settings held by the DataManager singleton.
 * Each check reads the shared instance from DataManager.GetInstance() or takes the data to check
 * as arguments, collects AppError objects built with DataManagerErrorCode(4097, 0), and wraps them
 * in a DataManagerCheckResult whose IsError and ErrorList callers inspect. Some checks build on
 * others: CheckChangeLoggingType merges CheckChangeLoggingTriggerOutput,
 * CheckIntervalTypeHighSpeed calls CheckDeviceHighSpeed, and the comparison checks map device
 * types through GetCompareDataType. CheckIntervalTypeHighSpeed and the non-report path of
 * CheckDeviceContinuous call SortDeviceData before reading the device array, so their index-based
 * checks see the sorted order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス
    /// </summary>
    public partial class DataManager
    {
        #region 保存データ
        #endregion

        #region チェック
        /// <summary>
        /// デバイスの個別連続設定数チェック
        /// </summary>
        /// <returns></returns>
        public static DataManagerCheckResult CheckContinuousSettingCount()
        {
            // Counts every logging, event and report setting that uses the high-speed interval
            // without BContinuous, across all three arrays together, and fails when the total
            // exceeds 5. For example, three logging and three report settings of that kind give 6
            // and an error, while five in total pass.
            DataManager dataManager = DataManager.GetInstance();
            int count = 0;

            // Null slots in each array are skipped, but a non-null setting's interval data is read
            // with no null check, so every present setting must carry one.
            foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSettingData loggingSettingData in dataManager.SettingData.LoggingSettingDataArray) {
                if (loggingSettingData != null) {
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingIntervalData loggingIntervalData = loggingSettingData.LoggingIntervalData;
                    if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed && !loggingIntervalData.BContinuous) {
                        count += 1;
                    }
                }
            }

            foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventSettingData eventSettingData in dataManager.SettingData.EventSettingDataArray) {
                if (eventSettingData != null) {
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventIntervalData eventIntervalData = eventSettingData.EventIntervalData;
                    if (eventIntervalData.EventIntervalType == EventIntervalType.HighSpeed && !eventIntervalData.BContinuous) {
                        count += 1;
                    }
                }
            }

            foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray) {
                if (reportSettingData != null) {
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportIntervalData reportIntervalData = reportSettingData.ReportIntervalData;
                    // Report settings use CollectionIntervalType rather than an interval type of
                    // their own, but the rule counted is the same.
                    if (reportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed && !reportIntervalData.BContinuous) {
                        count += 1;
                    }
                }
            }

            // A single error is returned however far the count is over the limit; with 5 or fewer,
            // the result is built with no error.
            if (count > 5) {
                return new DataManagerCheckResult(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousSettingCountError(new DataManagerErrorCode(4097, 0)));
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 条件データチェック
        /// </summary>
        /// <param name="conditionData"></param>
        /// <param name="settingType"></param>
        /// <param name="settingIndex"></param>
        /// <returns></returns>
        public static DataManagerCheckResult CheckConditionData(GalleRex.QD81DL96.HSDLUtil.Data.Detail.ConditionData conditionData, SettingType settingType, int settingIndex)
        {
            // Only conditions whose CompareType is Compare are examined; any other compare type
            // returns a result built from the empty list.
            List<AppError> errorList = new List<AppError>();
            if (conditionData.CompareType == CompareType.Compare) {
                // The device array is looked up by setting type and index, and the condition's
                // indices are used on it directly, so any index other than -1 must fall inside the
                // array.
                GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);

                DataType dataType = DataType.None;
                DataType targetDataType = DataType.None;

                // An index of -1, or a null slot at the index, leaves the type as DataType.None,
                // which later turns off the type-specific rules and the type-match rule.
                if (conditionData.IDeviceDataIndex != -1) {
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData deviceData = deviceDataArray[conditionData.IDeviceDataIndex];
                    if (deviceData != null) {
                        dataType = deviceData.DataType;
                    }
                }
                // The target device's type is only resolved when the condition compares against
                // another device; for a constant target it stays None.
                if (conditionData.CompareTargetType == CompareTargetType.DeviceData && conditionData.IDeviceDataTargetIndex != -1) {
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData deviceData = deviceDataArray[conditionData.IDeviceDataTargetIndex];
                    if (deviceData != null) {
                        targetDataType = deviceData.DataType;
                    }
                }

                CompareDataType compareDataType = GetCompareDataType(dataType);
                CompareDataType compareTargetDataType = GetCompareDataType(targetDataType);

                // Bit and String sources only allow the condition types outside the four ordering
                // comparisons, so for example a bit compared with LessThan adds an error while
                // other condition types pass here.
                if (compareDataType == CompareDataType.Bit) {
                    switch (conditionData.CompareConditionType) {
                        case CompareConditionType.GreaterThanOrEqual:
                        case CompareConditionType.GreaterThan:
                        case CompareConditionType.LessThanOrEqual:
                        case CompareConditionType.LessThan:
                            errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.CompareConditionTypeCheckBitError(new DataManagerErrorCode(4097, 0)));
                            break;
                    }
                }
                else if (compareDataType == CompareDataType.String) {
                    switch (conditionData.CompareConditionType) {
                        case CompareConditionType.GreaterThanOrEqual:
                        case CompareConditionType.GreaterThan:
                        case CompareConditionType.LessThanOrEqual:
                        case CompareConditionType.LessThan:
                            errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.CompareConditionTypeCheckStringError(new DataManagerErrorCode(4097, 0)));
                            break;
                    }
                }
                else if (compareDataType == CompareDataType.Binary) {
                    if (conditionData.CompareTargetType == CompareTargetType.Constant) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.CompareConditionTypeCheckBinaryCompareTargetTypeError(new DataManagerErrorCode(4097, 0)));
                    }

                    switch (conditionData.CompareConditionType) {
                        case CompareConditionType.GreaterThanOrEqual:
                        case CompareConditionType.GreaterThan:
                        case CompareConditionType.LessThanOrEqual:
                        case CompareConditionType.LessThan:
                            errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.CompareConditionTypeCheckBinaryCompareConditionTypeError(new DataManagerErrorCode(4097, 0)));
                            break;
                    }
                }

                // The mismatch rule only applies when both sides resolved to a known category;
                // comparing a Number device with a String device fails, while an unresolved side
                // is not checked.
                if (conditionData.CompareTargetType == CompareTargetType.DeviceData) {
                    if (compareDataType != CompareDataType.None && compareTargetDataType != CompareDataType.None && compareDataType != compareTargetDataType) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.CompareDataTypeCheckError(new DataManagerErrorCode(4097, 0)));
                    }
                }
                else if (conditionData.CompareTargetType == CompareTargetType.Constant && compareDataType == CompareDataType.Number) {
                    try {
                        decimal x1 = decimal.Parse(conditionData.StrValue);
                    }
                    catch (Exception) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.CompareValueNumberCheckError(new DataManagerErrorCode(4097, 0)));
                    }
                }
            }

            // Errors from the separate rules accumulate, so one condition can produce several
            // entries in the returned list.
            return new DataManagerCheckResult(errorList);
        }

        /// <summary>
        /// CompareDataType取得
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static CompareDataType GetCompareDataType(DataType dataType)
        {
            // Groups the device data types into the categories used by the comparison checks: the
            // eight integer, real and BCD types all count as Number, while None, Bit, String and
            // Binary map to their own category.
            switch (dataType) {
                case DataType.None:
                    return CompareDataType.None;
                case DataType.Bit:
                    return CompareDataType.Bit;
                case DataType.Int:
                case DataType.DInt:
                case DataType.Word:
                case DataType.DWord:
                case DataType.Real:
                case DataType.DReal:
                case DataType.Bcd16:
                case DataType.Bcd32:
                    return CompareDataType.Number;
                case DataType.String:
                    return CompareDataType.String;
                case DataType.Binary:
                    return CompareDataType.Binary;
            }

            // Any DataType value not listed in the switch also falls back to None, so it is
            // treated like an unset device by the callers.
            return CompareDataType.None;
        }

        /// <summary>
        /// イベント条件判定データチェック
        /// </summary>
        /// <param name="eventConditionCompareData"></param>
        /// <param name="settingType"></param>
        /// <param name="settingIndex"></param>
        /// <returns></returns>
        public static DataManagerCheckResult CheckEventConditionCompareData(GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventConditionCompareData eventConditionCompareData, SettingType settingType, int settingIndex)
        {
            // Resolves the device that the event comparison refers to and hands off to the
            // device-based overload; the list created here is not returned on any path.
            List<AppError> errorList = new List<AppError>();
            GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
            // An index of -1 or an empty slot skips the check and returns a result built with no
            // error, so a comparison without a device is not treated as invalid here.
            if (eventConditionCompareData.IDeviceDataIndex != -1) {
                GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData deviceData = deviceDataArray[eventConditionCompareData.IDeviceDataIndex];
                if (deviceData != null) {
                    return CheckEventConditionCompareData(eventConditionCompareData, deviceData);
                }
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// イベント条件判定データチェック
        /// </summary>
        /// <param name="eventConditionCompareData"></param>
        /// <param name="deviceData"></param>
        /// <returns></returns>
        public static DataManagerCheckResult CheckEventConditionCompareData(GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventConditionCompareData eventConditionCompareData, GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData deviceData)
        {
            List<AppError> errorList = new List<AppError>();

            // Only the observed device's own type is used; both the source and the target category
            // come from it.
            DataType dataType = deviceData.DataType;
            DataType targetDataType = dataType;

            CompareDataType compareDataType = GetCompareDataType(targetDataType);

            // ValueChanged conditions and non-numeric devices skip every check below, since they
            // carry no number to parse.
            if (eventConditionCompareData.CompareConditionType != CompareConditionType.ValueChanged && compareDataType == CompareDataType.Number) {
                // The observed value must parse as a decimal under the current culture; an
                // unparsable or empty value adds one error but the restore checks below still run.
                try {
                    decimal x2 = decimal.Parse(eventConditionCompareData.StrObservedValue);
                }
                catch (Exception) {
                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.CompareObservedValueNumberCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The restored value only matters for ordering conditions with BRestore set; Equal
                // and NotEqual never check it.
                if (eventConditionCompareData.CompareConditionType != CompareConditionType.Equal && eventConditionCompareData.CompareConditionType != CompareConditionType.NotEqual && eventConditionCompareData.BRestore) {
                    try {
                        decimal x3 = decimal.Parse(eventConditionCompareData.StrRestoredValue);
                    }
                    catch (Exception) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.CompareRestoredValueNumberCheckError(new DataManagerErrorCode(4097, 0)));
                    }

                    // Both values are parsed again to compare them; if either fails, the exception
                    // is swallowed because the parse errors above already cover that case.
                    try {
                        decimal value = decimal.Parse(eventConditionCompareData.StrObservedValue);
                        decimal restoredValue = decimal.Parse(eventConditionCompareData.StrRestoredValue);

                        switch (eventConditionCompareData.CompareConditionType) {
                            // For a greater-than condition the observed value must be at least the
                            // restored value: observed 100 with restored 90 passes, restored 110
                            // fails, and equal values pass.
                            case CompareConditionType.GreaterThan:
                            case CompareConditionType.GreaterThanOrEqual:
                                if (value < restoredValue) {
                                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.CompareRestoredValueGreaterThanCheckError(new DataManagerErrorCode(4097, 0)));
                                }
                                break;
                            // For a less-than condition the order is reversed: observed 10 with
                            // restored 20 passes, restored 5 fails, and equal values pass.
                            case CompareConditionType.LessThan:
                            case CompareConditionType.LessThanOrEqual:
                                if (value > restoredValue) {
                                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.CompareRestoredValueLessThanCheckError(new DataManagerErrorCode(4097, 0)));
                                }
                                break;
                        }
                    }
                    catch (Exception) {
                    }
                }
            }

            return new DataManagerCheckResult(errorList);
        }

        /// <summary>
        /// ロギングタイプの変更のチェック
        /// </summary>
        /// <param name="settingIndex"></param>
        /// <returns></returns>
        public static DataManagerCheckResult CheckChangeLoggingType(int settingIndex)
        {
            // Checks whether the logging setting at settingIndex can change its logging type by
            // looking for every place that depends on its current form. The entry at that index is
            // read directly, so it must exist and be non-null.
            List<AppError> errorList = new List<AppError>();

            DataManager dataManager = DataManager.GetInstance();

            GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData loggingTriggerData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;
            // A simple trigger is rejected when its condition type is Event; a complex trigger is
            // only inspected when its ComplexType is Compare.
            if (!loggingTriggerData.BComplex) {
                if (loggingTriggerData.SimpleConditionData != null && loggingTriggerData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Event) {
                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.ChangeLoggingTypeCheckTriggerConditionTypeError(new DataManagerErrorCode(4097, 0)));
                }
            }
            else if (loggingTriggerData.ComplexType == ComplexType.Compare) {
                foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.TriggerConditionCompareData triggerConditionCompareData in loggingTriggerData.ConditionCompareDataArray) {
                    if (triggerConditionCompareData != null) {
                        // The loop stops at the first Event-type comparison, so a complex trigger
                        // adds at most one error however many such comparisons it holds.
                        if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Event) {
                            errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.ChangeLoggingTypeCheckTriggerConditionTypeError(new DataManagerErrorCode(4097, 0)));
                            break;
                        }
                    }
                }
            }

            GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
            // The file-change condition is only checked when it is enabled and a simple condition
            // exists.
            if (loggingSaveData.BFileChangeCondition && loggingSaveData.SimpleConditionData != null) {
                if (loggingSaveData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Event) {
                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.ChangeLoggingTypeCheckFileChangeTypeConditionError(new DataManagerErrorCode(4097, 0)));
                }
            }

            // When the setting is currently a Trigger logging, enabling a file change on trigger
            // logging is reported.
            if (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.LoggingType == LoggingType.Trigger) {
                if (loggingSaveData.BFileChangeTriggerLogging) {
                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.ChangeLoggingTypeCheckFileChangeTypeTriggerError(new DataManagerErrorCode(4097, 0)));
                }
            }

            bool errorCheck = false;
            // Scans the trigger comparisons of report indices 0 through 63 for Trigger-type
            // entries that point at this logging setting.
            for (int i = 0; i < 64; i++) {
                List<GalleRex.QD81DL96.HSDLUtil.Data.Detail.TriggerConditionCompareData> triggerConditionCompareDataList = DataManager.GetTriggerConditionCompareDataList(SettingType.Report, i);
                for (int j = 0; j < triggerConditionCompareDataList.Count; j++) {
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.TriggerConditionCompareData triggerConditionCompareData = triggerConditionCompareDataList[j];
                    if (triggerConditionCompareData != null) {
                        if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Trigger && triggerConditionCompareData.ILoggingSettingDataIndex == settingIndex) {
                            // The flag keeps this to one error: after the first match, later
                            // matches in other reports only end their inner loop, while the outer
                            // loop still visits every report index.
                            if (errorCheck) {
                                break;
                            }

                            errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.ChangeLoggingTypeCheckReportTriggerError(new DataManagerErrorCode(4097, 0)));
                            errorCheck = true;
                            break;
                        }
                    }
                }
            }

            // The trigger-output rule is run as well, and its errors are appended after the ones
            // found here.
            AppCheckResult triggerOutputCheckResult = CheckChangeLoggingTriggerOutput(settingIndex);
            if (triggerOutputCheckResult.IsError) {
                errorList.AddRange(triggerOutputCheckResult.ErrorList);
            }

            return new DataManagerCheckResult(errorList);
        }

        /// <summary>
        /// ファイルタイプ"バイナリ"の変更のチェック
        /// </summary>
        /// <returns></returns>
        public static DataManagerCheckResult CheckChangeFileTypeBinary(SettingType settingType, int settingIndex)
        {
            // Looks for report layouts that use the given logging or event setting, and reports
            // the first one found.
            List<AppError> errorList = new List<AppError>();

            DataManager dataManager = DataManager.GetInstance();

            foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray) {
                if (reportSettingData != null) {
                    foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportLayoutData reportLayoutData in reportSettingData.ReportLayoutDataArray) {
                        if (reportLayoutData != null) {
                            // Logging settings match layouts of ReportSettingType.Logging and
                            // event settings match layouts of ReportSettingType.Event; both
                            // compare the index against LoggingLayoutData.ILoggingNum.
                            if (settingType == SettingType.Logging && reportLayoutData.ReportSettingType == ReportSettingType.Logging && settingIndex == reportLayoutData.LoggingLayoutData.ILoggingNum) {
                                errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.ChangeFileTypeBinaryCheckError(new DataManagerErrorCode(4097, 0)));
                                // The first matching layout returns at once with one error, so
                                // later reports are not scanned; a setting type other than Logging
                                // or Event never matches and gets a result with no error.
                                return new DataManagerCheckResult(errorList);
                            }
                            else if (settingType == SettingType.Event && reportLayoutData.ReportSettingType == ReportSettingType.Event && settingIndex == reportLayoutData.LoggingLayoutData.ILoggingNum) {
                                errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.ChangeFileTypeBinaryCheckError(new DataManagerErrorCode(4097, 0)));
                                return new DataManagerCheckResult(errorList);
                            }
                        }
                    }
                }
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// ロギング日時の変更のチェック
        /// </summary>
        /// <returns></returns>
        public static DataManagerCheckResult CheckChangeLoggingDateOutput(int settingIndex)
        {
            // Reports one error for every report layout that shows this logging setting and whose
            // OutputDeviceDataList contains the entry -1. Unlike the binary file-type check,
            // scanning does not stop, so two such layouts give two errors.
            List<AppError> errorList = new List<AppError>();

            DataManager dataManager = DataManager.GetInstance();

            foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray) {
                if (reportSettingData != null) {
                    foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportLayoutData reportLayoutData in reportSettingData.ReportLayoutDataArray) {
                        if (reportLayoutData != null) {
                            if (reportLayoutData.ReportSettingType == ReportSettingType.Logging && settingIndex == reportLayoutData.LoggingLayoutData.ILoggingNum) {
                                if (reportLayoutData.LoggingLayoutData.OutputDeviceDataList.Contains(-1)) {
                                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.ChangeLoggingDateOutputCheckError(new DataManagerErrorCode(4097, 0)));
                                }
                            }
                        }
                    }
                }
            }

            return new DataManagerCheckResult(errorList);
        }

        /// <summary>
        /// ロギングインデックス(001)の変更のチェック
        /// </summary>
        /// <returns></returns>
        public static DataManagerCheckResult CheckChangeLoggingIndexOutput(int settingIndex)
        {
            // Same scan as the previous check, but looking for the entry -2 in the layout's output
            // list; each matching layout adds its own error.
            List<AppError> errorList = new List<AppError>();

            DataManager dataManager = DataManager.GetInstance();

            foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray) {
                if (reportSettingData != null) {
                    foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportLayoutData reportLayoutData in reportSettingData.ReportLayoutDataArray) {
                        if (reportLayoutData != null) {
                            if (reportLayoutData.ReportSettingType == ReportSettingType.Logging && settingIndex == reportLayoutData.LoggingLayoutData.ILoggingNum) {
                                if (reportLayoutData.LoggingLayoutData.OutputDeviceDataList.Contains(-2)) {
                                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.ChangeLoggingIndexOutputCheckError(new DataManagerErrorCode(4097, 0)));
                                }
                            }
                        }
                    }
                }
            }

            return new DataManagerCheckResult(errorList);
        }

        /// <summary>
        /// ロギングトリガの変更のチェック
        /// </summary>
        /// <returns></returns>
        public static DataManagerCheckResult CheckChangeLoggingTriggerOutput(int settingIndex)
        {
            // Same scan again, looking for the entry -3; CheckChangeLoggingType also calls this
            // and appends its errors.
            List<AppError> errorList = new List<AppError>();

            DataManager dataManager = DataManager.GetInstance();

            foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray) {
                if (reportSettingData != null) {
                    foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportLayoutData reportLayoutData in reportSettingData.ReportLayoutDataArray) {
                        if (reportLayoutData != null) {
                            if (reportLayoutData.ReportSettingType == ReportSettingType.Logging && settingIndex == reportLayoutData.LoggingLayoutData.ILoggingNum) {
                                if (reportLayoutData.LoggingLayoutData.OutputDeviceDataList.Contains(-3)) {
                                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.ChangeLoggingTriggerOutputCheckError(new DataManagerErrorCode(4097, 0)));
                                }
                            }
                        }
                    }
                }
            }
            return new DataManagerCheckResult(errorList);
        }

        /// <summary>
        /// 収集間隔(高速)のチェック
        /// </summary>
        /// <param name="settingType"></param>
        /// <param name="settingIndex"></param>
        /// <returns></returns>
        public static DataManagerCheckResult CheckIntervalTypeHighSpeed(SettingType settingType, int settingIndex)
        {
            // Validates a setting for the high-speed interval: device access CPU, device kind, and
            // point limits. SortDeviceData runs first, so the array read below is in its sorted
            // order.
            List<AppError> errorList = new List<AppError>();
            SortDeviceData(settingType, settingIndex);

            DataManager dataManager = DataManager.GetInstance();

            GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData[] DeviceDataArray = GetDeviceDataArray(settingType, settingIndex);
            for (int i = 0; i < DeviceDataArray.Length; i++) {
                if (DeviceDataArray[i] != null) {
                    // In a report whose trigger is not synchronous, devices of type Now are left
                    // out of the access CPU rule.
                    if (settingType == SettingType.Report && dataManager.SettingData.ReportSettingDataArray[settingIndex] != null) {
                        GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
                        if (!reportSettingData.ReportTriggerData.BSynchronous && DeviceDataArray[i].DeviceDataType == DeviceDataType.Now) {
                            continue;
                        }
                    }
                    // Every device must use access CPU index 0; the first device that does not
                    // adds one error and ends the loop.
                    if (DeviceDataArray[i].IAccessCpuIndex != 0) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.IntervalTypeHighSpeedCheckAccessCpuError(new DataManagerErrorCode(4097, 0)));
                        break;
                    }
                }
            }

            // Devices are checked in order and only the errors of the first device that fails are
            // kept.
            for (int i = 0; i < DeviceDataArray.Length; i++) {
                if (DeviceDataArray[i] != null) {
                    DataManagerCheckResult result = CheckDeviceHighSpeed(DeviceDataArray[i].StrDeviceStart);
                    if (result.IsError) {
                        errorList.AddRange(result.ErrorList);
                        break;
                    }
                }
            }

            int dataPoints = 0;
            // Logging and event settings must stay within 256 points in total; for reports the
            // 256-point limit applies to the synchronous points only.
            if (settingType != SettingType.Report) {
                dataPoints = GetSettingDataPoints(settingType, settingIndex);
                if (dataPoints > 256) {
                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.IntervalTypeHighSpeedCheckMaxPointsError(new DataManagerErrorCode(4097, 0)));
                }
            }
            else {
                dataPoints = GetReportSettingSynchronousDataPoints(settingIndex);
                if (dataPoints > 256) {
                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.IntervalTypeHighSpeedCheckMaxPointsError(new DataManagerErrorCode(4097, 0)));
                }

                // For reports the total point count is then checked against 65535; exceeding it
                // returns only that error and drops any errors already collected. For example, 300
                // synchronous points and 70000 total points give just the report point error.
                dataPoints = GetSettingDataPoints(settingType, settingIndex);
                if (dataPoints > 65535) {
                    return new DataManagerCheckResult(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceDataPointsCheckReportError(new DataManagerErrorCode(4097, 0)));
                }
            }

            return new DataManagerCheckResult(errorList);
        }

        /// <summary>
        /// デバイスの書式の収集間隔（高速）チェック
        /// </summary>
        /// <param name="device"></param>
        public static DataManagerCheckResult CheckDeviceHighSpeed(string device)
        {
            // GetDeviceInfo fills deviceInfo from the device text, and the device is rejected for
            // high speed when its info says BNormalOnly.
            List<AppError> errorList = new List<AppError>();
            GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceInfo deviceInfo;

            GetDeviceInfo(device, out deviceInfo);

            if (deviceInfo.BNormalOnly) {
                errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.IntervalTypeHighSpeedCheckDeviceError(new DataManagerErrorCode(4097, 0)));
            }

            return new DataManagerCheckResult(errorList);
        }

        /// <summary>
        /// デバイスの連続チェック
        /// </summary>
        /// <param name="settingType"></param>
        /// <param name="settingIndex"></param>
        /// <returns></returns>
        public static DataManagerCheckResult CheckDeviceContinuous(SettingType settingType, int settingIndex)
        {
            // Checks whether a setting can use continuous device collection: first the trigger and
            // save conditions of the setting type, then the kinds of devices, and for logging and
            // event settings whether the devices follow each other without gaps.
            List<AppError> errorList = new List<AppError>();
            DataManager dataManager = DataManager.GetInstance();

            switch (settingType) {
                case SettingType.Report:
                    // The setting entries are read by index directly, so settingIndex must be
                    // within the array; a null entry skips these rules.
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
                    if (reportSettingData != null) {
                        if (reportSettingData.ReportTriggerData.BSynchronous) {
                            errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousReportTriggerSynchronousError(new DataManagerErrorCode(4097, 0)));
                        }

                        if (reportSettingData.ReportTriggerData.BComplex) {
                            errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckComplexError(new DataManagerErrorCode(4097, 0), settingType));
                        }
                    }
                    break;
                case SettingType.Logging:
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                    if (loggingSettingData != null) {
                        // A complex trigger only matters when the logging type is Trigger, and a
                        // complex save condition only when the file-change condition is enabled.
                        if (loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger) {
                            if (loggingSettingData.LoggingTriggerData.BComplex) {
                                errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckComplexError(new DataManagerErrorCode(4097, 0), settingType));
                            }
                        }

                        if (loggingSettingData.LoggingSaveData.BFileChangeCondition) {
                            if (loggingSettingData.LoggingSaveData.BComplex) {
                                errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckComplexSaveError(new DataManagerErrorCode(4097, 0), settingType));
                            }
                        }
                    }
                    break;
                case SettingType.Event:
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventSettingData eventSettingData = dataManager.SettingData.EventSettingDataArray[settingIndex];
                    if (eventSettingData != null) {
                        if (eventSettingData.EventConditionDataArray != null) {
                            // Each complex event condition adds its own error, so an event with
                            // three complex conditions yields three.
                            for (int i = 0; i < eventSettingData.EventConditionDataArray.Length; i++) {
                                GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventConditionData eventConditionData = eventSettingData.EventConditionDataArray[i];
                                if (eventConditionData != null) {
                                    if (eventConditionData.BComplex) {
                                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckComplexError(new DataManagerErrorCode(4097, 0), settingType));
                                    }
                                }
                            }
                        }

                        if (eventSettingData.EventSaveData.BFileChangeCondition) {
                            if (eventSettingData.EventSaveData.BComplex) {
                                errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckComplexSaveError(new DataManagerErrorCode(4097, 0), settingType));
                            }
                        }
                    }
                    break;
            }

            // Reports do not get the contiguity walk; instead, trigger conditions that compare
            // against another device and any filter condition are rejected.
            if (settingType == SettingType.Report) {
                List<GalleRex.QD81DL96.HSDLUtil.Data.Detail.ConditionData> triggerConditionDataList = DataManager.GetTriggerConditionDataList(settingType, settingIndex);
                // Every trigger condition comparing against device data adds an error of its own.
                foreach (GalleRex.QD81DL96.HSDLUtil.Data.Detail.ConditionData conditionData in triggerConditionDataList) {
                    if (conditionData.CompareTargetType == CompareTargetType.DeviceData) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousReportTriggerCompareTargetTypeError(new DataManagerErrorCode(4097, 0)));
                    }
                }

                List<GalleRex.QD81DL96.HSDLUtil.Data.Detail.ConditionData> filterConditionDataList = GetFilterConditionDataList(settingType, settingIndex);
                // A single error is added however many filter conditions exist.
                if (filterConditionDataList.Count > 0) {
                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousReportFilterDeviceError(new DataManagerErrorCode(4097, 0)));
                }

                GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData[] nowDeviceDataArray = GetDeviceDataArray(settingType, settingIndex);
                // Device info is looked up for every index of the array, null slots included, and
                // each save-file-name or mail-content device adds an error.
                for (int i = 0; i < nowDeviceDataArray.Length; i++) {
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceDataInfo deviceDataInfo = GetDeviceDataInfo(settingType, settingIndex, i);
                    if (deviceDataInfo.DeviceDataType == DeviceDataType.SaveFileName) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckSaveFileNameDeviceError(new DataManagerErrorCode(4097, 0), settingType));
                    }
                    else if (deviceDataInfo.DeviceDataType == DeviceDataType.MailContent) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckMailContentDeviceError(new DataManagerErrorCode(4097, 0), settingType));
                    }
                }
            }
            else {
                // Sorting comes first because the contiguity walk below compares devices in array
                // order.
                SortDeviceData(settingType, settingIndex);

                GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
                for (int i = 0; i < deviceDataArray.Length; i++) {
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceDataInfo deviceDataInfo = GetDeviceDataInfo(settingType, settingIndex, i);
                    // Each device of type Condition adds an error, and so does each save-file-name
                    // or mail-content device in the loop after it.
                    if (deviceDataInfo.DeviceDataType == DeviceDataType.Condition) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckConditionDeviceError(new DataManagerErrorCode(4097, 0), settingType));
                    }
                }

                for (int i = 0; i < deviceDataArray.Length; i++) {
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceDataInfo deviceDataInfo = GetDeviceDataInfo(settingType, settingIndex, i);
                    if (deviceDataInfo.DeviceDataType == DeviceDataType.SaveFileName) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckSaveFileNameDeviceError(new DataManagerErrorCode(4097, 0), settingType));
                    }
                    else if (deviceDataInfo.DeviceDataType == DeviceDataType.MailContent) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckMailContentDeviceError(new DataManagerErrorCode(4097, 0), settingType));
                    }
                }

                // Walks the non-null devices in order: each device's start address must equal the
                // next address computed from the one before it, so null slots in between do not
                // break the chain.
                int continuousCount = 0;
                string nextDevice = "";
                int currentIndex = -1;
                for (int i = 0; i < deviceDataArray.Length; i++) {
                    if (deviceDataArray[i] != null) {
                        if (continuousCount > 0) {
                            // The comparison is exact string equality, so any difference in the
                            // device text counts as a gap; the first gap reports the indices of
                            // the previous and the current device and stops the walk.
                            if (deviceDataArray[i].StrDeviceStart != nextDevice) {
                                errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DeviceContinuousCheckNotContinuousError(new DataManagerErrorCode(4097, 0), currentIndex, i, settingType));
                                break;
                            }
                        }

                        // A Now device covers its points times the device count; for example 4
                        // points with a count of 3 advances the expected address by 12.
                        int deviceDataPoints = GetDeviceDataPoints(deviceDataArray[i].StrDeviceStart, deviceDataArray[i].DataType, deviceDataArray[i].ISize);
                        if (deviceDataArray[i].DeviceDataType == DeviceDataType.Now) {
                            int deviceCount = GetDeviceDataDeviceCount(settingType, settingIndex, i);
                            deviceDataPoints *= deviceCount;
                        }

                        // GetNextDevice also takes the access CPU index, so the expected address
                        // is worked out for the same CPU as the current device.
                        nextDevice = GetNextDevice(deviceDataArray[i].StrDeviceStart, deviceDataPoints, deviceDataArray[i].IAccessCpuIndex);
                        continuousCount++;
                        currentIndex = i;
                    }
                }
            }

            return new DataManagerCheckResult(errorList);
        }

        /// <summary>
        /// フィルター設定のデータ範囲"すべて"のチェック
        /// </summary>
        /// <param name="filterDetailData"></param>
        /// <returns></returns>
        public static DataManagerCheckResult CheckFilterDataRangeAny(GalleRex.QD81DL96.HSDLUtil.Data.Detail.FilterDetailData filterDetailData)
        {
            // Checks that the "any" choice is used on both ends of a range or on neither; the
            // arrays are read at [0] for the minimum and [1] for the maximum, so each needs at
            // least two entries.
            List<AppError> errorList = new List<AppError>();

            if (filterDetailData.FilterType == FilterType.Date) {
                MonthType dateRangeMinMonthType = filterDetailData.DateRangeDataArray[0].MonthType;
                MonthType dateRangeaMaxMonthType = filterDetailData.DateRangeDataArray[1].MonthType;
                // The exclusive or fails when exactly one end is Any: a minimum of Any with a
                // maximum of a specific month is rejected, while both Any or both specific pass.
                if (dateRangeMinMonthType == MonthType.Any ^ dateRangeaMaxMonthType == MonthType.Any) {
                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.FilterDataRangeAnyCheckMonthTypeError(new DataManagerErrorCode(4097, 0)));
                }
            }
            else if (filterDetailData.FilterType == FilterType.Time) {
                HourType timeRangeMinHourType = filterDetailData.TimeRangeDataArray[0].HourType;
                HourType timeRangeaMaxHourType = filterDetailData.TimeRangeDataArray[1].HourType;
                // Hours and minutes are checked separately by the same one-sided rule, so a time
                // range can collect both errors.
                if (timeRangeMinHourType == HourType.Any ^ timeRangeaMaxHourType == HourType.Any) {
                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.FilterTimeRangeAnyCheckHourTypeError(new DataManagerErrorCode(4097, 0)));
                }
                MinuteType timeRangeMinMinuteType = filterDetailData.TimeRangeDataArray[0].MinuteType;
                MinuteType timeRangeaMaxMinuteType = filterDetailData.TimeRangeDataArray[1].MinuteType;
                if (timeRangeMinMinuteType == MinuteType.Any ^ timeRangeaMaxMinuteType == MinuteType.Any) {
                    errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.FilterTimeRangeAnyCheckMinuteTypeError(new DataManagerErrorCode(4097, 0)));
                }
                // When both minute ends are Any, both hour ends must be Any too; for example hours
                // 8 to 17 with Any minutes adds this error.
                if (timeRangeMinMinuteType == MinuteType.Any && timeRangeaMaxMinuteType == MinuteType.Any) {
                    if (timeRangeMinHourType != HourType.Any || timeRangeaMaxHourType != HourType.Any) {
                        errorList.Add(new GalleRex.QD81DL96.HSDLUtil.Data.Error.DateRangeAnyCheckFilterMinuteTypeError(new DataManagerErrorCode(4097, 0)));
                    }
                }
            }

            // Filter types other than Date and Time are not checked and return a result built from
            // the empty list.
            return new DataManagerCheckResult(errorList);
        }
        #endregion
    }
}
