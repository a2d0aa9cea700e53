/*
 * Validates destination project data during an import and reports the first problem it finds in an
 * error dialog shown against this.owner. CheckReportSettingForSingle checks one report in
 * this.destination. It uses this.batch to map that report back to its entry in this.source, so
 * error text can name both sides. CheckLoggingSettingForAll first calls CheckTriggerBuffer and
 * then checks every logging setting. In each method, every later check runs only while the earlier
 * ones have passed, so one call shows at most one dialog and returns false, or returns true with
 * no dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Schema;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System.Windows.Forms.VisualStyles;
using System.Security;
using System.Runtime.CompilerServices;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    /// <summary>
    /// The import project class.
    /// </summary>
    /// <seealso cref="T:System.Object"/>
    internal partial class ImportProject
    {
        /// <summary>
        /// Check report setting for single.
        /// </summary>
        /// <param name="indexOfDestination">Zero-based index of the destination.</param>
        /// <returns>A bool.</returns>
        private bool CheckReportSettingForSingle(int indexOfDestination)
        {
            // 変数宣言
            // 報告書設定データ
            var dest = this.destination.ReportSettingDataArray[indexOfDestination];
            // ret starts true, and every later block tests it, so the first failing block decides
            // the result. The blocks run in a fixed order: CPU-index use outside present data,
            // CPU-index use of present data, the report name, device entries, layouts, then the
            // detailed mail subject and body. Reordering them changes which single message the
            // user sees when several problems exist.
            var ret = true;

            // 高速周期サンプリング状態データを持つ高速周期サンプリング設定データを参照する中速周期サンプリング単位の中速周期報告書の確認
            if (true
                && dest.ReportIntervalData.CollectionIntervalType
                    == CollectionIntervalType.Normal
            )
            {
                // Only Normal interval reports reach this scan. Entries are visited in array
                // order, and the break below stops at the first match, so only the lowest-index
                // offending entry is reported.
                for (var i = 0; i < dest.DeviceDataArray.Length; i++)
                {
                    var deviceData = dest.DeviceDataArray[i];
                    // All three conditions must hold. Null slots are skipped, and entries whose
                    // IAccessCpuIndex is 0 are never flagged here.
                    // IsUseDeviceDataExceptPresentData then decides from the report and the entry
                    // index whether this entry counts for this check.
                    if (true
                        && deviceData != null
                        && deviceData.IAccessCpuIndex !=0
                        && this.IsUseDeviceDataExceptPresentData(
                            dest,
                            i
                        )
                    )
                    {
                        // メッセージの作成
                        var reportNum = string.Format(
                            format: "{0:d2}:{1}",
                            arg0: (indexOfDestination + 1),
                            arg1: dest.StrReportName
                        );
                        // The third argument is false here, while the present-data block below
                        // passes true. StrLocation from the result becomes the first part of the
                        // target text.
                        var useLocationDeviceDataInformation =
                            this.GetUseLocationOfDeviceData(
                                dest,
                                i,
                                false
                            );
                        // Joins the location, a connecting resource text, and the quoted label of
                        // the IAccessCpuIndex setting, with no separators besides what those
                        // strings contain.
                        var targetLoc = string.Format(
                            format: "{0}{1}{2}",
                            arg0: useLocationDeviceDataInformation.StrLocation,
                            arg1: Resources.ImportText_Loc_Part_Text,
                            arg2: GetAddQuoteStringOfSetting(Resources.CompareText_IAccessCpuIndex)
                        );
                        // Maps this destination report to its source report. The result is used
                        // directly as an index into source.ReportSettingDataArray, and plus one as
                        // the displayed number. For example, a mapping to 0 with source name "S"
                        // gives "01:S".
                        var indOfSrc = this.batch.GetDestinationIndexToSourceIndexForReport(indexOfDestination);
                        var orgRepName = this.source.ReportSettingDataArray[indOfSrc].StrReportName;
                        var refSetLoc = string.Format(
                            format: "{0:d2}:{1}",
                            arg0: (indOfSrc + 1),
                            arg1: orgRepName
                        );
                        // Fills the three placeholders in this order: destination report label,
                        // offending setting location, source report label.
                        var text = string.Format(
                            format: Resources.ImportText_ImportFailed_HighSpeedSampNotOwnStationOfReportMessage,
                            arg0: reportNum,
                            arg1: targetLoc,
                            arg2: refSetLoc
                        );
                        // エラーメッセージ表示
                        var ctrlError = new CtrlError(
                            GuiIconIdType.Error,
                            0x300,
                            0,
                            text
                        );
                        // The dialog is shown before ret is cleared, so the user sees the reason
                        // for the false result that follows.
                        ctrlError.ShowMessageBox(owner: this.owner);
                        // エラー発行
                        ret = false;
                        // Leaves the scan after the first reported entry. Because ret is now
                        // false, every block below is skipped as well.
                        break;
                    }
                }
            } 

            // 現在値データを参照する中速周期報告書の確認
            if (true
                && ret
                && dest.ReportIntervalData.CollectionIntervalType
                    == CollectionIntervalType.Normal
                && dest.ReportTriggerData.BSynchronous
            )
            {
                // Runs only when the first scan found nothing and the report's trigger is
                // synchronous in addition to the Normal interval type. Entries are again visited
                // in array order.
                for (var i = 0; i < dest.DeviceDataArray.Length; i++)
                {
                    var deviceData = dest.DeviceDataArray[i];
                    // Same entry filter as the first scan, except that IsUsePresentData decides
                    // the match. An entry flagged by the first scan never gets here, because that
                    // scan cleared ret.
                    if (true
                        && deviceData != null
                        && deviceData.IAccessCpuIndex != 0
                        && this.IsUsePresentData(
                            dest,
                            i
                        )
                    )
                    {
                        // メッセージの作成
                        var reportNum = string.Format(
                            format: "{0:d2}:{1}",
                            arg0: (indexOfDestination + 1),
                            arg1: dest.StrReportName
                        );
                        // true is passed here, unlike the false in the first scan.
                        var useLocationDeviceDataInformation =
                            this.GetUseLocationOfDeviceData(
                                dest,
                                i,
                                true
                            );
                        var targetLoc = string.Format(
                            format: "{0}{1}{2}",
                            arg0: useLocationDeviceDataInformation.StrLocation,
                            arg1: Resources.ImportText_Loc_Part_Text,
                            arg2: GetAddQuoteStringOfSetting(Resources.CompareText_IAccessCpuIndex)
                        );
                        // Same destination-to-source mapping as in the first scan, used again to
                        // name the source report in the message.
                        var indOfSrc = this.batch.GetDestinationIndexToSourceIndexForReport(indexOfDestination);
                        var orgRepName = this.source.ReportSettingDataArray[indOfSrc].StrReportName;
                        var refSetLoc = string.Format(
                            format: "{0:d2}:{1}",
                            arg0: (indOfSrc + 1),
                            arg1: orgRepName
                        );
                        // The only difference from the first scan's message is this resource
                        // string. It takes the same three arguments in the same order.
                        var text = string.Format(
                            format: Resources.ImportText_ImportFailed_HighSpeedSampNotOwnStationOfReportPresentDataMessage,
                            arg0: reportNum,
                            arg1: targetLoc,
                            arg2: refSetLoc
                        );
                        // エラーメッセージ表示
                        var ctrlError = new CtrlError(
                            GuiIconIdType.Error,
                            0x300,
                            0,
                            text
                        );
                        ctrlError.ShowMessageBox(owner: this.owner);
                        // エラー発行
                        ret = false;
                        // Stops at the first present-data match, leaving ret false so the string
                        // checks below do not run.
                        break;
                    }
                }
            }
            
            // 文字列(文字コードのみ変更)の確認
            if (ret)
            {
                // Checks the report name. A false result is reported with the generic
                // different-language message, with a location that ends at the report name
                // setting.
                var checkCodepade = this.CheckStringAndUpdateOfCodepade(
                    dest.StrReportName
                );
                if (!checkCodepade)
                {
                    // メッセージの作成
                    var settingLocationMessageLines = new List<string>();
                    // Location lines are collected from outer to inner. Here that is the
                    // report-settings label, the report's own label from GetAccessCpuLocText, then
                    // the name field. GetSettingLocationText turns the list into one string for
                    // the message.
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                    settingLocationMessageLines.Add(GetAccessCpuLocText(indexOfDestination, dest.StrReportName));
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrReportName));
                    var text = string.Format(
                        format: Resources.ImportText_ImportFailed_DifferLangMessage,
                        arg0: GetSettingLocationText(
                            settingLocationMessageLines
                        )
                    );
                    // エラーメッセージ表示
                    var ctrlError = new CtrlError(
                        GuiIconIdType.Error,
                        0x300,
                        0,
                        text
                    );
                    ctrlError.ShowMessageBox(owner: this.owner);
                    // エラー発行
                    ret = false;
                }
            }

            // 文字列(使用しない文字のみ変更)の確認
            if (ret)
            {
                // Checks each non-null device entry. Which string check applies depends on where
                // the entry is used, as found by the two lookups below.
                for (var i = 0; i < dest.DeviceDataArray.Length; i++)
                {
                    var deviceData = dest.DeviceDataArray[i];
                    if (deviceData != null)
                    {
                        // Both lookups return -1 when the entry is not used in that place. Any
                        // other value is treated as "used". The four-way branch below depends only
                        // on whether each value is -1.
                        var useForSaveFileNam = this.IsDeviceDataUsedAtSavedFileNameAddData
                        (
                            dest,
                            i
                        );
                        var useMailTextOrMailSubject = this.IsDeviceDataUsedAtMailTextOrSubjectAddData
                        (
                            dest,
                            i
                        );
                        // The entry is used in neither the saved file name nor the mail text or
                        // subject. It gets the broader device-data check, whose result is an enum
                        // value rather than a bool.
                        if(useForSaveFileNam == -1 && useMailTextOrMailSubject == -1)
                        { 
                            // Any result other than NONE is treated as a failure. The specific
                            // value is not used beyond that, and the message always ends at the
                            // data name field.
                            var checkCodepade = this.CheckStringAndUpdateOfCodepadeForDevicedata(
                                dest,
                                i
                            );
                            if (checkCodepade !=
                                StringCheckForDevicedataResultType.NONE)
                            {
                                // メッセージの作成
                                var text = string.Empty;
                                var useLocationDeviceDataInformation =
                                    this.GetUseLocationOfDeviceData(
                                        dest,
                                        i,
                                        true
                                    );
                                var settingLocationMessageLines = new List<string>();
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                                settingLocationMessageLines.Add(GetAccessCpuLocText(indexOfDestination, dest.StrReportName));
                                settingLocationMessageLines.Add(useLocationDeviceDataInformation.StrLocation);
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrDataName));
                                text = string.Format(
                                    format: Resources.ImportText_ImportFailed_DifferLangMessage,
                                    arg0: GetSettingLocationText(
                                        settingLocationMessageLines
                                    )
                                );
                                // エラーメッセージ表示
                                var ctrlError = new CtrlError(
                                    GuiIconIdType.Error,
                                    0x300,
                                    0,
                                    text
                                );
                                ctrlError.ShowMessageBox(owner: this.owner);
                                // エラー発行
                                ret = false;
                            }
                            // continue and falling through behave the same here. The break is what
                            // matters: it stops at the first failing entry.
                            if (ret)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else if(useForSaveFileNam != -1 && useMailTextOrMailSubject == -1)
                        {
                            // 保存ファイル名でのみ使われている場合
                            var checkCodepade = this.CheckStringAndUpdateOfCodepadeForDevicedataName(
                                dest,
                                i
                            );
                            // A failure is reported with the same four-part location as the
                            // neither-used branch: report settings, report label, entry location,
                            // data name.
                            if (!checkCodepade)
                            {
                                // メッセージの作成
                                var useLocationDeviceDataInformation =
                                    this.GetUseLocationOfDeviceData(
                                        dest,
                                        i,
                                        true
                                    );
                                var settingLocationMessageLines = new List<string>();
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                                settingLocationMessageLines.Add(GetAccessCpuLocText(indexOfDestination, dest.StrReportName));
                                settingLocationMessageLines.Add(useLocationDeviceDataInformation.StrLocation);
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrDataName));
                                var text = string.Format(
                                    format: Resources.ImportText_ImportFailed_DifferLangMessage,
                                    arg0: GetSettingLocationText(
                                        settingLocationMessageLines
                                    )
                                );
                                // エラーメッセージ表示
                                var ctrlError = new CtrlError(
                                    GuiIconIdType.Error,
                                    0x300,
                                    0,
                                    text
                                );
                                ctrlError.ShowMessageBox(owner: this.owner);
                                // エラー発行
                                ret = false;
                                
                            }
                            // As in the branch above, only the break on failure changes control
                            // flow.
                            if (ret)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else if(useForSaveFileNam == -1 && useMailTextOrMailSubject != -1)
                        {
                            // メール本文または件名でのみ使われている場合
                            var detailLocationLines = new List<string>();
                            detailLocationLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                            detailLocationLines.Add(GetAccessCpuLocText(indexOfDestination, dest.StrReportName));
                            // The entry is used only in the mail text or subject. Its name is
                            // checked first with the same name-only check as the saved-file-name
                            // branch.
                            var checkCodepadeForData = this.CheckStringAndUpdateOfCodepadeForDevicedataName(
                                dest,
                                i
                            );
                            if (!checkCodepadeForData)
                            {
                                // エラー発行
                                var useLocationDeviceDataInformation =
                                    this.GetUseLocationOfDeviceData(
                                        dest,
                                        i,
                                        true
                                    );
                                // Completes the location for a name failure: the entry location,
                                // then the data name field.
                                detailLocationLines.Add(useLocationDeviceDataInformation.StrLocation);
                                detailLocationLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrDataName));
                                var text = string.Format(
                                    format: Resources.ImportText_ImportFailed_DifferLangMessage,
                                    arg0: GetSettingLocationText(
                                        detailLocationLines
                                    )
                                );
                                // エラーメッセージ表示
                                var ctrlError = new CtrlError(
                                    GuiIconIdType.Error,
                                    0x300,
                                    0,
                                    text
                                );
                                ctrlError.ShowMessageBox(owner: this.owner);
                                // エラー発行
                                ret = false;
                            }
                            // Only bit entries whose output type is Specify have custom on and off
                            // strings, so only those are checked. The check runs only after the
                            // name check has passed.
                            if (ret && deviceData.DataType == DataType.Bit
                                && deviceData.OutputTypeData.BitOutputType == BitOutputType.Specify)
                            {
                                // Checks the text shown for the on state. The off text is checked
                                // next, and only if this one passes.
                                var checkCodepadeOn = this.CheckStringAndUpdateOfCodepade(
                                    deviceData.OutputTypeData.StrOn
                                );
                                if (!checkCodepadeOn)
                                {
                                    // エラー発行
                                    var useLocationDeviceDataInformation =
                                        this.GetUseLocationOfDeviceData(
                                            dest,
                                            i,
                                            true
                                        );
                                    // For an on-text failure, the location continues from the two
                                    // shared lines with the entry location and four setting labels
                                    // down to the on field.
                                    detailLocationLines.Add(useLocationDeviceDataInformation.StrLocation);
                                    detailLocationLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_OutputTypeData));
                                    detailLocationLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutput));
                                    detailLocationLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputSpecfiy));
                                    detailLocationLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputTypeOn));
                                    var text = string.Format(
                                        format: Resources.ImportText_ImportFailed_DifferLangMessage,
                                        arg0: GetSettingLocationText(
                                            detailLocationLines
                                        )
                                    );
                                    // エラーメッセージ表示
                                    var ctrlError = new CtrlError(
                                        GuiIconIdType.Error,
                                        0x300,
                                        0,
                                        text
                                    );
                                    ctrlError.ShowMessageBox(owner: this.owner);
                                    // エラー発行
                                    ret = false;
                                }
                                if (ret)
                                {
                                    // Reached only when the name and on text both passed.
                                    var checkCodepadeOff = this.CheckStringAndUpdateOfCodepade(
                                        deviceData.OutputTypeData.StrOff
                                    );
                                    if (!checkCodepadeOff)
                                    {
                                        // エラー発行
                                        var useLocationDeviceDataInformation =
                                            this.GetUseLocationOfDeviceData(
                                                dest,
                                                i,
                                                true
                                            );
                                        // Appends the tail for an off-text failure. These are the
                                        // same labels as the on-text tail above, including
                                        // CompareText_BitOutputTypeOn as the last label.
                                        detailLocationLines.Add(useLocationDeviceDataInformation.StrLocation);
                                        detailLocationLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_OutputTypeData));
                                        detailLocationLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutput));
                                        detailLocationLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputSpecfiy));
                                        detailLocationLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BitOutputTypeOn));
                                        var text = string.Format(
                                            format: Resources.ImportText_ImportFailed_DifferLangMessage,
                                            arg0: GetSettingLocationText(
                                                detailLocationLines
                                            )
                                        );
                                        // エラーメッセージ表示
                                        var ctrlError = new CtrlError(
                                            GuiIconIdType.Error,
                                            0x300,
                                            0,
                                            text
                                        );
                                        ctrlError.ShowMessageBox(owner: this.owner);
                                        // エラー発行
                                        ret = false;
                                    }
                                }
                            }
                            // A failure anywhere in this branch ends the scan. Otherwise the next
                            // device entry is checked.
                            if (ret)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            // The entry is used in both the file name and the mail text or
                            // subject. No string is checked: an assert record is added through the
                            // DataManager singleton, ret stays unchanged, and the loop moves on to
                            // the next entry.
                            HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(
                            new AssertInfo
                            (
                                this.ToString()
                                , "CheckReportSettingForSingle"
                                , "Data string multi lang check"
                                , "device data manage error"
                            )
                             );
                        }
                    }
                }
            }

            // 文字列(文字コードのみ変更)の確認
            if (ret)
            {
                // Checks three strings of each non-null layout entry in order: comment, sheet
                // name, cell range. A failure on any of them breaks out of the layout loop.
                for (var i = 0; i < dest.ReportLayoutDataArray.Length; i++)
                {
                    var repLayData = dest.ReportLayoutDataArray[i];
                    if (repLayData != null)
                    {
                        // The comment is checked first. It also becomes part of the layout's label
                        // in every location built in this loop, so a failing comment is shown in
                        // its own location text.
                        var checkCodepade = this.CheckStringAndUpdateOfCodepade(
                            repLayData.StrComment
                        );
                        if (!checkCodepade)
                        {
                            // メッセージの作成
                            var settingLocationMessageLines = new List<string>();
                            settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                            settingLocationMessageLines.Add(GetAccessCpuLocText(indexOfDestination, dest.StrReportName));
                            settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportLayout));
                            settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportLayoutSetting));
                            // Here GetAccessCpuLocText gets the layout index i and the layout
                            // comment, rather than the report index and name used on the line
                            // before.
                            settingLocationMessageLines.Add(GetAccessCpuLocText(i, repLayData.StrComment));
                            settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrReportLayoutName));
                            var text = string.Format(
                                format: Resources.ImportText_ImportFailed_DifferLangMessage,
                                arg0: GetSettingLocationText(
                                    settingLocationMessageLines
                                )
                            );
                            // エラーメッセージ表示
                            var ctrlError = new CtrlError(
                                GuiIconIdType.Error,
                                0x300,
                                0,
                                text
                            );
                            ctrlError.ShowMessageBox(owner: this.owner);
                            // エラー発行
                            ret = false;
                            // break leaves the layout loop at once, so the sheet name and cell
                            // range of this layout and all later layouts go unchecked.
                            break;
                        }

                        // Always true at this point, because a failed comment check has already
                        // left the loop.
                        if (ret)
                        {
                            // Checks the sheet name. Its location shares the first five lines with
                            // the comment case and differs only in the final field label.
                            var checkCodepadeSheet = this.CheckStringAndUpdateOfCodepade(
                                repLayData.StrSheetName
                            );
                            if (!checkCodepadeSheet)
                            {
                                // メッセージの作成
                                var settingLocationMessageLines = new List<string>();
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                                settingLocationMessageLines.Add(GetAccessCpuLocText(indexOfDestination, dest.StrReportName));
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportLayout));
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportLayoutSetting));
                                settingLocationMessageLines.Add(GetAccessCpuLocText(i, repLayData.StrComment));
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrReportIntervalDataSheetName));
                                var text = string.Format(
                                    format: Resources.ImportText_ImportFailed_DifferLangMessage,
                                    arg0: GetSettingLocationText(
                                        settingLocationMessageLines
                                    )
                                );
                                // エラーメッセージ表示
                                var ctrlError = new CtrlError(
                                    GuiIconIdType.Error,
                                    0x300,
                                    0,
                                    text
                                );
                                ctrlError.ShowMessageBox(owner: this.owner);
                                // エラー発行
                                ret = false;
                                break;
                            }
                        }

                        if (ret)
                        {
                            // Checks the cell range last, with the same location lines except the
                            // final field label.
                            var checkCodepadeCell = this.CheckStringAndUpdateOfCodepade(
                                repLayData.StrCellRange
                            );
                            if (!checkCodepadeCell)
                            {
                                // メッセージの作成
                                var settingLocationMessageLines = new List<string>();
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                                settingLocationMessageLines.Add(GetAccessCpuLocText(indexOfDestination, dest.StrReportName));
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportLayout));
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportLayoutSetting));
                                settingLocationMessageLines.Add(GetAccessCpuLocText(i, repLayData.StrComment));
                                settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_StrReportIntervalDataCellRange));
                                var text = string.Format(
                                    format: Resources.ImportText_ImportFailed_DifferLangMessage,
                                    arg0: GetSettingLocationText(
                                        settingLocationMessageLines
                                    )
                                );
                                // エラーメッセージ表示
                                var ctrlError = new CtrlError(
                                    GuiIconIdType.Error,
                                    0x300,
                                    0,
                                    text
                                );
                                ctrlError.ShowMessageBox(owner: this.owner);
                                // エラー発行
                                ret = false;
                                // Ends the layout loop on the first failure, as in the two checks
                                // above.
                                break;
                            }
                        }
                    }
                }
            }
        
            // 文字列(文字コードのみ変更)の確認
            if (true
                && ret
                && dest.ReportTransferData.BMailSend
                && dest.ReportTransferData.MailContentData.MailContentType ==
                    MailContentType.Detail
            )
            {
                // The subject is checked only when mail sending is on and the content type is
                // Detail. With any other content type, neither the subject nor the body is
                // checked.
                var checkCodepade = this.CheckStringAndUpdateOfCodepade(
                    dest.ReportTransferData.MailContentData.StrTitle
                );
                if (!checkCodepade)
                {
                    // メッセージの作成
                    var settingLocationMessageLines = new List<string>();
                    // This location walks from the report settings through the save and transfer
                    // settings to the detailed mail content, ending at the subject field. The body
                    // check below uses the same path except the last label.
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                    settingLocationMessageLines.Add(GetAccessCpuLocText(indexOfDestination, dest.StrReportName));
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveData));
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveFile));
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportTransferData));
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_MailSend));
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BReportMailSend));
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EmailContentSetting));
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_Detailed));
                    settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_Subject));
                    var text = string.Format(
                        format: Resources.ImportText_ImportFailed_DifferLangMessage,
                        arg0: GetSettingLocationText(
                            settingLocationMessageLines
                        )
                    );
                    // エラーメッセージ表示
                    var ctrlError = new CtrlError(
                        GuiIconIdType.Error,
                        0x300,
                        0,
                        text
                    );
                    ctrlError.ShowMessageBox(owner: this.owner);
                    // エラー発行
                    ret = false;
                }

                // The body is checked only after the subject passes, so a report with both strings
                // failing shows the subject message only.
                if (ret)
                {
                    var checkCodepadeBody = this.CheckStringAndUpdateOfCodepade(
                        dest.ReportTransferData.MailContentData.StrBody
                    );
                    if (!checkCodepadeBody)
                    {
                        // メッセージの作成
                        var settingLocationMessageLines = new List<string>();
                        settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSettingData));
                        settingLocationMessageLines.Add(GetAccessCpuLocText(indexOfDestination, dest.StrReportName));
                        settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveData));
                        settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportSaveFile));
                        settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_ReportTransferData));
                        settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_MailSend));
                        settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BReportMailSend));
                        settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EmailContentSetting));
                        settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_Detailed));
                        // The only line that differs from the subject path above.
                        settingLocationMessageLines.Add(GetAddQuoteStringOfSetting(Resources.CompareText_Text));
                        var text = string.Format(
                            format: Resources.ImportText_ImportFailed_DifferLangMessage,
                            arg0: GetSettingLocationText(
                                settingLocationMessageLines
                            )
                        );
                        // エラーメッセージ表示
                        var ctrlError = new CtrlError(
                            GuiIconIdType.Error,
                            0x300,
                            0,
                            text
                        );
                        ctrlError.ShowMessageBox(owner: this.owner);
                        // エラー発行
                        ret = false;
                    }
                }
            }

            // 戻り値
            return ret;
        }


        /// <summary>
        /// Check trigger buffer.
        /// </summary>
        /// <returns>
        /// true:トリガーバッファサイズが上限以内。
        /// false:トリガーバッファサイズが上限を超えている。
        /// </returns>
        private bool CheckTriggerBuffer()
        {
            // ret stays true unless the size from AppUtil.GetTriggerBufferSize for the whole
            // destination project is greater than 0x800000. A size exactly equal to 0x800000
            // passes.
            var ret = true;
            
            // トリガーバッファサイズの算出
            var triggerBufferSize = AppUtil.GetTriggerBufferSize(this.destination);

            // トリガーバッファサイズの上限確認
            if (triggerBufferSize > 0x800000)
            {
                // エラーメッセージ表示
                var text = Resources.ImportText_ImportFailed_TriggerBufferOverMessage;
                // The message is a fixed resource with no placeholders, so it does not say which
                // settings make up the size.
                var ctrlError = new CtrlError(
                    GuiIconIdType.Error,
                    0x300,
                    0,
                    text
                );
                ctrlError.ShowMessageBox(owner: this.owner);
                // エラー発行
                ret = false;
            }

            // Returns false only after the dialog has been shown.
            return ret;
        }


        /// <summary>
        /// Check logging setting for all.
        /// </summary>
        /// <returns>A bool.</returns>
        private bool CheckLoggingSettingForAll()
        {
            // 変数宣言
            var ret = true;

            // トリガー設定(共通)の確認
            ret = this.CheckTriggerBuffer();

            // データロギング保存先ファイルが他のデータロギングで設定されているか
            if (ret)
            {
                // ret comes from CheckTriggerBuffer, so a buffer overflow skips both loops below.
                // This first loop compares save file names of every pair of non-null logging
                // settings (i before j) and stops at the first duplicate.
                for (var i = 0; i < this.destination.LoggingSettingDataArray.Length; i++)
                {
                    if (true
                        && this.destination.LoggingSettingDataArray[i] != null
                    )
                    {
                        var logData1 = this.destination.LoggingSettingDataArray[i];

                        // This name is read once per outer entry and compared with every later
                        // entry's name.
                        var saveFileName1 = logData1.LoggingSaveData.StrFileName;

                        // Starting at i + 1 visits each unordered pair exactly once. For example,
                        // four settings give six comparisons, and an entry is never compared with
                        // itself.
                        for (var j = i + 1; j < this.destination.LoggingSettingDataArray.Length; j++)
                        {
                            if (true
                                && this.destination.LoggingSettingDataArray[j] != null
                            )
                            {
                                var logData2 = this.destination.LoggingSettingDataArray[j];

                                var saveFileName2 = logData2.LoggingSaveData.StrFileName;

                                // string == compares ordinally and is case-sensitive, so names
                                // that differ only in letter case are not duplicates. Two null
                                // names compare equal.
                                if (saveFileName1 == saveFileName2)
                                {
                                    // Both destination indices are mapped back to the source. A
                                    // result of -1 is treated as "no source entry". The branches
                                    // below depend on exactly one of the two having one.
                                    var indOfSrc1 =
                                        this.batch.GetDestinationIndexToSourceIndexForDataLogging(i);
                                    var indOfSrc2 =
                                        this.batch.GetDestinationIndexToSourceIndexForDataLogging(j);
                                    var logLoc1 = string.Empty;
                                    var logLoc2 = string.Empty;
                                    // When only entry i came from the source, logLoc1 names that
                                    // source entry and logLoc2 names the new entry j. For example,
                                    // i=2 mapped to source 0 named "A", and j=5 named "B", give
                                    // "01:A" and "06:B". The next branch swaps roles so logLoc1
                                    // always names the source side.
                                    if (true
                                        && indOfSrc1 != -1
                                        && indOfSrc2 == -1
                                    )
                                    {
                                        // 変更前のサーバ側プロジェクトデータ 
                                        logLoc1 = string.Format(
                                            format: "{0:d2}:{1}",
                                            arg0: (indOfSrc1 + 1),
                                            arg1: this.source.LoggingSettingDataArray[indOfSrc1].StrLoggingName
                                        );
                                        // 変更後の造り込ロギング
                                        logLoc2 = string.Format(
                                            format: "{0:d2}:{1}",
                                            arg0: (j + 1),
                                            arg1: this.destination.LoggingSettingDataArray[j].StrLoggingName
                                        );
                                    }
                                    else if (true
                                        && indOfSrc1 == -1
                                        && indOfSrc2 != -1
                                    )
                                    {
                                        // 変更前のサーバ側プロジェクトデータ 
                                        logLoc1 = string.Format(
                                            format: "{0:d2}:{1}",
                                            arg0: (indOfSrc2 + 1),
                                            arg1: this.source.LoggingSettingDataArray[indOfSrc2].StrLoggingName
                                        );
                                        // 変更後の造り込ロギング
                                        logLoc2 = string.Format(
                                            format: "{0:d2}:{1}",
                                            arg0: (i + 1),
                                            arg1: this.destination.LoggingSettingDataArray[i].StrLoggingName
                                        );
                                    }
                                    else
                                    {
                                        // Both entries mapped, or neither did. An assert record is
                                        // added, both location strings stay empty, and the dialog
                                        // below is still shown with ret set to false.
                                        AssertInfo assertInfo = new AssertInfo(
                                            ToString(),
                                            "CheckLoggingSettingForAll",
                                            "Saved file name overlap",
                                            "The saved file name overlaps though both of the target imports are done. ");
                                        HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo);
                                    }
                                    // エラーメッセージ表示
                                    var text = string.Format(
                                        format: Resources.ImportText_ImportFailed_SavedFileNameOverlapOfLoggingMessage,
                                        arg0: logLoc1,
                                        arg1: logLoc2
                                    );
                                    // The duplicate message is shown whichever branch above ran.
                                    var ctrlError = new CtrlError(
                                        GuiIconIdType.Error,
                                        0x300,
                                        0,
                                        text
                                    );
                                    ctrlError.ShowMessageBox(owner: this.owner);
                                    // エラー発行
                                    ret = false;
                                    // Leaves the inner loop at the first duplicate. The check
                                    // after the inner loop then leaves the outer loop.
                                    break;
                                }
                            }
                        }
                        // Ends the outer loop at once after a duplicate, so only the first pair
                        // found is reported.
                        if (!ret)
                        {
                            break;
                        }
                    }
                }
            }

            // メール送信をするときのメール設定が未設定未設定か
            if (ret)
            {
                // Runs only when no duplicate names were found. It checks that every logging
                // setting which sends mail has shared mail settings to use.
                for (var i = 0; i < this.destination.LoggingSettingDataArray.Length; i++)
                {
                    if (this.destination.LoggingSettingDataArray[i] != null)
                    {
                        var logData = this.destination.LoggingSettingDataArray[i];
                        if (logData.LoggingTransferData.BMailSend)
                        {
                            // The mail settings come from the project-wide system settings, not
                            // the logging entry. So when they are missing, the first non-null
                            // logging setting with mail sending on is the one reported.
                            var mailData = this.destination.SystemSettingData.MailData;
                            // Both fields must be null or empty to fail. A project with only a
                            // server name, or only an address, passes this check.
                            if (true
                                && string.IsNullOrEmpty(mailData.StrSmtpServerName)
                                && string.IsNullOrEmpty(mailData.StrMailAddress)
                            )
                            {
                                // エラーメッセージ表示
                                var point = string.Format(
                                    format: "{0:d2}:{1}",
                                    arg0: (i + 1),
                                    arg1: logData.StrLoggingName
                                );
                                var text = string.Format(
                                    format: Resources.ImportText_ImportFailed_MailSettingUndefinedForLoggingMessage,
                                    arg0: point
                                );
                                var ctrlError = new CtrlError(
                                    GuiIconIdType.Error,
                                    0x300,
                                    0,
                                    text
                                );
                                ctrlError.ShowMessageBox(owner: this.owner);
                                // エラー発行
                                ret = false;
                            }
                        }
                    }
                    // Placed outside the null test, so the loop stops right after the first
                    // reported entry. Null slots just move on to the next index.
                    if (!ret)
                    {
                        break;
                    }
                }
            }

            // true only when the trigger buffer check, the duplicate name check and the mail check
            // all passed.
            return ret;
        }
    }
}
