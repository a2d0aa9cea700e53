/*
 * Static validation routines of the DataManager partial class, covering trigger time wildcards,
 * calendar dates, time ranges, device data type changes, name lengths, access CPU interfaces and
 * date-time format strings. Each routine returns a DataManagerCheckResult that is empty when the
 * input passes and carries AppError objects when it fails. Every error is built with the same
 * DataManagerErrorCode. The checks that look at current settings read them through the singleton
 * returned by GetInstance and its SettingData. The device type check also calls GetDeviceDataArray
 * and GetCompareDataType to decide whether a change conflicts with conditions already configured.
 * None of these routines write to the settings; they only read and report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// トリガー条件（比較）データ範囲チェック
        /// </summary>
        /// <param name="triggerConditionCompareData">トリガー条件（比較）データ</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckTriggerConditionCompareDataRange(
            TriggerConditionCompareData triggerConditionCompareData)
        {
            // Errors are collected in a list instead of returning at the first failure, so one
            // call can report the day, hour and minute problems together, up to three errors.
            List<AppError> retErrorList = new List<AppError>();
            // Only Time-type conditions carry month, day, hour and minute fields; any other
            // condition type returns an empty, passing result.
            if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Time)
            {
                // The three blocks below keep one rule: Any may be used only from the largest unit
                // downward, with no gaps. A day of Any needs the month to be Any as well, so month
                // 3 with day Any is rejected, while month Any with day Any passes.
                if (triggerConditionCompareData.DayType == DayType.Any)
                {
                    if (triggerConditionCompareData.MonthType != MonthType.Any)
                    {
                        retErrorList.Add(new DateRangeAnyCheckTriggerDayTypeError(
                            new DataManagerErrorCode(4097, 0)));
                    }
                }
                // An hour of Any needs both month and day to be Any; month Any, day 10, hour Any
                // adds the hour error.
                if (triggerConditionCompareData.HourType == HourType.Any)
                {
                    if ((triggerConditionCompareData.MonthType != MonthType.Any)
                        || (triggerConditionCompareData.DayType != DayType.Any))
                    {
                        retErrorList.Add(new DateRangeAnyCheckTriggerHourTypeError(
                            new DataManagerErrorCode(4097, 0)));
                    }
                }
                // A minute of Any needs month, day and hour all to be Any; month Any, day Any,
                // hour 8, minute Any adds the minute error. With every field set to Any, no error
                // is added.
                if (triggerConditionCompareData.MinuteType == MinuteType.Any)
                {
                    if ((triggerConditionCompareData.MonthType != MonthType.Any)
                        || (triggerConditionCompareData.DayType != DayType.Any)
                        || (triggerConditionCompareData.HourType != HourType.Any))
                    {
                        retErrorList.Add(new DateRangeAnyCheckTriggerMinuteTypeError(
                            new DataManagerErrorCode(4097, 0)));
                    }
                }
            }
            // An empty list gives a passing result.
            return new DataManagerCheckResult(retErrorList);
        }

        /// <summary>
        /// 年月日チェック
        /// </summary>
        /// <param name="monthType">月(C言語の定義に従う)</param>
        /// <param name="dayType">日(C言語の定義に従う)</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckDate(MonthType monthType, DayType dayType)
        {
            // Months are compared as enum members. Months not named in this switch, MonthType.Any
            // among them, accept any day and fall through to a passing result.
            switch (monthType)
            {
                // For thirty-day months only Day31 is invalid: April with Day30 passes, and April
                // with Day31 returns DateCheckError.
                case MonthType.April:
                case MonthType.June:
                case MonthType.September:
                case MonthType.November:
                    if (dayType == DayType.Day31)
                    {
                        return new DataManagerCheckResult(
                            new DateCheckError(new DataManagerErrorCode(4097, 0)));
                    }
                    break;
                // February rejects Day29 as well as Day30 and Day31. The input has no year, so
                // Day29 fails in every case, and it is reported as FebCheckError, a different
                // error type from the thirty-day-month case.
                case MonthType.February:
                    if ((dayType == DayType.Day29) || (dayType == DayType.Day30) || (dayType == DayType.Day31))
                    {
                        return new DataManagerCheckResult(
                            new FebCheckError(new DataManagerErrorCode(4097, 0)));
                    }
                    break;
            }
            // Every other month and day pair passes.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 時刻範囲データチェック
        /// </summary>
        /// <param name="timeRangeData1">時刻範囲データ1</param>
        /// <param name="timeRangeData2">時刻範囲データ2</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckTimeRangeData(
            TimeRangeData timeRangeData1, TimeRangeData timeRangeData2)
        {

            // Incomplete ranges are not checked here. If either side is null, or any hour, minute
            // or second is None, the method passes without comparing anything.
            if ((timeRangeData1 == null)
                || (timeRangeData2 == null)
                || (timeRangeData1.HourType == HourType.None)
                || (timeRangeData1.MinuteType == MinuteType.None)
                || (timeRangeData1.SecondType == SecondType.None)
                || (timeRangeData2.HourType == HourType.None)
                || (timeRangeData2.MinuteType == MinuteType.None)
                || (timeRangeData2.SecondType == SecondType.None))
            {
                return new DataManagerCheckResult();
            }

            // Only exact equality of all three fields is an error. 10:00:00 against 10:00:00
            // fails, while 10:00:00 against 09:00:00 passes, because the order of the two times is
            // never compared.
            if ((timeRangeData1.HourType == timeRangeData2.HourType)
                && (timeRangeData1.MinuteType == timeRangeData2.MinuteType)
                && (timeRangeData1.SecondType == timeRangeData2.SecondType))
            {
                return new DataManagerCheckResult(
                    new TimeRangeDataCheckSameTimeError(new DataManagerErrorCode(4097, 0)));
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// デバイスのデータ型変更チェック
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">操作対象インデックス</param>
        /// <param name="deviceIndex">デバイスインデックス</param>
        /// <param name="dataType">変更後のデータ型</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckChangeDeviceDataType(SettingType settingType, int settingIndex,
            int deviceIndex, DataType dataType)
        {
            // Passing null means no condition is excluded, so every device reference in the
            // setting counts against the change.
            return CheckChangeDeviceDataType(settingType, settingIndex, deviceIndex, dataType, null);
        }

        /// <summary>
        /// デバイスのデータ型変更チェック
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">操作対象インデックス</param>
        /// <param name="deviceIndex">デバイスインデックス</param>
        /// <param name="dataType">変更後のデータ型</param>
        /// <param name="deviceConditionInfo">デバイスに対応する条件情報(無い場合はnullを指定)</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckChangeDeviceDataType(SettingType settingType, int settingIndex,
            int deviceIndex, DataType dataType, DeviceConditionInfo deviceConditionInfo)
        {
            // GetDeviceDataArray picks the device list of the given setting. When there is no
            // array, nothing can conflict and the change passes.
            DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
            if (deviceDataArray == null)
            {
                return new DataManagerCheckResult();
            }

            // deviceIndex must lie within the array bounds. An empty slot passes, because an
            // absent device cannot be referenced in a meaningful way.
            DeviceData deviceData = deviceDataArray[deviceIndex];
            if (deviceData == null)
            {
                return new DataManagerCheckResult();
            }

            // Both types are first reduced to compare categories. A change that stays inside the
            // same category cannot invalidate any comparison, so it passes without scanning
            // conditions.
            CompareDataType oldCompareDataType = GetCompareDataType(deviceData.DataType);
            CompareDataType newCompareDataType = GetCompareDataType(dataType);
            if (newCompareDataType == oldCompareDataType)
            {
                return new DataManagerCheckResult();
            }

            // conditionDataList collects ConditionData from triggers, filters and save conditions.
            // eventConditionCompareDataList collects event simple and compare entries, which
            // reference a device only through IDeviceDataIndex. deviceDataIndexList is filled from
            // both lists further down.
            DataManager dataManager = DataManager.GetInstance();
            List<int> deviceDataIndexList = new List<int>();
            List<ConditionData> conditionDataList = new List<ConditionData>();
            List<EventConditionCompareData> eventConditionCompareDataList = new List<EventConditionCompareData>();

            //ログ設定
            if (settingType == SettingType.Logging)
            {
                // A null logging setting slot gathers no trigger conditions, and the scan moves on
                // to the filter section.
                LoggingSettingData loggingSetting = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                if (loggingSetting != null)
                {
                    LoggingTriggerData loggingTriggerData = loggingSetting.LoggingTriggerData;
                    if (loggingTriggerData != null)
                    {
                        //トリガー
                        if (loggingTriggerData.BComplex == false)//単純条件
                        {
                            // Each gathering block skips at most one entry: the condition named by
                            // deviceConditionInfo. For a simple trigger, that means the info says
                            // Trigger with ComplexType.None. Null info, or any field that does not
                            // match, keeps the entry.
                            if ((deviceConditionInfo == null)
                                || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Trigger)
                                || (deviceConditionInfo.ComplexType != ComplexType.None))
                            {//指定した条件以外は除く
                                TriggerConditionCompareData triggerConditionCompareData
                                    = loggingTriggerData.SimpleConditionData;
                                // Only Device-type trigger comparisons reference devices.
                                // Time-type and event-type entries add nothing to the list.
                                if ((triggerConditionCompareData != null)
                                    && (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device))
                                {
                                    ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                    if (conditionData != null)
                                    {
                                        conditionDataList.Add(conditionData);
                                    }
                                }
                            }
                        }
                        else if (loggingTriggerData.ComplexType == ComplexType.Compare)//複合条件(比較)
                        {
                            // The loop index i is matched against IConditionIndex. When the info
                            // names Trigger and Compare with IConditionIndex 2, only
                            // ConditionCompareDataArray[2] is skipped and the others are still
                            // gathered.
                            for (int i = 0; i < loggingTriggerData.ConditionCompareDataArray.Length; i++)
                            {
                                if ((deviceConditionInfo == null)
                                    || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Trigger)
                                    || (deviceConditionInfo.ComplexType != ComplexType.Compare)
                                    || (deviceConditionInfo.IConditionIndex != i))
                                {//指定した条件以外は除く
                                    TriggerConditionCompareData triggerConditionCompareData
                                        = loggingTriggerData.ConditionCompareDataArray[i];
                                    // Each compare entry needs the same Device-type gate as the
                                    // simple trigger before its ConditionData is taken.
                                    if ((triggerConditionCompareData != null)
                                        && (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device))
                                    {
                                        ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                        if (conditionData != null)
                                        {
                                            conditionDataList.Add(conditionData);
                                        }
                                    }
                                }
                            }
                        }
                        else if (loggingTriggerData.ComplexType == ComplexType.Count)//複合条件(カウント式発火)
                        {
                            // Count-type entries are ConditionData objects themselves, with no
                            // Device-type gate; null slots are skipped.
                            for (int i = 0; i < loggingTriggerData.ConditionCountDataArray.Length; i++)
                            {
                                if ((deviceConditionInfo == null)
                                    || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Trigger)
                                    || (deviceConditionInfo.ComplexType != ComplexType.Count)
                                    || (deviceConditionInfo.IConditionIndex != i))
                                {//指定した条件以外は除く
                                    ConditionData conditionCountData = loggingTriggerData.ConditionCountDataArray[i];
                                    if (conditionCountData != null)
                                    {
                                        conditionDataList.Add(conditionCountData);
                                    }
                                }
                            }
                        }
                        else if (loggingTriggerData.ComplexType == ComplexType.Order)//複合条件(順序式発火)
                        {
                            // Order-type entries wrap their ConditionData, so both the wrapper and
                            // the inner data must be non-null before anything is added.
                            for (int i = 0; i < loggingTriggerData.ConditionOrderDataArray.Length; i++)
                            {
                                if ((deviceConditionInfo == null)
                                    || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Trigger)
                                    || (deviceConditionInfo.ComplexType != ComplexType.Order)
                                    || (deviceConditionInfo.IConditionIndex != i))
                                {//指定した条件以外は除く
                                    ConditionOrderData conditionOrderData = loggingTriggerData.ConditionOrderDataArray[i];
                                    if (conditionOrderData != null)
                                    {
                                        ConditionData conditionData = conditionOrderData.ConditionData;
                                        if (conditionData != null)
                                        {
                                            conditionDataList.Add(conditionData);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //イベント設定
            else if (settingType == SettingType.Event)
            {
                // An event setting holds several event conditions, each in simple or complex form.
                // j walks them, and the count and order branches also compare j against
                // IEventConditionIndex.
                EventConditionData[] eventConditionDataArray
                    = dataManager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray;
                if (eventConditionDataArray != null)
                {
                    for (int j = 0; j < eventConditionDataArray.Length; j++)
                    {
                        if (eventConditionDataArray[j] != null)
                        {
                            // Simple and compare event conditions are EventConditionCompareData.
                            // They go into the separate list, which is read only for
                            // IDeviceDataIndex.
                            if (eventConditionDataArray[j].BComplex == false)//単純条件
                            {
                                if ((deviceConditionInfo != null))
                                {//一つもデバイスが指定できない為、除かない
                                    EventConditionCompareData eventConditionCompareData
                                    = eventConditionDataArray[j].SimpleConditionData;
                                    if (eventConditionCompareData != null)
                                    {
                                        eventConditionCompareDataList.Add(eventConditionCompareData);
                                    }
                                }
                            }
                            else if (eventConditionDataArray[j].ComplexType == ComplexType.Compare)//複合条件(比較)
                            {
                                for (int i = 0; i < eventConditionDataArray[j].ConditionCompareDataArray.Length; i++)
                                {
                                    if ((deviceConditionInfo != null))
                                    {//一つもデバイスが指定できない為、除かない
                                        EventConditionCompareData eventConditionCompareData
                                            = eventConditionDataArray[j].ConditionCompareDataArray[i];
                                        if (eventConditionCompareData != null)
                                        {
                                            eventConditionCompareDataList.Add(eventConditionCompareData);
                                        }
                                    }
                                }
                            }
                            else if (eventConditionDataArray[j].ComplexType == ComplexType.Count)//複合条件(カウント式発火)
                            {
                                // To skip an entry here, both the event condition index j and the
                                // inner index i must match deviceConditionInfo.
                                // IEventConditionIndex 1 with IConditionIndex 0 skips only the
                                // first count entry of the second event condition.
                                for (int i = 0; i < eventConditionDataArray[j].ConditionCountDataArray.Length; i++)
                                {
                                    if ((deviceConditionInfo == null)
                                        || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Trigger)
                                        || (deviceConditionInfo.ComplexType != ComplexType.Count)
                                        || (deviceConditionInfo.IEventConditionIndex != j)
                                        || (deviceConditionInfo.IConditionIndex != i))
                                    {//指定した条件以外は除く
                                        ConditionData conditionCountData = eventConditionDataArray[j].ConditionCountDataArray[i];
                                        if (conditionCountData != null)
                                        {
                                            conditionDataList.Add(conditionCountData);
                                        }
                                    }
                                }
                            }
                            else if (eventConditionDataArray[j].ComplexType == ComplexType.Order)//複合条件(順序式発火)
                            {
                                // Order entries of event conditions use the same pair of indexes,
                                // j and i, to pick the one entry to skip.
                                for (int i = 0; i < eventConditionDataArray[j].ConditionOrderDataArray.Length; i++)
                                {
                                    if ((deviceConditionInfo == null)
                                        || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Trigger)
                                        || (deviceConditionInfo.ComplexType != ComplexType.Order)
                                        || (deviceConditionInfo.IEventConditionIndex != j)
                                        || (deviceConditionInfo.IConditionIndex != i))
                                    {//指定した条件以外は除く
                                        ConditionOrderData conditionOrderData = eventConditionDataArray[j].ConditionOrderDataArray[i];
                                        if (conditionOrderData != null)
                                        {
                                            // The inner ConditionData is added without its own
                                            // null test. Null items are dropped later by the
                                            // index-collecting loop.
                                            conditionDataList.Add(conditionOrderData.ConditionData);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //レポート設定
            else if (settingType == SettingType.Report)
            {
                // Report triggers have the same four shapes as logging triggers.
                // IEventConditionIndex is not consulted for them.
                ReportSettingData reportSetting = dataManager.SettingData.ReportSettingDataArray[settingIndex];
                if (reportSetting != null)
                {
                    ReportTriggerData reportTriggerData = reportSetting.ReportTriggerData;
                    if (reportTriggerData != null)
                    {
                        //トリガー
                        if (reportTriggerData.BComplex == false)//単純条件
                        {
                            if ((deviceConditionInfo == null)
                                || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Trigger)
                                || (deviceConditionInfo.ComplexType != ComplexType.None))
                            {//指定した条件以外は除く
                                TriggerConditionCompareData triggerConditionCompareData
                                    = reportTriggerData.SimpleConditionData;
                                // Same Device-type gate as for logging simple triggers.
                                if ((triggerConditionCompareData != null)
                                    && (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device))
                                {
                                    ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                    if (conditionData != null)
                                    {
                                        conditionDataList.Add(conditionData);
                                    }
                                }
                            }
                        }
                        else if (reportTriggerData.ComplexType == ComplexType.Compare)//複合条件(比較)
                        {
                            for (int i = 0; i < reportTriggerData.ConditionCompareDataArray.Length; i++)
                            {
                                if ((deviceConditionInfo == null)
                                    || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Trigger)
                                    || (deviceConditionInfo.ComplexType != ComplexType.Compare)
                                    || (deviceConditionInfo.IConditionIndex != i))
                                {//指定した条件以外は除く
                                    TriggerConditionCompareData triggerConditionCompareData
                                        = reportTriggerData.ConditionCompareDataArray[i];
                                    // Only Device-type compare entries contribute ConditionData.
                                    if ((triggerConditionCompareData != null)
                                        && (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device))
                                    {
                                        ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                        if (conditionData != null)
                                        {
                                            conditionDataList.Add(conditionData);
                                        }
                                    }
                                }
                            }
                        }
                        else if (reportTriggerData.ComplexType == ComplexType.Count)//複合条件(カウント式発火)
                        {
                            for (int i = 0; i < reportTriggerData.ConditionCountDataArray.Length; i++)
                            {
                                if ((deviceConditionInfo == null)
                                    || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Trigger)
                                    || (deviceConditionInfo.ComplexType != ComplexType.Count)
                                    || (deviceConditionInfo.IConditionIndex != i))
                                {//指定した条件以外は除く
                                    // Count entries are added directly when non-null.
                                    ConditionData conditionCountData = reportTriggerData.ConditionCountDataArray[i];
                                    if (conditionCountData != null)
                                    {

                                        conditionDataList.Add(conditionCountData);
                                    }
                                }
                            }
                        }
                        else if (reportTriggerData.ComplexType == ComplexType.Order)//複合条件(順序式発火)
                        {
                            for (int i = 0; i < reportTriggerData.ConditionOrderDataArray.Length; i++)
                            {
                                if ((deviceConditionInfo == null)
                                    || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Trigger)
                                    || (deviceConditionInfo.ComplexType != ComplexType.Order)
                                    || (deviceConditionInfo.IConditionIndex != i))
                                {//指定した条件以外は除く
                                    // Both the order wrapper and its inner ConditionData must be
                                    // non-null.
                                    ConditionOrderData conditionOrderData = reportTriggerData.ConditionOrderDataArray[i];
                                    if (conditionOrderData != null)
                                    {
                                        ConditionData conditionData = conditionOrderData.ConditionData;
                                        if (conditionData != null)
                                        {
                                            conditionDataList.Add(conditionData);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The filter array comes from whichever setting type applies. It stays null when
            // filtering is switched off (BFilter false), so the device references of a disabled
            // filter do not block the change.
            FilterDetailData[] filterDetailDataArray = null;

            //ログ設定
            if (settingType == SettingType.Logging)
            {
                LoggingFilterData loggingFilterData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData;
                if ((loggingFilterData != null) && (loggingFilterData.BFilter))
                {
                    filterDetailDataArray = loggingFilterData.FilterDetailDataArray;
                }
            }
            //イベント設定
            else if (settingType == SettingType.Event)
            {
                EventFilterData eventFilterData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventFilterData;
                if ((eventFilterData != null) && (eventFilterData.BFilter))
                {
                    filterDetailDataArray = eventFilterData.FilterDetailDataArray;
                }
            }
            //レポート設定
            else if (settingType == SettingType.Report)
            {
                ReportFilterData reportFilterData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportFilterData;
                if ((reportFilterData != null) && (reportFilterData.BFilter))
                {
                    filterDetailDataArray = reportFilterData.FilterDetailDataArray;
                }
            }

            if (filterDetailDataArray != null)
            {
                for (int i = 0; i < filterDetailDataArray.Length; i++)
                {
                    // Filter entries are matched for skipping by the Filter type and the index
                    // only; ComplexType is not compared.
                    if ((deviceConditionInfo == null)
                        || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Filter)
                        || (deviceConditionInfo.IConditionIndex != i))
                    {//指定した条件以外は除く
                        FilterDetailData filterDetailData = filterDetailDataArray[i];
                        // Only Device-type filter entries carry device references.
                        if ((filterDetailData != null)
                            && (filterDetailData.FilterType == FilterType.Device))
                        {
                            ConditionData conditionData = filterDetailData.ConditionData;
                            if (conditionData != null)
                            {
                                conditionDataList.Add(conditionData);
                            }
                        }
                    }
                }
            }

            //ログ設定
            if (settingType == SettingType.Logging)
            {
                // Save conditions count only when BFileChangeCondition is set; otherwise their
                // device references are ignored.
                LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
                if ((loggingSaveData != null) && (loggingSaveData.BFileChangeCondition))
                {
                    if (loggingSaveData.BComplex == false)//単純条件
                    {
                        if ((deviceConditionInfo == null)
                            || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Save)
                            || (deviceConditionInfo.ComplexType != ComplexType.None))
                        {//指定した条件以外は除く
                            TriggerConditionCompareData triggerConditionCompareData
                                = loggingSaveData.SimpleConditionData;
                            // A simple save condition contributes only when it is Device-type.
                            if ((triggerConditionCompareData != null)
                                && (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device))
                            {
                                ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                if (conditionData != null)
                                {
                                    conditionDataList.Add(conditionData);
                                }
                            }
                        }
                    }
                    else//複合条件(比較)
                    {
                        // Any complex save condition is read as the compare array. Count and order
                        // shapes are not examined for save conditions.
                        for (int i = 0; i < loggingSaveData.ConditionCompareDataArray.Length; i++)
                        {
                            if ((deviceConditionInfo == null)
                                || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Save)
                                || (deviceConditionInfo.ComplexType != ComplexType.Compare)
                                || (deviceConditionInfo.IConditionIndex != i))
                            {//指定した条件以外は除く
                                TriggerConditionCompareData triggerConditionCompareData
                                    = loggingSaveData.ConditionCompareDataArray[i];
                                // Compare entries of the save condition are skipped when the info
                                // names Save and Compare with a matching index.
                                if ((triggerConditionCompareData != null)
                                    && (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device))
                                {
                                    ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                    if (conditionData != null)
                                    {
                                        conditionDataList.Add(conditionData);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //イベント設定
            else if (settingType == SettingType.Event)
            {
                // Event save conditions follow the same rules as logging save conditions.
                EventSaveData eventSaveData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData;
                if ((eventSaveData != null) && (eventSaveData.BFileChangeCondition))
                {
                    if (eventSaveData.BComplex == false)//単純条件
                    {
                        if ((deviceConditionInfo == null)
                            || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Save)
                            || (deviceConditionInfo.ComplexType != ComplexType.None))
                        {//指定した条件以外は除く
                            TriggerConditionCompareData triggerConditionCompareData
                                = eventSaveData.SimpleConditionData;
                            // Only a Device-type simple save condition contributes ConditionData.
                            if ((triggerConditionCompareData != null)
                                && (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device))
                            {
                                ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                if (conditionData != null)
                                {
                                    conditionDataList.Add(conditionData);
                                }
                            }
                        }
                    }
                    else//複合条件(比較)
                    {
                        for (int i = 0; i < eventSaveData.ConditionCompareDataArray.Length; i++)
                        {
                            if ((deviceConditionInfo == null)
                                || (deviceConditionInfo.DeviceConditionType != DeviceConditionType.Save)
                                || (deviceConditionInfo.ComplexType != ComplexType.Compare)
                                || (deviceConditionInfo.IConditionIndex != i))
                            {//指定した条件以外は除く
                                TriggerConditionCompareData triggerConditionCompareData
                                    = eventSaveData.ConditionCompareDataArray[i];
                                // Same Device-type gate for each compare entry of the event save
                                // condition.
                                if ((triggerConditionCompareData != null)
                                    && (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device))
                                {
                                    ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                    if (conditionData != null)
                                    {
                                        conditionDataList.Add(conditionData);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //レポート設定 レポート出力条件は存在しないため、どの条件も無視しない

            for (int i = 0; i < conditionDataList.Count; i++)
            {
                // Each gathered ConditionData is turned into the device indexes it refers to. A
                // value of -1 marks an unset reference and is not added.
                ConditionData conditionData = conditionDataList[i];
                if (conditionData != null)
                {
                    // A Compare condition references its own device. When it compares against
                    // another device instead of a constant, it references the target device too:
                    // device 3 compared with device 5 adds both 3 and 5.
                    if (conditionData.CompareType == CompareType.Compare)
                    {
                        int conditionDeviceDataIndex = conditionData.IDeviceDataIndex;
                        if (conditionDeviceDataIndex != -1)
                        {
                            deviceDataIndexList.Add(conditionDeviceDataIndex);
                        }
                        if (conditionData.CompareTargetType == CompareTargetType.DeviceData)
                        {
                            int targetDeviceDataIndex = conditionData.IDeviceDataTargetIndex;
                            if (targetDeviceDataIndex != -1)
                            {
                                deviceDataIndexList.Add(targetDeviceDataIndex);
                            }
                        }
                    }
                    else if (conditionData.CompareType == CompareType.ValueChanged)
                    {
                        // ValueChanged conditions reference only the device they watch. Other
                        // compare types add no index.
                        int deviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                        if (deviceDataValueChangedIndex != -1)
                        {
                            deviceDataIndexList.Add(deviceDataValueChangedIndex);
                        }
                    }
                }
            }

            // Each event compare entry contributes its single IDeviceDataIndex, again ignoring -1.
            for (int i = 0; i < eventConditionCompareDataList.Count; i++)
            {
                EventConditionCompareData eventConditionCompareData = eventConditionCompareDataList[i];
                if (eventConditionCompareData != null)
                {
                    int deviceDataIndex = eventConditionCompareData.IDeviceDataIndex;
                    if (deviceDataIndex != -1)
                    {
                        deviceDataIndexList.Add(deviceDataIndex);
                    }
                }
            }

            // Duplicates in the list do no harm, because only membership is tested. Suppose device
            // 3 changes to a type of another compare category while a kept condition compares
            // device 3 with device 5. The list is {3,5}, so the error is returned with the setting
            // type and the old category. If that condition was the one named by
            // deviceConditionInfo, it was skipped, and the change passes unless another reference
            // remains.
            if (deviceDataIndexList.Contains(deviceIndex))
            {
                return new DataManagerCheckResult(
                    new ChangeDeviceDataTypeCheckError(new DataManagerErrorCode(4097, 0),
                        settingType, oldCompareDataType));
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// デバイスのデータ名チェック
        /// </summary>
        /// <param name="deviceDataName">データ名</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckDeviceDataName(string deviceDataName)
        {
            // The limit applies to the value returned by AppUtil.GetTextBytesLength. Exactly 32
            // passes and 33 fails with DeviceDataNameCheckError.
            if (AppUtil.GetTextBytesLength(deviceDataName) > 32)
            {
                return new DataManagerCheckResult(
                    new DeviceDataNameCheckError(new DataManagerErrorCode(4097, 0)));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// イベント条件のデータ名チェック
        /// </summary>
        /// <param name="eventConditionName">データ名</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckEventConditionName(string eventConditionName)
        {
            // Event condition names have the same limit of 32, reported as
            // EventConditionNameCheckError.
            if (AppUtil.GetTextBytesLength(eventConditionName) > 32)
            {
                return new DataManagerCheckResult(
                    new EventConditionNameCheckError(new DataManagerErrorCode(4097, 0)));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 内蔵Ethernetインターフェースからの自動接続変更チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckChangeIpAddressAutoAccessCpu()
        {
            DataManager dataManager = GetInstance();
            // The access CPU list is read from the current system settings on the singleton.
            AccessCpuData[] accessCpuDataArray = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
            for (int i = 0; i < accessCpuDataArray.Length; i++)
            {
                // The first entry that uses the internal Ethernet interface ends the scan with an
                // error. Null slots are ignored, and an array with no such entry passes.
                if ((accessCpuDataArray[i] != null) && (accessCpuDataArray[i].OwnUnitType == OwnUnitType.InternalEthernet))
                {
                    return new DataManagerCheckResult(
                        new ChangeIpAddressAutoAccessCpuCheckError(new DataManagerErrorCode(4097, 0)));
                }
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// トリガー条件がイベント選択の事前チェック
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">操作対象インデックス</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckTriggerConditionTypeEvent(SettingType settingType, int settingIndex)
        {
            int eventConditionCount = 0;
            // Collects the trigger comparisons of the given setting as returned by
            // GetTriggerConditionCompareDataList, skipping null items.
            List<TriggerConditionCompareData> triggerConditionCompareList
                = GetTriggerConditionCompareDataList(settingType, settingIndex);
            foreach (TriggerConditionCompareData triggerConditionCompareData in triggerConditionCompareList)
            {
                if ((triggerConditionCompareData != null)
                    && (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Event))
                {
                    eventConditionCount = eventConditionCount + 1;
                }
            }
            // Zero or one Event-type condition passes; two or more fail with
            // TriggerConditionTypeEventCheckError.
            if (eventConditionCount > 1)
            {
                return new DataManagerCheckResult(
                    new TriggerConditionTypeEventCheckError(new DataManagerErrorCode(4097, 0)));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 日時書式フォーマットチェック
        /// </summary>
        /// <param name="text">編集文字列</param>
        /// <param name="example">設定項目例</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckDateTimeFormat(string text, out string example)
        {
            // example stays null on every error return and is set only when the format passes.
            example = null;
            // One timestamp drives the whole preview, so every token shows the same instant.
            DateTime dateTime = DateTime.Now;
            StringBuilder exampleSb = new StringBuilder();
            // Maps each token the user can type to a .NET custom DateTime format. YYYY, YY, MM and
            // DD give year, month and day; hh becomes the 24-hour HH; mm and ss give minutes and
            // seconds. Matching uses case-sensitive StartsWith, so MM means month and mm means
            // minute.
            Dictionary<string, string> dateTimeMap = new Dictionary<string, string>();
            dateTimeMap.Add("YYYY", "yyyy");
            dateTimeMap.Add("YY", "yy");
            dateTimeMap.Add("MM", "MM");
            dateTimeMap.Add("DD", "dd");
            dateTimeMap.Add("hh", "HH");
            dateTimeMap.Add("mm", "mm");
            dateTimeMap.Add("ss", "ss");
            // us renders four fractional digits followed by two literal zeros, because 0 is copied
            // as-is in a DateTime format; a fraction of .1234567 gives 123400. ms gives three
            // digits, here 123.
            dateTimeMap.Add("us", "ffff00");
            dateTimeMap.Add("ms", "fff");
            // The dotted forms keep the dot and give one fractional digit per s, so .sss yields
            // .123 for the same fraction.
            dateTimeMap.Add(".sssssss", ".fffffff");
            dateTimeMap.Add(".ssssss", ".ffffff");
            dateTimeMap.Add(".sssss", ".fffff");
            dateTimeMap.Add(".ssss", ".ffff");
            dateTimeMap.Add(".sss", ".fff");
            dateTimeMap.Add(".ss", ".ff");
            dateTimeMap.Add(".s", ".f");

            // Groups tokens by unit for the continuity check below: 0 year, 1 month, 2 day, 3
            // hour, 4 minute, 5 second, 6 any sub-second form. Two tokens of the same group count
            // once.
            Dictionary<string, int> dateTimeFormatDigitMap = new Dictionary<string, int>();
            dateTimeFormatDigitMap.Add("YYYY", 0);
            dateTimeFormatDigitMap.Add("YY", 0);
            dateTimeFormatDigitMap.Add("MM", 1);
            dateTimeFormatDigitMap.Add("DD", 2);
            dateTimeFormatDigitMap.Add("hh", 3);
            dateTimeFormatDigitMap.Add("mm", 4);
            dateTimeFormatDigitMap.Add("ss", 5);
            dateTimeFormatDigitMap.Add("us", 6);
            dateTimeFormatDigitMap.Add("ms", 6);
            dateTimeFormatDigitMap.Add(".sssssss", 6);
            dateTimeFormatDigitMap.Add(".ssssss", 6);
            dateTimeFormatDigitMap.Add(".sssss", 6);
            dateTimeFormatDigitMap.Add(".ssss", 6);
            dateTimeFormatDigitMap.Add(".sss", 6);
            dateTimeFormatDigitMap.Add(".ss", 6);
            dateTimeFormatDigitMap.Add(".s", 6);

            List<int> dateTimeFormatDigit_List = new List<int>();

            // Any text containing .sssss fails at once. That covers the five-, six- and
            // seven-digit dotted forms, so only .s through .ssss reach the loop below.
            if (text.Contains(".sssss"))//タイムスタンプ表示桁数をまたぐとき
            {
                return new DataManagerCheckResult(
                    new DateTimeFormatCheckDigitError(new DataManagerErrorCode(4097, 0)));
            }


            // Tokenizes from left to right, consuming the first key the dictionary enumeration
            // offers that prefixes the remaining text. Longer keys are added before their prefixes
            // (YYYY before YY, .ssss before .sss), and the enumeration order decides which one
            // wins.
            string temp = text;
            while (temp.Length > 0)
            {
                bool find = false;
                foreach (string key in dateTimeMap.Keys)
                {
                    if (temp.StartsWith(key))
                    {
                        // The unit group of the token is recorded once, whatever the number of
                        // tokens of that unit.
                        int dateTimeFormatDigit = dateTimeFormatDigitMap[key];
                        if (dateTimeFormatDigit_List.Contains(dateTimeFormatDigit) == false)
                        {
                            dateTimeFormatDigit_List.Add(dateTimeFormatDigit);
                        }

                        // The preview gets the rendered value, and the token is cut off the front
                        // of the remaining text.
                        exampleSb.Append(dateTime.ToString(dateTimeMap[key]));
                        temp = temp.Substring(key.Length);
                        find = true;
                        break;
                    }
                }
                // Characters that start no token, such as a slash, a colon or a lone Y, are copied
                // to the preview one at a time, unchanged.
                if (find == false)
                {
                    exampleSb.Append(temp.Substring(0, 1));
                    temp = temp.Substring(1);
                }
            }

            // The units used must form one unbroken run. After sorting, the number of distinct
            // groups must equal max minus min plus one. YYYYMMDD gives {0,1,2}, and 3 equals
            // 2-0+1, so it passes. YYYYDD gives {0,2}, and 2 is not 3, so it fails. hhmmss.sss
            // gives {3,4,5,6} and passes. Text with no tokens skips the check.
            if (dateTimeFormatDigit_List.Count > 0)
            {
                dateTimeFormatDigit_List.Sort();
                int min = dateTimeFormatDigit_List[0];
                int max = dateTimeFormatDigit_List[dateTimeFormatDigit_List.Count - 1];
                if (dateTimeFormatDigit_List.Count != (max - min + 1))
                {
                    return new DataManagerCheckResult(
                        new DateTimeFormatCheckError(new DataManagerErrorCode(4097, 0)));
                }
            }

            // Empty text reaches this point with an empty preview and passes.
            example = exampleSb.ToString();

            return new DataManagerCheckResult();
        }

    }
}
