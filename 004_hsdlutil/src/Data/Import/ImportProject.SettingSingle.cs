/*
 * Checks one destination event setting during an import and, on the first problem found in a
 * stage, shows an error message box to owner and makes the check return false.
 * CheckEventSettingForSingle runs its stages in a fixed order: the high-speed interval CPU index
 * rule, the event name, each device data entry (sorted by where it is used), each event condition
 * entry, the detailed mail subject and body, and the event mail title, header and footer. The
 * stages read the shared fields destination, source, batch, owner and CLASS_CODE. The first two
 * stages run unconditionally, so both can show a message before false is returned; each later
 * stage runs only while the result is still true. IsUsePresentData separately reports whether a
 * report's present-data layout refers to a given device data slot.
 */
#region

using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtilBase;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    internal partial class ImportProject
    {
        #region | private method |
        /// <summary>
        /// Returns true only when every check passes for the event at indexOfDestination in
        /// destination.EventSettingDataArray; any failure shows one message box for that stage and
        /// returns false.
        /// </summary>
        private bool CheckEventSettingForSingle(int indexOfDestination)
        {
            // The index is used directly on the array, so a value outside its bounds throws rather
            // than failing the check.
            Detail.EventSettingData destinationEsd = this.destination.EventSettingDataArray[indexOfDestination];
            // Starts true and is set false by the first failing check; later stages test it before
            // running, which is how one failure stops the remaining stages.
            bool result = true;

            // IA接続CPUインデックスチェック
            if (destinationEsd.EventIntervalData.EventIntervalType == EventIntervalType.HighSpeed)
            {
                // Only runs for HighSpeed intervals; every non-null device data slot must have
                // IAccessCpuIndex equal to 0, and null slots are skipped.
                for (int iDeviceDataIndex = 0; iDeviceDataIndex < destinationEsd.DeviceDataArray.Length; iDeviceDataIndex++)
                {
                    Detail.DeviceData dd = destinationEsd.DeviceDataArray[iDeviceDataIndex];
                    if (dd != null)
                    {
                        // A non-zero CPU index is rejected under high-speed sampling; the break
                        // below reports only the first such slot.
                        if (dd.IAccessCpuIndex != 0)
                        {
                            // Builds a one-based, two-digit label, e.g. index 0 with event name
                            // "Ev" gives "01:Ev"; index 99 gives "100:Ev" because d2 is only a
                            // minimum width.
                            string loadTargetLocText = string.Format("{0:d2}:{1}", indexOfDestination + 1, destinationEsd.StrEventName);
                            // The use location of this device data slot gives the path text placed
                            // before the quoted CPU index setting name.
                            UseLocationDeviceDataInformation udldi = GetUseLocationOfDeviceData(destinationEsd, iDeviceDataIndex);
                            string loadTargetDataLocText = udldi.StrLocation + Resources.ImportText_Loc_Part_Text + GetAddQuoteStringOfSetting(Resources.CompareText_IAccessCpuIndex);
                            // The message also names the event in the source project, so batch
                            // maps the destination index back to the source index used for
                            // logging.
                            int indexSourceForLog = batch.GetDestinationIndexToSourceIndexForEventLogging(indexOfDestination);
                            // The mapped index is used directly on source.EventSettingDataArray,
                            // so it must be within that array's bounds.
                            string sourceEventName = source.EventSettingDataArray[indexSourceForLog].StrEventName;
                            // Same one-based "NN:name" form as the destination label, but built
                            // from the source index and source event name.
                            string baseSettingDataIndexText = string.Format("{0:d2}:{1}", indexSourceForLog + 1, sourceEventName);
                            // The format resource receives three arguments in order: destination
                            // event label, setting location inside it, and source event label.
                            string msg = string.Format(Resources.ImportText_ImportFailed_HighSpeedSampNotOwnStationOfEventMessage, loadTargetLocText, loadTargetDataLocText, baseSettingDataIndexText);
                            // Every error in this method is raised the same way: error icon,
                            // CLASS_CODE narrowed to ushort, 0, and the composed message.
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                            ctrlError.ShowMessageBox(owner);
                            result = false;
                            // Stops scanning after the first offending slot, so only one message
                            // box is shown for this stage.
                            break;
                        }
                    }
                }
            }

            // イベント名チェック
            if (!CheckStringAndUpdateOfCodepade(destinationEsd.StrEventName))
            {
                // Each message carries a location path built as a list of segments, most of them
                // quoted setting names; GetSettingLocationText turns the list into the text passed
                // to the format resource.
                List<string> accessCpuLocTexts = new List<string>();
                accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                // GetAccessCpuLocText receives the destination index and event name so the path
                // identifies which event setting holds the failing string.
                accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrEventSettingDataName));
                // This same format resource is used for every string check below; only the
                // location path differs between them.
                string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                ctrlError.ShowMessageBox(owner);
                result = false;
            }
            // デバイスデータの使用チェック
            if (result)
            {
                // Device data checks run only if the earlier stages passed; null slots are skipped
                // and the loop breaks at the first failure.
                for (int iDeviceDataIndex = 0; iDeviceDataIndex < destinationEsd.DeviceDataArray.Length; iDeviceDataIndex++)
                {
                    Detail.DeviceData dd = destinationEsd.DeviceDataArray[iDeviceDataIndex];
                    if (dd != null)
                    {
                        // Each of these three lookups is treated as "not used" when it returns -1;
                        // their combination selects which strings of the slot are checked.
                        int savedFileNameIndex = IsDeviceDataUsedAtSavedFileNameAddData(destinationEsd, iDeviceDataIndex);
                        int mailTextOrSubjectIndex = IsDeviceDataUsedAtMailTextOrSubjectAddData(destinationEsd, iDeviceDataIndex);
                        // All three are evaluated for every non-null slot before any branch is
                        // chosen.
                        int noticeMailOrSubjectIndex = IsDeviceDataUsedAtNoticeMailOrSubjectAddData(destinationEsd, iDeviceDataIndex);
                        // イベントログ出力データの場合
                        if ((savedFileNameIndex == -1) && (mailTextOrSubjectIndex == -1) && (noticeMailOrSubjectIndex == -1))
                        {
                            // 文字列のコードページを更新
                            StringCheckForDevicedataResultType checkResult = CheckStringAndUpdateOfCodepadeForDevicedata(destinationEsd, iDeviceDataIndex);
                            // NONE is the only passing result; any other value selects which
                            // setting names are appended to the location path below.
                            if(checkResult != StringCheckForDevicedataResultType.NONE)
                            {
                                string msg = "";
                                // The path for a device data failure is: event setting data, this
                                // event, then the slot's own use location.
                                UseLocationDeviceDataInformation udldi = GetUseLocationOfDeviceData(destinationEsd, iDeviceDataIndex);
                                List<string> accessCpuLocTexts = new List<string>();
                                accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                                accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                                accessCpuLocTexts.Add(udldi.StrLocation);

                                // DATANAME_ERROR adds the data name; the two bit results add the
                                // output type path ending in the On or Off text; any other value
                                // adds nothing, so the path ends at the slot location.
                                switch (checkResult)
                                {
                                    case StringCheckForDevicedataResultType.DATANAME_ERROR:
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrDataName));
                                        break;
                                    case StringCheckForDevicedataResultType.OUTPUTTYPE_BIT_ON_ERROR:
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_OutputTypeData));
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutput));
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputSpecfiy));
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputTypeOn));
                                        break;
                                    case StringCheckForDevicedataResultType.OUTPUTTYPE_BIT_OFF_ERROR:
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_OutputTypeData));
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutput));
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputSpecfiy));
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputTypeOff));
                                        break;
                                    default:
                                        break;
                                }
                                
                                // One message covers all three result kinds; they differ only in
                                // the trailing segments added by the switch.
                                msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                                ctrlError.ShowMessageBox(owner);
                                result = false;
                            }
                        }
                        // 添付ファイル名の保存データの場合
                        else if ((savedFileNameIndex != -1) && (mailTextOrSubjectIndex == -1) && (noticeMailOrSubjectIndex == -1))
                        {
                            // データ名のコードページを更新
                            if (!CheckStringAndUpdateOfCodepadeForDevicedataName(destinationEsd, iDeviceDataIndex))
                            {
                                // Reached when the slot is used only in the saved file name; only
                                // the data name string is checked for it.
                                UseLocationDeviceDataInformation udldi = GetUseLocationOfDeviceData(destinationEsd, iDeviceDataIndex);
                                List<string> accessCpuLocTexts = new List<string>();
                                accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                                accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                                accessCpuLocTexts.Add(udldi.StrLocation);
                                // The data name is the last path segment, matching the
                                // DATANAME_ERROR case above.
                                accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrDataName));
                                string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                                ctrlError.ShowMessageBox(owner);
                                result = false;
                            }
                        }
                        else if (savedFileNameIndex == -1)
                        {
                            // Reaching this branch means at least one of the two mail lookups
                            // matched while the saved file name did not.
                            if ((mailTextOrSubjectIndex != -1) || (noticeMailOrSubjectIndex != -1))
                            {
                                //デバイスデータ
                                List<string> accessCpuLocTexts = new List<string>();
                                // The shared path prefix is built before the checks so the data
                                // name, On text and Off text failures all extend the same list;
                                // since each later check runs only while result is true, at most
                                // one failure appends to it.
                                accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                                accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                                // データ名のコードページを更新
                                if (!CheckStringAndUpdateOfCodepadeForDevicedataName(destinationEsd, iDeviceDataIndex))
                                {
                                    // The slot location is added only when a check fails, so it
                                    // appears once in the path.
                                    UseLocationDeviceDataInformation udldi = GetUseLocationOfDeviceData(destinationEsd, iDeviceDataIndex);
                                    accessCpuLocTexts.Add(udldi.StrLocation);
                                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrDataName));
                                    string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                                    ctrlError.ShowMessageBox(owner);
                                    result = false;
                                }
                                // The On and Off texts are checked only for Bit data whose
                                // BitOutputType is Default, and only after the data name passed.
                                if((result == true) && (dd.DataType == DataType.Bit) && (dd.OutputTypeData.BitOutputType == BitOutputType.Default))
                                {
                                    // オン時文字列をコードページ更新
                                    if (!CheckStringAndUpdateOfCodepade(dd.OutputTypeData.StrOn))
                                    {
                                        // The path for an On text failure runs through output
                                        // type, bit output, bit output specify, then the On
                                        // setting name.
                                        UseLocationDeviceDataInformation udldi = GetUseLocationOfDeviceData(destinationEsd, iDeviceDataIndex);
                                        accessCpuLocTexts.Add(udldi.StrLocation);
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_OutputTypeData));
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutput));
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputSpecfiy));
                                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputTypeOn));
                                        string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                                        ctrlError.ShowMessageBox(owner);
                                        result = false;
                                    }
                                    // The Off text is checked only if the On text passed, so at
                                    // most one of the two messages appears.
                                    if (result == true)
                                    {
                                        // オフ時文字列をコードページ更新
                                        if (!CheckStringAndUpdateOfCodepade(dd.OutputTypeData.StrOff))
                                        {
                                            // Same path as the On text case, ending in the Off
                                            // setting name instead.
                                            UseLocationDeviceDataInformation udldi = GetUseLocationOfDeviceData(destinationEsd, iDeviceDataIndex);
                                            accessCpuLocTexts.Add(udldi.StrLocation);
                                            accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_OutputTypeData));
                                            accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutput));
                                            accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputSpecfiy));
                                            accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputTypeOff));
                                            string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                                            ctrlError.ShowMessageBox(owner);
                                            result = false;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The remaining combination is a slot used in the saved file name and
                            // in at least one mail use; it records assertion information with
                            // DataManager instead of showing a message, and result stays true.
                            GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(
                                new Detail.AssertInfo(this.ToString(), "CheckEventSettingForSingle",
                                "Data string multi lang check",
                                "device data manage error"));
                        }
                        // Ends the device loop at the first failing slot; later slots and stages
                        // are not checked.
                        if (!result)
                        {
                            break;
                        }
                    }
                }
            }

            // イベント判定データチェック
            if (result)
            {
                // Event condition checks run only if every earlier stage passed; null entries are
                // skipped, and the loop breaks on the first failure.
                for (int iEventConditionDataArray = 0; iEventConditionDataArray < destinationEsd.EventConditionDataArray.Length; iEventConditionDataArray++)
                {
                    // For each entry the event name is checked first, then the occurrence comment,
                    // then the restoration comment when it applies.
                    Detail.EventConditionData ecd = destinationEsd.EventConditionDataArray[iEventConditionDataArray];
                    if (ecd != null)
                    {
                        // イベント名
                        if (!CheckStringAndUpdateOfCodepade(ecd.StrEventName))
                        {
                            // The path names both the owning event and the condition entry, each
                            // labelled by GetAccessCpuLocText with its own index.
                            List<string> accessCpuLocTexts = new List<string>();
                            accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                            accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                            accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventConditionDataArray));
                            // The condition entry's own array index and event name label it, the
                            // same way the owning event is labelled.
                            accessCpuLocTexts.Add(GetAccessCpuLocText(iEventConditionDataArray, ecd.StrEventName));
                            accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrEventSettingDataEventName));
                            string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                            ctrlError.ShowMessageBox(owner);
                            result = false;
                            // Leaves the condition loop at once, so no later entries are checked.
                            break;
                        }
                        // The occurrence comment is checked only when the condition's event name
                        // passed.
                        if (result)
                        {
                            // 発生コメント
                            if (!CheckStringAndUpdateOfCodepade(ecd.StrOccurrenceComment))
                            {
                                // The path ends with the event setting comment group followed by
                                // the occurrence comment setting.
                                List<string> accessCpuLocTexts = new List<string>();
                                accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                                accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                                accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventConditionDataArray));
                                accessCpuLocTexts.Add(GetAccessCpuLocText(iEventConditionDataArray, ecd.StrEventName));
                                accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingComment));
                                accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrOccurrenceComment));
                                string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                                ctrlError.ShowMessageBox(owner);
                                result = false;
                                // Leaves the condition loop at the first failing comment.
                                break;
                            }
                        }
                        // The restoration comment is examined only when both earlier strings of
                        // this entry passed.
                        if (result)
                        {
                            // 復旧時コメント
                            if (GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.IsEventConditionLevel(ecd))
                            {
                                if (!CheckStringAndUpdateOfCodepade(ecd.StrRestorationComment))
                                {
                                    // The path is the same as for the occurrence comment except
                                    // for the final restoration comment segment.
                                    List<string> accessCpuLocTexts = new List<string>();
                                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                                    accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventConditionDataArray));
                                    accessCpuLocTexts.Add(GetAccessCpuLocText(iEventConditionDataArray, ecd.StrEventName));
                                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingComment));
                                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrRestorationComment));
                                    string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                                    ctrlError.ShowMessageBox(owner);
                                    result = false;
                                    // Leaves the condition loop after the first restoration
                                    // comment failure.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // 添付ファイルメール/Eメール件名本文チェック
            if ((result) && (destinationEsd.EventTransferData.BMailSend) && (destinationEsd.EventTransferData.MailContentData.MailContentType == MailContentType.Detail))
            {
                // Mail subject and body are checked only when BMailSend is set and the mail
                // content type is Detail; the subject is checked first.
                if (!CheckStringAndUpdateOfCodepade(destinationEsd.EventTransferData.MailContentData.StrTitle))
                {
                    // The path walks through event save data, file change setting, transfer data,
                    // mail send and detailed content down to the subject.
                    List<string> accessCpuLocTexts = new List<string>();
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                    accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveData));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveDataFileChangeSetting));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventTransferData));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_MailSend));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventMailSend));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EmailContentSetting));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_Detailed));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_Subject));
                    string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                    ctrlError.ShowMessageBox(owner);
                    result = false;
                }
                // The body is checked only when the subject passed, so at most one message appears
                // for this stage.
                if (result)
                {
                    // The body path is the same as the subject path except its last segment.
                    if (!CheckStringAndUpdateOfCodepade(destinationEsd.EventTransferData.MailContentData.StrBody))
                    {
                        List<string> accessCpuLocTexts = new List<string>();
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                        accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveData));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveDataFileChangeSetting));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventTransferData));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_MailSend));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventMailSend));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EmailContentSetting));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_Detailed));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_Text));
                        string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                        ctrlError.ShowMessageBox(owner);
                        result = false;
                    }
                }
            }

            // Eメールファイルメールデータチェック
            if ((result) && (destinationEsd.EventMailData.BMailSend))
            {
                // Event mail strings are checked only when EventMailData.BMailSend is set; title,
                // header and footer are checked in that order, each only while result is still
                // true.
                if (!CheckStringAndUpdateOfCodepade(destinationEsd.EventMailData.StrMailTitle))
                {
                    // The path goes through event mail, mail data setting and the send flag down
                    // to the title setting.
                    List<string> accessCpuLocTexts = new List<string>();
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                    accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMail));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailDataSetting));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventDataMailSend));
                    accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrEventDataMailTitle));
                    string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                    ctrlError.ShowMessageBox(owner);
                    result = false;
                }
                if (result)
                {
                    // The header is checked only when the title passed.
                    if (!CheckStringAndUpdateOfCodepade(destinationEsd.EventMailData.StrMailHeader))
                    {
                        // Same path as the title case, ending in the header setting name.
                        List<string> accessCpuLocTexts = new List<string>();
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                        accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMail));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailDataSetting));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventDataMailSend));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrEventDataMailHeader));
                        string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                        ctrlError.ShowMessageBox(owner);
                        result = false;
                    }
                }
                if (result)
                {
                    // The footer is checked last, only when title and header both passed.
                    if (!CheckStringAndUpdateOfCodepade(destinationEsd.EventMailData.StrMailFooter))
                    {
                        // Same path as the title case, ending in the footer setting name.
                        List<string> accessCpuLocTexts = new List<string>();
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
                        accessCpuLocTexts.Add(GetAccessCpuLocText(indexOfDestination, destinationEsd.StrEventName));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMail));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailDataSetting));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventDataMailSend));
                        accessCpuLocTexts.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrEventDataMailFooter));
                        string msg = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(accessCpuLocTexts));
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)CLASS_CODE, 0, msg);
                        ctrlError.ShowMessageBox(owner);
                        result = false;
                    }
                }
            }

            // True only if no stage cleared the result; a false value means at least one message
            // box has already been shown.
            return result;
        }

        /// <summary>
        /// レポート設定より、現在値データが使用されているか判定。
        /// </summary>
        /// <param name="rsd">処理対象レポート設定</param>
        /// <param name="iDeviceDataIndex">デバイスデータ配列index</param>
        /// <returns>true:使用している false:使用していない</returns>
        private bool IsUsePresentData(Detail.ReportSettingData rsd, int iDeviceDataIndex)
        {
            // Stays false unless a matching layout entry is found.
            bool result = false;
            // A null device data slot returns false without scanning the layout array.
            if (rsd.DeviceDataArray[iDeviceDataIndex] != null)
            {
                // Scans report layouts in order and stops at the first match.
                for (int iReportLayoutDataArrayIndex = 0; iReportLayoutDataArrayIndex < rsd.ReportLayoutDataArray.Length; iReportLayoutDataArrayIndex++)
                {
                    Detail.ReportLayoutData rld = rsd.ReportLayoutDataArray[iReportLayoutDataArrayIndex];
                    // A match needs a non-null layout of type PresentData whose present-data
                    // layout points at the same slot; e.g. with iDeviceDataIndex 3, a PresentData
                    // layout with IDeviceDataIndex 3 matches and one with 2 does not.
                    if ((rld != null) && (rld.ReportSettingType == ReportSettingType.PresentData) && (rld.PresentDataLayoutData.IDeviceDataIndex == iDeviceDataIndex))
                    {
                        result = true;
                        // One match is enough, so the scan stops here.
                        break;
                    }
                }
            }
            // False both for a null slot and for a slot no PresentData layout refers to.
            return result;
        }

        #endregion
    }

}
