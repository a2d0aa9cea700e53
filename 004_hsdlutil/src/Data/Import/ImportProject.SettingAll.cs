/*
 * Checks and applies one part of importing settings from a source project into a destination
 * project; the batch object maps each destination slot back to the source slot it came from. The
 * two check methods scan the whole destination after entries are placed. Each stage inside them
 * runs only while ret is still true, so one call shows at most one error dialog, owned by owner,
 * before returning false. The import methods place each listed source logging or event entry into
 * its destination slot, renumber it, then run the single-entry check, stopping at the first
 * failure. Numbers in messages are 1-based and formatted "{0:d2}:{1}".
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
	/// <summary>
	/// インポートプロジェクトデータこのクラスは読込を行い、保存を行いません。
	/// </summary>
	internal partial class ImportProject
	{
		#region 有効データチェック

		/// <summary>全てのイベント設定についてメールテンプレートの保存ファイル、メール添付生成情報のそれぞれファイル名で、ファイル名の重複がないかチェックを行います。</summary>
		/// <returns>OKですときにtrueを返しますNGですときにfalseを返します。</returns>
		private bool CheckEventSettingForAll()
		{
			// ret starts true, and every later stage is entered only while it is still true, so
			// the first failing stage shows its dialog and all remaining stages are skipped.
			bool ret = true;
			// Pairwise duplicate scan: each non-null slot is compared only with later slots, so
			// every pair is checked once, e.g. 3 comparisons for 3 filled slots. Null slots are
			// skipped on both sides.
			for (int leftIndex = 0; leftIndex < destination.EventSettingDataArray.Length; leftIndex++) {
				if (destination.EventSettingDataArray[leftIndex] != null) {
					string leftFilename = destination.EventSettingDataArray[leftIndex].EventSaveData.StrFileName;
					for (int rightIndex = leftIndex + 1; rightIndex < destination.EventSettingDataArray.Length; rightIndex++) {
						if (destination.EventSettingDataArray[rightIndex] != null) {
							string rightFilename = destination.EventSettingDataArray[rightIndex].EventSaveData.StrFileName;
							// Plain string equality, so names that differ only in letter case do
							// not count as duplicates.
							if (leftFilename == rightFilename) {
								// 同一ファイル名で重複するのでエラーです。
								// 主従の主から入った方を取り出します。
								int leftSourceIndex = batch.GetDestinationIndexToSourceIndexForEventLogging(leftIndex);
								// The batch maps a destination slot back to its source slot; -1 is
								// treated here as a slot that was not filled from the source in
								// this import.
								int rightSourceIndex = batch.GetDestinationIndexToSourceIndexForEventLogging(rightIndex);
								string info1 = "";
								string info2 = "";
								// Only the left side came from the source: info1 names it by its
								// source number and source name, and info2 names the other entry
								// by its destination number. E.g. source slot index 3 placed at
								// destination index 1, clashing with destination index 4, gives
								// "04:…" and "05:…".
								if (leftSourceIndex != -1 && rightSourceIndex == -1) {
									info1 = string.Format("{0:d2}:{1}", leftSourceIndex + 1, source.EventSettingDataArray[leftSourceIndex].StrEventName);
									info2 = string.Format("{0:d2}:{1}", rightIndex + 1, destination.EventSettingDataArray[rightIndex].StrEventName);
								} else if (leftSourceIndex == -1 && rightSourceIndex != -1) {
									// Mirror case: the right slot is the imported one, so it still
									// goes first as info1 and the left destination entry becomes
									// info2.
									info1 = string.Format("{0:d2}:{1}", rightSourceIndex + 1, source.EventSettingDataArray[rightSourceIndex].StrEventName);
									info2 = string.Format("{0:d2}:{1}", leftIndex + 1, destination.EventSettingDataArray[leftIndex].StrEventName);
								} else {
									// 処理失敗は考えないので、アサートバッファリングで通知しておきます。
									DataManager.GetInstance().AddAssertInfo(new AssertInfo(ToString(), "CheckEventSettingForAll", "Saved file name overlap", "The saved file name overlaps though both of the target imports are done. "));
								}
								// When both or neither side map to the source, info1 and info2
								// stay empty, an assert record is added, and this message is still
								// shown and the check still fails.
								string msg = string.Format(Resources.ImportText_ImportFailed_SavedFileNameOverlapOfEventMessage, info1, info2);
								CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
								error.ShowMessageBox(owner);
								ret = false;
								// This break only leaves the inner loop; the check after the inner
								// loop leaves the outer one.
								break;
							}
						}
					}
					if (!ret) { break; }
				}
			}

			// メールの送信のチェックです。
			if (ret) {
				// Event transfer mail check: any filled event slot with
				// EventTransferData.BMailSend set needs the destination's system mail settings.
				for (int settingIndex = 0; settingIndex < destination.EventSettingDataArray.Length; settingIndex++) {
					if (destination.EventSettingDataArray[settingIndex] != null) {
						EventSettingData eventSetting = destination.EventSettingDataArray[settingIndex];
						if (eventSetting.EventTransferData.BMailSend) {
							MailData mail = destination.SystemSettingData.MailData;
							// Fails only when both the SMTP server name and the mail address are
							// null or empty; if either is set the event passes. Every event reads
							// the same destination MailData.
							if (string.IsNullOrEmpty(mail.StrSmtpServerName) && string.IsNullOrEmpty(mail.StrMailAddress)) {
								// どちらかが設定済ならチェックを行わない
								string info = string.Format("{0:d2}:{1}", settingIndex + 1, eventSetting.StrEventName);
								string msg = string.Format(Resources.ImportText_ImportFailed_MailSettingUndefinedForEventMessage, info);
								CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
								error.ShowMessageBox(owner);
								// No break inside; the check at the end of this iteration stops
								// the loop at the first failing event.
								ret = false;
							}
						}
					}
					if (!ret) { break; }
				}
			}

			// データ取り込みのメール通知のチェック
			if (ret) {
				// Same rule as the previous stage, applied to EventMailData.BMailSend and reported
				// with its own message, so both mail flags of an event are checked separately.
				for (int settingIndex = 0; settingIndex < destination.EventSettingDataArray.Length; settingIndex++) {
					if (destination.EventSettingDataArray[settingIndex] != null) {
						EventSettingData eventSetting = destination.EventSettingDataArray[settingIndex];
						if (eventSetting.EventMailData.BMailSend) {
							MailData mail = destination.SystemSettingData.MailData;
							if (string.IsNullOrEmpty(mail.StrSmtpServerName) && string.IsNullOrEmpty(mail.StrMailAddress)) {
								// どちらかが設定済ならチェックを行わない
								string info = string.Format("{0:d2}:{1}", settingIndex + 1, eventSetting.StrEventName);
								string msg = string.Format(Resources.ImportText_ImportFailed_MailSettingUndefinedForEventMailNotifyMessage, info);
								CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
								error.ShowMessageBox(owner);
								ret = false;
							}
						}
					}
					if (!ret) { break; }
				}
			}

			// true only when no duplicate file name was found and every mail-enabled event has a
			// server name or mail address to use.
			return ret;
		}

		/// <summary>全てのレポート設定のデータについてテンプレートの保存ファイル、メール添付生成情報のそれぞれファイル名で、ファイル名の重複がないかチェックを行います。</summary>
		/// <returns>OKですときにtrueを返しますNGですときにfalseを返します。</returns>
		private bool CheckReportSettingForAll()
		{
			// Stage order: layout references to logging settings (binary file type, device
			// outputs, time output, index output), then duplicate report file names, total
			// template size, per-report size for mail, and mail settings; each stage runs only
			// while ret is still true.
			bool ret = true;

			// レポート対象の記録設定がバイナリー保存でないかチェックします。
			for (int settingIndex = 0; settingIndex < destination.ReportSettingDataArray.Length; settingIndex++) {
				ReportSettingData reportSetting = destination.ReportSettingDataArray[settingIndex];
				if (reportSetting != null) {
					if (ret) {
						// 記録設定のIndex参照がレポートに取り込めるかどうか
						for (int layoutIndex = 0; layoutIndex < reportSetting.ReportLayoutDataArray.Length; layoutIndex++) {
							ReportLayoutData rargetData = reportSetting.ReportLayoutDataArray[layoutIndex];
							// Layouts for which no logging setting index is found, and logging
							// slots that are null, are skipped by this stage and the next three.
							int idx = GetLoggingSettingDataIndexFromReportLayoutData(rargetData);
							if (idx != -1) {
								LoggingSettingData loggingSetting = destination.LoggingSettingDataArray[idx];
								if (loggingSetting != null) {
									// A referenced logging setting that is not stored as binary is
									// an error only when exactly one of the two, logging setting
									// or report, came from the source.
									if (!loggingSetting.LoggingTypeData.FileTypeData.BBinary) {
										// 記録設定のバイナリファイル以外も同時に取り込んでいたり、
										// レポートだけが取り込みに成功するのはありえないです。
										int loggingSourceIndex = batch.GetDestinationIndexToSourceIndexForDataLogging(idx);
										int reportSourceIndex = batch.GetDestinationIndexToSourceIndexForReport(settingIndex);
										// Logging setting imported but report not: the message
										// gives destination numbers for the report, the layout and
										// the logging setting, plus the source number and name of
										// the logging setting.
										if (loggingSourceIndex != -1 && reportSourceIndex == -1) {
											string info1 = string.Format("{0:d2}:{1}", settingIndex + 1, reportSetting.StrReportName);
											string info2 = string.Format("{0:d2}:{1}", layoutIndex + 1, rargetData.StrComment);
											string info3 = string.Format("{0:d2}:{1}", idx + 1, loggingSetting.StrLoggingName);
											string info4 = string.Format("{0:d2}:{1}", loggingSourceIndex + 1, source.LoggingSettingDataArray[loggingSourceIndex].StrLoggingName);

											string msgFormat = Resources.ImportText_ImportFailed_LayoutRefLoggingNotBinDataLoggingImportMessage;
											string msg = string.Format(msgFormat, info1, info2, info3, info4);
											CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
											error.ShowMessageBox(owner);
											ret = false;
											// Leaves the layout loop; with ret false, the later
											// stages are skipped and the report loop breaks at its
											// end.
											break;
										}
										// Report imported but logging setting not: the source
										// logging number is looked up by the destination logging
										// name, and the report's source number and name are added
										// as a fifth argument. If neither case matches, an assert
										// record is added and the scan goes on with ret still
										// true.
										if (loggingSourceIndex == -1 && reportSourceIndex != -1) {
											string info1 = string.Format("{0:d2}:{1}", settingIndex + 1, reportSetting.StrReportName);
											string info2 = string.Format("{0:d2}:{1}", layoutIndex + 1, rargetData.StrComment);
											string info3 = string.Format("{0:d2}:{1}", idx + 1, loggingSetting.StrLoggingName);
											// The index found by name is shown 1-based next to the
											// same destination logging name.
											int loggingIndex = GetDataLoggingIndexOfSourceFromDataLoggingName(loggingSetting.StrLoggingName);
											string info4 = string.Format("{0:d2}:{1}", loggingIndex + 1, loggingSetting.StrLoggingName);
											string info5 = string.Format("{0:d2}:{1}", reportSourceIndex + 1, source.ReportSettingDataArray[reportSourceIndex].StrReportName);

											string msgFormat = Resources.ImportText_ImportFailed_LayoutRefLoggingNotBinReportImportMessage;
											string msg = string.Format(msgFormat, info1, info2, info3, info4, info5);
											CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
											error.ShowMessageBox(owner);
											ret = false;
											break;
										}

										// 処理失敗は考えないので、アサートバッファリングで通知しておきます。
										DataManager.GetInstance().AddAssertInfo(new AssertInfo(ToString(), "CheckReportSettingForAll", "binaryCheck", "source and destination import but error"));
									}
								}
							}
						}
					}

					// Second stage: every device output the layout lists must also be an output of
					// the referenced destination logging setting.
					if (ret) {
						// 記録設定の参照するアウトプットデバイスがレポートに取り込めるかどうか
						for (int layoutIndex = 0; layoutIndex < reportSetting.ReportLayoutDataArray.Length; layoutIndex++) {
							ReportLayoutData rargetData = reportSetting.ReportLayoutDataArray[layoutIndex];
							int idx = GetLoggingSettingDataIndexFromReportLayoutData(rargetData);
							if (idx != -1) {
								LoggingLayoutData argetLoggingLayoutData = rargetData.LoggingLayoutData;
								LoggingSettingData loggingSetting = destination.LoggingSettingDataArray[idx];
								if (loggingSetting != null) {
									// Entries of 0 or more are device outputs; -1 is handled by
									// the time stage and -2 by the index stage. All entries of a
									// layout are scanned here.
									for (int outputIndex = 0; outputIndex < argetLoggingLayoutData.OutputDeviceDataList.Count; outputIndex++) {
										int outputDeviceData = argetLoggingLayoutData.OutputDeviceDataList[outputIndex];
										if (outputDeviceData >= 0) {
											// デバイスのアウトプット
											if (!IsOutputDataExistDestinationLoggingSetting(outputDeviceData, loggingSetting)) {
												// 記録設定のデバイスのアウトプット以外も同時に取り込んでいたり、
												// レポートだけが取り込みに成功するのはありえないです。
												int loggingSourceIndex = batch.GetDestinationIndexToSourceIndexForDataLogging(idx);
												int reportSourceIndex = batch.GetDestinationIndexToSourceIndexForReport(settingIndex);
												// Same two mixed cases as the binary stage, with
												// messages naming a missing device output instead of
												// a non-binary file type.
												if (loggingSourceIndex != -1 && reportSourceIndex == -1) {
													// 記録設定の内容が取り込まれているのにレポートの展開後設定値が取り込まれていない
													string info1 = string.Format("{0:d2}:{1}", settingIndex + 1, reportSetting.StrReportName);
													string info2 = string.Format("{0:d2}:{1}", layoutIndex + 1, rargetData.StrComment);
													string info3 = string.Format("{0:d2}:{1}", idx + 1, loggingSetting.StrLoggingName);
													string info4 = string.Format("{0:d2}:{1}", loggingSourceIndex + 1, source.LoggingSettingDataArray[loggingSourceIndex].StrLoggingName);

													string msgFormat = Resources.ImportText_ImportFailed_LayoutOutputDataNotFoundDataLoggingImportMessage;
													string msg = string.Format(msgFormat, info1, info2, info3, info4);
													CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
													error.ShowMessageBox(owner);
													ret = false;
													// Leaves the output loop; the check at the end of
													// the layout iteration then leaves the layout loop.
													break;
												}
												if (loggingSourceIndex == -1 && reportSourceIndex != -1) {
													string info1 = string.Format("{0:d2}:{1}", settingIndex + 1, reportSetting.StrReportName);
													string info2 = string.Format("{0:d2}:{1}", layoutIndex + 1, rargetData.StrComment);
													string info3 = string.Format("{0:d2}:{1}", idx + 1, loggingSetting.StrLoggingName);
													// The source logging number comes from a lookup by
													// name, as in the binary stage.
													int loggingIndex = GetDataLoggingIndexOfSourceFromDataLoggingName(loggingSetting.StrLoggingName);
													string info4 = string.Format("{0:d2}:{1}", loggingIndex + 1, loggingSetting.StrLoggingName);
													string info5 = string.Format("{0:d2}:{1}", reportSourceIndex + 1, source.ReportSettingDataArray[reportSourceIndex].StrReportName);

													string msgFormat = Resources.ImportText_ImportFailed_LayoutOutputDataNotFoundReportImportMessage;
													string msg = string.Format(msgFormat, info1, info2, info3, info4, info5);
													CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
													error.ShowMessageBox(owner);
													ret = false;
													break;
												}
												// 処理失敗は考えないので、アサートバッファリングで通知しておきます。
												DataManager.GetInstance().AddAssertInfo(new AssertInfo(ToString(), "CheckReportSettingForAll", "binaryCheck", "source and destination import but error"));
											}
										}
									}
								}
							}
							// Stops the layout scan as soon as this stage has failed.
							if (!ret) { break; }
						}
					}

					// Third stage: a layout that lists a date/time output needs the referenced
					// logging setting to output time.
					if (ret) {
						// 記録設定の参照するアウトプット時刻がレポートに取り込めるかどうか
						for (int layoutIndex = 0; layoutIndex < reportSetting.ReportLayoutDataArray.Length; layoutIndex++) {
							ReportLayoutData rargetData = reportSetting.ReportLayoutDataArray[layoutIndex];
							int idx = GetLoggingSettingDataIndexFromReportLayoutData(rargetData);
							if (idx != -1) {
								LoggingLayoutData argetLoggingLayoutData = rargetData.LoggingLayoutData;
								LoggingSettingData loggingSetting = destination.LoggingSettingDataArray[idx];
								if (loggingSetting != null) {
									for (int outputIndex = 0; outputIndex < argetLoggingLayoutData.OutputDeviceDataList.Count; outputIndex++) {
										int outputDeviceData = argetLoggingLayoutData.OutputDeviceDataList[outputIndex];
										// Only the first -1 entry of a layout is looked at:
										// whether it passes, fails or adds an assert record, the
										// output loop breaks right after it.
										if (outputDeviceData == -1) {
											// 日時データのアウトプット
											if (IsOutputTime(loggingSetting)) {
												// The logging setting outputs time, so this layout
												// passes the stage.
												break;
											}
											// 記録設定の日時データのアウトプット以外も同時に取り込んでいたり、
											// レポートだけが取り込みに成功するのはありえないです。
											int loggingSourceIndex = batch.GetDestinationIndexToSourceIndexForDataLogging(idx);
											int reportSourceIndex = batch.GetDestinationIndexToSourceIndexForReport(settingIndex);
											// Same mixed cases again, with the time-output
											// messages.
											if (loggingSourceIndex != -1 && reportSourceIndex == -1) {
												// 記録設定の内容が取り込まれているのにレポートの展開後設定値が取り込まれていない
												string info1 = string.Format("{0:d2}:{1}", settingIndex + 1, reportSetting.StrReportName);
												string info2 = string.Format("{0:d2}:{1}", layoutIndex + 1, rargetData.StrComment);
												string info3 = string.Format("{0:d2}:{1}", idx + 1, loggingSetting.StrLoggingName);
												string info4 = string.Format("{0:d2}:{1}", loggingSourceIndex + 1, source.LoggingSettingDataArray[loggingSourceIndex].StrLoggingName);

												string msgFormat = Resources.ImportText_ImportFailed_LayoutOutputDataTimeNotFoundDataLoggingImportMessage;
												string msg = string.Format(msgFormat, info1, info2, info3, info4);
												CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
												error.ShowMessageBox(owner);
												ret = false;
												break;
											}
											if (loggingSourceIndex == -1 && reportSourceIndex != -1) {
												string info1 = string.Format("{0:d2}:{1}", settingIndex + 1, reportSetting.StrReportName);
												string info2 = string.Format("{0:d2}:{1}", layoutIndex + 1, rargetData.StrComment);
												string info3 = string.Format("{0:d2}:{1}", idx + 1, loggingSetting.StrLoggingName);
												int loggingIndex = GetDataLoggingIndexOfSourceFromDataLoggingName(loggingSetting.StrLoggingName);
												string info4 = string.Format("{0:d2}:{1}", loggingIndex + 1, loggingSetting.StrLoggingName);
												string info5 = string.Format("{0:d2}:{1}", reportSourceIndex + 1, source.ReportSettingDataArray[reportSourceIndex].StrReportName);

												string msgFormat = Resources.ImportText_ImportFailed_LayoutOutputDataTimeNotFoundReportImportMessage;
												string msg = string.Format(msgFormat, info1, info2, info3, info4, info5);
												CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
												error.ShowMessageBox(owner);
												ret = false;
												break;
											}
											// 処理失敗は考えないので、アサートバッファリングで通知しておきます。
											DataManager.GetInstance().AddAssertInfo(new AssertInfo(ToString(), "CheckReportSettingForAll", "binaryCheck", "source and destination import but error"));
											// After the assert record, ret is still true, so the
											// scan goes on with the next layout.
											break;
										}
									}
								}
							}
							if (!ret) { break; }
						}
					}

					// Fourth stage: a layout that lists an index output (-2) needs the referenced
					// logging setting to output the index.
					if (ret) {
						// 記録設定の参照するアウトプットインデックスがレポートに取り込めるかどうか
						for (int layoutIndex = 0; layoutIndex < reportSetting.ReportLayoutDataArray.Length; layoutIndex++) {
							ReportLayoutData rargetData = reportSetting.ReportLayoutDataArray[layoutIndex];
							int idx = GetLoggingSettingDataIndexFromReportLayoutData(rargetData);
							if (idx != -1) {
								LoggingLayoutData argetLoggingLayoutData = rargetData.LoggingLayoutData;
								LoggingSettingData loggingSetting = destination.LoggingSettingDataArray[idx];
								if (loggingSetting != null) {
									for (int outputIndex = 0; outputIndex < argetLoggingLayoutData.OutputDeviceDataList.Count; outputIndex++) {
										int outputDeviceData = argetLoggingLayoutData.OutputDeviceDataList[outputIndex];
										// As in the time stage, only the first -2 entry of a
										// layout is looked at before the output loop breaks.
										if (outputDeviceData == -2) {
											// インデックスデータのアウトプット
											if (IsOutputIndex(loggingSetting)) {
												break;
											}

											// 記録設定のインデックスデータのアウトプット以外も同時に取り込んでいたり、
											// レポートだけが取り込みに成功するのはありえないです。
											int loggingSourceIndex = batch.GetDestinationIndexToSourceIndexForDataLogging(idx);
											int reportSourceIndex = batch.GetDestinationIndexToSourceIndexForReport(settingIndex);
											// Mixed cases as before, with the index-output
											// messages.
											if (loggingSourceIndex != -1 && reportSourceIndex == -1) {
												// 記録設定の内容が取り込まれているのにレポートの展開後設定値が取り込まれていない
												string info1 = string.Format("{0:d2}:{1}", settingIndex + 1, reportSetting.StrReportName);
												string info2 = string.Format("{0:d2}:{1}", layoutIndex + 1, rargetData.StrComment);
												string info3 = string.Format("{0:d2}:{1}", idx + 1, loggingSetting.StrLoggingName);
												string info4 = string.Format("{0:d2}:{1}", loggingSourceIndex + 1, source.LoggingSettingDataArray[loggingSourceIndex].StrLoggingName);

												string msgFormat = Resources.ImportText_ImportFailed_LayoutOutputDataIndexNotFoundDataLoggingImportMessage;
												string msg = string.Format(msgFormat, info1, info2, info3, info4);
												CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
												error.ShowMessageBox(owner);
												ret = false;
												break;
											}
											if (loggingSourceIndex == -1 && reportSourceIndex != -1) {
												string info1 = string.Format("{0:d2}:{1}", settingIndex + 1, reportSetting.StrReportName);
												string info2 = string.Format("{0:d2}:{1}", layoutIndex + 1, rargetData.StrComment);
												string info3 = string.Format("{0:d2}:{1}", idx + 1, loggingSetting.StrLoggingName);
												int loggingIndex = GetDataLoggingIndexOfSourceFromDataLoggingName(loggingSetting.StrLoggingName);
												string info4 = string.Format("{0:d2}:{1}", loggingIndex + 1, loggingSetting.StrLoggingName);
												string info5 = string.Format("{0:d2}:{1}", reportSourceIndex + 1, source.ReportSettingDataArray[reportSourceIndex].StrReportName);

												string msgFormat = Resources.ImportText_ImportFailed_LayoutOutputDataIndexNotFoundReportImportMessage;
												string msg = string.Format(msgFormat, info1, info2, info3, info4, info5);
												CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
												error.ShowMessageBox(owner);
												ret = false;
												break;
											}

											// 処理失敗は考えないので、アサートバッファリングで通知しておきます。
											DataManager.GetInstance().AddAssertInfo(new AssertInfo(ToString(), "CheckReportSettingForAll", "binaryCheck", "source and destination import but error"));
											// Neither mixed case: the assert record is kept and
											// the scan goes on with ret still true.
											break;
										}
									}
								}
							}
							if (!ret) { break; }
						}
					}
					// Any failure in the four layout stages ends the report loop here.
					if (!ret) { break; }
				}
			}

			// 全てのレポートの保存ファイル同士で重複ファイルがないかチェックして重複していたらエラーを通知する
			if (ret) {
				// Duplicate report save-file names, checked pairwise in the same way as events,
				// using ReportSaveData.StrFileName and the report mapping of the batch.
				for (int leftIndex = 0; leftIndex < destination.ReportSettingDataArray.Length; leftIndex++) {
					if (destination.ReportSettingDataArray[leftIndex] != null) {
						string leftFilename = destination.ReportSettingDataArray[leftIndex].ReportSaveData.StrFileName;
						for (int rightIndex = leftIndex + 1; rightIndex < destination.ReportSettingDataArray.Length; rightIndex++) {
							if (destination.ReportSettingDataArray[rightIndex] != null) {
								string rightFilename = destination.ReportSettingDataArray[rightIndex].ReportSaveData.StrFileName;
								if (leftFilename == rightFilename) {
									// 同一ファイル名で重複するのでエラーです。
									// 主従の主から入った方を取り出します。
									int leftSourceIndex = batch.GetDestinationIndexToSourceIndexForReport(leftIndex);
									int rightSourceIndex = batch.GetDestinationIndexToSourceIndexForReport(rightIndex);
									string info1 = "";
									string info2 = "";
									// Same ordering as for events: the side that came from the
									// source is named first by its source number.
									if (leftSourceIndex != -1 && rightSourceIndex == -1) {
										info1 = string.Format("{0:d2}:{1}", leftSourceIndex + 1, source.ReportSettingDataArray[leftSourceIndex].StrReportName);
										info2 = string.Format("{0:d2}:{1}", rightIndex + 1, destination.ReportSettingDataArray[rightIndex].StrReportName);
									} else if (leftSourceIndex == -1 && rightSourceIndex != -1) {
										info1 = string.Format("{0:d2}:{1}", rightSourceIndex + 1, source.ReportSettingDataArray[rightSourceIndex].StrReportName);
										info2 = string.Format("{0:d2}:{1}", leftIndex + 1, destination.ReportSettingDataArray[leftIndex].StrReportName);
									} else {
										// 処理失敗は考えないので、アサートバッファリングで通知しておきます。
										DataManager.GetInstance().AddAssertInfo(new AssertInfo(ToString(), "CheckReportSettingForAll", "Saved file name overlap", "The saved file name overlaps though both of the target imports are done. "));
									}
									// Shown even when both info strings stayed empty in the assert
									// case.
									string msg = string.Format(Resources.ImportText_ImportFailed_SavedFileNameOverlapOfReportMessage, info1, info2);
									CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
									error.ShowMessageBox(owner);
									ret = false;
									break;
								}
							}
						}
						if (!ret) { break; }
					}
				}
			}

			// 同時使用制限のデータ合計が10MBを超えていたらエラー
			if (ret)
			{
				int totalSize = 0;
				// AppUtil totals the template file sizes of the whole destination project.
				totalSize = AppUtil.GetExcelTemplateFileTotalSize(destination);

				// 10485760 is 10240 × 1024, the same limit passed as 10240 into the message; a
				// total of exactly 10485760 still passes.
				if (totalSize > 10485760)
				{
					//[メール添付生成情報の総データサイズが%dKBを超えています。]
					string msg = string.Format(Resources.ImportText_ImportFailed_LayoutFileSize10OverMessage, 10240);
					CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
					error.ShowMessageBox(owner);
					ret = false;
				}
			}
			// メール送信が有効レポートのデータ容量が512KBを超えていたらエラー
			if(ret)
			{
				// Per-report limit for reports with mail sending on: 524288 is 512 × 1024, shown
				// as 512 in the message. Reports with mail sending off are not measured.
				for (int settingIndex = 0; settingIndex < destination.ReportSettingDataArray.Length; settingIndex++) {
					ReportSettingData report = destination.ReportSettingDataArray[settingIndex];
					if (report != null && report.ReportTransferData.BMailSend)
					{
						int totalSize = 0;
						totalSize = AppUtil.GetExcelTemplateFileSize(destination, settingIndex);
						if(totalSize > 524288){
							// A report that came from the source gets a message naming both its
							// destination and its source entry; a report that did not come from
							// the source gets the shorter message.
							int srcSettingIndex = batch.GetDestinationIndexToSourceIndexForReport(settingIndex);
							string info;
							if (srcSettingIndex != -1)
							{
								string info1 = string.Format("{0:d2}:{1}", settingIndex + 1, destination.ReportSettingDataArray[settingIndex].StrReportName);
								string info2 = string.Format("{0:d2}:{1}", srcSettingIndex + 1, source.ReportSettingDataArray[srcSettingIndex].StrReportName);
								// The format arguments are ordered as destination entry, the limit
								// 512, then source entry.
								info = string.Format(Resources.ImportText_ImportFailed_LayoutFileSizeMail512OverReportMessage, info1, 512, info2);
							}
							else
							{
								string info1 = string.Format("{0:d2}:{1}", settingIndex + 1, destination.ReportSettingDataArray[settingIndex].StrReportName);
								info = string.Format(Resources.ImportText_ImportFailed_LayoutFileSizeMail512OverNotReportMessage, info1, 512);
							}
							string msg = info;
							CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
							error.ShowMessageBox(owner);
							ret = false;
						}
					}
					// Stops at the first report over the limit.
					if (!ret) { break; }
				}
			}

			// レポートのメールの送信のチェックです。
			if (ret) {
				// Same mail rule as for events: a mail-sending report fails only when both the
				// server name and the mail address are null or empty.
				for (int settingIndex = 0; settingIndex < destination.ReportSettingDataArray.Length; settingIndex++) {
					if (destination.ReportSettingDataArray[settingIndex] != null) {
						ReportSettingData reportSetting = destination.ReportSettingDataArray[settingIndex];
						if (reportSetting.ReportTransferData.BMailSend) {
							MailData mail = destination.SystemSettingData.MailData;
							if (string.IsNullOrEmpty(mail.StrSmtpServerName) && string.IsNullOrEmpty(mail.StrMailAddress)) {
								// どちらかが設定済ならチェックを行わない
								string info = string.Format("{0:d2}:{1}", settingIndex + 1, reportSetting.StrReportName);
								string msg = string.Format(Resources.ImportText_ImportFailed_MailSettingUndefinedForReportMessage, info);
								CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
								error.ShowMessageBox(owner);
								ret = false;
							}
						}
					}
					if (!ret) { break; }
				}
			}

			// true only when every stage above passed.
			return ret;
		}

		#endregion


		#region Import 

		/// <summary>記録設定の項目のインポートを行います。<para>指定したインポートリストに従います。</para></summary>
		/// <returns>OKのときはtrueを返しますNGのときはfalseを返します。</returns>
		private bool ImportLoggingSetting()
		{
			bool ret = true;
			// The batch supplies the ordered list of logging setting pairs to import; an empty
			// list leaves ret true.
			List<ImportBatch> importList = batch.GetImportBatchListOfDataLogging();
			for (int importListIndex = 0; importListIndex < importList.Count; importListIndex++) {
				// Each item names a source slot and a destination slot; the destination slot's
				// previous entry is replaced by the source entry.
				ImportBatch item = importList[importListIndex];
				//-------------------------------------------
				// インポートを実行
				//-------------------------------------------
				destination.LoggingSettingDataArray[item.IndexOfDestination] = source.LoggingSettingDataArray[item.IndexOfSource];

				//-------------------------------------------
				// リナンバリング
				//-------------------------------------------
				ret = RenumberingIndexOfDestinationForLogging(item.IndexOfDestination);

				// The single-entry check runs only after renumbering succeeds, and checks the
				// entry now in the destination slot.
				if (ret) {
					//-------------------------------------------
					// 有効データのチェック
					//-------------------------------------------
					ret = CheckLoggingSettingForSingle(item.IndexOfDestination);
				}

				// Stops at the first failure; entries placed earlier in this loop stay in the
				// destination, since nothing here puts back the previous values.
				if (!ret) {
					break;
				}
			}
			// true when every listed entry was placed, renumbered and checked without failure.
			return ret;
		}

		/// <summary>イベント記録設定の項目のインポートを行います。<para>指定したインポートリストに従います。</para></summary>
		/// <returns>OKのときはtrueを返しますNGのときはfalseを返します。</returns>
		private bool ImportEventSetting()
		{
			bool ret = true;
			// Same steps as the logging import, driven by the event list from the batch.
			List<ImportBatch> reportList = batch.GetImportBatchListOfEventLogging();
			for (int importListIndex = 0; importListIndex < reportList.Count; importListIndex++) {
				ImportBatch item = reportList[importListIndex];
				// インポートを実行
				destination.EventSettingDataArray[item.IndexOfDestination] = source.EventSettingDataArray[item.IndexOfSource];

				// リナンバリング
				ret = RenumberingIndexOfDestinationForEvent(item.IndexOfDestination);

				// The event check runs only on an entry whose renumbering succeeded.
				if (ret) {
					ret = CheckEventSettingForSingle(item.IndexOfDestination);
				}

				// First failure ends the loop, leaving earlier imported events in place.
				if (!ret) {
					break;
				}
			}
			// An empty event list returns true without changing the destination.
			return ret;
		}
		#endregion

	}
}
