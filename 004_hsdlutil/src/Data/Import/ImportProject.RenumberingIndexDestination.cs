/*
 * Rewrites, in place, the access CPU, FTP destination and mail group indexes held by one logging
 * setting of the destination project so that they use destination numbering instead of source
 * numbering. Each stored index is passed to a lookup helper that returns the matching destination
 * index, or -1 when that source entry was not selected. On -1, an error box built from the source
 * entry's name and the setting's location path is shown to owner, and the method returns false.
 * Device access CPUs are handled first, then the three FTP indexes, then the three mail group
 * indexes, and each stage runs only while nothing has failed. Indexes rewritten before a failure
 * keep their new values, and the stored values must still be source indexes when this runs, so
 * calling it twice on the same setting would look them up a second time.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
  /// <summary>インポートするプロジェクトを管理する </summary>
  internal partial class ImportProject
  {
    /// <summary>
    /// 先プロジェクトのログ設定データのアクセスCPU、FTP宛先、メールグループのインデックスを変換する
    /// </summary>
    /// <param name="indexOfDestination">先プロジェクトのログ設定データのインデックス</param>
    /// <returns>変換に成功した場合true</returns>
    private bool RenumberingIndexOfDestinationForLogging(int indexOfDestination)
    {
      // 変換対象のログ設定を取得
      LoggingSettingData loggingSettingData = this.destination.LoggingSettingDataArray[indexOfDestination];

      // Starts true and becomes false at the first unmatched reference. Every later stage checks
      // it, so one call shows at most one error box.
      bool result = true;

      // Visits every device slot of the logging setting in order. The break below stops at the
      // first access CPU that has no destination index.
      for (int i = 0; i < loggingSettingData.DeviceDataArray.Length; i++)
      {
        DeviceData device = loggingSettingData.DeviceDataArray[i];

        // Empty device slots hold no reference and are left untouched.
        if (device == null) { continue; }

        // This is still a source-project index. Besides being looked up, it indexes the source
        // AccessCpuDataArray to build the error text, so it must be valid there.
        int index = device.IAccessCpuIndex;
        // Receives the destination index, or -1 when the source access CPU was not selected.
        int number;

        // このアクセスCPUが選択されていたら、そのインデックスを取得
        number = this.GetAccessCpuIndexOfDestinationFromIndexOfSource(index);

        // このアクセスCPUが選択されていない場合はエラー
        if (number == -1)
        {

          // The "{0}" format only turns the source access CPU name into a string; a null name
          // formats as an empty string.
          string sourceDestinationSettingName
          = string.Format("{0}",
                    this.source.SystemSettingData
                                .AccessCpuDataArray[index].StrAccessCpuName
                    );

          // Uses the device's slot position i to find where in the logging setting this device is
          // used; its StrLocation becomes part of the error path.
          UseLocationDeviceDataInformation locationInfo = GetUseLocationOfDeviceData(loggingSettingData, i);

          // Builds the location path from four parts joined by ImportText_Loc_Part_Text: the
          // quoted logging setting label, the logging entry's text, the device location, and the
          // quoted access CPU index label.
          string destinationSettingName
          = GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSettingData)
            + Resources.ImportText_Loc_Part_Text
            + GetAccessCpuLocText(indexOfDestination, loggingSettingData.StrLoggingName)
            + Resources.ImportText_Loc_Part_Text
            + locationInfo.StrLocation
            + Resources.ImportText_Loc_Part_Text
            + GetAddQuoteStringOfSetting(Resources.CompareText_IAccessCpuIndex);

          // The zero-based index is shown one-based and padded to two digits. For example, source
          // index 4 with name "N" gives "05:N", and index 11 gives "12:N".
          string lastMessage
                = string.Format("{0:d2}:{1}",
                        index + 1,
                        this.source.SystemSettingData
                                    .AccessCpuDataArray[index].StrAccessCpuName
                                    );


          // The access CPU message takes three arguments: the source CPU name, the location path
          // in the destination, and the numbered label.
          string errorString = string.Format(Resources.ImportText_ImportFailed_AccessCpuNotFoundMessage,
                      sourceDestinationSettingName, destinationSettingName, lastMessage);
          // Error icon, this class's CLASS_CODE and detail code 0; the same construction is used
          // for every failure in this method.
          CtrlError err = new CtrlError(GuiIconIdType.Error,
                                                  CLASS_CODE, 0, errorString);
          err.ShowMessageBox(owner);

          // The failure is recorded before leaving the loop so that the FTP and mail stages are
          // skipped.
          result = false;
          // Devices after this one keep their source indexes, and devices before it keep the
          // destination indexes already written.
          break;
        }
        // Written only after a successful lookup, replacing the source index in the destination's
        // device data.
        device.IAccessCpuIndex = number;
      }
      // The FTP stage runs only if every device access CPU was renumbered.
      if (result)
      {
        // FTP転送先（FTPデータ1）のインデックス
        LoggingTransferData loggingTransferData = loggingSettingData.LoggingTransferData;
        // The FTP indexes are only looked up when FTP transfer is enabled. When it is disabled,
        // all three keep their current values whatever they are.
        if (loggingTransferData.BFtpTransfer)
        {
          // -1 marks an unused FTP slot; it is neither looked up nor changed.
          if (loggingTransferData.IFtpDataIndex1 != -1)
          {
            int index = loggingTransferData.IFtpDataIndex1;
            int number;

            // このFTP宛先が選択されていたら、そのインデックスを取得
            number = this.GetFtpIndexOfDestinationFromIndexOfSource(index);

            // このFTP宛先が選択されていない場合はエラー
            if (number == -1)
            {
              // The location path is passed as a list of parts to GetSettingLocationText. Unlike
              // the access CPU and mail messages, the FTP message gets only this path and no
              // source name or number.
              List<string> buffer = new List<string>();
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSettingData));
              buffer.Add(GetAccessCpuLocText(indexOfDestination, loggingSettingData.StrLoggingName));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveDataFileChangeSetting));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingTransferData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_FtpTransfer));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BFtpTransfer));
              // The last part names the FTP slot that failed; it is the only part that differs
              // between the three FTP checks.
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IFtpDataIndex1));
              string errorString = string.Format(Resources.ImportText_ImportFailed_FtpDestNotFoundMessage,
                                          GetSettingLocationText(buffer));
              CtrlError err = new CtrlError(GuiIconIdType.Error,
                                                      CLASS_CODE, 0, errorString);
              err.ShowMessageBox(owner);
              // There is no break here. The result check on each later block stops further lookups
              // and error boxes.
              result = false;
            }
            else
            {
              // Replaces the first FTP slot's source index with the destination index.
              loggingTransferData.IFtpDataIndex1 = number;
            }
          }
          // Checked only if slot 1 succeeded or was unused, so a failure in slot 1 leaves slots 2
          // and 3 unchanged.
          if (result && loggingTransferData.IFtpDataIndex2 != -1)
          {
            int index = loggingTransferData.IFtpDataIndex2;
            int number;

            // このFTP宛先が選択されていたら、そのインデックスを取得
            number = this.GetFtpIndexOfDestinationFromIndexOfSource(index);

            // このFTP宛先が選択されていない場合はエラー
            if (number == -1)
            {
              List<string> buffer = new List<string>();
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSettingData));
              buffer.Add(GetAccessCpuLocText(indexOfDestination, loggingSettingData.StrLoggingName));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveDataFileChangeSetting));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingTransferData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_FtpTransfer));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BFtpTransfer));
              // Only this part differs from the slot 1 path, so the message points at the second
              // FTP slot.
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IFtpDataIndex2));
              string errorString = string.Format(Resources.ImportText_ImportFailed_FtpDestNotFoundMessage,
                                          GetSettingLocationText(buffer));
              CtrlError err = new CtrlError(GuiIconIdType.Error,
                                                      CLASS_CODE, 0, errorString);
              err.ShowMessageBox(owner);
              result = false;
            }
            else
            {
              // Replaces the second FTP slot's source index with the destination index.
              loggingTransferData.IFtpDataIndex2 = number;
            }
          }
          // Same gating as slot 2: runs only if nothing has failed and the slot is in use.
          if (result && loggingTransferData.IFtpDataIndex3 != -1)
          {
            int index = loggingTransferData.IFtpDataIndex3;
            int number;

            // このFTP宛先が選択されていたら、そのインデックスを取得
            number = this.GetFtpIndexOfDestinationFromIndexOfSource(index);

            // このFTP宛先が選択されていない場合はエラー
            if (number == -1)
            {
              List<string> buffer = new List<string>();
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSettingData));
              buffer.Add(GetAccessCpuLocText(indexOfDestination, loggingSettingData.StrLoggingName));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveDataFileChangeSetting));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingTransferData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_FtpTransfer));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BFtpTransfer));
              // Only this part differs from the slot 1 path, so the message points at the third
              // FTP slot.
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IFtpDataIndex3));
              string errorString = string.Format(Resources.ImportText_ImportFailed_FtpDestNotFoundMessage,
                                          GetSettingLocationText(buffer));
              CtrlError err = new CtrlError(GuiIconIdType.Error,
                                                      CLASS_CODE, 0, errorString);
              err.ShowMessageBox(owner);
              result = false;
            }
            else
            {
              // Replaces the third FTP slot's source index with the destination index.
              loggingTransferData.IFtpDataIndex3 = number;
            }
          }
        }
      }
      // The mail stage runs only if the device and FTP stages both succeeded. When FTP transfer is
      // disabled, the FTP stage cannot fail.
      if (result)
      {
        // Reads the same transfer data again for the mail group indexes.
        LoggingTransferData loggingTransferData = loggingSettingData.LoggingTransferData;
        // The mail group indexes are only renumbered when mail sending is enabled. When it is
        // disabled, they keep their current values.
        if (loggingTransferData.BMailSend)
        {
          // -1 marks an unused mail group slot and is skipped.
          if (loggingTransferData.IMailDetailDataIndex1 != -1)
          {
            int index = loggingTransferData.IMailDetailDataIndex1;
            int number;

            // このメールグループが選択されていたら、そのインデックスを取得
            number = this.GetMailtargetIndexOfDestinationFromIndexOfSource(index);

            // このメールグループが選択されていない場合はエラー
            if (number == -1)
            {
              // The source group's name is read before the error is built, so the index must be
              // valid in the source MailDetailDataArray.
              string sourceDestinationSettingName
                        = string.Format("{0}",
                                this.source.SystemSettingData
                                            .MailData.MailDetailDataArray[index].StrGroupName
                                            );

              // The path runs through the logging entry, the save and transfer settings, and ends
              // at the failing mail slot. It fills the message's second argument.
              List<string> buffer = new List<string>();
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSettingData));
              buffer.Add(GetAccessCpuLocText(indexOfDestination, loggingSettingData.StrLoggingName));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveDataFileChangeSetting));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingTransferData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_MailSend));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BMailSend));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IMailDetailDataIndex1));
              string destinationSettingName
              = GetSettingLocationText(buffer);

              // The same one-based, two-digit label as the access CPU case; for example, source
              // index 0 gives "01" followed by the group name.
              string lastMessage
                    = string.Format("{0:d2}:{1}",
                            index + 1,
                            this.source.SystemSettingData
                                        .MailData.MailDetailDataArray[index].StrGroupName
                                        );

              // The mail message takes the same three arguments in the same order as the access
              // CPU message.
              string errorString = string.Format(Resources.ImportText_ImportFailed_MailAddressNotFoundMessage,
                          sourceDestinationSettingName, destinationSettingName, lastMessage);
              CtrlError err = new CtrlError(GuiIconIdType.Error,
                                                      CLASS_CODE, 0, errorString);
              err.ShowMessageBox(owner);

              result = false;
            }
            else
            {
              // Replaces the first mail slot's source index with the destination index.
              loggingTransferData.IMailDetailDataIndex1 = number;
            }
          }
          // Skipped after a slot 1 failure, so only one mail error box can appear.
          if (result && loggingTransferData.IMailDetailDataIndex2 != -1)
          {
            int index = loggingTransferData.IMailDetailDataIndex2;
            int number;

            // このメールグループが選択されていたら、そのインデックスを取得
            number = this.GetMailtargetIndexOfDestinationFromIndexOfSource(index);

            // このメールグループが選択されていない場合はエラー
            if (number == -1)
            {
              string sourceDestinationSettingName
                        = string.Format("{0}",
                                this.source.SystemSettingData
                                            .MailData.MailDetailDataArray[index].StrGroupName
                                            );

              List<string> buffer = new List<string>();
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSettingData));
              buffer.Add(GetAccessCpuLocText(indexOfDestination, loggingSettingData.StrLoggingName));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveDataFileChangeSetting));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingTransferData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_MailSend));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BMailSend));
              // Only this part differs from the slot 1 path, so the message points at the second
              // mail slot.
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IMailDetailDataIndex2));
              string destinationSettingName
              = GetSettingLocationText(buffer);

              string lastMessage
                    = string.Format("{0:d2}:{1}",
                            index + 1,
                            this.source.SystemSettingData
                                        .MailData.MailDetailDataArray[index].StrGroupName
                                        );

              string errorString = string.Format(Resources.ImportText_ImportFailed_MailAddressNotFoundMessage,
                          sourceDestinationSettingName, destinationSettingName, lastMessage);
              CtrlError err = new CtrlError(GuiIconIdType.Error,
                                                      CLASS_CODE, 0, errorString);
              err.ShowMessageBox(owner);

              result = false;
            }
            else
            {
              // Replaces the second mail slot's source index with the destination index.
              loggingTransferData.IMailDetailDataIndex2 = number;
            }
          }
          // Runs only if the earlier mail slots succeeded or were unused.
          if (result && loggingTransferData.IMailDetailDataIndex3 != -1)
          {
            int index = loggingTransferData.IMailDetailDataIndex3;
            int number;

            // このメールグループが選択されていたら、そのインデックスを取得
            number = this.GetMailtargetIndexOfDestinationFromIndexOfSource(index);

            // このメールグループが選択されていない場合はエラー
            if (number == -1)
            {
              string sourceDestinationSettingName
                        = string.Format("{0}",
                                this.source.SystemSettingData
                                            .MailData.MailDetailDataArray[index].StrGroupName
                                            );

              List<string> buffer = new List<string>();
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSettingData));
              buffer.Add(GetAccessCpuLocText(indexOfDestination, loggingSettingData.StrLoggingName));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingSaveDataFileChangeSetting));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingTransferData));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_MailSend));
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BMailSend));
              // Only this part differs from the slot 1 path, so the message points at the third
              // mail slot.
              buffer.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IMailDetailDataIndex3));
              string destinationSettingName
              = GetSettingLocationText(buffer);

              string lastMessage
                    = string.Format("{0:d2}:{1}",
                            index + 1,
                            this.source.SystemSettingData
                                        .MailData.MailDetailDataArray[index].StrGroupName
                                        );

              string errorString = string.Format(Resources.ImportText_ImportFailed_MailAddressNotFoundMessage,
                          sourceDestinationSettingName, destinationSettingName, lastMessage);
              CtrlError err = new CtrlError(GuiIconIdType.Error,
                                                      CLASS_CODE, 0, errorString);
              err.ShowMessageBox(owner);

              result = false;
            }
            else
            {
              // Replaces the third mail slot's source index with the destination index.
              loggingTransferData.IMailDetailDataIndex3 = number;
            }
          }
        }
      }

      // False means an error box has already been shown. True is also returned when there was
      // nothing to renumber, for example no non-null devices and both transfers disabled.
      return result;
    }
  }
}
