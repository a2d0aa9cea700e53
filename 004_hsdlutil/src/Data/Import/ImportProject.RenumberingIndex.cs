/*
 * Rewrites the cross-references held by one destination event setting so they point into the
 * destination project's arrays instead of the source project's. The rewritten references are each
 * device entry's access CPU index, the three FTP parent-data indices and the three mail-group
 * indices in the transfer settings, and the three mail-group indices in the individual mail
 * settings. Each stored value is mapped through the matching
 * GetXxxIndexOfDestinationFromIndexOfSource helper, where -1 means no match. The first failed
 * lookup shows an error dialog on owner, and every later stage is skipped because each is gated on
 * bResult. Values already rewritten before a failure are not restored here.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
	internal partial class ImportProject
	{
		/// <summary>
		/// イベント毎に保持する機器情報の参照先を、インポート先配列から参照できるように再設定する
		/// </summary>
		/// <param name="indexOfDestination">インポート先のイベント配列の配列番号(同名のため)</param>
		/// <return>True:成功</return>
		private bool RenumberingIndexOfDestinationForEvent(int indexOfDestination)
		{
			// Stays true until a lookup fails. Every later stage and every later index check in a
			// stage tests it, so at most one error dialog is shown per call.
			bool bResult = true;

			// 対象(インポート先)のイベントデータを取得
			EventSettingData esdDestination = this.destination.EventSettingDataArray[indexOfDestination];
			// Walks every device slot of the event. Empty (null) slots are skipped, so an event
			// with no devices passes this stage unchanged.
			for (int i = 0; i < esdDestination.DeviceDataArray.Length; i++)
			{
				DeviceData ddData = esdDestination.DeviceDataArray[i];
				if (ddData != null)
				{
					// This value is still numbered against the source project's access CPU array,
					// so the destination position must be looked up before it is written back.
					int iAccessCpuIndex = ddData.IAccessCpuIndex;
					// Returns -1 when the source access CPU has no counterpart in the destination
					// project, and otherwise the destination array position.
					int iMatchWithDestination = this.GetAccessCpuIndexOfDestinationFromIndexOfSource(iAccessCpuIndex);
					if (iMatchWithDestination == -1)
					{
						// The name is read from the source project, because the destination has no
						// entry to name.
						string strLocationSource = string.Format("{0}", source.SystemSettingData.AccessCpuDataArray[iAccessCpuIndex].StrAccessCpuName);
						// Finds where this device slot is used inside the event. Its StrLocation
						// text becomes part of the location path shown to the user.
						UseLocationDeviceDataInformation ulddIf = this.GetUseLocationOfDeviceData(esdDestination, i);

						// 指定アクセスCPU:アクセスCPU(index+1):名称 を参照できません
						string strLocDetail = GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData) + Resources.ImportText_Loc_Part_Text + GetAccessCpuLocText(indexOfDestination, esdDestination.StrEventName) + Resources.ImportText_Loc_Part_Text + ulddIf.StrLocation + Resources.ImportText_Loc_Part_Text + GetAddQuoteStringOfSetting(Resources.CompareText_IAccessCpuIndex);
						// Shows the one-based number with two digits followed by the source name.
						// For example, source index 4 named "CPU" yields "05:CPU".
						string strTargetOfDestination = string.Format("{0:d2}:{1}", iAccessCpuIndex + 1, source.SystemSettingData.AccessCpuDataArray[iAccessCpuIndex].StrAccessCpuName);
						string strErrMsg = string.Format(Resources.ImportText_ImportFailed_AccessCpuNotFoundMessage, strLocationSource, strLocDetail, strTargetOfDestination);
						// Uses the same error codes as every other failure branch in this method,
						// so the different cases can only be told apart by their message text.
						CtrlError hsdMsg = new CtrlError(GuiIconIdType.Error, 0x0300, 0x0000, strErrMsg);
						hsdMsg.ShowMessageBox(owner);
						bResult = false;
						// Stops at the first unmatched device. The remaining slots keep their
						// source numbering, and all following stages are skipped because bResult
						// is now false.
						break;
					}
					// Replaces the source index with the destination index in place. On success,
					// every non-null device in the event ends up numbered against the destination.
					ddData.IAccessCpuIndex = iMatchWithDestination;
				}
			}

			// FTP転送用FTPデータ親設定
			if (bResult)
			{
				// FTPデータ親設定配列を取得する
				EventTransferData etd = esdDestination.EventTransferData;
				// FTP転送を利用できるかどうか
				if (etd.BFtpTransfer)
				{
					// FTP転送用FTPデータ親設定1

					if (etd.IFtpDataIndex1 != -1)
					{
						// A value of -1 means this FTP slot is unused and is skipped. When
						// BFtpTransfer is false, all three FTP indices are left exactly as
						// imported.
						int iIndexOfSource = etd.IFtpDataIndex1;
						// Maps the source FTP parent-data position to its destination position,
						// returning -1 when no destination entry matches.
						int iMatchWithDestination = this.GetFtpIndexOfDestinationFromIndexOfSource(iIndexOfSource);
						if (iMatchWithDestination == -1)
						{
							// イベント設定:イベント番号,名称:データ保存:データ保存/ファイル変更設定:転送データの設定:FTP転送:FTP転送の有無:FTPデータ親設定1 が参照できません
							List<string> lstDetailLoc = new List<string>();
							// Builds the breadcrumb path from the event down to this FTP slot.
							// GetSettingLocationText joins the parts into one string for the
							// message.
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
							lstDetailLoc.Add(GetAccessCpuLocText(indexOfDestination, esdDestination.StrEventName));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveDataFileChangeSetting));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventTransferData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventFtpTransfer));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventFtpTransfer));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IEventFtpDataIndex1));
							string strLocDetail = GetSettingLocationText(lstDetailLoc);
							// This message takes only the location. Unlike the access CPU and mail
							// messages, it does not include a source name or number.
							string strErrMsg = string.Format(Resources.ImportText_ImportFailed_FtpDestNotFoundMessage, strLocDetail);
							CtrlError hsdMsg = new CtrlError(GuiIconIdType.Error, 0x0300, 0x0000, strErrMsg);
							hsdMsg.ShowMessageBox(owner);
							bResult = false;
						}
						else
						{
							// Written back only on success, so a failed slot keeps its source
							// index.
							etd.IFtpDataIndex1 = iMatchWithDestination;
						}
					}

					// FTP転送用FTPデータ親設定2
					if (bResult && etd.IFtpDataIndex2 != -1)
					{
						// The second slot is checked only while bResult is still true, so a
						// failure in slot 1 leaves slots 2 and 3 unmapped and without a dialog.
						int iIndexOfSource = etd.IFtpDataIndex2;
						// Uses the same FTP mapping as slot 1. Two slots that held the same source
						// index therefore map to the same destination index.
						int iMatchWithDestination = this.GetFtpIndexOfDestinationFromIndexOfSource(iIndexOfSource);
						if (iMatchWithDestination == -1)
						{
							// イベント設定:イベント番号,名称:データ保存:データ保存/ファイル変更設定:転送データの設定:FTP転送:FTP転送の有無:FTPデータ親設定2 が参照できません
							List<string> lstDetailLoc = new List<string>();
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
							lstDetailLoc.Add(GetAccessCpuLocText(indexOfDestination, esdDestination.StrEventName));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveDataFileChangeSetting));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventTransferData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventFtpTransfer));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventFtpTransfer));
							// Only this last path element differs from slot 1, so the message
							// names the exact slot that failed.
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IEventFtpDataIndex2));
							string strLocDetail = GetSettingLocationText(lstDetailLoc);
							string strErrMsg = string.Format(Resources.ImportText_ImportFailed_FtpDestNotFoundMessage, strLocDetail);
							CtrlError hsdMsg = new CtrlError(GuiIconIdType.Error, 0x0300, 0x0000, strErrMsg);
							hsdMsg.ShowMessageBox(owner);
							bResult = false;
						}
						else
						{
							// Commits the mapped position for slot 2.
							etd.IFtpDataIndex2 = iMatchWithDestination;
						}
					}

					// FTP転送用FTPデータ親設定3
					if (bResult && etd.IFtpDataIndex3 != -1)
					{
						// Slot 3 follows the same rules as slot 2: it is skipped when set to -1 or
						// when an earlier slot has already failed.
						int iIndexOfSource = etd.IFtpDataIndex3;
						int iMatchWithDestination = this.GetFtpIndexOfDestinationFromIndexOfSource(iIndexOfSource);
						if (iMatchWithDestination == -1)
						{
							// イベント設定:イベント番号,名称:データ保存:データ保存/ファイル変更設定:転送データの設定:FTP転送:FTP転送の有無:FTPデータ親設定3 が参照できません
							List<string> lstDetailLoc = new List<string>();
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
							lstDetailLoc.Add(GetAccessCpuLocText(indexOfDestination, esdDestination.StrEventName));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveDataFileChangeSetting));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventTransferData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventFtpTransfer));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventFtpTransfer));
							// Marks the path as belonging to FTP parent-data slot 3.
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IEventFtpDataIndex3));
							string strLocDetail = GetSettingLocationText(lstDetailLoc);
							string strErrMsg = string.Format(Resources.ImportText_ImportFailed_FtpDestNotFoundMessage, strLocDetail);
							CtrlError hsdMsg = new CtrlError(GuiIconIdType.Error, 0x0300, 0x0000, strErrMsg);
							hsdMsg.ShowMessageBox(owner);
							bResult = false;

						}
						else
						{
							// After this line, every FTP slot in use holds a destination index.
							etd.IFtpDataIndex3 = iMatchWithDestination;
						}
					}
				}
			}

			// メール送信用アドレス帳対象設定
			if (bResult)
			{
				// メール送信用の配列を取得する
				EventTransferData etd = esdDestination.EventTransferData;
				// メール送信を利用するかどうか
				if (etd.BMailSend)
				{
					// メール送信用アドレス帳対象設定1

					if (etd.IMailDetailDataIndex1 != -1)
					{
						// The mail stage of the transfer settings runs only if the FTP stage
						// succeeded. A -1 slot means no address-book group is assigned.
						int iIndexOfSource = etd.IMailDetailDataIndex1;
						// Maps the source address-book group position to the destination one,
						// returning -1 when the destination has no matching group.
						int iMatchWithDestination = this.GetMailtargetIndexOfDestinationFromIndexOfSource(iIndexOfSource);
						if (iMatchWithDestination == -1)
						{
							// イベント設定:イベント番号,名称:データ保存:データ保存/ファイル変更設定:転送データの設定:メール送信:メール送信有無:送信先グループ1 が参照できません
							string strLocationSource = string.Format("{0}", source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							List<string> lstDetailLoc = new List<string>();
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
							lstDetailLoc.Add(GetAccessCpuLocText(indexOfDestination, esdDestination.StrEventName));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveDataFileChangeSetting));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventTransferData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailSend));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventMailSend));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IEventMailDetailDataIndex1));
							// Shows the group as a two-digit one-based number plus name. For
							// example, source index 0 named "Ops" yields "01:Ops".
							string strTargetOfDestination = string.Format("{0:d2}:{1}", iIndexOfSource + 1, source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							string strLocDetail = GetSettingLocationText(lstDetailLoc);
							// The three arguments are the source name, the location path, and the
							// numbered source group.
							string strErrMsg = string.Format(Resources.ImportText_ImportFailed_MailAddressNotFoundMessage, strLocationSource, strLocDetail, strTargetOfDestination);
							CtrlError hsdMsg = new CtrlError(GuiIconIdType.Error, 0x0300, 0x0000, strErrMsg);
							hsdMsg.ShowMessageBox(owner);
							bResult = false;
						}
						else
						{
							// Committed only after a successful lookup, so a failed slot keeps its
							// source numbering.
							etd.IMailDetailDataIndex1 = iMatchWithDestination;
						}
					}

					// メール送信用アドレス帳対象設定2
					if (bResult && etd.IMailDetailDataIndex2 != -1)
					{
						// Stops at the first failing mail slot in the same way as the FTP slots.
						int iIndexOfSource = etd.IMailDetailDataIndex2;
						int iMatchWithDestination = this.GetMailtargetIndexOfDestinationFromIndexOfSource(iIndexOfSource);
						if (iMatchWithDestination == -1)
						{
							// イベント設定:イベント番号,名称:データ保存:データ保存/ファイル変更設定:転送データの設定:メール送信:メール送信有無:送信先グループ2 が参照できません
							string strLocationSource = string.Format("{0}", source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							List<string> lstDetailLoc = new List<string>();
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
							lstDetailLoc.Add(GetAccessCpuLocText(indexOfDestination, esdDestination.StrEventName));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveDataFileChangeSetting));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventTransferData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailSend));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventMailSend));
							// Only the final path element changes from slot 1, identifying slot 2.
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IEventMailDetailDataIndex2));
							string strTargetOfDestination = string.Format("{0:d2}:{1}", iIndexOfSource + 1, source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							string strLocDetail = GetSettingLocationText(lstDetailLoc);
							string strErrMsg = string.Format(Resources.ImportText_ImportFailed_MailAddressNotFoundMessage, strLocationSource, strLocDetail, strTargetOfDestination);
							CtrlError hsdMsg = new CtrlError(GuiIconIdType.Error, 0x0300, 0x0000, strErrMsg);
							hsdMsg.ShowMessageBox(owner);
							bResult = false;
						}
						else
						{
							// Commits the destination group for slot 2.
							etd.IMailDetailDataIndex2 = iMatchWithDestination;
						}
					}

					// メール送信用アドレス帳対象設定3
					if (bResult && etd.IMailDetailDataIndex3 != -1)
					{
						// Slot 3 is skipped if it is unset or if any earlier lookup in this call
						// has failed.
						int iIndexOfSource = etd.IMailDetailDataIndex3;
						int iMatchWithDestination = this.GetMailtargetIndexOfDestinationFromIndexOfSource(iIndexOfSource);
						if (iMatchWithDestination == -1)
						{
							// イベント設定:イベント番号,名称:データ保存:データ保存/ファイル変更設定:転送データの設定:メール送信:メール送信有無:送信先グループ3 が参照できません
							string strLocationSource = string.Format("{0}", source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							List<string> lstDetailLoc = new List<string>();
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
							lstDetailLoc.Add(GetAccessCpuLocText(indexOfDestination, esdDestination.StrEventName));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSaveDataFileChangeSetting));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventTransferData));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailSend));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventMailSend));
							// Marks the path as belonging to mail group slot 3.
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IEventMailDetailDataIndex3));
							string strTargetOfDestination = string.Format("{0:d2}:{1}", iIndexOfSource + 1, source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							string strLocDetail = GetSettingLocationText(lstDetailLoc);
							string strErrMsg = string.Format(Resources.ImportText_ImportFailed_MailAddressNotFoundMessage, strLocationSource, strLocDetail, strTargetOfDestination);
							CtrlError hsdMsg = new CtrlError(GuiIconIdType.Error, 0x0300, 0x0000, strErrMsg);
							hsdMsg.ShowMessageBox(owner);
							bResult = false;
						}
						else
						{
							// The transfer-settings mail slots in use now point at destination
							// address-book groups.
							etd.IMailDetailDataIndex3 = iMatchWithDestination;
						}
					}
				}
			}

			// 個別メール送信用アドレス帳対象設定
			if (bResult)
			{
				// The individual mail settings are handled separately from the transfer settings.
				// They have their own enable flag and their own three group slots, but they share
				// the same address-book mapping.
				EventMailData emd = esdDestination.EventMailData;
				// When individual mail sending is off, its three group indices are left as
				// imported, even if they are not -1.
				if (emd.BMailSend)
				{
					// メール送信用アドレス帳対象設定1

					if (emd.IMailDetailDataIndex1 != -1)
					{
						// A value of -1 means no group is assigned to this slot.
						int iIndexOfSource = emd.IMailDetailDataIndex1;
						// Uses the same group mapping as the transfer-settings mail slots, so one
						// source group always maps to the same destination group.
						int iMatchWithDestination = this.GetMailtargetIndexOfDestinationFromIndexOfSource(iIndexOfSource);
						if (iMatchWithDestination == -1)
						{
							// イベント設定:イベント番号,名称:データ保存:データ保存/ファイル変更設定:個別メール送信:メール送信有無:送信先グループ1 が参照できません
							string strLocationSource = string.Format("{0}", source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							List<string> lstDetailLoc = new List<string>();
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
							lstDetailLoc.Add(GetAccessCpuLocText(indexOfDestination, esdDestination.StrEventName));
							// This path runs through the event mail settings instead of the save
							// and transfer branch, which tells the user which of the two mail
							// configurations failed.
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMail));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailDataSetting));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventDataMailSend));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailTarget));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IEventDataMailDetailDataIndex1));
							// The same two-digit one-based group label format as the
							// transfer-settings mail messages.
							string strTargetOfDestination = string.Format("{0:d2}:{1}", iIndexOfSource + 1, source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							string strLocDetail = GetSettingLocationText(lstDetailLoc);
							string strErrMsg = string.Format(Resources.ImportText_ImportFailed_MailAddressNotFoundMessage, strLocationSource, strLocDetail, strTargetOfDestination);
							CtrlError hsdMsg = new CtrlError(GuiIconIdType.Error, 0x0300, 0x0000, strErrMsg);
							hsdMsg.ShowMessageBox(owner);
							bResult = false;
						}
						else
						{
							// Commits the destination group for individual mail slot 1.
							emd.IMailDetailDataIndex1 = iMatchWithDestination;
						}
					}

					// メール送信用アドレス帳対象設定2
					if (bResult && emd.IMailDetailDataIndex2 != -1)
					{
						// Evaluated only while no earlier stage or slot has failed.
						int iIndexOfSource = emd.IMailDetailDataIndex2;
						int iMatchWithDestination = this.GetMailtargetIndexOfDestinationFromIndexOfSource(iIndexOfSource);
						if (iMatchWithDestination == -1)
						{
							// イベント設定:イベント番号,名称:データ保存:データ保存/ファイル変更設定:個別メール送信:メール送信有無:送信先グループ2 が参照できません
							string strLocationSource = string.Format("{0}", source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							List<string> lstDetailLoc = new List<string>();
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
							lstDetailLoc.Add(GetAccessCpuLocText(indexOfDestination, esdDestination.StrEventName));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMail));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailDataSetting));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventDataMailSend));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailTarget));
							// Only the slot-specific final element differs from slot 1.
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IEventDataMailDetailDataIndex2));
							string strTargetOfDestination = string.Format("{0:d2}:{1}", iIndexOfSource + 1, source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							string strLocDetail = GetSettingLocationText(lstDetailLoc);
							string strErrMsg = string.Format(Resources.ImportText_ImportFailed_MailAddressNotFoundMessage, strLocationSource, strLocDetail, strTargetOfDestination);
							CtrlError hsdMsg = new CtrlError(GuiIconIdType.Error, 0x0300, 0x0000, strErrMsg);
							hsdMsg.ShowMessageBox(owner);
							bResult = false;
						}
						else
						{
							// Commits the destination group for individual mail slot 2.
							emd.IMailDetailDataIndex2 = iMatchWithDestination;
						}
					}

					// メール送信用アドレス帳対象設定3
					if (bResult && emd.IMailDetailDataIndex3 != -1)
					{
						// This is the last reference checked. It runs only if every earlier lookup
						// succeeded.
						int iIndexOfSource = emd.IMailDetailDataIndex3;
						int iMatchWithDestination = this.GetMailtargetIndexOfDestinationFromIndexOfSource(iIndexOfSource);
						if (iMatchWithDestination == -1)
						{
							// イベント設定:イベント番号,名称:データ保存:データ保存/ファイル変更設定:個別メール送信:メール送信有無:送信先グループ3 が参照できません
							string strLocationSource = string.Format("{0}", source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							List<string> lstDetailLoc = new List<string>();
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventSettingData));
							lstDetailLoc.Add(GetAccessCpuLocText(indexOfDestination, esdDestination.StrEventName));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMail));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailDataSetting));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_BEventDataMailSend));
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_EventMailTarget));
							// Marks the path as belonging to individual mail slot 3.
							lstDetailLoc.Add(GetAddQuoteStringOfSetting(Resources.CompareText_IEventDataMailDetailDataIndex3));
							string strTargetOfDestination = string.Format("{0:d2}:{1}", iIndexOfSource + 1, source.SystemSettingData.MailData.MailDetailDataArray[iIndexOfSource].StrGroupName);
							string strLocDetail = GetSettingLocationText(lstDetailLoc);
							string strErrMsg = string.Format(Resources.ImportText_ImportFailed_MailAddressNotFoundMessage, strLocationSource, strLocDetail, strTargetOfDestination);
							CtrlError hsdMsg = new CtrlError(GuiIconIdType.Error, 0x0300, 0x0000, strErrMsg);
							hsdMsg.ShowMessageBox(owner);
							bResult = false;
						}
						else
						{
							// On success, every reference this method handles now uses destination
							// numbering.
							emd.IMailDetailDataIndex3 = iMatchWithDestination;
						}
					}
				}
			}

			// Returns false when an error dialog was shown. The caller then gets a partly
			// renumbered event, because this method does not roll back fields rewritten before the
			// failure.
			return bResult;
		}
	}
}
