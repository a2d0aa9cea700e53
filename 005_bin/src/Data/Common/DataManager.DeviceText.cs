/*
 * Static helpers of DataManager that read and edit the device data of one logging, event, report
 * or extended event setting, all reached through the instance returned by GetInstance and indexed
 * by settingIndex. GetDeviceDataInfo works out where one device data entry is used, as a
 * comma-joined list of resource texts, and which number and index it shows. The smaller helpers
 * build display texts for access CPUs, data types, sizes, device counts and scale transforms, or
 * read per-file-format output flags. GetDeviceDataArray and SetDeviceDataArray read and write the
 * array of one setting. ReplaceDeviceData reads that array, rewrites matching device codes, and
 * writes the whole array back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
        /// <summary>
        /// デバイスデータ情報取得
        /// </summary>
        /// <param name="settingType">設定タイプ</param>
        /// <param name="settingIndex">情報インデックス</param>
        /// <param name="deviceDataIndex">デバイスデータインデックス</param>
        /// <returns>デバイスデータ情報</returns>
        public static DeviceDataInfo GetDeviceDataInfo(SettingType settingType, int settingIndex, int deviceDataIndex)
        {
            DataManager dataManager = GetInstance();
            DeviceDataInfo deviceDataInfo = new DeviceDataInfo();

            // iNoIndex becomes the displayed number and iIndex the zero-based position. Each keeps
            // its start value (0 and -1) when no step below counts anything.
            int iNoIndex = 0;
            int iIndex = -1;

            // Each flag records one place where the entry is used. They are turned into text
            // later, in a fixed order, regardless of the order in which the checks below run.
            bool bLoggingDeviceData = false;
            bool bEventDeviceData = false;
            bool bEventConditionDeviceData = false;
            bool bEventTriggerContidion = false;
            bool bEventFilterCondition = false;
            bool bEventSaveCondition = false;
            bool bReportDeviceData = false;
            bool bSaveFileName = false;
            bool bMailTransfer = false;
            bool bEventMail = false;

            int[] iDeviceDataIndexArray = null;
            // Only a Logging setting has this list, so for every other setting type the array
            // stays null and the scan below is skipped.
            switch (settingType)
            {
                case SettingType.Logging:
                    iDeviceDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;
                    break;
            }
            if (iDeviceDataIndexArray != null)
            {
                // Finds the entry in the logging list. iIndex counts only the used slots up to the
                // match, while iNoIndex takes the raw 1-based slot position. Example: [3, -1, 5]
                // with deviceDataIndex 5 gives iIndex 0 at slot 0, skips slot 1, then iIndex 1 at
                // slot 2, where the match sets iNoIndex to 3.
                for (int i = 0; i < iDeviceDataIndexArray.Length; i++)
                {
                    // A slot holding -1 is empty, so it adds to the raw position but not to
                    // iIndex.
                    if (iDeviceDataIndexArray[i] != -1)
                    {
                        iIndex++;
                    }
                    if (iDeviceDataIndexArray[i] == deviceDataIndex)
                    {
                        bLoggingDeviceData = true;
                        // When there is no match, iNoIndex stays 0 and iIndex ends as the number
                        // of used slots minus one.
                        iNoIndex = i + 1;
                        break;
                    }
                }
            }

            EventConditionData[] eventConditionDataArray = null;
            // Only an Event setting fills this array. Because each of these switches picks at most
            // one setting type, only one of the logging, event and report scans can change the
            // counters in a single call.
            switch (settingType)
            {
                case SettingType.Event:
                    eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray;
                    break;
            }
            if (eventConditionDataArray != null)
            {
                // Numbers the entry by counting, in order, every simple condition and every
                // compare-type complex condition that names any device data, up to and including
                // the match. Example: simple conditions naming 2, -1 and 7, with deviceDataIndex
                // 7, give iNoIndex 2 and iIndex 1.
                for (int i = 0; i < eventConditionDataArray.Length; i++)
                {
                    if (eventConditionDataArray[i] != null)
                    {
                        // A simple condition holds one device index. A complex condition holds an
                        // array whose kind is chosen by ComplexType.
                        if (!eventConditionDataArray[i].BComplex)
                        {
                            // The !bEventDeviceData guard stops the counting once the entry is
                            // found. It is needed because a match inside a compare-type complex
                            // condition breaks only the inner loop, so the outer loop keeps
                            // running over later conditions.
                            if (eventConditionDataArray[i].SimpleConditionData != null &&
                                eventConditionDataArray[i].SimpleConditionData.IDeviceDataIndex != -1 &&
                                !bEventDeviceData)
                            {
                                iNoIndex++;
                                iIndex++;
                            }
                            if (eventConditionDataArray[i].SimpleConditionData != null &&
                                eventConditionDataArray[i].SimpleConditionData.IDeviceDataIndex == deviceDataIndex)
                            {
                                bEventDeviceData = true;
                                // This break leaves the outer loop, so no later condition is
                                // examined.
                                break;
                            }
                        }
                        else
                        {
                            // Compare-type complex conditions add to the numbering like simple
                            // ones. Count-type and order-type conditions only set
                            // bEventConditionDeviceData and never change the counters.
                            if (eventConditionDataArray[i].ComplexType == ComplexType.Compare)
                            {
                                for (int j = 0; j < eventConditionDataArray[i].ConditionCompareDataArray.Length; j++)
                                {
                                    if (eventConditionDataArray[i].ConditionCompareDataArray[j] != null)
                                    {
                                        // Null slots in the compare array are skipped. They
                                        // neither add to the count nor match.
                                        if (eventConditionDataArray[i].ConditionCompareDataArray[j].IDeviceDataIndex != -1 &&
                                            !bEventDeviceData)
                                        {
                                            iNoIndex++;
                                            iIndex++;
                                        }
                                        if (eventConditionDataArray[i].ConditionCompareDataArray[j].IDeviceDataIndex == deviceDataIndex)
                                        {
                                            bEventDeviceData = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (eventConditionDataArray[i].ComplexType == ComplexType.Count)
                            {
                                // A count-type condition uses the entry either as its compared
                                // operand or, when it compares against device data, as its target.
                                // ValueChanged conditions use a separate index. Any match ends
                                // only this inner loop.
                                for (int j = 0; j < eventConditionDataArray[i].ConditionCountDataArray.Length; j++)
                                {
                                    ConditionData conditionData = eventConditionDataArray[i].ConditionCountDataArray[j];
                                    if (conditionData != null)
                                    {
                                        if (conditionData.CompareType == CompareType.Compare)
                                        {
                                            if (conditionData.IDeviceDataIndex == deviceDataIndex)
                                            {
                                                bEventConditionDeviceData = true;
                                                break;
                                            }
                                            // The target index is only meaningful when
                                            // CompareTargetType is DeviceData, so a stale target
                                            // index on a constant comparison is not counted as a
                                            // use.
                                            if (conditionData.CompareTargetType == CompareTargetType.DeviceData &&
                                                conditionData.IDeviceDataTargetIndex == deviceDataIndex)
                                            {
                                                bEventConditionDeviceData = true;
                                                break;
                                            }
                                        }
                                        else if (conditionData.CompareType == CompareType.ValueChanged)
                                        {
                                            if (conditionData.IDeviceDataValueChangedIndex == deviceDataIndex)
                                            {
                                                bEventConditionDeviceData = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (eventConditionDataArray[i].ComplexType == ComplexType.Order)
                            {
                                // Order-type conditions are checked like count-type ones. The
                                // difference is that IDeviceDataValueChangedIndex is tested
                                // whatever CompareType is, not only for ValueChanged.
                                for (int j = 0; j < eventConditionDataArray[i].ConditionOrderDataArray.Length; j++)
                                {
                                    ConditionOrderData conditionOrderData = eventConditionDataArray[i].ConditionOrderDataArray[j];
                                    if (conditionOrderData != null)
                                    {
                                        if (conditionOrderData.ConditionData.CompareType == CompareType.Compare)
                                        {
                                            if (conditionOrderData.ConditionData.IDeviceDataIndex == deviceDataIndex)
                                            {
                                                bEventConditionDeviceData = true;
                                                break;
                                            }
                                            if (conditionOrderData.ConditionData.CompareTargetType == CompareTargetType.DeviceData &&
                                                conditionOrderData.ConditionData.IDeviceDataTargetIndex == deviceDataIndex)
                                            {
                                                bEventConditionDeviceData = true;
                                                break;
                                            }
                                        }
                                        // This check sits outside the Compare branch, so it also
                                        // runs for compare-type order conditions.
                                        if (conditionOrderData.ConditionData.IDeviceDataValueChangedIndex == deviceDataIndex)
                                        {
                                            bEventConditionDeviceData = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            ReportLayoutData[] reportLayoutDataArray = null;
            // Only a Report setting has layout data. Here the counting follows the event scan:
            // used layout entries are counted in order up to and including the match.
            switch (settingType)
            {
                case SettingType.Report:
                    reportLayoutDataArray = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportLayoutDataArray;
                    break;
            }
            if (reportLayoutDataArray != null)
            {
                for (int i = 0; i < reportLayoutDataArray.Length; i++)
                {
                    if (reportLayoutDataArray[i] != null)
                    {
                        // A layout entry whose present data index is -1 refers to no device data
                        // and is not counted.
                        if (reportLayoutDataArray[i].PresentDataLayoutData.IDeviceDataIndex != -1)
                        {
                            iNoIndex++;
                            iIndex++;
                        }
                        if (reportLayoutDataArray[i].PresentDataLayoutData.IDeviceDataIndex == deviceDataIndex)
                        {
                            bReportDeviceData = true;
                            break;
                        }
                    }
                }
            }

            // The three condition lists are scanned without a null check, so these helpers must
            // return a list, which may be empty. These scans only set flags and never change the
            // counters.
            List<ConditionData> conditionDataList = GetTriggerConditionDataList(settingType, settingIndex);
            for (int i = 0; i < conditionDataList.Count; i++)
            {
                ConditionData conditionData = conditionDataList[i];
                // A Compare condition uses the entry as its operand, or as its target when the
                // target type is DeviceData. A ValueChanged condition uses its own index. The loop
                // does not break, but once a flag is set it stays true.
                if (conditionData.CompareType == CompareType.Compare)
                {
                    if (conditionData.IDeviceDataIndex == deviceDataIndex)
                    {
                        bEventTriggerContidion = true;
                    }
                    if (conditionData.CompareTargetType == CompareTargetType.DeviceData &&
                        conditionData.IDeviceDataTargetIndex == deviceDataIndex)
                    {
                        bEventTriggerContidion = true;
                    }
                }
                else if (conditionData.CompareType == CompareType.ValueChanged)
                {
                    if (conditionData.IDeviceDataValueChangedIndex == deviceDataIndex)
                    {
                        bEventTriggerContidion = true;
                    }
                }
            }

            // Filter conditions are checked with the same three index tests as the trigger
            // conditions above.
            List<ConditionData> conditionDataList2 = GetFilterConditionDataList(settingType, settingIndex);
            for (int i = 0; i < conditionDataList2.Count; i++)
            {
                ConditionData conditionData = conditionDataList2[i];
                if (conditionData.CompareType == CompareType.Compare)
                {
                    if (conditionData.IDeviceDataIndex == deviceDataIndex)
                    {
                        bEventFilterCondition = true;
                    }
                    if (conditionData.CompareTargetType == CompareTargetType.DeviceData &&
                        conditionData.IDeviceDataTargetIndex == deviceDataIndex)
                    {
                        bEventFilterCondition = true;
                    }
                }
                else if (conditionData.CompareType == CompareType.ValueChanged)
                {
                    if (conditionData.IDeviceDataValueChangedIndex == deviceDataIndex)
                    {
                        bEventFilterCondition = true;
                    }
                }
            }

            // Save conditions are checked with the same three index tests.
            List<ConditionData> conditionDataList3 = GetSaveConditionDataList(settingType, settingIndex);
            for (int i = 0; i < conditionDataList3.Count; i++)
            {
                ConditionData conditionData = conditionDataList3[i];
                if (conditionData.CompareType == CompareType.Compare)
                {
                    if (conditionData.IDeviceDataIndex == deviceDataIndex)
                    {
                        bEventSaveCondition = true;
                    }
                    if (conditionData.CompareTargetType == CompareTargetType.DeviceData &&
                        conditionData.IDeviceDataTargetIndex == deviceDataIndex)
                    {
                        bEventSaveCondition = true;
                    }
                }
                else if (conditionData.CompareType == CompareType.ValueChanged)
                {
                    if (conditionData.IDeviceDataValueChangedIndex == deviceDataIndex)
                    {
                        bEventSaveCondition = true;
                    }
                }
            }

            SaveFileNameData saveFileNameData = null;
            // Finds the save file name settings of the current setting type. saveFileNameData
            // stays null when the save data or its file name part is missing, or when the type has
            // neither.
            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
                    if (loggingSaveData != null && loggingSaveData.SaveFileNameData != null)
                    {
                        saveFileNameData = loggingSaveData.SaveFileNameData;
                    }
                    break;
                case SettingType.Event:
                    EventSaveData eventSaveData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData;
                    if (eventSaveData != null && eventSaveData.SaveFileNameData != null)
                    {
                        saveFileNameData = eventSaveData.SaveFileNameData;
                    }
                    break;
                case SettingType.Report:
                    ReportSaveData reportSaveData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportSaveData;
                    if (reportSaveData != null && reportSaveData.SaveFileNameData != null)
                    {
                        saveFileNameData = reportSaveData.SaveFileNameData;
                    }
                    break;
                // An extended event keeps its save data inside its nested EventSettingData.
                case SettingType.ExEvent:
                    EventSaveData eventSaveData2 = dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData;
                    if (eventSaveData2 != null && eventSaveData2.SaveFileNameData != null)
                    {
                        saveFileNameData = eventSaveData2.SaveFileNameData;
                    }
                    break;
            }

            if (saveFileNameData != null)
            {
                // Only a detailed file name can embed device data. Other name types are never
                // scanned, even when their detail array has entries.
                if (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
                {
                    for (int i = 0; i < saveFileNameData.SaveFileNameDetailDataArray.Length; i++)
                    {
                        if (saveFileNameData.SaveFileNameDetailDataArray[i] != null)
                        {
                            // An entry counts as a use only while it is attached. A detached entry
                            // that still holds the index is ignored.
                            if (saveFileNameData.SaveFileNameDetailDataArray[i].BAttached &&
                                saveFileNameData.SaveFileNameDetailDataArray[i].IDeviceDataIndex == deviceDataIndex)
                            {
                                bSaveFileName = true;
                                break;
                            }
                        }
                    }
                }
            }

            bool bMailContent = false;
            MailContentData mailContentData = null;
            // ExEvent has no case here, so for extended events mailContentData stays null and
            // bMailTransfer stays false.
            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingTransferData loggingTransferData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTransferData;
                    if (loggingTransferData != null && loggingTransferData.MailContentData != null)
                    {
                        // Whether mail sending is on is read together with the content, because
                        // the content is only scanned below when sending is enabled.
                        bMailContent = loggingTransferData.BMailSend;
                        mailContentData = loggingTransferData.MailContentData;
                    }
                    break;
                case SettingType.Event:
                    EventTransferData eventTransferData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventTransferData;
                    if (eventTransferData != null && eventTransferData.MailContentData != null)
                    {
                        bMailContent = eventTransferData.BMailSend;
                        mailContentData = eventTransferData.MailContentData;
                    }
                    break;
                case SettingType.Report:
                    ReportTransferData reportTransferData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTransferData;
                    if (reportTransferData != null && reportTransferData.MailContentData != null)
                    {
                        bMailContent = reportTransferData.BMailSend;
                        mailContentData = reportTransferData.MailContentData;
                    }
                    break;
            }

            if (mailContentData != null)
            {
                // All three conditions must hold: mail sending on, a Detail content type, and BTag
                // set. A detail entry with the index inside disabled mail content does not count
                // as a use.
                if (bMailContent && mailContentData.MailContentType == MailContentType.Detail && mailContentData.BTag)
                {
                    foreach (MailContentDetailData mailContentDetailData in mailContentData.MailContentDetailDataArray)
                    {
                        if (mailContentDetailData != null)
                        {
                            if (mailContentDetailData.BAttached && mailContentDetailData.IDeviceDataIndex == deviceDataIndex)
                            {
                                bMailTransfer = true;
                                break;
                            }
                        }
                    }
                }
            }
            // Only Event settings have this separate event mail block. It is checked with the same
            // send, tag and attached tests as the transfer mail above.
            switch (settingType)
            {
                case SettingType.Event:
                    EventMailData eventMailData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData;
                    if (eventMailData != null && eventMailData.BMailSend && eventMailData.BTag)
                    {
                        foreach (MailContentDetailData mailContentDetailData in eventMailData.MailContentDetailDataArray)
                        {
                            if (mailContentDetailData != null)
                            {
                                if (mailContentDetailData.BAttached && mailContentDetailData.IDeviceDataIndex == deviceDataIndex)
                                {
                                    bEventMail = true;
                                    break;
                                }
                            }
                        }
                    }
                    break;
            }

            // The usage text lists labels in a fixed order. A comma goes before each label except
            // the first. Example: with only the logging and save file name flags set, the text is
            // DeviceDataUseLoggingText, a comma, then DeviceDataUseConditionSaveFileNameText. No
            // flags give an empty string.
            StringBuilder stringBuilder = new StringBuilder();
            if (bLoggingDeviceData)
            {
                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(",");
                }
                stringBuilder.Append(Resources.DeviceDataUseLoggingText);
            }
            if (bEventDeviceData)
            {
                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(",");
                }
                stringBuilder.Append(Resources.DeviceDataUseEventText);
            }
            if (bReportDeviceData)
            {
                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(",");
                }
                stringBuilder.Append(Resources.DeviceDataUseNowText);
            }
            if (bEventConditionDeviceData)
            {
                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(",");
                }
                stringBuilder.Append(Resources.DeviceDataUseConditionEventText);
            }
            if (bEventTriggerContidion)
            {
                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(",");
                }
                // The same trigger use is labelled with a separate resource text when the setting
                // is a report.
                if (settingType != SettingType.Report)
                {
                    stringBuilder.Append(Resources.DeviceDataUseConditionTriggerText);
                }
                else
                {
                    stringBuilder.Append(Resources.DeviceDataUseConditionReportTriggerText);
                }
            }
            if (bEventFilterCondition)
            {
                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(",");
                }
                string str = Resources.DeviceDataUseConditionFilterText;
                // For a Logging setting whose logging type is Trigger, the filter use gets its own
                // trigger-filter label instead of the plain filter text.
                if (settingType == SettingType.Logging)
                {
                    LoggingType loggingType = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.LoggingType;
                    if (loggingType == LoggingType.Trigger)
                    {
                        str = Resources.DeviceDataUseConditionTriggerFilterText;
                    }
                }
                stringBuilder.Append(str);
            }
            if (bEventSaveCondition)
            {
                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(",");
                }
                stringBuilder.Append(Resources.DeviceDataUseConditionSaveText);
            }
            if (bSaveFileName)
            {
                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(",");
                }
                stringBuilder.Append(Resources.DeviceDataUseConditionSaveFileNameText);
            }
            if (bMailTransfer)
            {
                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(",");
                }
                stringBuilder.Append(Resources.DeviceDataUseConditionSaveTransferText);
            }
            if (bEventMail)
            {
                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(",");
                }
                stringBuilder.Append(Resources.DeviceDataUseConditionEventMailText);
            }

            // The next three blocks replace the counters computed above when the entry itself is a
            // Condition, SaveFileName or MailContent device data. Those entries are numbered by
            // their position among device data of the same kind.
            DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
            DeviceDataType deviceDataType = DeviceDataType.None;
            if (deviceDataArray != null)
            {
                // deviceDataIndex indexes the array directly, so it must be within its bounds
                // whenever the array exists. A null element leaves deviceDataType as None and
                // keeps the earlier counters.
                if (deviceDataArray[deviceDataIndex] != null)
                {
                    deviceDataType = deviceDataArray[deviceDataIndex].DeviceDataType;
                    if (deviceDataType == DeviceDataType.Condition)
                    {
                        // Counts the Condition entries from the start up to and including the
                        // target element (compared with ==). Example: types [Condition, Now,
                        // Condition] with target index 2 give iNoIndex 2 and iIndex 1.
                        iNoIndex = 0;
                        iIndex = -1;
                        foreach (DeviceData deviceData in deviceDataArray)
                        {
                            if (deviceData != null)
                            {
                                if (deviceData.DeviceDataType == DeviceDataType.Condition)
                                {
                                    iNoIndex++;
                                    iIndex++;
                                }
                                if (deviceData == deviceDataArray[deviceDataIndex])
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // deviceDataType is read again from the same element, so at most one of these three
            // type blocks can take effect.
            if (deviceDataArray != null)
            {
                if (deviceDataArray[deviceDataIndex] != null)
                {
                    deviceDataType = deviceDataArray[deviceDataIndex].DeviceDataType;
                    if (deviceDataType == DeviceDataType.SaveFileName)
                    {
                        // SaveFileName entries are numbered after all Condition entries. Example:
                        // [Condition, SaveFileName, Condition] with target index 1 counts 2
                        // conditions first, then reaches the target, giving iNoIndex 3 and iIndex
                        // 2.
                        iNoIndex = 0;
                        iIndex = -1;
                        foreach (DeviceData deviceData in deviceDataArray)
                        {
                            if (deviceData != null && deviceData.DeviceDataType == DeviceDataType.Condition)
                            {
                                iNoIndex++;
                                iIndex++;
                            }
                        }
                        // This second pass counts only SaveFileName entries, and it stops at the
                        // target so that later ones are not counted.
                        foreach (DeviceData deviceData in deviceDataArray)
                        {
                            if (deviceData != null)
                            {
                                if (deviceData.DeviceDataType == DeviceDataType.SaveFileName)
                                {
                                    iNoIndex++;
                                    iIndex++;
                                }
                                if (deviceData == deviceDataArray[deviceDataIndex])
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (deviceDataArray != null)
            {
                if (deviceDataArray[deviceDataIndex] != null)
                {
                    deviceDataType = deviceDataArray[deviceDataIndex].DeviceDataType;
                    // MailContent entries are numbered after every Condition and SaveFileName
                    // entry.
                    if (deviceDataType == DeviceDataType.MailContent)
                    {
                        iNoIndex = 0;
                        iIndex = -1;
                        // Example: [Condition, SaveFileName, Condition, MailContent] with target
                        // index 3. This pass counts 3 entries, then the next pass adds the target
                        // itself, giving iNoIndex 4 and iIndex 3.
                        foreach (DeviceData deviceData in deviceDataArray)
                        {
                            if (deviceData != null)
                            {
                                if (deviceData.DeviceDataType == DeviceDataType.Condition ||
                                    deviceData.DeviceDataType == DeviceDataType.SaveFileName)
                                {
                                    iNoIndex++;
                                    iIndex++;
                                }
                            }
                        }
                        foreach (DeviceData deviceData in deviceDataArray)
                        {
                            if (deviceData != null)
                            {
                                if (deviceData.DeviceDataType == DeviceDataType.MailContent)
                                {
                                    iNoIndex++;
                                    iIndex++;
                                }
                                if (deviceData == deviceDataArray[deviceDataIndex])
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // deviceDataType is None when the array is null or the slot is empty. Otherwise it is
            // the type of the entry.
            deviceDataInfo.DeviceDataType = deviceDataType;
            deviceDataInfo.IDeviceDataNo = iNoIndex;
            deviceDataInfo.IDeviceDataIndex = iIndex;
            deviceDataInfo.StrDeviceDataUse = stringBuilder.ToString();

            return deviceDataInfo;
        }

        /// <summary>
        /// アクセス先CPU表示名取得
        /// </summary>
        /// <param name="accessCpuIndex">アクセス先CPU情報インデックス</param>
        /// <returns>アクセス先CPU表示名</returns>
        public static string GetAccessCpuName(int accessCpuIndex)
        {
            // Only slots 0 to 63 are looked up. An index outside that range, or an empty slot,
            // gives null rather than a name.
            if (accessCpuIndex < 0 || accessCpuIndex >= 64)
            {
                return null;
            }
            DataManager dataManager = DataManager.GetInstance();
            AccessCpuData accessCpuData = dataManager.SettingData.SystemSettingData.AccessCpuDataArray[accessCpuIndex];
            if (accessCpuData == null)
            {
                return null;
            }
            // The shown number is 1-based. Slot 0 is formatted with 1 and the CPU name through
            // AccessCpuTitleFormat.
            return String.Format(Resources.AccessCpuTitleFormat, accessCpuIndex + 1, accessCpuData.StrAccessCpuName);
        }

        /// <summary>
        /// データ型表示名取得
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <returns>データ型表示名</returns>
        public static string GetDataTypeText(DataType dataType)
        {
            // Each known data type maps to its own resource text.
            switch (dataType)
            {
                case DataType.Bit:
                    return Resources.DataTypeBitText;
                case DataType.Int:
                    return Resources.DataTypeIntText;
                case DataType.DInt:
                    return Resources.DataTypeDIntText;
                case DataType.Word:
                    return Resources.DataTypeWordText;
                case DataType.DWord:
                    return Resources.DataTypeDWordText;
                case DataType.Real:
                    return Resources.DataTypeRealText;
                case DataType.DReal:
                    return Resources.DataTypeDRealText;
                case DataType.Bcd16:
                    return Resources.DataTypeBcd16Text;
                case DataType.Bcd32:
                    return Resources.DataTypeBcd32Text;
                case DataType.String:
                    return Resources.DataTypeStringText;
                case DataType.Binary:
                    return Resources.DataTypeBinaryText;
            }
            // Any value without a case, such as None, falls through to the none text.
            return Resources.DataTypeNoneText;
        }

        /// <summary>
        /// サイズ表示名取得
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <param name="iSize">サイズ</param>
        /// <returns>サイズ表示名</returns>
        public static string GetSizeText(DataType dataType, int iSize)
        {
            // Only String and Binary take a size, so for all other types iSize is ignored and the
            // none text is returned. Example: String with 32 gives "32".
            if (IsSizeEnabled(dataType))
            {
                return string.Format("{0}", iSize);
            }
            return Resources.SizeTextNone;
        }

        /// <summary>
        /// Gives a device count only for entries of type Now. Any other type, or an empty slot,
        /// yields an empty string.
        /// </summary>
        public static string GetDeviceCountText(SettingType settingType, int settingIndex, int deviceDataIndex)
        {
            // The array is indexed without a null or range check, so the setting must have an
            // array long enough for deviceDataIndex.
            DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
            DeviceData deviceData = deviceDataArray[deviceDataIndex];
            if (deviceData != null && deviceData.DeviceDataType == DeviceDataType.Now)
            {
                return GetDeviceDataDeviceCount(settingType, settingIndex, deviceDataIndex).ToString();
            }
            return "";
        }

        /// <summary>
        /// スケール変換表示名取得
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <param name="scaleTransform">スケール変換</param>
        /// <returns>スケール変換表示名</returns>
        public static string GetScaleTransformText(DataType dataType, ScaleTransform scaleTransform)
        {
            // Only the numeric types listed in IsScaleTransformEnabled show a scale transform.
            // Bit, String, Binary and None show the none text.
            if (IsScaleTransformEnabled(dataType))
            {
                return string.Format("{0}", GetScaleTransform(scaleTransform));
            }
            return Resources.ScaleTransformTextNone;
        }

        /// <summary>
        /// サイズ入力可能判定
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <returns>判定結果(true=入力可能, false=入力不可能)</returns>
        public static bool IsSizeEnabled(DataType dataType)
        {
            // String and Binary are the only types whose size can be entered. Bit and the numeric
            // types have a fixed size.
            switch (dataType)
            {
                case DataType.String:
                case DataType.Binary:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// スケール変換可能判定
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <returns>判定結果(true=可能, false=不可能)</returns>
        public static bool IsScaleTransformEnabled(DataType dataType)
        {
            // The eight numeric types allow scaling. No type is accepted by both this check and
            // IsSizeEnabled, and Bit is accepted by neither.
            switch (dataType)
            {
                case DataType.Int:
                case DataType.DInt:
                case DataType.Word:
                case DataType.DWord:
                case DataType.Real:
                case DataType.DReal:
                case DataType.Bcd16:
                case DataType.Bcd32:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 時刻出力取得
        /// </summary>
        /// <param name="settingType">設定タイプ</param>
        /// <param name="settingIndex">情報インデックス</param>
        /// <param name="fileType">ファイル形式</param>
        /// <returns>時刻出力</returns>
        public static bool GetDateOutput(SettingType settingType, int settingIndex, FileType fileType)
        {
            // The answer is true only when the requested format is turned on for the setting.
            // Setting types other than Logging and Event always give false.
            DataManager dataManager = GetInstance();
            switch (settingType)
            {
                case SettingType.Logging:
                    // For logging, an enabled format returns that format's own date output flag.
                    // Example: Csv with BCsv false returns false whatever
                    // LoggingCsvData.BDateOutput holds.
                    FileTypeData fileTypeData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.FileTypeData;
                    if (fileType == FileType.Csv && fileTypeData.BCsv)
                    {
                        return dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData.BDateOutput;
                    }
                    else if (fileType == FileType.Binary && fileTypeData.BBinary)
                    {
                        return dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingBinaryData.BDateOutput;
                    }
                    break;
                case SettingType.Event:
                    // For events, an enabled format always includes the date, so true is returned
                    // without reading a per-format flag.
                    FileTypeData fileTypeData2 = dataManager.SettingData.EventSettingDataArray[settingIndex].FileTypeData;
                    if (fileType == FileType.Csv && fileTypeData2.BCsv)
                    {
                        return true;
                    }
                    else if (fileType == FileType.Binary && fileTypeData2.BBinary)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// トリガ発生出力取得
        /// </summary>
        /// <param name="settingType">設定タイプ</param>
        /// <param name="settingIndex">情報インデックス</param>
        /// <param name="fileType">ファイル形式</param>
        /// <returns>トリガ発生時出力</returns>
        public static bool GetTriggerOutput(SettingType settingType, int settingIndex, FileType fileType)
        {
            // Only logging settings have a trigger output flag. It is read from the CSV or binary
            // data only when that format is enabled, and every other case returns false.
            DataManager dataManager = GetInstance();
            switch (settingType)
            {
                case SettingType.Logging:
                    FileTypeData fileTypeData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.FileTypeData;
                    if (fileType == FileType.Csv && fileTypeData.BCsv)
                    {
                        return dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData.BTriggerOutput;
                    }
                    else if (fileType == FileType.Binary && fileTypeData.BBinary)
                    {
                        return dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingBinaryData.BTriggerOutput;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// デバイスデータ配列取得
        /// </summary>
        /// <param name="settingType">設定タイプ</param>
        /// <param name="settingIndex">情報インデックス</param>
        /// <returns>デバイスデータ配列</returns>
        public static DeviceData[] GetDeviceDataArray(SettingType settingType, int settingIndex)
        {
            DataManager dataManager = GetInstance();
            DeviceData[] deviceDataArray = null;
            // The lookup is done by AppUtil on the current setting data. Callers in this file
            // treat a null result as no array.
            deviceDataArray = AppUtil.GetDeviceDataArray(dataManager.SettingData, settingType, settingIndex);
            return deviceDataArray;
        }

        /// <summary>
        /// デバイスデータ配列設定
        /// </summary>
        /// <param name="settingType">設定タイプ</param>
        /// <param name="settingIndex">情報インデックス</param>
        /// <param name="deviceDataArray">デバイスデータ配列</param>
        public static void SetDeviceDataArray(SettingType settingType, int settingIndex, DeviceData[] deviceDataArray)
        {
            // Stores the array in the slot that matches the setting type. An empty slot, or a type
            // without a case, is skipped without any error.
            DataManager dataManager = DataManager.GetInstance();
            switch (settingType)
            {
                case SettingType.Logging:
                    if (dataManager.SettingData.LoggingSettingDataArray[settingIndex] != null)
                    {
                        dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray;
                    }
                    break;
                case SettingType.Event:
                    if (dataManager.SettingData.EventSettingDataArray[settingIndex] != null)
                    {
                        dataManager.SettingData.EventSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray;
                    }
                    break;
                case SettingType.Report:
                    if (dataManager.SettingData.ReportSettingDataArray[settingIndex] != null)
                    {
                        dataManager.SettingData.ReportSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray;
                    }
                    break;
                // An extended event keeps its device data inside its nested EventSettingData.
                case SettingType.ExEvent:
                    if (dataManager.SettingData.ExEventSettingDataArray[settingIndex] != null)
                    {
                        dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.DeviceDataArray = deviceDataArray;
                    }
                    break;
            }
        }

        /// <summary>
        /// 取得ファイル形式データ取得
        /// </summary>
        /// <param name="settingType">設定タイプ</param>
        /// <param name="settingIndex">情報インデックス</param>
        /// <returns>取得ファイル形式データ</returns>
        public static FileTypeData GetFileTypeData(SettingType settingType, int settingIndex)
        {
            DataManager dataManager = GetInstance();
            // Report and any other type without an assignment get this newly constructed default.
            // Logging and Event return the FileTypeData stored in the setting.
            FileTypeData fileTypeData = new FileTypeData();
            switch (settingType)
            {
                case SettingType.Logging:
                    fileTypeData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.FileTypeData;
                    break;
                case SettingType.Event:
                    fileTypeData = dataManager.SettingData.EventSettingDataArray[settingIndex].FileTypeData;
                    break;
                case SettingType.Report:
                    break;
            }
            return fileTypeData;
        }

        /// <summary>
        /// デバイスデータ置換
        /// </summary>
        /// <param name="settingType">設定タイプ</param>
        /// <param name="settingIndex">情報インデックス</param>
        /// <param name="deviceReplaceInfo">デバイス置換情報</param>
        /// <returns>置換件数</returns>
        public static int ReplaceDeviceData(SettingType settingType, int settingIndex, DeviceReplaceInfo deviceReplaceInfo)
        {
            // The result is the number of entries changed. An entry changed by several replacement
            // rules is still counted once. No array gives 0, and nothing is written back.
            int iCount = 0;
            DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
            if (deviceDataArray == null)
            {
                return iCount;
            }
            for (int i = 0; i < deviceDataArray.Length; i++)
            {
                if (deviceDataArray[i] != null)
                {
                    // Only entries not linked to a label, and read through the access CPU named in
                    // the replace info, are candidates.
                    if (deviceDataArray[i].LabelRelationData.LabelRelationType == LabelRelationType.None)
                    {
                        DeviceData deviceData = deviceDataArray[i];
                        if (deviceData.IAccessCpuIndex == deviceReplaceInfo.IAccessCpuIndex)
                        {
                            DeviceInfo deviceInfo;
                            // An entry whose start device gives no format from GetDeviceInfo is
                            // left unchanged.
                            GetDeviceInfo(deviceData.StrDeviceStart, out deviceInfo);

                            if (!string.IsNullOrEmpty(deviceInfo.StrDeviceFormat))
                            {
                                bool bReplaceFlg = false;
                                // strDevice is taken once, so each replacement rule is tested
                                // against the original device string. When several rules match,
                                // the last matching one decides the final value.
                                string strDevice = deviceData.StrDeviceStart;
                                foreach (DeviceReplaceDetailInfo deviceReplaceDetailInfo in deviceReplaceInfo.DeviceReplaceDetailInfoArray)
                                {
                                    if (deviceReplaceDetailInfo != null)
                                    {
                                        // A non-empty result from GetReplaceDeviceData means this
                                        // rule matched and supplies the new device code.
                                        string deviceCode = GetReplaceDeviceData(strDevice, deviceReplaceDetailInfo);
                                        if (!string.IsNullOrEmpty(deviceCode))
                                        {
                                            deviceData.StrDeviceStart = deviceCode;
                                            // For Event and Now entries the data name follows the
                                            // device string, so it is overwritten with the new
                                            // code. Other types keep their names.
                                            if (deviceData.DeviceDataType == DeviceDataType.Event || deviceData.DeviceDataType == DeviceDataType.Now)
                                            {
                                                deviceData.StrDataName = deviceData.StrDeviceStart;
                                            }
                                            deviceDataArray[i] = deviceData;
                                            bReplaceFlg = true;
                                        }
                                    }
                                }
                                if (bReplaceFlg)
                                {
                                    iCount++;
                                }
                            }
                        }
                    }
                }
            }
            // The whole array is written back through SetDeviceDataArray, even when nothing was
            // replaced.
            SetDeviceDataArray(settingType, settingIndex, deviceDataArray);
            return iCount;
        }
    }
}
