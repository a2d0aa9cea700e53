/*
 * Rewrites the device index references inside one logging, event, extended event or report
 * setting. Each stored index is looked up in a map from old to new values, and only the indices
 * found there are replaced. The static method reaches the setting data through the manager from
 * GetInstance and walks a fixed series of sections: device list, event conditions, report layouts,
 * trigger conditions, filter conditions, save conditions, report logging layouts that point at
 * this setting, file name items and mail items. Each section picks its objects by settingType, and
 * a section whose reference stays null is skipped. Every index field is read once and written at
 * most once, so values are never chained through the map.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス
    /// 設定データ、状態データ通信系のマネージャを保持し、それぞれにアクセスを提供する
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// 設定データ上のデバイスインデックスを一括で変換する。
        /// </summary>
        /// <param name="settingType">設定データ種別</param>
        /// <param name="settingIndex">設定データインデックス(ロギング番号/イベント番号/帳票番号)</param>
        /// <param name="map">変換マップ(キー:変換前の値,値:変換後のデバイス番号)</param>
        public static void ReplaceDeviceDataIndex(SettingType settingType, int settingIndex, Dictionary<int, int> map)
        {
            // All work goes through the setting data held by the manager from GetInstance, and
            // nothing is returned. Map entries are applied by assigning into the objects reached
            // from that data. The map is only read. An empty map leaves every index unchanged, and
            // a null map throws at the first ContainsKey call that is reached. settingIndex is
            // used directly as an index into the array for the chosen type, so it must lie within
            // that array's bounds.
            DataManager mgr = GetInstance();

            // ロギングデータ
            #region ロギングデータ
            int[] deviceIndex = null;

            // Only a logging setting owns a device index list. For every other type deviceIndex
            // stays null and the loop below does nothing.
            if (settingType == SettingType.Logging)
            {
                // The logging setting element and its LoggingDeviceData are dereferenced without a
                // check, so both must be present. The array they return may itself be null, which
                // skips the loop.
                deviceIndex = mgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;
            }

            if (deviceIndex != null)
            {
                // Each slot is translated on its own. Example: with map {3:7, 7:3} and list [3, 7,
                // 9], the result is [7, 3, 9]. The 9 has no key and stays, and the 3 becomes 7
                // without being turned back into 3, because each slot is looked up only once.
                for (int i = 0; i < deviceIndex.Length; i++)
                {
                    int idx = deviceIndex[i];
                    if (map.ContainsKey(idx))
                    {
                        // The slot is overwritten in place. Keys missing from the map leave the
                        // old value, so a partial map only renumbers the devices it names.
                        deviceIndex[i] = map[idx];
                    }
                }
            }
            #endregion

            // イベントデータ
            #region イベントデータ
            EventConditionData[] ecds = null;
            // Event conditions are handled for SettingType.Event only. ExEvent and the other types
            // leave ecds null here.
            if (settingType == SettingType.Event)
            {
                ecds = mgr.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray;
            }

            if (ecds != null)
            {
                for (int i = 0; i < ecds.Length; i++)
                {
                    if (ecds[i] != null)
                    {
                        // The simple-mode condition holds a single device index. The count and
                        // order conditions below hold three.
                        if (ecds[i].SimpleConditionData != null)
                        {
                            int index = ecds[i].SimpleConditionData.IDeviceDataIndex;
                            if (map.ContainsKey(index))
                            {
                                ecds[i].SimpleConditionData.IDeviceDataIndex = map[index];
                            }
                        }

                        // Null condition entries are skipped. The compare, count and order arrays
                        // of a non-null entry are read for Length without a check, so each must
                        // exist, though it may be empty.
                        for (int j = 0; j < ecds[i].ConditionCompareDataArray.Length; j++)
                        {
                            if (ecds[i].ConditionCompareDataArray[j] != null)
                            {
                                int index = ecds[i].ConditionCompareDataArray[j].IDeviceDataIndex;
                                if (map.ContainsKey(index))
                                {
                                    ecds[i].ConditionCompareDataArray[j].IDeviceDataIndex = map[index];
                                }
                            }
                        }

                        // A count condition holds three device references: the main device, the
                        // target argument device and the device used for the change-amount
                        // comparison value. Each is looked up in the map separately.
                        for (int j = 0; j < ecds[i].ConditionCountDataArray.Length; j++)
                        {
                            if (ecds[i].ConditionCountDataArray[j] != null)
                            {
                                int index = ecds[i].ConditionCountDataArray[j].IDeviceDataIndex;
                                if (map.ContainsKey(index))
                                {
                                    ecds[i].ConditionCountDataArray[j].IDeviceDataIndex = map[index];
                                }
                                // The target index is a separate field from the main index.
                                // Rewriting the main index just above therefore cannot change what
                                // this lookup sees.
                                int indexTarget = ecds[i].ConditionCountDataArray[j].IDeviceDataTargetIndex;
                                if (map.ContainsKey(indexTarget))
                                {
                                    ecds[i].ConditionCountDataArray[j].IDeviceDataTargetIndex = map[indexTarget];
                                }
                                int indexValueChanged = ecds[i].ConditionCountDataArray[j].IDeviceDataValueChangedIndex;
                                if (map.ContainsKey(indexValueChanged))
                                {
                                    ecds[i].ConditionCountDataArray[j].IDeviceDataValueChangedIndex = map[indexValueChanged];
                                }
                            }
                        }

                        // Order conditions wrap their indices in a ConditionData. For a non-null
                        // entry that ConditionData is dereferenced without a check, so it must be
                        // present.
                        for (int j = 0; j < ecds[i].ConditionOrderDataArray.Length; j++)
                        {
                            if (ecds[i].ConditionOrderDataArray[j] != null)
                            {
                                // The same three fields as a count condition are mapped, reached
                                // one level deeper through ConditionData.
                                int index = ecds[i].ConditionOrderDataArray[j].ConditionData.IDeviceDataIndex;
                                if (map.ContainsKey(index))
                                {
                                    ecds[i].ConditionOrderDataArray[j].ConditionData.IDeviceDataIndex = map[index];
                                }
                                int indexTarget = ecds[i].ConditionOrderDataArray[j].ConditionData.IDeviceDataTargetIndex;
                                if (map.ContainsKey(indexTarget))
                                {
                                    ecds[i].ConditionOrderDataArray[j].ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                                }
                                int indexValueChanged = ecds[i].ConditionOrderDataArray[j].ConditionData.IDeviceDataValueChangedIndex;
                                if (map.ContainsKey(indexValueChanged))
                                {
                                    ecds[i].ConditionOrderDataArray[j].ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            // 帳票データ
            #region 帳票データ
            ReportLayoutData[] rlds = null;

            // Report layouts are handled for SettingType.Report only. Each layout's present-data
            // part holds one device index.
            if (settingType == SettingType.Report)
            {
                rlds = mgr.SettingData.ReportSettingDataArray[settingIndex].ReportLayoutDataArray;
            }

            if (rlds != null)
            {
                // Null layout entries are skipped. The layout array itself must be non-null for
                // the loop to read its Length.
                for (int i = 0; i < rlds.Length; i++)
                {
                    if (rlds[i] != null)
                    {
                        // PresentDataLayoutData is read without a check, so every non-null layout
                        // must carry one.
                        int index = rlds[i].PresentDataLayoutData.IDeviceDataIndex;
                        if (map.ContainsKey(index))
                        {
                            rlds[i].PresentDataLayoutData.IDeviceDataIndex = map[index];
                        }
                    }
                }
            }

            #endregion

            // ロギングトリガ条件
            #region ロギングトリガ条件
            switch (settingType)
            {
                // The logging trigger has three condition groups, handled in turn: the single
                // simple-mode condition, then the detailed-mode compare, count and order arrays.
                // Each condition in these groups carries three device indices.
                case SettingType.Logging:
                    LoggingSettingData[] lsds = mgr.SettingData.LoggingSettingDataArray;
                    LoggingSettingData lsd = lsds[settingIndex];
                    // A null logging setting element or a missing trigger skips every trigger
                    // condition of this setting.
                    if ((lsd != null) && (lsd.LoggingTriggerData != null))
                    {
                        LoggingTriggerData ltd = lsd.LoggingTriggerData;

                        #region シンプルモードトリガ条件
                        // The simple condition and its ConditionData are both optional. If either
                        // is null, only the simple-mode part is skipped and the detailed arrays
                        // are still processed.
                        TriggerConditionCompareData tccd = ltd.SimpleConditionData;

                        if (tccd != null)
                        {
                            ConditionData cond = tccd.ConditionData;

                            if (cond != null)
                            {
                                int index = cond.IDeviceDataIndex;
                                if (map.ContainsKey(index))
                                {
                                    lsds[settingIndex].LoggingTriggerData.SimpleConditionData.ConditionData.IDeviceDataIndex = map[index];
                                }
                                int indexTarget = cond.IDeviceDataTargetIndex;
                                if (map.ContainsKey(indexTarget))
                                {
                                    lsds[settingIndex].LoggingTriggerData.SimpleConditionData.ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                                }
                                int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                                if (map.ContainsKey(indexValueChanged))
                                {
                                    lsds[settingIndex].LoggingTriggerData.SimpleConditionData.ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                                }
                            }
                        }
                        #endregion
                        #region 詳細モードトリガ条件
                        // In detailed mode the compare array must be non-null. Its null entries,
                        // and entries whose ConditionData is null, are skipped.
                        TriggerConditionCompareData[] tccds = lsds[settingIndex].LoggingTriggerData.ConditionCompareDataArray;
                        for (int i = 0; i < tccds.Length; i++)
                        {
                            TriggerConditionCompareData item = tccds[i];

                            if (item != null)
                            {
                                ConditionData cond = item.ConditionData;

                                if (cond != null)
                                {
                                    int index = cond.IDeviceDataIndex;
                                    if (map.ContainsKey(index))
                                    {
                                        tccds[i].ConditionData.IDeviceDataIndex = map[index];
                                    }
                                    int indexTarget = cond.IDeviceDataTargetIndex;
                                    if (map.ContainsKey(indexTarget))
                                    {
                                        tccds[i].ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                                    }
                                    int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                                    if (map.ContainsKey(indexValueChanged))
                                    {
                                        tccds[i].ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                                    }
                                }
                            }
                        }

                        // The count array holds ConditionData objects directly, so only the entry
                        // itself is null-checked before its three indices are read.
                        ConditionData[] cds = lsds[settingIndex].LoggingTriggerData.ConditionCountDataArray;
                        for (int i = 0; i < cds.Length; i++)
                        {
                            ConditionData item = cds[i];

                            if (item != null)
                            {
                                int index = item.IDeviceDataIndex;
                                if (map.ContainsKey(index))
                                {
                                    cds[i].IDeviceDataIndex = map[index];
                                }
                                int indexTarget = item.IDeviceDataTargetIndex;
                                if (map.ContainsKey(indexTarget))
                                {
                                    cds[i].IDeviceDataTargetIndex = map[indexTarget];
                                }
                                int indexValueChanged = item.IDeviceDataValueChangedIndex;
                                if (map.ContainsKey(indexValueChanged))
                                {
                                    cds[i].IDeviceDataValueChangedIndex = map[indexValueChanged];
                                }
                            }
                        }
                        // Order conditions are read through ltd, the trigger taken above. Each
                        // entry and its ConditionData are checked before the three indices are
                        // mapped.
                        ConditionOrderData[] cods = ltd.ConditionOrderDataArray;
                        for (int i = 0; i < cods.Length; i++)
                        {
                            ConditionOrderData item = cods[i];

                            if (item != null)
                            {
                                ConditionData cond = item.ConditionData;

                                if (cond != null)
                                {
                                    // デバイスインデックス
                                    int index = cond.IDeviceDataIndex;
                                    if (map.ContainsKey(index))
                                    {
                                        cods[i].ConditionData.IDeviceDataIndex = map[index];
                                    }
                                    // デバイスインデックス(対象引数)
                                    int indexTarget = cond.IDeviceDataTargetIndex;
                                    if (map.ContainsKey(indexTarget))
                                    {
                                        cods[i].ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                                    }
                                    // デバイスインデックス(変化量算出比較値)
                                    int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                                    if (map.ContainsKey(indexValueChanged))
                                    {
                                        cods[i].ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    break;

                // The report trigger is processed with the same three groups and the same null
                // rules as the logging trigger. Logging and report are the only types with a
                // trigger here.
                case SettingType.Report:
                    ReportSettingData[] rsds = mgr.SettingData.ReportSettingDataArray;
                    ReportSettingData rsd = rsds[settingIndex];
                    // A null report setting element or a missing report trigger skips all report
                    // trigger conditions.
                    if ((rsd != null) && (rsd.ReportTriggerData != null))
                    {
                        ReportTriggerData rtd = rsd.ReportTriggerData;

                        #region シンプルモードトリガ条件
                        TriggerConditionCompareData tccd = rtd.SimpleConditionData;

                        if (tccd != null)
                        {
                            ConditionData cond = tccd.ConditionData;

                            if (cond != null)
                            {
                                int index = cond.IDeviceDataIndex;
                                if (map.ContainsKey(index))
                                {
                                    rsds[settingIndex].ReportTriggerData.SimpleConditionData.ConditionData.IDeviceDataIndex = map[index];
                                }
                                int indexTarget = cond.IDeviceDataTargetIndex;
                                if (map.ContainsKey(indexTarget))
                                {
                                    rsds[settingIndex].ReportTriggerData.SimpleConditionData.ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                                }
                                int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                                if (map.ContainsKey(indexValueChanged))
                                {
                                    rsds[settingIndex].ReportTriggerData.SimpleConditionData.ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                                }
                            }
                        }
                        #endregion
                        #region 詳細モードトリガ条件
                        // Detailed-mode compare conditions: the array must be non-null, while null
                        // entries or a null ConditionData are skipped.
                        TriggerConditionCompareData[] tccds = rsds[settingIndex].ReportTriggerData.ConditionCompareDataArray;
                        for (int i = 0; i < tccds.Length; i++)
                        {
                            TriggerConditionCompareData item = tccds[i];

                            if (item != null)
                            {
                                ConditionData cond = item.ConditionData;

                                if (cond != null)
                                {
                                    int index = cond.IDeviceDataIndex;
                                    if (map.ContainsKey(index))
                                    {
                                        tccds[i].ConditionData.IDeviceDataIndex = map[index];
                                    }
                                    int indexTarget = cond.IDeviceDataTargetIndex;
                                    if (map.ContainsKey(indexTarget))
                                    {
                                        tccds[i].ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                                    }
                                    int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                                    if (map.ContainsKey(indexValueChanged))
                                    {
                                        tccds[i].ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                                    }
                                }
                            }
                        }
                        // Count conditions are plain ConditionData entries, each mapped on all
                        // three index fields.
                        ConditionData[] cds = rsds[settingIndex].ReportTriggerData.ConditionCountDataArray;
                        for (int i = 0; i < cds.Length; i++)
                        {
                            ConditionData item = cds[i];

                            if (item != null)
                            {
                                int index = item.IDeviceDataIndex;
                                if (map.ContainsKey(index))
                                {
                                    cds[i].IDeviceDataIndex = map[index];
                                }
                                int indexTarget = item.IDeviceDataTargetIndex;
                                if (map.ContainsKey(indexTarget))
                                {
                                    cds[i].IDeviceDataTargetIndex = map[indexTarget];
                                }
                                int indexValueChanged = item.IDeviceDataValueChangedIndex;
                                if (map.ContainsKey(indexValueChanged))
                                {
                                    cds[i].IDeviceDataValueChangedIndex = map[indexValueChanged];
                                }
                            }
                        }
                        // Order conditions are read through rtd, the report trigger fetched above.
                        ConditionOrderData[] cods = rtd.ConditionOrderDataArray;
                        for (int i = 0; i < cods.Length; i++)
                        {
                            ConditionOrderData item = cods[i];

                            if (item != null)
                            {
                                ConditionData cond = item.ConditionData;

                                if (cond != null)
                                {
                                    // デバイスインデックス
                                    int index = cond.IDeviceDataIndex;
                                    if (map.ContainsKey(index))
                                    {
                                        cods[i].ConditionData.IDeviceDataIndex = map[index];
                                    }
                                    // デバイスインデックス(対象引数)
                                    int indexTarget = cond.IDeviceDataTargetIndex;
                                    if (map.ContainsKey(indexTarget))
                                    {
                                        cods[i].ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                                    }
                                    // デバイスインデックス(変化量算出比較値)
                                    int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                                    if (map.ContainsKey(indexValueChanged))
                                    {
                                        cods[i].ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    break;

                // Event, ExEvent and any other type have no trigger conditions in this method.
                default:
                    break;
            }
            #endregion

            // 間引き条件(ロギング/イベント/帳票)
            #region 間引き条件(ロギング/イベント/帳票)
            LoggingFilterData lfd = null;
            EventFilterData efd = null;
            ReportFilterData rfd = null;

            // At most one of the three filter references is set, chosen by settingType. ExEvent
            // sets none, so its filter conditions are never mapped here.
            switch (settingType)
            {
                case SettingType.Logging:
                    lfd = mgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData;
                    break;

                case SettingType.Event:
                    efd = mgr.SettingData.EventSettingDataArray[settingIndex].EventFilterData;
                    break;

                case SettingType.Report:
                    rfd = mgr.SettingData.ReportSettingDataArray[settingIndex].ReportFilterData;
                    break;

                default:
                    break;
            }

            // Every filter detail entry that has a ConditionData gets all three of its device
            // indices mapped. Null entries and null ConditionData are skipped, but the detail
            // array itself must exist.
            if (lfd != null)
            {
                FilterDetailData[] fdds = mgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray;
                for (int i = 0; i < fdds.Length; i++)
                {
                    if (fdds[i] != null)
                    {
                        ConditionData cond = fdds[i].ConditionData;

                        if (cond != null)
                        {
                            int index = cond.IDeviceDataIndex;
                            if (map.ContainsKey(index))
                            {
                                fdds[i].ConditionData.IDeviceDataIndex = map[index];
                            }
                            int indexTarget = cond.IDeviceDataTargetIndex;
                            if (map.ContainsKey(indexTarget))
                            {
                                fdds[i].ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                            }
                            int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                            if (map.ContainsKey(indexValueChanged))
                            {
                                fdds[i].ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                            }
                        }
                    }
                }
            }

            // The event filter uses the same FilterDetailData structure and null rules as the
            // logging filter.
            if (efd != null)
            {
                FilterDetailData[] fdds = mgr.SettingData.EventSettingDataArray[settingIndex].EventFilterData.FilterDetailDataArray;
                for (int i = 0; i < fdds.Length; i++)
                {
                    if (fdds[i] != null)
                    {
                        ConditionData cond = fdds[i].ConditionData;

                        if (cond != null)
                        {
                            int index = cond.IDeviceDataIndex;
                            if (map.ContainsKey(index))
                            {
                                fdds[i].ConditionData.IDeviceDataIndex = map[index];
                            }
                            int indexTarget = cond.IDeviceDataTargetIndex;
                            if (map.ContainsKey(indexTarget))
                            {
                                fdds[i].ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                            }
                            int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                            if (map.ContainsKey(indexValueChanged))
                            {
                                fdds[i].ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                            }
                        }
                    }
                }
            }

            // The report filter follows the same structure and rules as the other two filters.
            if (rfd != null)
            {
                FilterDetailData[] fdds = mgr.SettingData.ReportSettingDataArray[settingIndex].ReportFilterData.FilterDetailDataArray;
                for (int i = 0; i < fdds.Length; i++)
                {
                    if (fdds[i] != null)
                    {
                        ConditionData cond = fdds[i].ConditionData;

                        if (cond != null)
                        {
                            int index = cond.IDeviceDataIndex;
                            if (map.ContainsKey(index))
                            {
                                fdds[i].ConditionData.IDeviceDataIndex = map[index];
                            }
                            int indexTarget = cond.IDeviceDataTargetIndex;
                            if (map.ContainsKey(indexTarget))
                            {
                                fdds[i].ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                            }
                            int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                            if (map.ContainsKey(indexValueChanged))
                            {
                                fdds[i].ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                            }
                        }
                    }
                }
            }
            #endregion

            // 保存条件(ロギング/イベント)
            #region 保存条件(ロギング/イベント)
            LoggingSaveData lsd2 = null;
            EventSaveData esd = null;

            // Save conditions exist for logging, event and extended event settings. Report
            // settings have none in this method.
            switch (settingType)
            {
                case SettingType.Logging:
                    lsd2 = mgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
                    break;

                case SettingType.Event:
                    esd = mgr.SettingData.EventSettingDataArray[settingIndex].EventSaveData;
                    break;

                // For ExEvent, settingIndex indexes ExEventSettingDataArray, and the save data is
                // reached through the wrapped EventSettingData. Both event kinds then share the
                // esd block below.
                case SettingType.ExEvent:
                    esd = mgr.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData;
                    break;

                default:
                    break;
            }

            // The logging save data holds a simple-mode condition and a detailed compare array,
            // with no count or order arrays. Only those two groups are mapped.
            if (lsd2 != null)
            {
                LoggingSettingData[] lsds = mgr.SettingData.LoggingSettingDataArray;
                if (lsds[settingIndex] != null)
                {
                    #region シンプルモードトリガ条件
                    // The simple condition and its ConditionData may each be null, which skips
                    // only this part.
                    TriggerConditionCompareData tccd = lsds[settingIndex].LoggingSaveData.SimpleConditionData;

                    if (tccd != null)
                    {
                        ConditionData cond = tccd.ConditionData;

                        if (cond != null)
                        {
                            int index = cond.IDeviceDataIndex;
                            if (map.ContainsKey(index))
                            {
                                lsds[settingIndex].LoggingSaveData.SimpleConditionData.ConditionData.IDeviceDataIndex = map[index];
                            }
                            int indexTarget = cond.IDeviceDataTargetIndex;
                            if (map.ContainsKey(indexTarget))
                            {
                                lsds[settingIndex].LoggingSaveData.SimpleConditionData.ConditionData.IDeviceDataTargetIndex = map[indexTarget];
                            }
                            int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                            if (map.ContainsKey(indexValueChanged))
                            {
                                lsds[settingIndex].LoggingSaveData.SimpleConditionData.ConditionData.IDeviceDataValueChangedIndex = map[indexValueChanged];
                            }
                        }
                    }
                    #endregion
                    #region 詳細モードトリガ条件
                    // lsd2 is the save data chosen above. Its compare array must be non-null,
                    // while null entries and null ConditionData are skipped.
                    TriggerConditionCompareData[] tccds = lsd2.ConditionCompareDataArray;
                    for (int i = 0; i < tccds.Length; i++)
                    {
                        if (tccds[i] != null)
                        {
                            ConditionData cond = tccds[i].ConditionData;

                            if (cond != null)
                            {
                                int index = cond.IDeviceDataIndex;
                                if (map.ContainsKey(index))
                                {
                                    cond.IDeviceDataIndex = map[index];
                                }
                                int indexTarget = cond.IDeviceDataTargetIndex;
                                if (map.ContainsKey(indexTarget))
                                {
                                    cond.IDeviceDataTargetIndex = map[indexTarget];
                                }
                                int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                                if (map.ContainsKey(indexValueChanged))
                                {
                                    cond.IDeviceDataValueChangedIndex = map[indexValueChanged];
                                }
                            }
                        }
                    }
                    #endregion
                }
            }

            // Save conditions of an event or extended event setting use the same simple and
            // compare groups as the logging save data. They are written through the local
            // references to those objects.
            if (esd != null)
            {
                if (esd != null)
                {
                    #region シンプルモードトリガ条件
                    // A missing simple condition, or one without ConditionData, skips only the
                    // simple-mode mapping.
                    TriggerConditionCompareData tccd = esd.SimpleConditionData;

                    if (tccd != null)
                    {
                        ConditionData cond = tccd.ConditionData;

                        if (cond != null)
                        {
                            int index = cond.IDeviceDataIndex;
                            if (map.ContainsKey(index))
                            {
                                cond.IDeviceDataIndex = map[index];
                            }
                            int indexTarget = cond.IDeviceDataTargetIndex;
                            if (map.ContainsKey(indexTarget))
                            {
                                cond.IDeviceDataTargetIndex = map[indexTarget];
                            }
                            int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                            if (map.ContainsKey(indexValueChanged))
                            {
                                cond.IDeviceDataValueChangedIndex = map[indexValueChanged];
                            }
                        }
                    }
                    #endregion
                    #region 詳細モードトリガ条件
                    // The compare array must be non-null, and its null entries are skipped.
                    TriggerConditionCompareData[] tccds = esd.ConditionCompareDataArray;
                    for (int i = 0; i < tccds.Length; i++)
                    {
                        if (tccds[i] != null)
                        {
                            ConditionData cond = tccds[i].ConditionData;

                            if (cond != null)
                            {
                                int index = cond.IDeviceDataIndex;
                                if (map.ContainsKey(index))
                                {
                                    cond.IDeviceDataIndex = map[index];
                                }
                                int indexTarget = cond.IDeviceDataTargetIndex;
                                if (map.ContainsKey(indexTarget))
                                {
                                    cond.IDeviceDataTargetIndex = map[indexTarget];
                                }
                                int indexValueChanged = cond.IDeviceDataValueChangedIndex;
                                if (map.ContainsKey(indexValueChanged))
                                {
                                    cond.IDeviceDataValueChangedIndex = map[indexValueChanged];
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion

            // 帳票データ(帳票ロギングレイアウトの項目)
            #region 帳票データ(帳票ロギングレイアウトの項目)
            ReportSettingData[] rs = mgr.SettingData.ReportSettingDataArray;

            // This section scans every report setting, not only the one at settingIndex. It looks
            // for logging layouts that refer to the edited logging or event setting, so layouts in
            // any report that list this setting's devices are translated too. For the Report and
            // ExEvent types the match below never holds and nothing changes.
            for (int settingIdx = 0; settingIdx < rs.Length; settingIdx++)
            {
                ReportSettingData rsd = rs[settingIdx];

                if (rsd != null)
                {
                    // ReportLayoutDataArray is read for Length without a check, so every non-null
                    // report setting must have one.
                    for (int layoutIndex2 = 0; layoutIndex2 < rsd.ReportLayoutDataArray.Length; layoutIndex2++)
                    {
                        ReportLayoutData rld = rsd.ReportLayoutDataArray[layoutIndex2];

                        if (rld != null)
                        {
                            // A layout matches when its ReportSettingType agrees with settingType,
                            // Logging with Logging and Event with Event, and its ILoggingNum
                            // equals settingIndex. Example: editing logging setting 2 changes
                            // Logging layouts with ILoggingNum 2, but not an Event layout with
                            // ILoggingNum 2.
                            if ((settingType == SettingType.Logging && rld.ReportSettingType == ReportSettingType.Logging) ||
                                (settingType == SettingType.Event && rld.ReportSettingType == ReportSettingType.Event))
                            {
                                if (settingIndex == rld.LoggingLayoutData.ILoggingNum)
                                {
                                    for (int deviceItemIndex = 0;
                                        deviceItemIndex < rld.LoggingLayoutData.OutputDeviceDataList.Count;
                                        deviceItemIndex++)
                                    {
                                        int index = rld.LoggingLayoutData.OutputDeviceDataList[deviceItemIndex];
                                        // Negative entries are passed over without a lookup, so
                                        // they keep their value even if the map has a negative
                                        // key.
                                        if (index >= 0)
                                        {
                                            if (map.ContainsKey(index))
                                            {
                                                // The list element is replaced by indexed assignment
                                                // through rs, the array that rld was taken from.
                                                rs[settingIdx].ReportLayoutDataArray[layoutIndex2].LoggingLayoutData.OutputDeviceDataList[deviceItemIndex] = map[index];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            // ファイル名設定
            #region ファイル名設定
            SaveFileNameData sfnd = null;

            // One file name setting is chosen, from the save data of a logging, event or extended
            // event setting or from the report save data. A missing save data or file name setting
            // leaves sfnd null and skips the loop.
            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingSaveData lsd = mgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
                    if ((lsd != null) && (lsd.SaveFileNameData != null))
                    {
                        sfnd = lsd.SaveFileNameData;
                    }
                    break;

                case SettingType.Event:
                    EventSaveData esd2 = mgr.SettingData.EventSettingDataArray[settingIndex].EventSaveData;
                    if ((esd2 != null) && (esd2.SaveFileNameData != null))
                    {
                        sfnd = esd2.SaveFileNameData;
                    }
                    break;

                case SettingType.Report:
                    ReportSaveData rsd = mgr.SettingData.ReportSettingDataArray[settingIndex].ReportSaveData;
                    if ((rsd != null) && (rsd.SaveFileNameData != null))
                    {
                        sfnd = rsd.SaveFileNameData;
                    }
                    break;

                // For an extended event the save data is reached through the wrapped
                // EventSettingData, as in the save condition section.
                case SettingType.ExEvent:
                    EventSaveData esdEx = mgr.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData;
                    if ((esdEx != null) && (esdEx.SaveFileNameData != null))
                    {
                        sfnd = esdEx.SaveFileNameData;
                    }
                    break;

                default:
                    break;
            }

            // Each file name detail item holds one device index. The detail array must be
            // non-null, and null items are skipped.
            if (sfnd != null)
            {
                for (int j = 0; j < sfnd.SaveFileNameDetailDataArray.Length; j++)
                {
                    if (sfnd.SaveFileNameDetailDataArray[j] != null)
                    {
                        int index = sfnd.SaveFileNameDetailDataArray[j].IDeviceDataIndex;
                        if (map.ContainsKey(index))
                        {
                            sfnd.SaveFileNameDetailDataArray[j].IDeviceDataIndex = map[index];
                        }
                    }
                }
            }
            #endregion

            // メール転送設定(ロギング/イベント/帳票)
            #region メール転送設定(ロギング/イベント/帳票)
            MailContentData mcdTransfer = null;

            // Transfer mail content comes from the transfer data of a logging, event or report
            // setting. ExEvent has no transfer mail mapping here.
            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingTransferData ltd = mgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingTransferData;
                    if ((ltd != null) && (ltd.MailContentData != null))
                    {
                        mcdTransfer = ltd.MailContentData;
                    }
                    break;

                case SettingType.Event:
                    EventTransferData etd = mgr.SettingData.EventSettingDataArray[settingIndex].EventTransferData;
                    if ((etd != null) && (etd.MailContentData != null))
                    {
                        mcdTransfer = etd.MailContentData;
                    }
                    break;

                case SettingType.Report:
                    ReportTransferData rtd = mgr.SettingData.ReportSettingDataArray[settingIndex].ReportTransferData;
                    if ((rtd != null) && (rtd.MailContentData != null))
                    {
                        mcdTransfer = rtd.MailContentData;
                    }
                    break;

                default:
                    break;
            }

            if (mcdTransfer != null)
            {
                // The foreach only assigns a property of each detail object and never replaces
                // array elements, so iterating is enough. The detail array must be non-null to be
                // enumerated.
                foreach (MailContentDetailData mcdd in mcdTransfer.MailContentDetailDataArray)
                {
                    if (mcdd != null)
                    {
                        int index = mcdd.IDeviceDataIndex;
                        if (map.ContainsKey(index))
                        {
                            mcdd.IDeviceDataIndex = map[index];
                        }
                    }
                }
            }
            #endregion

            // メール通知設定(イベント)
            #region メール通知設定(イベント)
            if (settingType == SettingType.Event)
            {
                // Mail notification content exists only for event settings. It uses the same
                // detail items as transfer mail, each holding one device index. The event setting
                // element must exist, but its mail data may be null, which skips the loop.
                EventMailData mcdMail = mgr.SettingData.EventSettingDataArray[settingIndex].EventMailData;
                if (mcdMail != null)
                {
                    foreach (MailContentDetailData mcdd in mcdMail.MailContentDetailDataArray)
                    {
                        if (mcdd != null)
                        {
                            int index = mcdd.IDeviceDataIndex;
                            if (map.ContainsKey(index))
                            {
                                mcdd.IDeviceDataIndex = map[index];
                            }
                        }
                    }
                }
            }
            #endregion

        }
    }
}
