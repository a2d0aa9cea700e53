/*
 * Reads the logging, event and report setting arrays held by the DataManager instance from
 * GetInstance to derive figures about simultaneous transfer groups, collects the condition data
 * referenced by a setting's trigger, filter and file-save conditions, and builds non-duplicate
 * names. The two group methods repeat the same tally: every non-null setting whose
 * ISameTimeForwardGroupNo is not -1 adds one member and its point count to that group's totals.
 * The condition collectors return lists of the existing condition objects, and return an empty
 * list when nothing applies. The name methods call a duplicate check first and then retry with
 * numbered "(n)" suffixes, trimming the base text to fit a byte limit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データマネージャクラス
    /// </summary>
    public partial class DataManager
    {

        #region メソッド

        /// <summary>
        /// [システム設定]タブの表示項目から自動取得できる情報を取得する
        /// </summary>
        public static void GetSystemScanDataInfo(out string splitCountText, out string maxPointsText, out string minPointsText, out string scanTimeText)
        {
            // Largest and smallest per-group point totals; both stay 0 when no setting belongs to
            // any group.
            int MaxPoints = 0;

            // Member count of the largest group; it is multiplied by 0.3 to produce the scan time
            // text.
            int ScanTimeCount = 0;
            int MinPoints = 0;

            // Group number to number of settings in that group. Its key count becomes
            // splitCountText.
            Dictionary<int, int> dicSplit = new Dictionary<int, int>();
            // Group number to summed data points of its member settings. It is filled in step with
            // dicSplit, so both dictionaries always hold the same keys.
            Dictionary<int, int> dicTransferPoints = new Dictionary<int, int>();
            DataManager dataManager = DataManager.GetInstance();

            // ロギング設定を検索（連続同時取込み）
            for (int settingIndex = 0; settingIndex < dataManager.SettingData.LoggingSettingDataArray.Length; settingIndex++)
            {
                // Null entries are unused slots in the array and are skipped. Every element is
                // dereferenced after this check.
                LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                if (loggingSettingData == null)
                {
                    continue;
                }

                // A group number of -1 keeps the setting out of every group. Any other value,
                // including 0, is counted as a group key.
                int iForwardGroupNo = loggingSettingData.ISameTimeForwardGroupNo;
                if (iForwardGroupNo != -1)
                {
                    // The first member creates both dictionary entries. Later members increment
                    // the count and add their points. Using Add on an existing key would throw,
                    // which is why ContainsKey is checked first.
                    if (dicSplit.ContainsKey(iForwardGroupNo) == true)
                    {
                        dicSplit[iForwardGroupNo]++;
                        // Logging points come from GetSettingDataPoints with SettingType.Logging
                        // and the same index as the array slot being read.
                        dicTransferPoints[iForwardGroupNo] += DataManager.GetSettingDataPoints(SettingType.Logging, settingIndex);
                    }
                    else
                    {
                        dicSplit.Add(iForwardGroupNo, 1);
                        dicTransferPoints.Add(iForwardGroupNo, DataManager.GetSettingDataPoints(SettingType.Logging, settingIndex));
                    }
                }
            }

            // イベント設定を検索（連続同時取込み）
            for (int settingIndex = 0; settingIndex < dataManager.SettingData.EventSettingDataArray.Length; settingIndex++)
            {
                // Event settings share the group numbering with logging settings, so an event and
                // a logging setting with the same group number are tallied into one group.
                EventSettingData eventSettingData = dataManager.SettingData.EventSettingDataArray[settingIndex];
                if (eventSettingData == null)
                {
                    continue;
                }

                int iForwardGroupNo = eventSettingData.ISameTimeForwardGroupNo;
                if (iForwardGroupNo != -1)
                {
                    if (dicSplit.ContainsKey(iForwardGroupNo) == true)
                    {
                        dicSplit[iForwardGroupNo]++;
                        // Event points come from GetSettingDataPoints with SettingType.Event.
                        dicTransferPoints[iForwardGroupNo] += DataManager.GetSettingDataPoints(SettingType.Event, settingIndex);
                    }
                    else
                    {
                        dicSplit.Add(iForwardGroupNo, 1);
                        dicTransferPoints.Add(iForwardGroupNo, DataManager.GetSettingDataPoints(SettingType.Event, settingIndex));
                    }
                }
            }

            // レポート設定を検索（連続同時取込み）
            for (int settingIndex = 0; settingIndex < dataManager.SettingData.ReportSettingDataArray.Length; settingIndex++)
            {
                // Report settings join the same groups. Unlike logging and event settings, their
                // point count comes from a separate report-specific calculator.
                ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
                if (reportSettingData == null)
                {
                    continue;
                }

                int iForwardGroupNo = reportSettingData.ISameTimeForwardGroupNo;
                if (iForwardGroupNo != -1)
                {
                    if (dicSplit.ContainsKey(iForwardGroupNo) == true)
                    {
                        dicSplit[iForwardGroupNo]++;
                        // GetReportSettingSynchronousDataPoints replaces GetSettingDataPoints for
                        // reports, so a report contributes only what that method returns for
                        // synchronous transfer.
                        dicTransferPoints[iForwardGroupNo] += DataManager.GetReportSettingSynchronousDataPoints(settingIndex);
                    }
                    else
                    {
                        dicSplit.Add(iForwardGroupNo, 1);
                        dicTransferPoints.Add(iForwardGroupNo, DataManager.GetReportSettingSynchronousDataPoints(settingIndex));
                    }
                }
            }

            // 連続同時取込最大点数算出
            List<int> transferPointList = new List<int>();
            // Only the per-group totals are copied out. The group numbers themselves do not affect
            // the minimum or maximum.
            foreach (int key in dicTransferPoints.Keys)
            {
                transferPointList.Add(dicTransferPoints[key]);
            }

            // An ascending sort puts the smallest total first and the largest last. Example:
            // groups {1: 100, 4: 40} give list [40, 100], so MinPoints is 40 and MaxPoints is 100.
            transferPointList.Sort();

            // With no groups the list is empty and indexing it would throw, so both values keep
            // their initial 0.
            if (transferPointList.Count > 0)
            {
                MaxPoints = transferPointList[transferPointList.Count - 1];
                MinPoints = transferPointList[0];
            }

            {
                // 連続同時取込スキャン回数最大値算出
                List<int> scanCountList = new List<int>();
                // Member counts per group are sorted the same way as the point totals. Only the
                // largest is kept.
                foreach (int key in dicSplit.Keys)
                {
                    scanCountList.Add(dicSplit[key]);
                }

                scanCountList.Sort();

                if (scanCountList.Count > 0)
                {
                    // Example: group 1 holds a logging and a report setting and group 4 holds one
                    // event setting, giving counts [1, 2], so ScanTimeCount is 2.
                    ScanTimeCount = scanCountList[scanCountList.Count - 1];
                }

                // Number of distinct group numbers found across all three setting kinds, written
                // as plain decimal text.
                splitCountText = string.Format("{0}", dicSplit.Keys.Count);
                maxPointsText = string.Format("{0}", MaxPoints);
                minPointsText = string.Format("{0}", MinPoints);
                // The decimal product keeps one fractional digit. For example, 2 members give
                // "0.6" and 3 give "0.9".
                scanTimeText = string.Format("{0}", 0.3m * ScanTimeCount);
            }

            return;
        }

        /// <summary>
        /// 現在設定されている連続同時取込みの最大スキャン回数を取得する
        /// </summary>
        public static int GetSyncroTransferGroupMaxCount()
        {
            // Stays 0 when no setting belongs to a group, so callers get 0 rather than an
            // exception.
            int MaxCount = 0;

            // Same tally as GetSystemScanDataInfo: group number to number of member settings
            // across logging, event and report settings.
            Dictionary<int, int> dicSplit = new Dictionary<int, int>();
            Dictionary<int, int> dicTransferPoints = new Dictionary<int, int>();
            // The scan below must match GetSystemScanDataInfo so that this maximum equals the
            // count behind its scanTimeText. A change to the grouping rule has to be made in both
            // methods.
            DataManager dataManager = DataManager.GetInstance();
            // ロギング設定を検索（連続同時取込み）
            for (int settingIndex = 0; settingIndex < dataManager.SettingData.LoggingSettingDataArray.Length; settingIndex++)
            {
                // Null slots are skipped. Settings with group number -1 are left out of every
                // group.
                LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                if (loggingSettingData == null)
                {
                    continue;
                }

                int iForwardGroupNo = loggingSettingData.ISameTimeForwardGroupNo;
                if (iForwardGroupNo != -1)
                {
                    if (dicSplit.ContainsKey(iForwardGroupNo) == true)
                    {
                        dicSplit[iForwardGroupNo]++;
                        dicTransferPoints[iForwardGroupNo] += DataManager.GetSettingDataPoints(SettingType.Logging, settingIndex);
                    }
                    else
                    {
                        dicSplit.Add(iForwardGroupNo, 1);
                        dicTransferPoints.Add(iForwardGroupNo, DataManager.GetSettingDataPoints(SettingType.Logging, settingIndex));
                    }
                }
            }

            // イベント設定を検索（連続同時取込み）
            for (int settingIndex = 0; settingIndex < dataManager.SettingData.EventSettingDataArray.Length; settingIndex++)
            {
                // Event settings add to the same group keys as the logging settings above.
                EventSettingData eventSettingData = dataManager.SettingData.EventSettingDataArray[settingIndex];
                if (eventSettingData == null)
                {
                    continue;
                }

                int iForwardGroupNo = eventSettingData.ISameTimeForwardGroupNo;
                if (iForwardGroupNo != -1)
                {
                    if (dicSplit.ContainsKey(iForwardGroupNo) == true)
                    {
                        dicSplit[iForwardGroupNo]++;
                        dicTransferPoints[iForwardGroupNo] += DataManager.GetSettingDataPoints(SettingType.Event, settingIndex);
                    }
                    else
                    {
                        dicSplit.Add(iForwardGroupNo, 1);
                        dicTransferPoints.Add(iForwardGroupNo, DataManager.GetSettingDataPoints(SettingType.Event, settingIndex));
                    }
                }
            }

            // レポート設定を検索（連続同時取込み）
            for (int settingIndex = 0; settingIndex < dataManager.SettingData.ReportSettingDataArray.Length; settingIndex++)
            {
                // Report settings complete the tally. Their points use the report-specific
                // calculator, as in GetSystemScanDataInfo.
                ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
                if (reportSettingData == null)
                {
                    continue;
                }

                int iForwardGroupNo = reportSettingData.ISameTimeForwardGroupNo;
                if (iForwardGroupNo != -1)
                {
                    if (dicSplit.ContainsKey(iForwardGroupNo) == true)
                    {
                        dicSplit[iForwardGroupNo]++;
                        dicTransferPoints[iForwardGroupNo] += DataManager.GetReportSettingSynchronousDataPoints(settingIndex);
                    }
                    else
                    {
                        dicSplit.Add(iForwardGroupNo, 1);
                        dicTransferPoints.Add(iForwardGroupNo, DataManager.GetReportSettingSynchronousDataPoints(settingIndex));
                    }
                }
            }

            // 連続同時取込スキャン回数最大値算出
            List<int> scanCountList = new List<int>();
            // Only member counts matter for the result. The largest is taken after an ascending
            // sort.
            foreach (int key in dicSplit.Keys)
            {
                scanCountList.Add(dicSplit[key]);
            }

            scanCountList.Sort();

            if (scanCountList.Count > 0)
            {
                // Example: counts {2, 3, 1} sort to [1, 2, 3], so the method returns 3.
                MaxCount = scanCountList[scanCountList.Count - 1];
            }

            return MaxCount;
        }

        /// <summary>
        /// Collects the compare-condition objects of a logging or report trigger. Any other setting
        /// type returns an empty list. settingIndex must be within the chosen array's bounds,
        /// because the element is read without a range check. The list holds the same objects the
        /// setting holds, not copies.
        /// </summary>
        private static List<TriggerConditionCompareData> GetTriggerConditionCompareDataList(SettingType settingType, int settingIndex)
        {
            DataManager dataManager = DataManager.GetInstance();
            List<TriggerConditionCompareData> triggerConditionCompareDataList = new List<TriggerConditionCompareData>();

            switch (settingType)
            {
                case SettingType.Logging:
                    // A null setting or a missing trigger yields an empty list rather than an
                    // exception.
                    LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                    if (loggingSettingData != null && loggingSettingData.LoggingTriggerData != null)
                    {
                        LoggingTriggerData loggingTriggerData = loggingSettingData.LoggingTriggerData;
                        // A simple trigger has at most one compare condition, read from
                        // SimpleConditionData.
                        if (loggingTriggerData.BComplex == false)
                        {
                            TriggerConditionCompareData triggerConditionCompareData = loggingTriggerData.SimpleConditionData;
                            if (triggerConditionCompareData != null)
                            {
                                triggerConditionCompareDataList.Add(triggerConditionCompareData);
                            }
                        }
                        else
                        {
                            // Complex triggers contribute entries only when their type is Compare.
                            // Count and Order complex triggers add nothing here, even though they
                            // hold conditions.
                            if (loggingTriggerData.ComplexType == ComplexType.Compare)
                            {
                                // Null slots in the compare array are skipped, so the result can
                                // be shorter than the array.
                                for (int conditionDataIndex = 0; conditionDataIndex < loggingTriggerData.ConditionCompareDataArray.Length; conditionDataIndex++)
                                {
                                    TriggerConditionCompareData triggerConditionCompareData = loggingTriggerData.ConditionCompareDataArray[conditionDataIndex];
                                    if (triggerConditionCompareData != null)
                                    {
                                        triggerConditionCompareDataList.Add(triggerConditionCompareData);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case SettingType.Report:
                    // The report branch mirrors the logging branch, reading from ReportTriggerData
                    // instead.
                    ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
                    if (reportSettingData != null && reportSettingData.ReportTriggerData != null)
                    {
                        ReportTriggerData reportTriggerData = reportSettingData.ReportTriggerData;
                        if (reportTriggerData.BComplex == false)
                        {
                            TriggerConditionCompareData triggerConditionCompareData = reportTriggerData.SimpleConditionData;
                            if (triggerConditionCompareData != null)
                            {
                                triggerConditionCompareDataList.Add(triggerConditionCompareData);
                            }
                        }
                        else
                        {
                            // As with logging, only the Compare complex type is collected from a
                            // report trigger.
                            if (reportTriggerData.ComplexType == ComplexType.Compare)
                            {
                                for (int conditionDataIndex = 0; conditionDataIndex < reportTriggerData.ConditionCompareDataArray.Length; conditionDataIndex++)
                                {
                                    TriggerConditionCompareData triggerConditionCompareData = reportTriggerData.ConditionCompareDataArray[conditionDataIndex];
                                    if (triggerConditionCompareData != null)
                                    {
                                        triggerConditionCompareDataList.Add(triggerConditionCompareData);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            return triggerConditionCompareDataList;
        }

        /// <summary>
        /// Collects the device ConditionData objects a logging or report trigger refers to. Compare
        /// conditions count only when their TriggerConditionType is Device. Count and Order complex
        /// triggers are covered as well, unlike GetTriggerConditionCompareDataList. Event and other
        /// setting types return an empty list.
        /// </summary>
        private static List<ConditionData> GetTriggerConditionDataList(SettingType settingType, int settingIndex)
        {
            DataManager dataManager = DataManager.GetInstance();
            List<ConditionData> conditionDataList = new List<ConditionData>();

            switch (settingType)
            {
                case SettingType.Logging:
                    // A null setting or a missing trigger leaves the list empty. settingIndex must
                    // still be within the array bounds.
                    LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                    if (loggingSettingData != null && loggingSettingData.LoggingTriggerData != null)
                    {
                        LoggingTriggerData loggingTriggerData = loggingSettingData.LoggingTriggerData;
                        if (loggingTriggerData.BComplex == false)
                        {
                            TriggerConditionCompareData triggerConditionCompareData = loggingTriggerData.SimpleConditionData;
                            // Compare conditions of any type other than Device are skipped, so no
                            // ConditionData is read from them.
                            if (triggerConditionCompareData != null &&
                                triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
                            {
                                ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                if (conditionData != null)
                                {
                                    conditionDataList.Add(conditionData);
                                }
                            }
                        }
                        else
                        {
                            if (loggingTriggerData.ComplexType == ComplexType.Compare)
                            {
                                // Each non-null Device compare entry adds its ConditionData if
                                // that is present.
                                for (int conditionDataIndex = 0; conditionDataIndex < loggingTriggerData.ConditionCompareDataArray.Length; conditionDataIndex++)
                                {
                                    TriggerConditionCompareData triggerConditionCompareData = loggingTriggerData.ConditionCompareDataArray[conditionDataIndex];
                                    if (triggerConditionCompareData != null &&
                                        triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
                                    {
                                        ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                        if (conditionData != null)
                                        {
                                            conditionDataList.Add(conditionData);
                                        }
                                    }
                                }
                            }
                            else if (loggingTriggerData.ComplexType == ComplexType.Count)
                            {
                                // Count-type complex triggers store ConditionData directly in
                                // their array, so no type filter is applied to them.
                                for (int conditionDataIndex = 0; conditionDataIndex < loggingTriggerData.ConditionCountDataArray.Length; conditionDataIndex++)
                                {
                                    ConditionData conditionData = loggingTriggerData.ConditionCountDataArray[conditionDataIndex];
                                    if (conditionData != null)
                                    {
                                        conditionDataList.Add(conditionData);
                                    }
                                }
                            }
                            else if (loggingTriggerData.ComplexType == ComplexType.Order)
                            {
                                // Order-type entries wrap their ConditionData. Both the wrapper
                                // and the inner object may be null, and either case is skipped.
                                for (int conditionDataIndex = 0; conditionDataIndex < loggingTriggerData.ConditionOrderDataArray.Length; conditionDataIndex++)
                                {
                                    ConditionOrderData conditionOrderData = loggingTriggerData.ConditionOrderDataArray[conditionDataIndex];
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
                    break;
                case SettingType.Report:
                    // The report branch repeats the logging logic over ReportTriggerData, with the
                    // same three complex types.
                    ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
                    if (reportSettingData != null && reportSettingData.ReportTriggerData != null)
                    {
                        ReportTriggerData reportTriggerData = reportSettingData.ReportTriggerData;
                        if (reportTriggerData.BComplex == false)
                        {
                            TriggerConditionCompareData triggerConditionCompareData = reportTriggerData.SimpleConditionData;
                            if (triggerConditionCompareData != null &&
                                triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
                            {
                                ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                if (conditionData != null)
                                {
                                    conditionDataList.Add(conditionData);
                                }
                            }
                        }
                        else
                        {
                            if (reportTriggerData.ComplexType == ComplexType.Compare)
                            {
                                // Only Device compare conditions of a report trigger contribute
                                // their ConditionData.
                                for (int conditionDataIndex = 0; conditionDataIndex < reportTriggerData.ConditionCompareDataArray.Length; conditionDataIndex++)
                                {
                                    TriggerConditionCompareData triggerConditionCompareData = reportTriggerData.ConditionCompareDataArray[conditionDataIndex];
                                    if (triggerConditionCompareData != null &&
                                        triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
                                    {
                                        ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                        if (conditionData != null)
                                        {
                                            conditionDataList.Add(conditionData);
                                        }
                                    }
                                }
                            }
                            else if (reportTriggerData.ComplexType == ComplexType.Count)
                            {
                                // Count conditions of a report trigger are added as they are,
                                // skipping null slots.
                                for (int conditionDataIndex = 0; conditionDataIndex < reportTriggerData.ConditionCountDataArray.Length; conditionDataIndex++)
                                {
                                    ConditionData conditionData = reportTriggerData.ConditionCountDataArray[conditionDataIndex];
                                    if (conditionData != null)
                                    {
                                        conditionDataList.Add(conditionData);
                                    }
                                }
                            }
                            else if (reportTriggerData.ComplexType == ComplexType.Order)
                            {
                                // Order conditions of a report trigger contribute their inner
                                // ConditionData when both levels are non-null.
                                for (int conditionDataIndex = 0; conditionDataIndex < reportTriggerData.ConditionOrderDataArray.Length; conditionDataIndex++)
                                {
                                    ConditionOrderData conditionOrderData = reportTriggerData.ConditionOrderDataArray[conditionDataIndex];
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
                    break;
            }

            return conditionDataList;
        }

        /// <summary>
        /// Collects the ConditionData of device-type filter details for a logging, event or report
        /// setting. Other setting types leave the detail array null and return an empty list. The
        /// setting element is dereferenced directly, so the slot at settingIndex must be non-null
        /// for the three handled types.
        /// </summary>
        private static List<ConditionData> GetFilterConditionDataList(SettingType settingType, int settingIndex)
        {
            DataManager dataManager = DataManager.GetInstance();
            List<ConditionData> conditionDataList = new List<ConditionData>();

            // Stays null unless the selected setting has a filter with BFilter set. A disabled
            // filter therefore contributes nothing, even if it holds details.
            FilterDetailData[] filterDetailDataArray = null;

            switch (settingType)
            {
                case SettingType.Logging:
                    // No null check on the array element here: a null logging slot throws before
                    // the filter is examined.
                    LoggingFilterData loggingFilterData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData;
                    if (loggingFilterData != null && loggingFilterData.BFilter == true)
                    {
                        filterDetailDataArray = loggingFilterData.FilterDetailDataArray;
                    }
                    break;
                case SettingType.Event:
                    // The event settings are read the same way, with the same requirement that the
                    // slot is non-null.
                    EventFilterData eventFilterData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventFilterData;
                    if (eventFilterData != null && eventFilterData.BFilter == true)
                    {
                        filterDetailDataArray = eventFilterData.FilterDetailDataArray;
                    }
                    break;
                case SettingType.Report:
                    // The report settings follow the same pattern.
                    ReportFilterData reportFilterData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportFilterData;
                    if (reportFilterData != null && reportFilterData.BFilter == true)
                    {
                        filterDetailDataArray = reportFilterData.FilterDetailDataArray;
                    }
                    break;
            }

            // One shared loop serves all three setting kinds once the switch has chosen which
            // detail array to read.
            if (filterDetailDataArray != null)
            {
                for (int filterDetailDataIndex = 0; filterDetailDataIndex < filterDetailDataArray.Length; filterDetailDataIndex++)
                {
                    FilterDetailData filterDetailData = filterDetailDataArray[filterDetailDataIndex];
                    // Only details whose FilterType is Device carry a ConditionData that is
                    // collected. Other filter types are ignored.
                    if (filterDetailData != null &&
                        filterDetailData.FilterType == FilterType.Device)
                    {
                        ConditionData conditionData = filterDetailData.ConditionData;
                        if (conditionData != null)
                        {
                            conditionDataList.Add(conditionData);
                        }
                    }
                }
            }

            return conditionDataList;
        }

        /// <summary>
        /// Collects the device ConditionData used by the file-change condition of a logging or
        /// event setting's save settings. Report and ExEvent always return an empty list. For
        /// logging and event, the slot at settingIndex must be non-null because it is dereferenced
        /// directly.
        /// </summary>
        private static List<ConditionData> GetSaveConditionDataList(SettingType settingType, int settingIndex)
        {
            DataManager dataManager = DataManager.GetInstance();
            List<ConditionData> conditionDataList = new List<ConditionData>();

            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
                    // When BFileChangeCondition is off, the stored conditions are ignored even if
                    // they are populated.
                    if (loggingSaveData != null && loggingSaveData.BFileChangeCondition == true)
                    {
                        // The simple form reads one compare condition. Any complex form iterates
                        // ConditionCompareDataArray without checking a complex type, unlike the
                        // trigger collectors.
                        if (loggingSaveData.BComplex == false)
                        {
                            TriggerConditionCompareData triggerConditionCompareData = loggingSaveData.SimpleConditionData;
                            // Only Device compare conditions with a non-null ConditionData are
                            // added.
                            if (triggerConditionCompareData != null &&
                                triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
                            {
                                ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                if (conditionData != null)
                                {
                                    conditionDataList.Add(conditionData);
                                }
                            }
                        }
                        else
                        {
                            // Every non-null Device entry in the compare array contributes its
                            // ConditionData.
                            for (int conditionDataIndex = 0; conditionDataIndex < loggingSaveData.ConditionCompareDataArray.Length; conditionDataIndex++)
                            {
                                TriggerConditionCompareData triggerConditionCompareData = loggingSaveData.ConditionCompareDataArray[conditionDataIndex];
                                if (triggerConditionCompareData != null &&
                                    triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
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
                    break;
                case SettingType.Event:
                    // The event branch mirrors the logging branch over EventSaveData.
                    EventSaveData eventSaveData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData;
                    if (eventSaveData != null && eventSaveData.BFileChangeCondition == true)
                    {
                        if (eventSaveData.BComplex == false)
                        {
                            // The simple event save condition is filtered the same way: Device
                            // type with non-null ConditionData.
                            TriggerConditionCompareData triggerConditionCompareData = eventSaveData.SimpleConditionData;
                            if (triggerConditionCompareData != null &&
                                triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
                            {
                                ConditionData conditionData = triggerConditionCompareData.ConditionData;
                                if (conditionData != null)
                                {
                                    conditionDataList.Add(conditionData);
                                }
                            }
                        }
                        else
                        {
                            // The complex event save conditions are iterated in the same way as
                            // the logging ones.
                            for (int conditionDataIndex = 0; conditionDataIndex < eventSaveData.ConditionCompareDataArray.Length; conditionDataIndex++)
                            {
                                TriggerConditionCompareData triggerConditionCompareData = eventSaveData.ConditionCompareDataArray[conditionDataIndex];
                                if (triggerConditionCompareData != null &&
                                    triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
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
                    break;
                case SettingType.Report:
                // These types are listed explicitly so that they fall into the empty-list result.
                case SettingType.ExEvent:
                    break;
            }

            return conditionDataList;
        }

        #region 各種類同一ファイル名判定

        /// <summary>
        /// 保存データ格納ファイル名の一意性のチェック
        /// </summary>
        /// <returns>回避文字列（空文字時：回避不能）</returns>
        public static string GetSaveDataFileNameNotDuplicate(SettingType settingType, string text)
        {
            // IsError false from the duplicate check means the text is usable, and it is returned
            // unchanged.
            DataManagerCheckResult checkResult = CheckSaveDataFileNameDuplicate(settingType, text);
            if (!checkResult.IsError)
            {
                return text;
            }

            // Tries the suffixes (1) through (64) in turn and returns the first candidate the
            // duplicate check accepts. An empty string tells the caller that no free name was
            // found.
            for (int index = 0; index < 64; index++)
            {
                string changeText = string.Empty;
                // Starting from the full text, characters are dropped from the end until the
                // suffixed name is at most 32 bytes. Example: "Log" with index 0 becomes "Log(1)"
                // on the first pass if that fits. Each retry trims from the original text, not
                // from the previous candidate.
                for (int count = text.Length; count >= 0; count--)
                {
                    changeText = string.Format("{0}({1})", text.Substring(0, count), (index + 1));

                    // The length is measured with AppUtil.GetTextBytesLength, not in characters,
                    // so one dropped character may free more than one byte. With count 0 the
                    // candidate is just the suffix.
                    if (AppUtil.GetTextBytesLength(changeText) <= 32)
                    {
                        break;
                    }
                }

                // The candidate is checked against the same setting type's existing save file
                // names before it is accepted.
                checkResult = CheckSaveDataFileNameDuplicate(settingType, changeText);
                if (checkResult.IsError == false)
                {
                    return changeText;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// ロギング設定名、イベント設定名、レポート設定名の一意性のチェック
        /// </summary>
        /// <returns>回避文字列（空文字時：回避不能）</returns>
        public static string GetSettingNameNotDuplicate(SettingType settingType, string text)
        {
            // Returns the text unchanged when no other logging, event or report setting of this
            // type already uses the name.
            DataManagerCheckResult checkResult = CheckSettingNameDuplicate(settingType, text);
            if (!checkResult.IsError)
            {
                return text;
            }

            // Uses the same suffix scheme as the save file names: (1) to (64), a 32-byte limit,
            // and an empty string after 64 failed attempts.
            for (int index = 0; index < 64; index++)
            {
                string changeText = string.Empty;
                // Trimming restarts from the full text on each attempt, so a longer suffix such as
                // "(10)" can cut one character more than "(9)".
                for (int count = text.Length; count >= 0; count--)
                {
                    changeText = string.Format("{0}({1})", text.Substring(0, count), (index + 1));

                    if (AppUtil.GetTextBytesLength(changeText) <= 32)
                    {
                        break;
                    }
                }

                // Each candidate goes through CheckSettingNameDuplicate for the same setting type.
                checkResult = CheckSettingNameDuplicate(settingType, changeText);
                if (checkResult.IsError == false)
                {
                    return changeText;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// グローバルアカウント ユーザー名の一意性のチェック
        /// </summary>
        /// <returns>回避文字列（空文字時：回避不能）</returns>
        public static string GetAccountUserNameNotDuplicate(string text)
        {
            // A name that passes the account duplicate check is kept as given.
            DataManagerCheckResult checkResult = CheckAccountUserNameDuplicate(text);
            if (!checkResult.IsError)
            {
                return text;
            }

            // Accounts get fewer retries and a shorter limit: suffixes (1) to (16) and at most 20
            // bytes. An empty string after 16 attempts means no free name was found.
            for (int index = 0; index < 16; index++)
            {
                string changeText = string.Empty;
                // Example: a 20-byte name that is already taken cannot hold "(1)", so characters
                // are dropped from its end until the base plus "(1)" is at most 20 bytes.
                for (int count = text.Length; count >= 0; count--)
                {
                    changeText = string.Format("{0}({1})", text.Substring(0, count), (index + 1));

                    if (AppUtil.GetTextBytesLength(changeText) <= 20)
                    {
                        break;
                    }
                }

                // Each trimmed and suffixed candidate must pass the account duplicate check before
                // it is returned.
                checkResult = CheckAccountUserNameDuplicate(changeText);
                if (checkResult.IsError == false)
                {
                    return changeText;
                }
            }
            return string.Empty;
        }
        #endregion

        #endregion
    }
}
