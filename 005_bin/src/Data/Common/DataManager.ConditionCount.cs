/*
 * Counts trigger, event and filter conditions per logging, event and report setting and compares
 * the sums with limits from AppConst. Public checks look up the setting by index in the shared
 * DataManager instance, add its trigger or event condition count to its filter count through the
 * private helpers, and wrap any excess in a typed error that carries the SettingType. The
 * CheckChangeHighSpeed variants apply the high-speed limits whatever the current interval type is,
 * so a setting can be tested before it is switched to high speed.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス（トリガ・フィルタ・保存条件の設定数）
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// 配列の設定済み要素数
        /// </summary>
        private static int CountSetItems(Array array)
        {
            // Counts the non-null slots of a fixed array; a null array counts as 0.
            int count = 0;
            if (array != null)
            {
                // Iterating as object lets one helper serve every condition and filter array type.
                foreach (object item in array)
                {
                    if (item != null)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// 条件（単一または複合）の設定数
        /// </summary>
        private static int CountConditions(bool bComplex, ComplexType complexType, object simpleCondition, Array compareArray, Array countArray, Array orderArray)
        {
            // In simple mode there is at most one condition, present when SimpleConditionData is
            // set.
            if (!bComplex)
            {
                return (simpleCondition != null) ? 1 : 0;
            }
            // In complex mode only the array that matches ComplexType is counted; Count and Order
            // have their own arrays, any other value falls to the compare array, and the two
            // unused arrays are ignored even if filled.
            switch (complexType)
            {
                case ComplexType.Count:
                    return CountSetItems(countArray);
                case ComplexType.Order:
                    return CountSetItems(orderArray);
                default:
                    return CountSetItems(compareArray);
            }
        }

        /// <summary>
        /// フィルタ条件の設定数
        /// </summary>
        private static int CountFilters(bool bFilter, FilterDetailData[] filterDetailDataArray)
        {
            // With filtering off, stored filter entries do not count.
            return bFilter ? CountSetItems(filterDetailDataArray) : 0;
        }

        /// <summary>
        /// ロギングのトリガ条件数
        /// </summary>
        private static int GetLoggingTriggerCount(LoggingSettingData loggingSettingData)
        {
            LoggingTriggerData trigger = loggingSettingData.LoggingTriggerData;
            // Only trigger-type logging has trigger conditions; any other logging type contributes
            // 0.
            if (loggingSettingData.LoggingTypeData.LoggingType != LoggingType.Trigger)
            {
                return 0;
            }
            return CountConditions(trigger.BComplex, trigger.ComplexType, trigger.SimpleConditionData, trigger.ConditionCompareDataArray, trigger.ConditionCountDataArray, trigger.ConditionOrderDataArray);
        }

        /// <summary>
        /// 帳票のトリガ条件数
        /// </summary>
        private static int GetReportTriggerCount(ReportSettingData reportSettingData)
        {
            // Report triggers are counted without checking any logging or trigger type.
            ReportTriggerData trigger = reportSettingData.ReportTriggerData;
            return CountConditions(trigger.BComplex, trigger.ComplexType, trigger.SimpleConditionData, trigger.ConditionCompareDataArray, trigger.ConditionCountDataArray, trigger.ConditionOrderDataArray);
        }

        /// <summary>
        /// トリガ＋フィルタの条件数が上限（高速：5、通常：10）以下かチェックします。
        /// </summary>
        private static DataManagerCheckResult CheckTriggerFilterCount(SettingType settingType, int count, bool bHighSpeed)
        {
            // Limits are exceeded only when count is strictly greater, so a count equal to the
            // maximum passes; each mode is checked only against its own limit.
            if (bHighSpeed && count > AppConst.CONDITION_DATA_TOTAL_HIGHSPEED_MAX)
            {
                return new DataManagerCheckResult(new TriggerFilterCountHighSpeedError(new DataManagerErrorCode(CLASS_CODE, 0), settingType));
            }
            if (!bHighSpeed && count > AppConst.CONDITION_DATA_TOTAL_NORMAL_MAX)
            {
                return new DataManagerCheckResult(new TriggerFilterCountNormalError(new DataManagerErrorCode(CLASS_CODE, 0), settingType));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// ロギング設定のトリガ条件＋フィルタ条件の数をチェックします。
        /// </summary>
        public static DataManagerCheckResult CheckLoggingTriggerFilterCount(int settingIndex)
        {
            // settingIndex must address a non-null slot, otherwise the member access below throws
            // NullReferenceException.
            LoggingSettingData loggingSettingData = GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
            int count = GetLoggingTriggerCount(loggingSettingData)
                + CountFilters(loggingSettingData.LoggingFilterData.BFilter, loggingSettingData.LoggingFilterData.FilterDetailDataArray);
            // High-speed mode is taken from the logging interval type.
            return CheckTriggerFilterCount(SettingType.Logging, count, loggingSettingData.LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed);
        }

        /// <summary>
        /// イベント設定のイベント条件＋フィルタ条件の数をチェックします。
        /// </summary>
        public static DataManagerCheckResult CheckEventTriggerFilterCount(int settingIndex)
        {
            EventSettingData eventSettingData = GetInstance().SettingData.EventSettingDataArray[settingIndex];
            // Events have no trigger count; filters are counted first, then each non-null event
            // condition adds its simple or complex count.
            int count = CountFilters(eventSettingData.EventFilterData.BFilter, eventSettingData.EventFilterData.FilterDetailDataArray);
            foreach (EventConditionData condition in eventSettingData.EventConditionDataArray)
            {
                if (condition != null)
                {
                    count += CountConditions(condition.BComplex, condition.ComplexType, condition.SimpleConditionData, condition.ConditionCompareDataArray, condition.ConditionCountDataArray, condition.ConditionOrderDataArray);
                }
            }
            // High-speed mode is taken from the event interval type.
            return CheckTriggerFilterCount(SettingType.Event, count, eventSettingData.EventIntervalData.EventIntervalType == EventIntervalType.HighSpeed);
        }

        /// <summary>
        /// 帳票設定のトリガ条件＋フィルタ条件の数をチェックします。
        /// </summary>
        public static DataManagerCheckResult CheckReportTriggerFilterCount(int settingIndex)
        {
            ReportSettingData reportSettingData = GetInstance().SettingData.ReportSettingDataArray[settingIndex];
            int count = GetReportTriggerCount(reportSettingData)
                + CountFilters(reportSettingData.ReportFilterData.BFilter, reportSettingData.ReportFilterData.FilterDetailDataArray);
            // Reports decide high-speed mode from CollectionIntervalType.
            return CheckTriggerFilterCount(SettingType.Report, count, reportSettingData.ReportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed);
        }

        /// <summary>
        /// 高速に変更する前に、ロギングのトリガ条件＋フィルタ条件の数が高速の上限以下かチェックします。
        /// </summary>
        public static DataManagerCheckResult CheckChangeHighSpeedLoggingTriggerFilterCount(int settingIndex)
        {
            LoggingSettingData loggingSettingData = GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
            int count = GetLoggingTriggerCount(loggingSettingData)
                + CountFilters(loggingSettingData.LoggingFilterData.BFilter, loggingSettingData.LoggingFilterData.FilterDetailDataArray);
            // Compares against the high-speed total limit without looking at the current interval
            // type.
            if (count > AppConst.CONDITION_DATA_TOTAL_HIGHSPEED_MAX)
            {
                return new DataManagerCheckResult(new ChangeHighSpeedTriggerFilterCountError(new DataManagerErrorCode(CLASS_CODE, 0), SettingType.Logging));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 高速に変更する前に、帳票のトリガ条件＋フィルタ条件の数が高速の上限以下かチェックします。
        /// </summary>
        public static DataManagerCheckResult CheckChangeHighSpeedReportTriggerFilterCount(int settingIndex)
        {
            ReportSettingData reportSettingData = GetInstance().SettingData.ReportSettingDataArray[settingIndex];
            int count = GetReportTriggerCount(reportSettingData)
                + CountFilters(reportSettingData.ReportFilterData.BFilter, reportSettingData.ReportFilterData.FilterDetailDataArray);
            if (count > AppConst.CONDITION_DATA_TOTAL_HIGHSPEED_MAX)
            {
                return new DataManagerCheckResult(new ChangeHighSpeedTriggerFilterCountError(new DataManagerErrorCode(CLASS_CODE, 0), SettingType.Report));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 高速に変更する前に、ロギングのトリガ条件の数が高速の上限（4）以下かチェックします。
        /// </summary>
        public static DataManagerCheckResult CheckChangeHighSpeedLoggingTriggerCount(int settingIndex)
        {
            LoggingSettingData loggingSettingData = GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
            // Trigger conditions alone, with filters excluded, against the separate
            // CONDITION_DATA_HIGHSPEED_MAX limit.
            if (GetLoggingTriggerCount(loggingSettingData) > AppConst.CONDITION_DATA_HIGHSPEED_MAX)
            {
                return new DataManagerCheckResult(new ChangeHighSpeedTriggerFilterCountNoneError(new DataManagerErrorCode(CLASS_CODE, 0), SettingType.Logging));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 高速に変更する前に、帳票のトリガ条件の数が高速の上限（4）以下かチェックします。
        /// </summary>
        public static DataManagerCheckResult CheckChangeHighSpeedReportTriggerCount(int settingIndex)
        {
            ReportSettingData reportSettingData = GetInstance().SettingData.ReportSettingDataArray[settingIndex];
            // Same rule as the logging variant, using the report trigger count.
            if (GetReportTriggerCount(reportSettingData) > AppConst.CONDITION_DATA_HIGHSPEED_MAX)
            {
                return new DataManagerCheckResult(new ChangeHighSpeedTriggerFilterCountNoneError(new DataManagerErrorCode(CLASS_CODE, 0), SettingType.Report));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 高速に変更する前に、ロギングの保存条件（ファイル切替条件）の数が高速の上限（4）以下かチェックします。
        /// </summary>
        public static DataManagerCheckResult CheckChangeHighSpeedLoggingSaveCount(int settingIndex)
        {
            // Counts the list returned by GetSaveConditionCompareDataList for this logging setting
            // against the same per-condition high-speed limit.
            if (GetSaveConditionCompareDataList(SettingType.Logging, settingIndex, false).Count > AppConst.CONDITION_DATA_HIGHSPEED_MAX)
            {
                return new DataManagerCheckResult(new ChangeHighSpeedSaveCountNoneError(new DataManagerErrorCode(CLASS_CODE, 0), SettingType.Logging));
            }
            return new DataManagerCheckResult();
        }
    }
}
