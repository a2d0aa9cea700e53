/*
 * Rewrites the references held by one destination report setting so they point at destination
 * entries rather than at the source project's, and checks device-data strings against the
 * environment's code page. Remapping runs through device access CPUs, then FTP targets, then mail
 * groups, then logging references in layouts and triggers. Lookup helpers return -1 when no
 * counterpart exists. The first unmatched reference in a stage shows an error box to owner and
 * yields false, which skips the later stages. Since indices are overwritten in place, remapping
 * one setting twice would treat already-mapped indices as source indices.
 */
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    /// <summary>
    /// 取り込みプロジェクト情報クラス
    /// </summary>
    partial class ImportProject
    {
        // source, destination, owner: declared in hsdlutil/ExportImport/Import/ImportProject.cs

        /// <summary>
        /// 編集中のレポート設定情報に含まれる参照先のインデックス番号の振りなおし
        /// </summary>
        /// <param name="indexOfDestination">再編集するレポート設定のインデックス</param>
        /// <returns>結果</returns>
        private bool RenumberingIndexOfDestinationForReport(int indexOfDestination)
        {
            // 編集対象のレポート設定
            ReportSettingData destinationSetting = destination.ReportSettingDataArray[indexOfDestination];

            // result starts true and is cleared by an unmatched reference. The FTP, mail and
            // logging regions below each test it before running, so a failure stops the remaining
            // stages of the remap.
            bool result = true;

            // レポートデバイス設定一覧形式の繰り返し、対象のアクセスCPU設定と紐づき先があれば参照を振りなおす
            for (int i = 0; i < destinationSetting.DeviceDataArray.Length; i++)
            {
                // Slots of DeviceDataArray may be null for unregistered rows; those rows are
                // skipped and left exactly as they are.
                DeviceData deviceData = destinationSetting.DeviceDataArray[i];
                if (deviceData != null)
                {
                    // At this point IAccessCpuIndex still holds an index into the source project's
                    // AccessCpuDataArray. It is read here and replaced below only if a destination
                    // counterpart exists.
                    int sourceIndex_accessCPU = deviceData.IAccessCpuIndex;
                    // 読み込んだインデックスから読み込んだ設定値を取得
                    int result_indexOfDestination_accessCPU = GetAccessCpuIndexOfDestinationFromIndexOfSource(
                        sourceIndex_accessCPU);

                    // 読み込んだ値が読み込んだプロジェクトに定義されていない場合
                    if (result_indexOfDestination_accessCPU == -1)
                    {
                        // メッセージ生成用情報
                        string sourceAccessCPUNoName = string.Format("{0}",
                            source.SystemSettingData.AccessCpuDataArray[sourceIndex_accessCPU].StrAccessCpuName);
                        // GetUseLocationOfDeviceData describes where row i sits inside this report
                        // setting; only its StrLocation is used, as one element of the location
                        // path in the message.
                        UseLocationDeviceDataInformation useLocationInfo = GetUseLocationOfDeviceData(
                            destinationSetting,
                            i,
                            true);
                        // The location path is joined with ImportText_Loc_Part_Text as separator:
                        // the quoted report-setting caption, the report's numbered label from
                        // GetAccessCpuLocText, the row location, and the quoted access-CPU field
                        // caption. The other messages in this method build their path from a list
                        // through GetSettingLocationText instead.
                        string location = GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData)
                            + Resources.ImportText_Loc_Part_Text + GetAccessCpuLocText(indexOfDestination, destinationSetting.StrReportName)
                            + Resources.ImportText_Loc_Part_Text + useLocationInfo.StrLocation
                            + Resources.ImportText_Loc_Part_Text + GetAddQuoteStringOfSetting(Resources.CompareText_IAccessCpuIndex);
                        // The link text pairs the one-based source number, padded to two digits,
                        // with the source CPU name. For example, source index 4 named "CPU-A"
                        // gives "05:CPU-A".
                        string linkInfoText = string.Format("{0:d2}:{1}", sourceIndex_accessCPU + 1,
                            source.SystemSettingData.AccessCpuDataArray[sourceIndex_accessCPU].StrAccessCpuName);
                        // メッセージ生成
                        string messageText = string.Format(
                            Resources.ImportText_ImportFailed_AccessCpuNotFoundMessage,
                            sourceAccessCPUNoName,
                            location,
                            linkInfoText);

                        // アクセスCPUが見つからない旨メッセージ
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Error,
                            (ushort)CLASS_CODE,
                            (ushort)0,
                            messageText);
                        // The error box is shown against owner, the window the import works with
                        // through the class fields.
                        error.ShowMessageBox(owner);

                        result = false;
                        // The loop stops at the first unmatched row. Rows before it already carry
                        // destination indices, and rows after it keep their source indices. The
                        // method then returns false without touching the transfer, layout or
                        // trigger references.
                        break;
                    }

                    // 値が存在する場合は編集中の設定の値に設定
                    deviceData.IAccessCpuIndex = result_indexOfDestination_accessCPU;
                }
            } // for (int i = 0; i < destinationSetting.DeviceDataArray.Length; i++)

            // 設定値が有効な場合
            if (result)
            {
                #region FTPの参照を振りなおし
                // The transfer data of the report holds up to three FTP references and three
                // mail-group references, one per file slot. With BFtpTransfer off, the three FTP
                // indices are not looked at and keep whatever values they hold.
                ReportTransferData destinationTransfardData = destinationSetting.ReportTransferData;
                // ファイル転送機能が有効な場合は、FTP設定の振りなおしを行う
                if (destinationTransfardData.BFtpTransfer)
                {
                    // ファイル1に対するFTP設定の設定があれば実施
                    if (destinationTransfardData.IFtpDataIndex1 != -1)
                    {
                        // A value of -1 in IFtpDataIndex1 marks an empty slot and was excluded
                        // just above, so sourceIndex_Ftp is a real index into the source project's
                        // FTP settings here.
                        int sourceIndex_Ftp = destinationTransfardData.IFtpDataIndex1;
                        // 読み込んだインデックスから読み込んだ設定値を取得
                        int result_indexOfDestination_Ftp = GetFtpIndexOfDestinationFromIndexOfSource(
                            sourceIndex_Ftp);

                        // 読み込んだ値が読み込んだプロジェクトに定義されていない場合
                        if (result_indexOfDestination_Ftp == -1)
                        {
                            // メッセージ生成用情報
                            List<string> positionList = new List<string>();
                            // The path walks from the report setting through the save-file
                            // transfer section and the FTP flag to the field for file 1. The FTP
                            // message is formatted with this path alone, with no name or link
                            // text.
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                            positionList.Add(GetAccessCpuLocText(indexOfDestination, destinationSetting.StrReportName));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveData));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveFile));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportTransferData));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportFtpTransfer));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BReportFtpTransfer));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IReportFtpDataIndex1));
                            // メッセージ生成
                            string messageText = string.Format(
                                Resources.ImportText_ImportFailed_FtpDestNotFoundMessage,
                                GetSettingLocationText(positionList));

                            // FTP転送設定が見つからない旨メッセージ
                            CtrlError error = new CtrlError(
                                GuiIconIdType.Error,
                                (ushort)CLASS_CODE,
                                (ushort)0,
                                messageText);
                            // The same error construction is used for every missing reference in
                            // this method; only the message text differs.
                            error.ShowMessageBox(owner);

                            // Clearing result makes the file 2 and file 3 checks below skip, so a
                            // missing FTP target for file 1 produces one message for the FTP
                            // region.
                            result = false;
                        }
                        else
                        {
                            // The field is overwritten only on success, so a failed lookup leaves
                            // the source index in place.
                            destinationTransfardData.IFtpDataIndex1 = result_indexOfDestination_Ftp;
                        } // if (result_indexOfDestination_Ftp == -1)
                    } // if (destinationTransfardData.IFtpDataIndex1 != -1)

                    // result=falseの場合はそもそも処理を実行しない
                    if (result && destinationTransfardData.IFtpDataIndex2 != -1)
                    {
                        // Slot 2 uses the same lookup and is reached only when slot 1 was empty
                        // (-1) or mapped successfully.
                        int sourceIndex_Ftp = destinationTransfardData.IFtpDataIndex2;
                        // 読み込んだインデックスから読み込んだ設定値を取得
                        int result_indexOfDestination_Ftp = GetFtpIndexOfDestinationFromIndexOfSource(
                            sourceIndex_Ftp);

                        // 読み込んだ値が読み込んだプロジェクトに定義されていない場合
                        if (result_indexOfDestination_Ftp == -1)
                        {
                            // メッセージ生成用情報
                            List<string> positionList = new List<string>();
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                            positionList.Add(GetAccessCpuLocText(indexOfDestination, destinationSetting.StrReportName));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveData));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveFile));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportTransferData));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportFtpTransfer));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BReportFtpTransfer));
                            // Only the last path element differs from slot 1; it names the file 2
                            // field so the user can see which of the three slots failed.
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IReportFtpDataIndex2));
                            // メッセージ生成
                            string messageText = string.Format(
                                Resources.ImportText_ImportFailed_FtpDestNotFoundMessage,
                                GetSettingLocationText(positionList));

                            // FTP転送設定が見つからない旨メッセージ
                            CtrlError error = new CtrlError(
                                GuiIconIdType.Error,
                                (ushort)CLASS_CODE,
                                (ushort)0,
                                messageText);
                            error.ShowMessageBox(owner);

                            // A failure here also stops the file 3 check through the result test
                            // below.
                            result = false;
                        }
                        else
                        {
                            // Stores the destination FTP index for file 2.
                            destinationTransfardData.IFtpDataIndex2 = result_indexOfDestination_Ftp;
                        } // if (result_indexOfDestination_Ftp == -1)
                    } // if (result && destinationTransfardData.IFtpDataIndex2 != -1)

                    // result=falseの場合はそもそも処理を実行しない
                    if (result && destinationTransfardData.IFtpDataIndex3 != -1)
                    {
                        // Slot 3 follows the same pattern and is skipped once either earlier slot
                        // failed.
                        int sourceIndex_Ftp = destinationTransfardData.IFtpDataIndex3;
                        // 読み込んだインデックスから読み込んだ設定値を取得
                        int result_indexOfDestination_Ftp = GetFtpIndexOfDestinationFromIndexOfSource(
                            sourceIndex_Ftp);

                        // 読み込んだ値が読み込んだプロジェクトに定義されていない場合
                        if (result_indexOfDestination_Ftp == -1)
                        {
                            // メッセージ生成用情報
                            List<string> positionList = new List<string>();
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                            positionList.Add(GetAccessCpuLocText(indexOfDestination, destinationSetting.StrReportName));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveData));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveFile));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportTransferData));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportFtpTransfer));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BReportFtpTransfer));
                            // The last path element names the file 3 field.
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IReportFtpDataIndex3));
                            // メッセージ生成
                            string messageText = string.Format(
                                Resources.ImportText_ImportFailed_FtpDestNotFoundMessage,
                                GetSettingLocationText(positionList));

                            // FTP転送設定が見つからない旨メッセージ
                            CtrlError error = new CtrlError(
                                GuiIconIdType.Error,
                                (ushort)CLASS_CODE,
                                (ushort)0,
                                messageText);
                            error.ShowMessageBox(owner);

                            result = false;
                        }
                        else
                        {
                            // Stores the destination FTP index for file 3, completing the FTP
                            // region.
                            destinationTransfardData.IFtpDataIndex3 = result_indexOfDestination_Ftp;
                        } // if (result_indexOfDestination_Ftp == -1)
                    } // if (result && destinationTransfardData.IFtpDataIndex3 != -1)
                } // if (destinationTransfardData.BFtpTransfer)
                #endregion

                #region MailSendの参照を振りなおし
                // Mail references are processed only if every device row and every set FTP slot
                // mapped; after a failure above, all three mail indices stay in their source form.
                if (result)
                {
                    // With BMailSend off, the three mail-group indices are not looked at.
                    if (destinationTransfardData.BMailSend)
                    {
                        // File1に対するメール送信設定の参照がある場合
                        if (destinationTransfardData.IMailDetailDataIndex1 != -1)
                        {
                            // IMailDetailDataIndex1 indexes the source project's
                            // MailData.MailDetailDataArray; -1 marks an empty slot and was
                            // filtered out above.
                            int sourceIndex_mailGroup = destinationTransfardData.IMailDetailDataIndex1;
                            // 読み込んだインデックスから読み込んだ設定値を取得
                            int result_indexOfDestination_mailGroup = GetMailtargetIndexOfDestinationFromIndexOfSource(
                                sourceIndex_mailGroup);

                            // 読み込んだ値が読み込んだプロジェクトに定義されていない場合
                            if (result_indexOfDestination_mailGroup == -1)
                            {
                                // string.Format with "{0}" turns a null group name into an empty
                                // string, so the message can still be built.
                                string sourceMailGroupName = string.Format("{0}",
                                    source.SystemSettingData.MailData.MailDetailDataArray[sourceIndex_mailGroup].StrGroupName);
                                // メッセージ生成用情報
                                List<string> positionList = new List<string>();
                                // The path runs from the report setting through the save-file
                                // transfer section and the mail flag to the field for slot 1.
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                                positionList.Add(GetAccessCpuLocText(indexOfDestination, destinationSetting.StrReportName));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveData));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveFile));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportTransferData));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportMailSend));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BReportMailSend));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IReportMailDetailDataIndex1));
                                // The link text shows the one-based group number and its name. For
                                // example, source index 0 named "Ops" gives "01:Ops".
                                string linkInfoText = string.Format("{0:d2}:{1}", sourceIndex_mailGroup + 1,
                                    source.SystemSettingData.MailData.MailDetailDataArray[sourceIndex_mailGroup].StrGroupName);
                                // メッセージ生成
                                string messageText = string.Format(
                                    Resources.ImportText_ImportFailed_MailAddressNotFoundMessage,
                                    sourceMailGroupName,
                                    GetSettingLocationText(positionList),
                                    linkInfoText);

                                // メール送信先が見つからない旨メッセージ
                                CtrlError error = new CtrlError(
                                    GuiIconIdType.Error,
                                    (ushort)CLASS_CODE,
                                    (ushort)0,
                                    messageText);
                                // The mail message carries the group name, the location path and
                                // the link text, in that order of format arguments.
                                error.ShowMessageBox(owner);

                                // Clearing result skips mail slots 2 and 3 and the whole logging
                                // region below.
                                result = false;
                            }
                            else
                            {
                                // Stores the destination mail-group index for slot 1.
                                destinationTransfardData.IMailDetailDataIndex1 = result_indexOfDestination_mailGroup;
                            } // if (result_indexOfDestination_mailGroup == -1)
                        } // if (destinationTransfardData.IMailDetailDataIndex1 != -1)

                        // result==falseの場合はそもそも実行しない
                        if (result && destinationTransfardData.IMailDetailDataIndex2 != -1)
                        {
                            // Slot 2 is reached only when slot 1 was empty or mapped, and uses the
                            // same lookup.
                            int sourceIndex_mailGroup = destinationTransfardData.IMailDetailDataIndex2;
                            // 読み込んだインデックスから読み込んだ設定値を取得
                            int result_indexOfDestination_mailGroup = GetMailtargetIndexOfDestinationFromIndexOfSource(
                                sourceIndex_mailGroup);

                            // 読み込んだ値が読み込んだプロジェクトに定義されていない場合
                            if (result_indexOfDestination_mailGroup == -1)
                            {
                                string sourceMailGroupName = string.Format("{0}",
                                    source.SystemSettingData.MailData.MailDetailDataArray[sourceIndex_mailGroup].StrGroupName);
                                // メッセージ生成用情報
                                List<string> positionList = new List<string>();
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                                positionList.Add(GetAccessCpuLocText(indexOfDestination, destinationSetting.StrReportName));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveData));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveFile));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportTransferData));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportMailSend));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BReportMailSend));
                                // Only the final path element changes, naming the slot 2 field.
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IReportMailDetailDataIndex2));
                                string linkInfoText = string.Format("{0:d2}:{1}", sourceIndex_mailGroup + 1,
                                    source.SystemSettingData.MailData.MailDetailDataArray[sourceIndex_mailGroup].StrGroupName);
                                // メッセージ生成
                                string messageText = string.Format(
                                    Resources.ImportText_ImportFailed_MailAddressNotFoundMessage,
                                    sourceMailGroupName,
                                    GetSettingLocationText(positionList),
                                    linkInfoText);

                                // メール送信先が見つからない旨メッセージ
                                CtrlError error = new CtrlError(
                                    GuiIconIdType.Error,
                                    (ushort)CLASS_CODE,
                                    (ushort)0,
                                    messageText);
                                error.ShowMessageBox(owner);

                                // A failure here skips slot 3 through the result test below.
                                result = false;
                            }
                            else
                            {
                                // Stores the destination mail-group index for slot 2.
                                destinationTransfardData.IMailDetailDataIndex2 = result_indexOfDestination_mailGroup;
                            } // if (result_indexOfDestination_mailGroup == -1)
                        } // if (result && destinationTransfardData.IMailDetailDataIndex2 != -1)

                        // result==falseの場合はそもそも実行しない
                        if (result && destinationTransfardData.IMailDetailDataIndex3 != -1)
                        {
                            // Slot 3 follows the same pattern and is skipped after any earlier
                            // failure.
                            int sourceIndex_mailGroup = destinationTransfardData.IMailDetailDataIndex3;
                            // 読み込んだインデックスから読み込んだ設定値を取得
                            int result_indexOfDestination_mailGroup = GetMailtargetIndexOfDestinationFromIndexOfSource(
                                sourceIndex_mailGroup);

                            // 読み込んだ値が読み込んだプロジェクトに定義されていない場合
                            if (result_indexOfDestination_mailGroup == -1)
                            {
                                string sourceMailGroupName = string.Format("{0}",
                                    source.SystemSettingData.MailData.MailDetailDataArray[sourceIndex_mailGroup].StrGroupName);
                                // メッセージ生成用情報
                                List<string> positionList = new List<string>();
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                                positionList.Add(GetAccessCpuLocText(indexOfDestination, destinationSetting.StrReportName));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveData));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveFile));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportTransferData));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportMailSend));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BReportMailSend));
                                // Only the final path element changes, naming the slot 3 field.
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IReportMailDetailDataIndex3));
                                string linkInfoText = string.Format("{0:d2}:{1}", sourceIndex_mailGroup + 1,
                                    source.SystemSettingData.MailData.MailDetailDataArray[sourceIndex_mailGroup].StrGroupName);
                                // メッセージ生成
                                string messageText = string.Format(
                                    Resources.ImportText_ImportFailed_MailAddressNotFoundMessage,
                                    sourceMailGroupName,
                                    GetSettingLocationText(positionList),
                                    linkInfoText);

                                // メール送信先が見つからない旨メッセージ
                                CtrlError error = new CtrlError(
                                    GuiIconIdType.Error,
                                    (ushort)CLASS_CODE,
                                    (ushort)0,
                                    messageText);
                                error.ShowMessageBox(owner);

                                result = false;
                            }
                            else
                            {
                                // Stores the destination mail-group index for slot 3, completing
                                // the mail region.
                                destinationTransfardData.IMailDetailDataIndex3 = result_indexOfDestination_mailGroup;
                            } // if (result_indexOfDestination_mailGroup == -1)
                        } // if (result && destinationTransfardData.IMailDetailDataIndex3 != -1)
                    } // if (destinationTransfardData.BMailSend)
                } // if (result)
                #endregion

                #region レイアウト情報のロガー指定の振りなおし
                // Logging references in layouts and triggers are remapped only when the device,
                // FTP and mail stages all succeeded.
                if (result)
                {
                    // Each layout row can carry its own logging reference, so every row is visited
                    // instead of stopping at the first logger row.
                    for (int i = 0; i < destinationSetting.ReportLayoutDataArray.Length; i++)
                    {
                        ReportLayoutData layoutData = destinationSetting.ReportLayoutDataArray[i];
                        // 登録されていない箇所、ロガー以外の場合は繰り返し
                        if (layoutData == null || layoutData.ReportSettingType != ReportSettingType.Logging)
                        {
                            // Null rows and rows of any type other than Logging hold no logging
                            // index and need no remapping.
                            continue;
                        }
                        // 読み込んだインデックス
                        int sourceIndex_logging = layoutData.LoggingLayoutData.ILoggingNum;

                        // 読み込んだインデックスから読み込んだ設定値を取得
                        int result_indexOfDestination_logging = GetLoggingIndexOfDestinationFromIndexOfSource(
                            sourceIndex_logging);

                        // 読み込んだ値が読み込んだプロジェクトに定義されていない場合
                        if (result_indexOfDestination_logging == -1)
                        {
                            // In this loop no local named source exists, so source here is the
                            // class field, the imported project, and ILoggingNum indexes its
                            // LoggingSettingDataArray.
                            string sourceLoggingName = string.Format("{0}",
                                source.LoggingSettingDataArray[sourceIndex_logging].StrLoggingName);
                            // メッセージ生成用情報
                            List<string> positionList = new List<string>();
                            // The path runs from the report setting through the layout section to
                            // the row, then to the logging layout field.
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                            positionList.Add(GetAccessCpuLocText(indexOfDestination, destinationSetting.StrReportName));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportLayout));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportLayoutSetting));
                            // GetAccessCpuLocText is reused for the layout row, combining its
                            // index i with its StrComment, in the same way as the report label
                            // above.
                            positionList.Add(GetAccessCpuLocText(i, layoutData.StrComment));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_LoggingLayoutData));
                            positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ILoggingNum));
                            // The link text shows the one-based logging number and its name. For
                            // example, source index 2 gives "03:" followed by the logging name.
                            string linkInfoText = string.Format("{0:d2}:{1}", sourceIndex_logging + 1,
                                source.LoggingSettingDataArray[sourceIndex_logging].StrLoggingName);
                            // メッセージ生成
                            string messageText = string.Format(
                                Resources.ImportText_ImportFailed_DataloggingNotFoundMessage,
                                sourceLoggingName,
                                GetSettingLocationText(positionList),
                                linkInfoText);

                            // ロギング設定が見つからない旨メッセージ
                            CtrlError error = new CtrlError(
                                GuiIconIdType.Error,
                                (ushort)CLASS_CODE,
                                (ushort)0,
                                messageText);
                            error.ShowMessageBox(owner);

                            result = false;
                            // Leaves the layout loop at the first unmatched row. Logger rows
                            // before it already hold destination indices, and rows after it keep
                            // their source values.
                            break;
                        }

                        // Reached only for a matched logger row; it writes the destination index
                        // into the row's logging layout data.
                        layoutData.LoggingLayoutData.ILoggingNum = result_indexOfDestination_logging;
                    } // for (int i = 0; i < destinationSetting.ReportLayoutDataArray.Length; i++)

                    #region トリガ情報のロガー指定の振りなおし
                    // Trigger conditions can also point at a logging setting, through
                    // ILoggingSettingDataIndex of a TriggerConditionCompareData.
                    ReportTriggerData triggerData = destinationSetting.ReportTriggerData;
                    // 条件単体の場合
                    if (!triggerData.BComplex)
                    {
                        // This local named source hides the class field of the same name, so
                        // inside this branch the imported project must be reached as this.source.
                        TriggerConditionCompareData source = triggerData.SimpleConditionData;
                        // トリガ条件がロガー指定の場合
                        if (source.TriggerConditionType == TriggerConditionType.Logging)
                        {
                            // This index is read from the condition object, not from the project,
                            // and still refers to the source project's logging list.
                            int sourceIndex_logging = source.ILoggingSettingDataIndex;

                            // 読み込んだインデックスから読み込んだ設定値を取得
                            int result_indexOfDestination_logging = GetLoggingIndexOfDestinationFromIndexOfSource(
                                sourceIndex_logging);

                            // 読み込んだ値が読み込んだプロジェクトに定義されていない場合
                            if (result_indexOfDestination_logging == -1)
                            {
                                // this.source is the imported project here; the bare name source
                                // means the condition held in the local.
                                string sourceLoggingName = string.Format("{0}",
                                    this.source.LoggingSettingDataArray[sourceIndex_logging].StrLoggingName);
                                // メッセージ生成用情報
                                List<string> positionList = new List<string>();
                                // The path names the trigger section, the simple condition, the
                                // logging condition type and the index field.
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                                positionList.Add(GetAccessCpuLocText(indexOfDestination, destinationSetting.StrReportName));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportTriggerData));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_SimpleCondition));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_TriggerConditionTypeLogging));
                                positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ILoggingSettingDataIndex));
                                // Same "NN:name" link format as above, with the one-based logging
                                // number.
                                string linkInfoText = string.Format("{0:d2}:{1}", sourceIndex_logging + 1,
                                    this.source.LoggingSettingDataArray[sourceIndex_logging].StrLoggingName);
                                string messageText = string.Format(
                                    Resources.ImportText_ImportFailed_DataloggingNotFoundMessage,
                                    sourceLoggingName,
                                    GetSettingLocationText(positionList),
                                    linkInfoText);

                                // ロギング設定が見つからない旨メッセージ
                                CtrlError error = new CtrlError(
                                    GuiIconIdType.Error,
                                    (ushort)CLASS_CODE,
                                    (ushort)0,
                                    messageText);
                                // As with the layout rows, the message carries the logging name,
                                // the location path and the link text.
                                error.ShowMessageBox(owner);

                                result = false;
                            }
                            else
                            {
                                // Writes the destination index into the single condition of the
                                // destination trigger.
                                source.ILoggingSettingDataIndex = result_indexOfDestination_logging;
                            }
                        }
                    }
                    // 複合条件の場合
                    else if (triggerData.ComplexType == ComplexType.Compare
                        && triggerData.CombinationType == CombinationType.And)
                    {
                        // Complex triggers are remapped only when they are of Compare type and
                        // combined with And. Any other complex combination leaves its conditions
                        // untouched by this method.
                        for (int i = 0; i < triggerData.ConditionCompareDataArray.Length; i++)
                        {
                            // The loop local is again named source and hides the class field, so
                            // the project name below is read through this.source.
                            TriggerConditionCompareData source = triggerData.ConditionCompareDataArray[i];
                            // Empty condition slots are skipped.
                            if (source != null)
                            {
                                // トリガ条件がロガー指定の場合
                                if (source.TriggerConditionType == TriggerConditionType.Logging)
                                {
                                    // Only conditions of the Logging type hold a logging index;
                                    // other condition types are left alone.
                                    int sourceIndex_logging = source.ILoggingSettingDataIndex;

                                    // 読み込んだインデックスから読み込んだ設定値を取得
                                    int result_indexOfDestination_logging = GetLoggingIndexOfDestinationFromIndexOfSource(
                                        sourceIndex_logging);

                                    // 読み込んだ値が読み込んだプロジェクトに定義されていない場合
                                    if (result_indexOfDestination_logging == -1)
                                    {
                                        string sourceLoggingName = string.Format("{0}",
                                            this.source.LoggingSettingDataArray[sourceIndex_logging].StrLoggingName);
                                        // メッセージ生成用情報
                                        List<string> positionList = new List<string>();
                                        positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                                        positionList.Add(GetAccessCpuLocText(indexOfDestination, destinationSetting.StrReportName));
                                        positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportTriggerData));
                                        positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_CompoundCondition));
                                        positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_TriggerConditionCompareData));
                                        // GetNumberFormatText(i) adds the condition's position in
                                        // the array to the location path, so the user can tell
                                        // which condition failed.
                                        positionList.Add(GetNumberFormatText(i));
                                        positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_TriggerConditionTypeLogging));
                                        positionList.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ILoggingSettingDataIndex));
                                        // Same "NN:name" link format, built from the one-based
                                        // source logging number.
                                        string linkInfoText = string.Format("{0:d2}:{1}", sourceIndex_logging + 1,
                                            this.source.LoggingSettingDataArray[sourceIndex_logging].StrLoggingName);
                                        string messageText = string.Format(
                                            Resources.ImportText_ImportFailed_DataloggingNotFoundMessage,
                                            sourceLoggingName,
                                            GetSettingLocationText(positionList),
                                            linkInfoText);

                                        // ロギング設定が見つからない旨メッセージ
                                        CtrlError error = new CtrlError(
                                            GuiIconIdType.Error,
                                            (ushort)CLASS_CODE,
                                            (ushort)0,
                                            messageText);
                                        error.ShowMessageBox(owner);

                                        result = false;
                                        // This break leaves only the condition loop. Conditions
                                        // before it are already remapped, and the ones after it
                                        // keep their source indices.
                                        break;
                                    }
                                    else
                                    {
                                        // Writes the destination index into this condition of the
                                        // destination trigger.
                                        source.ILoggingSettingDataIndex = result_indexOfDestination_logging;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                } // if (result)
                #endregion
            }

            // The result is true when every examined reference found a destination counterpart,
            // and false as soon as one did not.
            return result;
        }

        /// <summary>
        /// 編集中のロギング設定情報に含まれるデバイスデータ内のデータ名称内のコードページ変更が環境に存在するか確認・自動対応
        /// 確認NGが存在する場合はNGとする。
        /// </summary>
        /// <param name="destinationLoggingSetting">再編集対象のロギング設定データ</param>
        /// <param name="deviceDataIndex">再編集対象のデバイスデータのインデックス</param>
        /// <returns>結果</returns>
        private bool CheckStringAndUpdateOfCodepadeForDevicedataName(
            LoggingSettingData destinationLoggingSetting,
            int deviceDataIndex)
        {
            // うまく処理が走った場合、true確定
            bool result = true;

            // 内容が登録されていない場合は何もせずtrue
            DeviceData deviceData = destinationLoggingSetting.DeviceDataArray[deviceDataIndex];
            // deviceDataIndex must lie within DeviceDataArray, or the indexing above throws. An
            // empty slot needs no check, so the method returns true for it.
            if (deviceData != null)
            {
                // データ(アドレス)名称についてCheckStringList・CheckUdpdateStringListの必要があれば対応
                // 更新フラグは無視する(片方でも失敗していれば取込は失敗なので)
                bool tmpresult = CheckStringAndUpdateOfCodepade(deviceData.StrDataName);
                // Only the boolean outcome of CheckStringAndUpdateOfCodepade decides the result;
                // any change it makes to the name string is not reported here.
                if (!tmpresult)
                {
                    result = false;
                } // if (!tmpresult)

            } // if (deviceData != null)

            // The result is false only when the code-page check on StrDataName failed.
            return result;
        }

        /// <summary>
        /// 編集中のイベントリレー設定情報に含まれるデバイスデータ内のデータ名称内のコードページ変更が環境に存在するか確認・自動対応
        /// 確認NGが存在する場合はNGとする。
        /// </summary>
        /// <param name="destinationEventSetting">再編集対象のイベントリレー設定データ</param>
        /// <param name="deviceDataIndex">再編集対象のデバイスデータのインデックス</param>
        /// <returns>結果</returns>
        private bool CheckStringAndUpdateOfCodepadeForDevicedataName(
            EventSettingData destinationEventSetting,
            int deviceDataIndex)
        {
            // うまく処理が走った場合、true確定
            bool result = true;

            // 内容が登録されていない場合は何もせずtrue
            DeviceData deviceData = destinationEventSetting.DeviceDataArray[deviceDataIndex];
            // Same rule as the logging overload: the index must be in range, and an empty slot
            // yields true without a check.
            if (deviceData != null)
            {
                // データ(アドレス)名称についてCheckStringList・CheckUdpdateStringListの必要があれば対応
                // 更新フラグは無視する(片方でも失敗していれば取込は失敗なので)
                bool tmpresult = CheckStringAndUpdateOfCodepade(deviceData.StrDataName);
                // The event setting's data name goes through the same shared code-page check.
                if (!tmpresult)
                {
                    result = false;
                } // if (!tmpresult)

            } // if (deviceData != null)

            // The result is false only when the check on this event entry's name failed.
            return result;
        }

        /// <summary>
        /// 編集中のレポート設定情報に含まれるデバイスデータ内のデータ名称内のコードページ変更が環境に存在するか確認・自動対応
        /// 確認NGが存在する場合はNGとする。
        /// </summary>
        /// <param name="destinationReportSetting">再編集対象のレポート設定データ</param>
        /// <param name="deviceDataIndex">再編集対象のデバイスデータのインデックス</param>
        /// <returns>結果</returns>
        private bool CheckStringAndUpdateOfCodepadeForDevicedataName(
            ReportSettingData destinationReportSetting,
            int deviceDataIndex)
        {
            // うまく処理が走った場合、true確定
            bool result = true;

            // 内容が登録されていない場合は何もせずtrue
            DeviceData deviceData = destinationReportSetting.DeviceDataArray[deviceDataIndex];
            // Same rule for report settings: the index must be in range, and an empty slot yields
            // true without a check.
            if (deviceData != null)
            {
                // データ(アドレス)名称についてCheckStringList・CheckUdpdateStringListの必要があれば対応
                // 更新フラグは無視する(片方でも失敗していれば取込は失敗なので)
                bool tmpresult = CheckStringAndUpdateOfCodepade(deviceData.StrDataName);
                // The report entry's data name goes through the same shared code-page check.
                if (!tmpresult)
                {
                    result = false;
                } // if (!tmpresult)

            } // if (deviceData != null)

            // The result is false only when the check on this report entry's name failed.
            return result;
        }

        /// <summary>
        /// 編集中のロギング設定情報に含まれるデバイスデータ内のビット型のON文字列内のコードページ変更が環境に存在するか確認・自動対応
        /// 確認NGが存在する場合はNGとする。
        /// </summary>
        /// <param name="destinationLoggingSetting">再編集対象のロギング設定データ</param>
        /// <param name="deviceDataIndex">再編集対象のデバイスデータのインデックス</param>
        /// <returns>結果</returns>
        private bool CheckStringAndUpdateOfCodepadeForDevicedataON(
            LoggingSettingData destinationLoggingSetting,
            int deviceDataIndex)
        {
            // うまく処理が走った場合、true確定
            bool result = true;

            // 内容が登録されていない場合は何もせずtrue
            DeviceData deviceData = destinationLoggingSetting.DeviceDataArray[deviceDataIndex];
            // データが登録されている場合
            // CSVファイル出力デバイスの場合のみ処理実行=CSVが選択されている場合
            // データ型がビットの場合 出力指定がFALSE/TRUEの場合
            if (deviceData != null
                && destinationLoggingSetting.LoggingTypeData.FileTypeData.BCsv
                && deviceData.DataType == DataType.Bit
                && deviceData.OutputTypeData.BitOutputType == BitOutputType.Default)
            {
                // ON文字列についてCheckStringList・CheckUdpdateStringListの必要があれば対応
                // 更新フラグは無視する(片方でも失敗していれば取込は失敗なので)
                bool tmpresult = CheckStringAndUpdateOfCodepade(deviceData.OutputTypeData.StrOn);
                // The ON string is checked only when the logging setting writes CSV, the entry is
                // bit type and its BitOutputType is Default. In every other case the method
                // returns true without a check.
                if (!tmpresult)
                {
                    result = false;
                } // if (!tmpresult)

            } // if (deviceData != null ...)

            // The result is false only when the ON string failed the shared check.
            return result;
        }

        /// <summary>
        /// 編集中のイベント設定情報に含まれるデバイスデータ内のビット型のON文字列内のコードページ変更が環境に存在するか確認・自動対応
        /// 確認NGが存在する場合はNGとする。
        /// </summary>
        /// <param name="destinationEventSetting">再編集対象のイベント設定データ</param>
        /// <param name="deviceDataIndex">再編集対象のデバイスデータのインデックス</param>
        /// <returns>結果</returns>
        private bool CheckStringAndUpdateOfCodepadeForDevicedataON(
            EventSettingData destinationEventSetting,
            int deviceDataIndex)
        {
            // うまく処理が走った場合、true確定
            bool result = true;

            // 内容が登録されていない場合は何もせずtrue
            DeviceData deviceData = destinationEventSetting.DeviceDataArray[deviceDataIndex];
            // データが登録されている場合
            // CSVファイル出力デバイスの場合のみ処理実行=CSVが選択されている場合
            // データ型がビットの場合 出力指定がFALSE/TRUEの場合
            if (deviceData != null
                && destinationEventSetting.FileTypeData.BCsv
                && deviceData.DataType == DataType.Bit
                && deviceData.OutputTypeData.BitOutputType == BitOutputType.Default)
            {
                // ON文字列についてCheckStringList・CheckUdpdateStringListの必要があれば対応
                // 更新フラグは無視する(片方でも失敗していれば取込は失敗なので)
                bool tmpresult = CheckStringAndUpdateOfCodepade(deviceData.OutputTypeData.StrOn);
                // The event variant reads the CSV flag from the event setting's own FileTypeData
                // rather than through LoggingTypeData; the remaining conditions match the logging
                // variant.
                if (!tmpresult)
                {
                    result = false;
                } // if (!tmpresult)

            } // if (deviceData != null ...)

            // The result is false only when the ON string of this event entry failed the check.
            return result;
        }

        /// <summary>
        /// 編集中のロギング設定情報に含まれるデバイスデータ内のビット型のOFF文字列内のコードページ変更が環境に存在するか確認・自動対応
        /// 確認NGが存在する場合はNGとする。
        /// </summary>
        /// <param name="destinationLoggingSetting">再編集対象のロギング設定データ</param>
        /// <param name="deviceDataIndex">再編集対象のデバイスデータのインデックス</param>
        /// <returns>結果</returns>
        private bool CheckStringAndUpdateOfCodepadeForDevicedataOFF(
            LoggingSettingData destinationLoggingSetting,
            int deviceDataIndex)
        {
            // うまく処理が走った場合、true確定
            bool result = true;

            // 内容が登録されていない場合は何もせずtrue
            DeviceData deviceData = destinationLoggingSetting.DeviceDataArray[deviceDataIndex];
            // データが登録されている場合
            // CSVファイル出力デバイスの場合のみ処理実行=CSVが選択されている場合
            // データ型がビットの場合 出力指定がFALSE/TRUEの場合
            if (deviceData != null
                && destinationLoggingSetting.LoggingTypeData.FileTypeData.BCsv
                && deviceData.DataType == DataType.Bit
                && deviceData.OutputTypeData.BitOutputType == BitOutputType.Default)
            {
                // OFF文字列についてCheckStringList・CheckUdpdateStringListの必要があれば対応
                // 更新フラグは無視する(片方でも失敗していれば取込は失敗なので)
                bool tmpresult = CheckStringAndUpdateOfCodepade(deviceData.OutputTypeData.StrOff);
                // This uses the same gate as the ON check (CSV output, bit type, Default output
                // type) but examines StrOff, so a bit entry has both strings checked only when
                // both methods are called.
                if (!tmpresult)
                {
                    result = false;
                } // if (!tmpresult)

            } // if (deviceData != null ...)

            // The result is false only when the OFF string failed the shared check.
            return result;
        }

        /// <summary>
        /// 編集中のイベント設定情報に含まれるデバイスデータ内のビット型のOFF文字列内のコードページ変更が環境に存在するか確認・自動対応
        /// 確認NGが存在する場合はNGとする。
        /// </summary>
        /// <param name="destinationEventSetting">再編集対象のイベント設定データ</param>
        /// <param name="deviceDataIndex">再編集対象のデバイスデータのインデックス</param>
        /// <returns>結果</returns>
        private bool CheckStringAndUpdateOfCodepadeForDevicedataOFF(
            EventSettingData destinationEventSetting,
            int deviceDataIndex)
        {
            // うまく処理が走った場合、true確定
            bool result = true;

            // 内容が登録されていない場合は何もせずtrue
            DeviceData deviceData = destinationEventSetting.DeviceDataArray[deviceDataIndex];
            // データが登録されている場合
            // CSVファイル出力デバイスの場合のみ処理実行=CSVが選択されている場合
            // データ型がビットの場合 出力指定がFALSE/TRUEの場合
            if (deviceData != null
                && destinationEventSetting.FileTypeData.BCsv
                && deviceData.DataType == DataType.Bit
                && deviceData.OutputTypeData.BitOutputType == BitOutputType.Default)
            {
                // OFF文字列についてCheckStringList・CheckUdpdateStringListの必要があれば対応
                // 更新フラグは無視する(片方でも失敗していれば取込は失敗なので)
                bool tmpresult = CheckStringAndUpdateOfCodepade(deviceData.OutputTypeData.StrOff);
                // Event counterpart of the OFF check, gated by the event setting's own CSV flag.
                if (!tmpresult)
                {
                    result = false;
                } // if (!tmpresult)

            } // if (deviceData != null ...)

            // The result is false only when the OFF string of this event entry failed the check;
            // otherwise, including for an empty slot, it is true.
            return result;
        }
    }
}
