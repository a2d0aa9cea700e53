/*
 * Keeps stored index references across the setting data consistent when one group of items is
 * reordered or shrunk. SortDeviceData rebuilds one setting's device data cell array in a fixed
 * group order and records each cell's old-to-new position in a map. It passes that map to
 * ReplaceDeviceDataIndex, then stores the rebuilt array with SetDeviceDataArray. Each public
 * Replace method takes such an old-to-new map and walks the logging, event and report settings of
 * the shared DataManager instance (and, for FTP, the extended event settings). It rewrites every
 * stored index that appears as a key in the map and leaves all other values as they were. A map is
 * applied once per reorder, because a second pass would translate indices that are already new
 * whenever they collide with old keys.
 */
using System;
using System.Collections.Generic;

using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// 設定値データを管理するクラス
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// デバイスデータテーブルのセルデータを並び替える
        /// </summary>
        /// <param name="settingType">設定値の種類</param>
        /// <param name="settingIndex">設定値のインデックス</param>
        private static void SortDeviceData(SettingType settingType, int settingIndex) {
            DataManager.GetInstance();
            // Running slot counter. After the first pass it equals the number of Logging, Event
            // and Now cells seen. Condition, SaveFileName and MailContent cells are then appended
            // from that position, in that order.
            int newIndex = 0;
            // Old cell position to new cell position, with -1 for a cell that is dropped. The
            // first argument to ReplaceDeviceDataIndex, so it must be complete before that call.
            Dictionary<int, int> map = new Dictionary<int, int>();
            // When no array is stored for this setting type and index, the method returns at once:
            // no map is applied and nothing is written back.
            DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(settingType, settingIndex);
            if (deviceDataArray == null) {
                return;
            }
            // The rebuilt array has the same length as the old one. Slots that no pass fills stay
            // null, so dropped cells free their slots and the unused tail stays empty.
            DeviceData[] newDeviceDataArray = new DeviceData[deviceDataArray.Length];

            // First pass: Logging, Event and Now cells are not packed by order. Each goes to the
            // slot named by its own IDeviceDataIndex.
            for (int i = 0; i < deviceDataArray.Length; i++) {
                if (deviceDataArray[i] != null) {
                    DeviceDataInfo deviceDataInfo = DataManager.GetDeviceDataInfo(settingType, settingIndex, i);
                    switch (deviceDataInfo.DeviceDataType) {
                        case DeviceDataType.Logging:
                        case DeviceDataType.Event:
                        case DeviceDataType.Now:
                            // An index of -1 means the cell has no target slot. It is not copied
                            // into the new array, but it is still entered in the map as -1 and
                            // still counted in newIndex.
                            int idx = deviceDataInfo.IDeviceDataIndex;
                            if (idx != -1) {
                                newDeviceDataArray[idx] = deviceDataArray[i];
                            }
                            // Each old position enters the map at most once, because each of the
                            // four passes accepts a different DeviceDataType. Dictionary.Add
                            // throws on a repeated key, so a cell that matched two passes would
                            // stop the sort.
                            map.Add(i, idx);
                            // Counted even when idx is -1, so the later groups always start after
                            // as many slots as there were cells of these three types.
                            newIndex++;
                            break;
                        // Other types are placed by the later passes. A type that none of the four
                        // passes accepts gets no map entry and is not copied into the new array.
                        default:
                            break;
                    }
                }
            }
            // Second pass appends Condition cells in their original order. Example: old cells
            // [Condition used, Logging idx 0, Condition unused, Event idx 1]. The first pass fills
            // slots 0 and 1 and sets newIndex to 2. This pass puts cell 0 at slot 2 and maps 2 to
            // -1, giving the map {1→0, 3→1, 0→2, 2→-1}.
            for (int i = 0; i < deviceDataArray.Length; i++) {
                if (deviceDataArray[i] != null) {
                    DeviceDataInfo deviceDataInfo = DataManager.GetDeviceDataInfo(settingType, settingIndex, i);
                    if (deviceDataInfo.DeviceDataType == DeviceDataType.Condition) {
                        // A Condition cell survives only when StrDeviceDataUse is neither null nor
                        // empty. An unused one is left out of the new array and mapped to -1.
                        if (!String.IsNullOrEmpty(deviceDataInfo.StrDeviceDataUse)) {
                            newDeviceDataArray[newIndex] = deviceDataArray[i];
                            map.Add(i, newIndex);
                            newIndex++;
                        } else {
                            map.Add(i, -1);
                        }
                    }
                }
            }
            // Third pass: SaveFileName cells follow the conditions, under the same rule on
            // StrDeviceDataUse.
            for (int i = 0; i < deviceDataArray.Length; i++) {
                if (deviceDataArray[i] != null) {
                    DeviceDataInfo deviceDataInfo = DataManager.GetDeviceDataInfo(settingType, settingIndex, i);
                    if (deviceDataInfo.DeviceDataType == DeviceDataType.SaveFileName) {
                        if (!String.IsNullOrEmpty(deviceDataInfo.StrDeviceDataUse)) {
                            newDeviceDataArray[newIndex] = deviceDataArray[i];
                            map.Add(i, newIndex);
                            newIndex++;
                        } else {
                            map.Add(i, -1);
                        }
                    }
                }
            }
            // Fourth and last pass: MailContent cells are appended after the save-file-name cells,
            // again keeping only those whose StrDeviceDataUse is set.
            for (int i = 0; i < deviceDataArray.Length; i++) {
                if (deviceDataArray[i] != null) {
                    DeviceDataInfo deviceDataInfo = DataManager.GetDeviceDataInfo(settingType, settingIndex, i);
                    if (deviceDataInfo.DeviceDataType == DeviceDataType.MailContent) {
                        if (!String.IsNullOrEmpty(deviceDataInfo.StrDeviceDataUse)) {
                            newDeviceDataArray[newIndex] = deviceDataArray[i];
                            map.Add(i, newIndex);
                            newIndex++;
                        } else {
                            map.Add(i, -1);
                        }
                    }
                }
            }
            // References are rewritten with the map while the old array is still the stored one.
            // Only after that does the rebuilt array replace it for this setting.
            DataManager.ReplaceDeviceDataIndex(settingType, settingIndex, map);
            DataManager.SetDeviceDataArray(settingType, settingIndex, newDeviceDataArray);
        }

        /// <summary>
        /// アクセス対象CPUの指定値に使用されているデータインデックスを置き換える
        /// </summary>
        /// <param name="map">データインデックスのマップ</param>
        public static void ReplaceAccessCpuDataIndex(Dictionary<int, int> map) {
            // Rewrites IAccessCpuIndex in each device data cell of the logging, event and report
            // settings whose current value is a key in the map. Example: map {2→1, 3→2} turns 3
            // into 2 and 2 into 1, and leaves 0 as it is.
            DataManager dat = DataManager.GetInstance();
            // Null setting slots and null cells are skipped. The lookup goes through the shared
            // instance, so changes land directly in its setting data.
            LoggingSettingData[] loggingSettingDataArray = dat.SettingData.LoggingSettingDataArray;
            for (int i = 0; i < loggingSettingDataArray.Length; i++) {
                if (loggingSettingDataArray[i] != null) {
                    DeviceData[] deviceDataArray = loggingSettingDataArray[i].DeviceDataArray;
                    for (int j = 0; j < deviceDataArray.Length; j++) {
                        // ContainsKey comes first so the indexer is only used on keys that exist.
                        // Values with no entry, such as references to CPUs that did not move, stay
                        // unchanged.
                        if ((deviceDataArray[j] != null) && map.ContainsKey(deviceDataArray[j].IAccessCpuIndex)) {
                            deviceDataArray[j].IAccessCpuIndex = map[deviceDataArray[j].IAccessCpuIndex];
                        }
                    }
                }
            }
            // The same sweep over the device data cells of every event setting.
            EventSettingData[] eventSettingDataArray = dat.SettingData.EventSettingDataArray;
            for (int i = 0; i < eventSettingDataArray.Length; i++) {
                if (eventSettingDataArray[i] != null) {
                    DeviceData[] deviceDataArray = eventSettingDataArray[i].DeviceDataArray;
                    for (int j = 0; j < deviceDataArray.Length; j++) {
                        if ((deviceDataArray[j] != null) && map.ContainsKey(deviceDataArray[j].IAccessCpuIndex)) {
                            deviceDataArray[j].IAccessCpuIndex = map[deviceDataArray[j].IAccessCpuIndex];
                        }
                    }
                }
            }
            // The same sweep over the device data cells of every report setting.
            ReportSettingData[] reportSettingDataArray = dat.SettingData.ReportSettingDataArray;
            for (int i = 0; i < reportSettingDataArray.Length; i++) {
                if (reportSettingDataArray[i] != null) {
                    DeviceData[] deviceDataArray = reportSettingDataArray[i].DeviceDataArray;
                    for (int j = 0; j < deviceDataArray.Length; j++) {
                        if ((deviceDataArray[j] != null) && map.ContainsKey(deviceDataArray[j].IAccessCpuIndex)) {
                            deviceDataArray[j].IAccessCpuIndex = map[deviceDataArray[j].IAccessCpuIndex];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 転送対象FTPサーバーの指定値に使用されているデータインデックスを置き換える
        /// </summary>
        /// <param name="map">データインデックスのマップ</param>
        public static void ReplaceFtpDataIndex(Dictionary<int, int> map) {
            // Each logging, event, report and extended event setting holds three FTP server
            // references in its transfer data. Each one is looked up in the map on its own, so one
            // setting can have some references remapped and others left alone.
            DataManager dat = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dat.SettingData.LoggingSettingDataArray;
            for (int i = 0; i < loggingSettingDataArray.Length; i++) {
                if (loggingSettingDataArray[i] != null) {
                    // Example: with map {4→3}, a setting holding 1, 4 and 5 ends up with 1, 3 and
                    // 5. Only the second reference is a key in the map.
                    int idx1 = loggingSettingDataArray[i].LoggingTransferData.IFtpDataIndex1;
                    if (map.ContainsKey(idx1)) {
                        loggingSettingDataArray[i].LoggingTransferData.IFtpDataIndex1 = map[idx1];
                    }
                    int idx2 = loggingSettingDataArray[i].LoggingTransferData.IFtpDataIndex2;
                    if (map.ContainsKey(idx2)) {
                        loggingSettingDataArray[i].LoggingTransferData.IFtpDataIndex2 = map[idx2];
                    }
                    int idx3 = loggingSettingDataArray[i].LoggingTransferData.IFtpDataIndex3;
                    if (map.ContainsKey(idx3)) {
                        loggingSettingDataArray[i].LoggingTransferData.IFtpDataIndex3 = map[idx3];
                    }
                }
            }
            // Event settings keep their FTP references in EventTransferData.
            EventSettingData[] eventSettingDataArray = dat.SettingData.EventSettingDataArray;
            for (int i = 0; i < eventSettingDataArray.Length; i++) {
                if (eventSettingDataArray[i] != null) {
                    int idx1 = eventSettingDataArray[i].EventTransferData.IFtpDataIndex1;
                    if (map.ContainsKey(idx1)) {
                        eventSettingDataArray[i].EventTransferData.IFtpDataIndex1 = map[idx1];
                    }
                    int idx2 = eventSettingDataArray[i].EventTransferData.IFtpDataIndex2;
                    if (map.ContainsKey(idx2)) {
                        eventSettingDataArray[i].EventTransferData.IFtpDataIndex2 = map[idx2];
                    }
                    int idx3 = eventSettingDataArray[i].EventTransferData.IFtpDataIndex3;
                    if (map.ContainsKey(idx3)) {
                        eventSettingDataArray[i].EventTransferData.IFtpDataIndex3 = map[idx3];
                    }
                }
            }
            // Report settings keep their FTP references in ReportTransferData.
            ReportSettingData[] reportSettingDataArray = dat.SettingData.ReportSettingDataArray;
            for (int i = 0; i < reportSettingDataArray.Length; i++) {
                if (reportSettingDataArray[i] != null) {
                    int idx1 = reportSettingDataArray[i].ReportTransferData.IFtpDataIndex1;
                    if (map.ContainsKey(idx1)) {
                        reportSettingDataArray[i].ReportTransferData.IFtpDataIndex1 = map[idx1];
                    }
                    int idx2 = reportSettingDataArray[i].ReportTransferData.IFtpDataIndex2;
                    if (map.ContainsKey(idx2)) {
                        reportSettingDataArray[i].ReportTransferData.IFtpDataIndex2 = map[idx2];
                    }
                    int idx3 = reportSettingDataArray[i].ReportTransferData.IFtpDataIndex3;
                    if (map.ContainsKey(idx3)) {
                        reportSettingDataArray[i].ReportTransferData.IFtpDataIndex3 = map[idx3];
                    }
                }
            }
            // Extended event settings wrap an EventSettingData, so their FTP references are
            // reached through that nested object's EventTransferData.
            ExEventSettingData[] exEventSettingDataArray = dat.SettingData.ExEventSettingDataArray;
            for (int i = 0; i < exEventSettingDataArray.Length; i++) {
                if (exEventSettingDataArray[i] != null) {
                    int idx1 = exEventSettingDataArray[i].EventSettingData.EventTransferData.IFtpDataIndex1;
                    if (map.ContainsKey(idx1)) {
                        exEventSettingDataArray[i].EventSettingData.EventTransferData.IFtpDataIndex1 = map[idx1];
                    }
                    int idx2 = exEventSettingDataArray[i].EventSettingData.EventTransferData.IFtpDataIndex2;
                    if (map.ContainsKey(idx2)) {
                        exEventSettingDataArray[i].EventSettingData.EventTransferData.IFtpDataIndex2 = map[idx2];
                    }
                    int idx3 = exEventSettingDataArray[i].EventSettingData.EventTransferData.IFtpDataIndex3;
                    if (map.ContainsKey(idx3)) {
                        exEventSettingDataArray[i].EventSettingData.EventTransferData.IFtpDataIndex3 = map[idx3];
                    }
                }
            }
        }

        /// <summary>
        /// メール転送設定の指定値に使用されているデータインデックスを置き換える
        /// </summary>
        /// <param name="map">データインデックスのマップ</param>
        public static void ReplaceMailDetailDataIndex(Dictionary<int, int> map) {
            // Mail detail references live in four places: the event mail data, and the transfer
            // data of logging, event and report settings. Each has three slots, and each slot is
            // remapped only if its value is a key in the map.
            DataManager dat = DataManager.GetInstance();
            EventSettingData[] eventSettingDataArray = dat.SettingData.EventSettingDataArray;
            for (int i = 0; i < eventSettingDataArray.Length; i++) {
                if (eventSettingDataArray[i] != null) {
                    // First sweep: the three mail detail references of each event setting's
                    // EventMailData.
                    int idx1 = eventSettingDataArray[i].EventMailData.IMailDetailDataIndex1;
                    if (map.ContainsKey(idx1)) {
                        eventSettingDataArray[i].EventMailData.IMailDetailDataIndex1 = map[idx1];
                    }
                    int idx2 = eventSettingDataArray[i].EventMailData.IMailDetailDataIndex2;
                    if (map.ContainsKey(idx2)) {
                        eventSettingDataArray[i].EventMailData.IMailDetailDataIndex2 = map[idx2];
                    }
                    int idx3 = eventSettingDataArray[i].EventMailData.IMailDetailDataIndex3;
                    if (map.ContainsKey(idx3)) {
                        eventSettingDataArray[i].EventMailData.IMailDetailDataIndex3 = map[idx3];
                    }
                }
            }
            // Second sweep: the mail detail references inside each logging setting's transfer
            // data.
            LoggingSettingData[] loggingSettingDataArray = dat.SettingData.LoggingSettingDataArray;
            for (int i = 0; i < loggingSettingDataArray.Length; i++) {
                if (loggingSettingDataArray[i] != null) {
                    int idx1 = loggingSettingDataArray[i].LoggingTransferData.IMailDetailDataIndex1;
                    if (map.ContainsKey(idx1)) {
                        loggingSettingDataArray[i].LoggingTransferData.IMailDetailDataIndex1 = map[idx1];
                    }
                    int idx2 = loggingSettingDataArray[i].LoggingTransferData.IMailDetailDataIndex2;
                    if (map.ContainsKey(idx2)) {
                        loggingSettingDataArray[i].LoggingTransferData.IMailDetailDataIndex2 = map[idx2];
                    }
                    int idx3 = loggingSettingDataArray[i].LoggingTransferData.IMailDetailDataIndex3;
                    if (map.ContainsKey(idx3)) {
                        loggingSettingDataArray[i].LoggingTransferData.IMailDetailDataIndex3 = map[idx3];
                    }
                }
            }
            // Third sweep walks the same event setting array again, this time for the references
            // held in EventTransferData rather than EventMailData.
            EventSettingData[] eventtSettingDataArray = dat.SettingData.EventSettingDataArray;
            for (int i = 0; i < eventtSettingDataArray.Length; i++) {
                if (eventtSettingDataArray[i] != null) {
                    int idx1 = eventtSettingDataArray[i].EventTransferData.IMailDetailDataIndex1;
                    if (map.ContainsKey(idx1)) {
                        eventtSettingDataArray[i].EventTransferData.IMailDetailDataIndex1 = map[idx1];
                    }
                    int idx2 = eventtSettingDataArray[i].EventTransferData.IMailDetailDataIndex2;
                    if (map.ContainsKey(idx2)) {
                        eventtSettingDataArray[i].EventTransferData.IMailDetailDataIndex2 = map[idx2];
                    }
                    int idx3 = eventtSettingDataArray[i].EventTransferData.IMailDetailDataIndex3;
                    if (map.ContainsKey(idx3)) {
                        eventtSettingDataArray[i].EventTransferData.IMailDetailDataIndex3 = map[idx3];
                    }
                }
            }
            // Fourth sweep: the mail detail references in each report setting's transfer data.
            ReportSettingData[] reportSettingDataArray = dat.SettingData.ReportSettingDataArray;
            for (int i = 0; i < reportSettingDataArray.Length; i++) {
                if (reportSettingDataArray[i] != null) {
                    int idx1 = reportSettingDataArray[i].ReportTransferData.IMailDetailDataIndex1;
                    if (map.ContainsKey(idx1)) {
                        reportSettingDataArray[i].ReportTransferData.IMailDetailDataIndex1 = map[idx1];
                    }
                    int idx2 = reportSettingDataArray[i].ReportTransferData.IMailDetailDataIndex2;
                    if (map.ContainsKey(idx2)) {
                        reportSettingDataArray[i].ReportTransferData.IMailDetailDataIndex2 = map[idx2];
                    }
                    int idx3 = reportSettingDataArray[i].ReportTransferData.IMailDetailDataIndex3;
                    if (map.ContainsKey(idx3)) {
                        reportSettingDataArray[i].ReportTransferData.IMailDetailDataIndex3 = map[idx3];
                    }
                }
            }
        }

        /// <summary>
        /// サンプリングデータ設定のデータインデックスを置き換える
        /// </summary>
        /// <param name="map">データインデックスのマップ</param>
        public static void ReplaceLoggingSettingDataIndex(Dictionary<int, int> map) {
            // Logging setting numbers are referenced from report settings only. They appear in
            // Logging-type layout rows and in the report trigger's simple condition and compare
            // conditions.
            DataManager dat = DataManager.GetInstance();
            // 帳票設定
            ReportSettingData[] reportSetting = dat.SettingData.ReportSettingDataArray;
            for (int index = 0; index < reportSetting.Length; index++) {
                ReportSettingData data = reportSetting[index];
                if (data != null) {
                    // 帳票レイアウト設定
                    for (int j = 0; j < data.ReportLayoutDataArray.Length; j++) {
                        ReportLayoutData layoutData = data.ReportLayoutDataArray[j];
                        // Only Logging-type layout rows are handled here. Event-type rows use the
                        // same ILoggingNum field for an event setting number and are remapped by
                        // ReplaceEventSettingDataIndex.
                        if ((layoutData != null) && (layoutData.ReportSettingType == ReportSettingType.Logging)) {
                            int idx = layoutData.LoggingLayoutData.ILoggingNum;
                            if (map.ContainsKey(idx)) {
                                // Writes through the path from the shared instance, so the new
                                // number is stored in the setting data itself rather than only in
                                // a local variable.
                                dat.SettingData.ReportSettingDataArray[index].ReportLayoutDataArray[j].LoggingLayoutData.ILoggingNum = map[idx];
                            }
                        }
                    }
                    // 帳票トリガー設定
                    ReportTriggerData reportTriggerData = data.ReportTriggerData;
                    // The simple condition may be null. In that case only the compare conditions
                    // below are examined.
                    if (reportTriggerData.SimpleConditionData != null) {
                        int idx = reportTriggerData.SimpleConditionData.ILoggingSettingDataIndex;
                        if (map.ContainsKey(idx)) {
                            reportTriggerData.SimpleConditionData.ILoggingSettingDataIndex = map[idx];
                            // Assigning the trigger data back keeps the stored value in step with
                            // the local variable, whether the property returns the stored object
                            // or a copy.
                            dat.SettingData.ReportSettingDataArray[index].ReportTriggerData = reportTriggerData;
                        }
                    }
                    // Compare conditions are checked whether or not a simple condition exists.
                    // Each non-null entry whose ILoggingSettingDataIndex is a key in the map is
                    // rewritten and stored back at the same position.
                    TriggerConditionCompareData[] compareDataArray = reportTriggerData.ConditionCompareDataArray;
                    for (int j = 0; j < compareDataArray.Length; j++) {
                        TriggerConditionCompareData data2 = compareDataArray[j];
                        if (data2 != null) {
                            int idx = data2.ILoggingSettingDataIndex;
                            if (map.ContainsKey(idx)) {
                                data2.ILoggingSettingDataIndex = map[idx];
                                dat.SettingData.ReportSettingDataArray[index].ReportTriggerData.ConditionCompareDataArray[j] = data2;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// イベント発生設定のデータインデックスを置き換える
        /// </summary>
        /// <param name="map">データインデックスのマップ</param>
        public static void ReplaceEventSettingDataIndex(Dictionary<int, int> map) {
            // Event setting numbers are referenced from logging triggers, from Event-type report
            // layout rows, and from report triggers. All three are remapped with the same map.
            DataManager dat = DataManager.GetInstance();
            // サンプリング設定
            LoggingSettingData[] loggingSetting = dat.SettingData.LoggingSettingDataArray;
            for (int index = 0; index < loggingSetting.Length; index++) {
                LoggingSettingData data = loggingSetting[index];
                if (data != null) {
                    // サンプリングトリガー設定
                    LoggingTriggerData lastTriggerData = data.LoggingTriggerData;
                    // A logging trigger without a simple condition skips straight to its compare
                    // conditions.
                    if (lastTriggerData.SimpleConditionData != null) {
                        int idx = lastTriggerData.SimpleConditionData.IEventSettingDataIndex;
                        if (map.ContainsKey(idx)) {
                            lastTriggerData.SimpleConditionData.IEventSettingDataIndex = map[idx];
                            // Writes the trigger data back into the logging setting so the stored
                            // value carries the new event number.
                            dat.SettingData.LoggingSettingDataArray[index].LoggingTriggerData = lastTriggerData;
                        }
                    }
                    // Every non-null compare condition whose IEventSettingDataIndex is a key in
                    // the map is rewritten. Entries whose value is not a key keep their event
                    // number.
                    TriggerConditionCompareData[] compareDataArray = lastTriggerData.ConditionCompareDataArray;
                    for (int j = 0; j < compareDataArray.Length; j++) {
                        TriggerConditionCompareData data2 = compareDataArray[j];
                        if (data2 != null) {
                            int idx = data2.IEventSettingDataIndex;
                            if (map.ContainsKey(idx)) {
                                data2.IEventSettingDataIndex = map[idx];
                                dat.SettingData.LoggingSettingDataArray[index].LoggingTriggerData.ConditionCompareDataArray[j] = data2;
                            }
                        }
                    }
                }
            }
            // 帳票設定
            ReportSettingData[] reportSetting = dat.SettingData.ReportSettingDataArray;
            for (int index = 0; index < reportSetting.Length; index++) {
                ReportSettingData data = reportSetting[index];
                if (data != null) {
                    // 帳票レイアウト設定
                    for (int i = 0; i < data.ReportLayoutDataArray.Length; i++) {
                        ReportLayoutData layoutData = data.ReportLayoutDataArray[i];
                        // Event-type layout rows store their event setting number in
                        // LoggingLayoutData.ILoggingNum, the same field that Logging-type rows use
                        // for a logging number.
                        if ((layoutData != null) && (layoutData.ReportSettingType == ReportSettingType.Event)) {
                            int idx = layoutData.LoggingLayoutData.ILoggingNum;
                            if (map.ContainsKey(idx)) {
                                dat.SettingData.ReportSettingDataArray[index].ReportLayoutDataArray[i].LoggingLayoutData.ILoggingNum = map[idx];
                            }
                        }
                    }
                    // 帳票トリガー設定
                    ReportTriggerData reportTriggerData = data.ReportTriggerData;
                    // Report triggers carry event references in the same shape as logging
                    // triggers: an optional simple condition plus an array of compare conditions.
                    if (reportTriggerData.SimpleConditionData != null) {
                        int idx = reportTriggerData.SimpleConditionData.IEventSettingDataIndex;
                        if (map.ContainsKey(idx)) {
                            reportTriggerData.SimpleConditionData.IEventSettingDataIndex = map[idx];
                            dat.SettingData.ReportSettingDataArray[index].ReportTriggerData = reportTriggerData;
                        }
                    }
                    // As in the logging trigger sweep, each remapped compare condition is stored
                    // back at its own position in the report's trigger data.
                    TriggerConditionCompareData[] compareDataArray = reportTriggerData.ConditionCompareDataArray;
                    for (int j = 0; j < compareDataArray.Length; j++) {
                        TriggerConditionCompareData data2 = compareDataArray[j];
                        if (data2 != null) {
                            int idx = data2.IEventSettingDataIndex;
                            if (map.ContainsKey(idx)) {
                                data2.IEventSettingDataIndex = map[idx];
                                dat.SettingData.ReportSettingDataArray[index].ReportTriggerData.ConditionCompareDataArray[j] = data2;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// イベント発生条件設定のデータインデックスを置き換える
        /// </summary>
        /// <param name="settingIndex">イベント発生条件設定のインデックス</param>
        /// <param name="map">データインデックスのマップ</param>
        public static void ReplaceEventConditionDataIndex(int settingIndex, Dictionary<int, int> map) {
            // Condition indices are local to one event setting. Only references whose
            // IEventSettingDataIndex equals settingIndex are remapped. Example: with settingIndex
            // 2 and map {1→0}, a reference to event 2, condition 1 becomes condition 0, while a
            // reference to event 3, condition 1 is left as it is.
            DataManager dat = DataManager.GetInstance();
            // サンプリング設定
            LoggingSettingData[] loggingSetting = dat.SettingData.LoggingSettingDataArray;
            for (int index = 0; index < loggingSetting.Length; index++) {
                LoggingSettingData data = loggingSetting[index];
                if (data != null) {
                    // サンプリングトリガー設定
                    LoggingTriggerData lastTriggerData = data.LoggingTriggerData;
                    if (lastTriggerData.SimpleConditionData != null) {
                        int eventSettingDataIndex = lastTriggerData.SimpleConditionData.IEventSettingDataIndex;
                        // The event match is checked before the map lookup. Condition numbers that
                        // belong to other event settings never reach the map, even when they are
                        // equal to a key.
                        if (eventSettingDataIndex == settingIndex) {
                            int idx = lastTriggerData.SimpleConditionData.IEventConditionDataIndex;
                            if (map.ContainsKey(idx)) {
                                lastTriggerData.SimpleConditionData.IEventConditionDataIndex = map[idx];
                                dat.SettingData.LoggingSettingDataArray[index].LoggingTriggerData = lastTriggerData;
                            }
                        }
                    }
                    TriggerConditionCompareData[] compareDataArray = lastTriggerData.ConditionCompareDataArray;
                    for (int j = 0; j < compareDataArray.Length; j++) {
                        TriggerConditionCompareData data2 = compareDataArray[j];
                        if (data2 != null) {
                            int eventSettingDataIndex = data2.IEventSettingDataIndex;
                            // The same event filter applies to each compare condition of the
                            // logging trigger.
                            if (eventSettingDataIndex == settingIndex) {
                                int idx = data2.IEventConditionDataIndex;
                                if (map.ContainsKey(idx)) {
                                    data2.IEventConditionDataIndex = map[idx];
                                    // Stores the rewritten compare condition back into the logging
                                    // setting's trigger data at the same position.
                                    dat.SettingData.LoggingSettingDataArray[index].LoggingTriggerData.ConditionCompareDataArray[j] = data2;
                                }
                            }
                        }
                    }
                }
            }
            // Report triggers are filtered and remapped the same way. Report layout rows are not
            // examined by this method.
            ReportSettingData[] reportSetting = dat.SettingData.ReportSettingDataArray;
            for (int index = 0; index < reportSetting.Length; index++) {
                ReportSettingData data = reportSetting[index];
                if (data != null) {
                    // 帳票トリガー設定
                    ReportTriggerData reportTriggerData = data.ReportTriggerData;
                    if (reportTriggerData.SimpleConditionData != null) {
                        int eventSettingDataIndex = reportTriggerData.SimpleConditionData.IEventSettingDataIndex;
                        if (eventSettingDataIndex == settingIndex) {
                            int idx = reportTriggerData.SimpleConditionData.IEventConditionDataIndex;
                            if (map.ContainsKey(idx)) {
                                reportTriggerData.SimpleConditionData.IEventConditionDataIndex = map[idx];
                                dat.SettingData.ReportSettingDataArray[index].ReportTriggerData = reportTriggerData;
                            }
                        }
                    }
                    TriggerConditionCompareData[] compareDataArray = reportTriggerData.ConditionCompareDataArray;
                    for (int j = 0; j < compareDataArray.Length; j++) {
                        TriggerConditionCompareData data2 = compareDataArray[j];
                        if (data2 != null) {
                            int eventSettingDataIndex = data2.IEventSettingDataIndex;
                            // Only compare conditions tied to the event setting given by
                            // settingIndex have their condition index translated.
                            if (eventSettingDataIndex == settingIndex) {
                                int idx = data2.IEventConditionDataIndex;
                                if (map.ContainsKey(idx)) {
                                    data2.IEventConditionDataIndex = map[idx];
                                    dat.SettingData.ReportSettingDataArray[index].ReportTriggerData.ConditionCompareDataArray[j] = data2;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
