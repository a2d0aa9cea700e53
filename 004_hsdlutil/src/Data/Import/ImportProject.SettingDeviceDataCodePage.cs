/*
 * Checks one destination logging setting during an import and shows an error dialog for the first
 * problem it finds. For high-speed logging it rejects any device data entry whose IAccessCpuIndex
 * is nonzero. It then runs the CheckStringAndUpdateOfCodepade family of string checks over the
 * setting name, the device data names and bit ON/OFF texts, the CSV trigger texts and the mail
 * subject and body. The three CheckStringAndUpdateOfCodepadeForDevicedata overloads reduce the
 * checks for one device data entry to a single StringCheckForDevicedataResultType.
 * CheckLoggingSettingForSingle reads the shared destination and source projects and the batch
 * index mapping. For each failure it shows a CtrlError message box to the owner window and returns
 * false.
 */
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{


	internal partial class ImportProject
	{
		     
		/// <summary>
		/// Logging-setting overload: checks the data name, then the bit ON text, then the bit OFF
		/// text, and returns the code of the first check that fails. For example, if the name
		/// passes and the ON check fails, it returns OUTPUTTYPE_BIT_ON_ERROR and the OFF check
		/// never runs.
		/// </summary>
		private StringCheckForDevicedataResultType CheckStringAndUpdateOfCodepadeForDevicedata(LoggingSettingData destinationLoggingSetting, int deviceDataIndex)
		{
		         // NONE is returned only when every check in the chain passes.
		         StringCheckForDevicedataResultType result = StringCheckForDevicedataResultType.NONE;
		         bool ret = true;
			
		         ret = CheckStringAndUpdateOfCodepadeForDevicedataName(destinationLoggingSetting,deviceDataIndex);
		         if (! ret)
		         {
		             result = StringCheckForDevicedataResultType.DATANAME_ERROR;
		         }
		         // Each later check runs only while ret is true, so a later result can never
		         // overwrite the first error code.
		         if (ret)
		         {
		             ret = CheckStringAndUpdateOfCodepadeForDevicedataON(destinationLoggingSetting,deviceDataIndex);
		             if (! ret)
		             {
		                 result = StringCheckForDevicedataResultType.OUTPUTTYPE_BIT_ON_ERROR;
		             }
		         }
		         if (ret)
		         {
		             ret = CheckStringAndUpdateOfCodepadeForDevicedataOFF(destinationLoggingSetting,deviceDataIndex);
		             if (! ret)
		             {
		                 result = StringCheckForDevicedataResultType.OUTPUTTYPE_BIT_OFF_ERROR;
		             }
		         }
		         return result;
		     }
		     
		/// <summary>
		/// Event-setting overload with the same name, ON, OFF order. The parameter type decides
		/// which overloads of the per-field helpers are called.
		/// </summary>
		private StringCheckForDevicedataResultType CheckStringAndUpdateOfCodepadeForDevicedata(EventSettingData destinationEventSetting, int deviceDataIndex)
		{
		         StringCheckForDevicedataResultType result = StringCheckForDevicedataResultType.NONE;
		         bool ret = true;
			
		         ret = CheckStringAndUpdateOfCodepadeForDevicedataName(destinationEventSetting,deviceDataIndex);
		         if (! ret)
		         {
		             result = StringCheckForDevicedataResultType.DATANAME_ERROR;
		         }
		         if (ret)
		         {
		             ret = CheckStringAndUpdateOfCodepadeForDevicedataON(destinationEventSetting,deviceDataIndex);
		             if (! ret)
		             {
		                 result = StringCheckForDevicedataResultType.OUTPUTTYPE_BIT_ON_ERROR;
		             }
		         }
		         if (ret)
		         {
		             ret = CheckStringAndUpdateOfCodepadeForDevicedataOFF(destinationEventSetting,deviceDataIndex);
		             if (! ret)
		             {
		                 result = StringCheckForDevicedataResultType.OUTPUTTYPE_BIT_OFF_ERROR;
		             }
		         }
		         return result;
		     }
		     
		/// <summary>
		/// Report-setting overload: only the data name is checked, so the result is either NONE or
		/// DATANAME_ERROR.
		/// </summary>
		private StringCheckForDevicedataResultType CheckStringAndUpdateOfCodepadeForDevicedata(ReportSettingData destinationReportSetting, int deviceDataIndex)
		{
		         StringCheckForDevicedataResultType result = StringCheckForDevicedataResultType.NONE;
		         bool ret = true;
			
		         ret = CheckStringAndUpdateOfCodepadeForDevicedataName(destinationReportSetting,deviceDataIndex);
		         if (! ret)
		         {
		             result = StringCheckForDevicedataResultType.DATANAME_ERROR;
		         }
		         return result;
		     }
		     
		/// <summary>
		/// Validates destination.LoggingSettingDataArray[indexOfDestination] and returns true only
		/// if no check failed. The high-speed check and the name check always run. The device data,
		/// CSV trigger and mail groups after them run only while ret is still true.
		/// </summary>
		private bool CheckLoggingSettingForSingle(int indexOfDestination)
		{
			LoggingSettingData destinationLoggingSetting
				= destination.LoggingSettingDataArray[indexOfDestination];
			bool ret = true;
			// This check applies only when the logging interval type is HighSpeed.
			if(destinationLoggingSetting.LoggingIntervalData.LoggingIntervalType
				== LoggingIntervalType.HighSpeed)
			{
				for(int deviceDataIndex
					= 0;
					deviceDataIndex < destinationLoggingSetting.DeviceDataArray.Length;
					++deviceDataIndex)
				{
					DeviceData destinationDeviceData
						= destinationLoggingSetting.DeviceDataArray[deviceDataIndex];
					// Null entries and entries with IAccessCpuIndex 0 pass. The first other entry
					// produces one error and ends the loop.
					if((destinationDeviceData == null)
						|| (destinationDeviceData.IAccessCpuIndex == 0))
					{
						continue;
					}
					// Labels use a 1-based, two-digit index. For example, destination index 0 with
					// name "A" gives "01:A".
					string strDestination = string.Format("{0:d2}:{1}", indexOfDestination + 1, destinationLoggingSetting.StrLoggingName);
					UseLocationDeviceDataInformation deviceDataLocation
						= GetUseLocationOfDeviceData(destinationLoggingSetting, deviceDataIndex);
					string strLocationIAccessCpuIndex = deviceDataLocation.StrLocation + Properties.Resources.ImportText_Loc_Part_Text + GetAddQuoteStringOfSetting(Properties.Resources.CompareText_IAccessCpuIndex);
					// The batch maps the destination index back to a source index, so the message
					// also names the setting in the source project that this one came from.
					int indexOfSource = batch.GetDestinationIndexToSourceIndexForDataLogging(indexOfDestination);
					string strSourceLoggingName = source.LoggingSettingDataArray[indexOfSource].StrLoggingName;
					string strSource = string.Format("{0:d2}:{1}", indexOfSource + 1, strSourceLoggingName);
					string msg = string.Format(Properties.Resources.ImportText_ImportFailed_HighSpeedSampNotOwnStationOfLoggingMessage, strDestination, strLocationIAccessCpuIndex, strSource);
					CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
					ctrlError.ShowMessageBox(owner);
					ret = false;
					// Only the first offending entry is reported for this setting.
					break;
				}
			}
			// This name check is not gated on ret. If the high-speed check already failed, the
			// user can see a second dialog for the same setting.
			bool retCheckLoggingName = CheckStringAndUpdateOfCodepade(destinationLoggingSetting.StrLoggingName);
			if(! retCheckLoggingName)
			{
				// Each failure builds an ordered list of quoted location segments.
				// GetSettingLocationText turns the list into the location text that is inserted
				// into the DifferLangMessage resource.
				var list = new System.Collections.Generic.List<string>();
				list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSettingData));
				list.Add(GetAccessCpuLocText(indexOfDestination, destinationLoggingSetting.StrLoggingName));
				list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_StrLoggingName));
				string msg = string.Format(Properties.Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(list));
				CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
				ctrlError.ShowMessageBox(owner);
				ret = false;
			}
			// The device data checks run only if the high-speed check and the name check both
			// passed.
			if(ret)
			{
				for(int deviceDataIndex
					= 0;
					deviceDataIndex < destinationLoggingSetting.DeviceDataArray.Length;
					++deviceDataIndex)
				{
					DeviceData destinationDeviceData
						= destinationLoggingSetting.DeviceDataArray[deviceDataIndex];
					// Null entries in DeviceDataArray are skipped without any check.
					if(destinationDeviceData == null)
					{
						continue;
					}
					// The two helper results, compared against -1, pick one of four branches that
					// decide how much of the entry is checked.
					int valueIndexOfSavedFileNameAdd
						= IsDeviceDataUsedAtSavedFileNameAddData(destinationLoggingSetting, deviceDataIndex);
					int valueIndexOfMailTextOrSubject
						= IsDeviceDataUsedAtMailTextOrSubjectAddData(destinationLoggingSetting, deviceDataIndex);
					// Both helpers return -1: the full overload at the top of the file checks the
					// name and the bit ON/OFF texts.
					if((valueIndexOfSavedFileNameAdd == -1)
						&& (valueIndexOfMailTextOrSubject == -1))
					{
						StringCheckForDevicedataResultType resultStringCheck
							= CheckStringAndUpdateOfCodepadeForDevicedata(destinationLoggingSetting, deviceDataIndex);
						if(resultStringCheck != StringCheckForDevicedataResultType.NONE)
						{
							string msg = "";
							UseLocationDeviceDataInformation deviceDataLocation
								= GetUseLocationOfDeviceData(destinationLoggingSetting, deviceDataIndex);
							var list = new System.Collections.Generic.List<string>();
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSettingData));
							list.Add(GetAccessCpuLocText(indexOfDestination, destinationLoggingSetting.StrLoggingName));
							list.Add(deviceDataLocation.StrLocation);
							// The failing field adds the last path segments. The ON and OFF errors
							// share the output-type prefix and differ only in the final segment,
							// and the default case adds nothing.
							switch(resultStringCheck)
							{
							case StringCheckForDevicedataResultType.DATANAME_ERROR:
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_StrDataName));
								break;
							case StringCheckForDevicedataResultType.OUTPUTTYPE_BIT_ON_ERROR:
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_OutputTypeData));
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutput));
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutputSpecfiy));
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutputTypeOn));
								break;
							case StringCheckForDevicedataResultType.OUTPUTTYPE_BIT_OFF_ERROR:
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_OutputTypeData));
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutput));
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutputSpecfiy));
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutputTypeOff));
								break;
							default:
								break;
							}
							msg = string.Format(Properties.Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(list));
							CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
							ctrlError.ShowMessageBox(owner);
							ret = false;
						}
						// Stop at the first device data entry that fails, so at most one dialog
						// comes from this loop.
						if(false == ret)
						{
							break;
						}
					}
					else if((valueIndexOfSavedFileNameAdd != -1)
						&& (valueIndexOfMailTextOrSubject == -1))
					{
						// Only the saved-file-name helper returned a value other than -1: only the
						// data name is checked, and the bit ON/OFF texts are not checked in this
						// branch.
						bool resultStringCheck = CheckStringAndUpdateOfCodepadeForDevicedataName(destinationLoggingSetting, deviceDataIndex);
						if(! resultStringCheck)
						{
							UseLocationDeviceDataInformation deviceDataLocation
								= GetUseLocationOfDeviceData(destinationLoggingSetting, deviceDataIndex);
							var list = new System.Collections.Generic.List<string>();
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSettingData));
							list.Add(GetAccessCpuLocText(indexOfDestination, destinationLoggingSetting.StrLoggingName));
							list.Add(deviceDataLocation.StrLocation);
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_StrDataName));
							string msg = string.Format(Properties.Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(list));
							CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
							ctrlError.ShowMessageBox(owner);
							ret = false;
						}
						if(false == ret)
						{
							break;
						}
					}
					else if((valueIndexOfSavedFileNameAdd == -1)
						&& (valueIndexOfMailTextOrSubject != -1))
					{
						// Only the mail text/subject helper returned a value other than -1. The
						// list is started before the checks and shared by them. Each failure sets
						// ret to false and blocks the checks after it, so only one failure appends
						// its segments.
						var list = new System.Collections.Generic.List<string>();
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSettingData));
						list.Add(GetAccessCpuLocText(indexOfDestination, destinationLoggingSetting.StrLoggingName));
						bool resultStringCheckForDeviceName = CheckStringAndUpdateOfCodepadeForDevicedataName(destinationLoggingSetting, deviceDataIndex);
						if(! resultStringCheckForDeviceName)
						{
							UseLocationDeviceDataInformation deviceDataLocation
								= GetUseLocationOfDeviceData(destinationLoggingSetting, deviceDataIndex);
							list.Add(deviceDataLocation.StrLocation);
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_StrDataName));
							string msg = string.Format(Properties.Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(list));
							CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
							ctrlError.ShowMessageBox(owner);
							ret = false;
						}
						// The ON/OFF texts are checked only for Bit data whose output type is
						// Specify. Here they go directly to CheckStringAndUpdateOfCodepade instead
						// of the per-field ON/OFF helpers.
						if((ret) && (destinationDeviceData.DataType == DataType.Bit))
						{
							if(destinationDeviceData.OutputTypeData.BitOutputType
								== BitOutputType.Specify)
							{
								bool resultStringCheckForBitOutputTypeOn = CheckStringAndUpdateOfCodepade(destinationDeviceData.OutputTypeData.StrOn);
								if(! resultStringCheckForBitOutputTypeOn)
								{
									UseLocationDeviceDataInformation deviceDataLocation
										= GetUseLocationOfDeviceData(destinationLoggingSetting, deviceDataIndex);
									list.Add(deviceDataLocation.StrLocation);
									list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_OutputTypeData));
									list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutput));
									list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutputSpecfiy));
									list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutputTypeOn));
									string msg = string.Format(Properties.Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(list));
									CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
									ctrlError.ShowMessageBox(owner);
									ret = false;
								}
								// The OFF text is checked only if the ON text passed.
								if(ret)
								{
									bool resultStringCheckForBitOutputTypeOff
										= CheckStringAndUpdateOfCodepade(destinationDeviceData.OutputTypeData.StrOff);
									if(! resultStringCheckForBitOutputTypeOff)
									{
										UseLocationDeviceDataInformation deviceDataLocation
											= GetUseLocationOfDeviceData(destinationLoggingSetting, deviceDataIndex);
										list.Add(deviceDataLocation.StrLocation);
										list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_OutputTypeData));
										list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutput));
										list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutputSpecfiy));
										list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BitOutputTypeOff));
										string msg = string.Format(Properties.Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(list));
										CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
										ctrlError.ShowMessageBox(owner);
										ret = false;
									}
								}
							}
						}
						// End the device data loop after the first failure in this branch.
						if(false == ret)
						{
							break;
						}
					}
					else
					{
						// Both helpers returned values other than -1: no string check is done. An
						// assert record is added to DataManager, ret stays unchanged, and the loop
						// continues with the next entry.
						DataManager.GetInstance().AddAssertInfo(
							new AssertInfo(ToString(),
											"CheckLoggingSettingForSingle",
											"Data string multi lang check",
											"device data manage error"));
					}
				}
			}
			if(ret)
			{
				// The trigger texts are checked only when CSV output is enabled and the logging
				// type is Trigger.
				if((destinationLoggingSetting.LoggingTypeData.FileTypeData.BCsv)
					&& (destinationLoggingSetting.LoggingTypeData.LoggingType == LoggingType.Trigger))
				{
					// The occurrence text is checked first. The cancel text is checked only if
					// this check passes.
					bool resultStringCheck = CheckStringAndUpdateOfCodepade(destinationLoggingSetting.LoggingCsvData.StrTriggerOccurrence);
					if(! resultStringCheck)
					{
						var list = new System.Collections.Generic.List<string>();
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSettingData));
						list.Add(GetAccessCpuLocText(indexOfDestination, destinationLoggingSetting.StrLoggingName));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingCsvData));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_TriggerOutputLine));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BTriggerOutput));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_StrTriggerOccurrence));
						string msg = string.Format(Properties.Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(list));
						CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
						ctrlError.ShowMessageBox(owner);
						ret = false;
					}
					if(ret)
					{
						// The cancel text is checked only when DataManager reports that the
						// trigger condition is level-based.
						bool isConditionLevel = DataManager.IsTriggerConditionLevel(destinationLoggingSetting);
						if(isConditionLevel)
						{
							bool resultStringCheckForCancel
								= CheckStringAndUpdateOfCodepade(destinationLoggingSetting.LoggingCsvData.StrTriggerCancel);
							if(! resultStringCheckForCancel)
							{
								var list = new System.Collections.Generic.List<string>();
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSettingData));
								list.Add(GetAccessCpuLocText(indexOfDestination, destinationLoggingSetting.StrLoggingName));
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingCsvData));
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_TriggerOutputLine));
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BTriggerOutput));
								list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_StrTriggerCancel));
								string msg = string.Format(Properties.Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(list));
								CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
								ctrlError.ShowMessageBox(owner);
								ret = false;
							}
						}
					}
				}
			}
			if(ret)
			{
				// The mail texts are checked only when mail sending is on and the content type is
				// Detail. The subject is checked first, then the body.
				if((destinationLoggingSetting.LoggingTransferData.BMailSend)
					&& (destinationLoggingSetting.LoggingTransferData.MailContentData.MailContentType == MailContentType.Detail))
				{
					bool resultStringCheck
						= CheckStringAndUpdateOfCodepade(destinationLoggingSetting.LoggingTransferData.MailContentData.StrTitle);
					if(! resultStringCheck)
					{
						var list = new System.Collections.Generic.List<string>();
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSettingData));
						list.Add(GetAccessCpuLocText(indexOfDestination, destinationLoggingSetting.StrLoggingName));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSaveData));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSaveDataFileChangeSetting));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingTransferData));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_MailSend));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BMailSend));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_EmailContentSetting));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_Detailed));
						list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_Subject));
						string msg = string.Format(Properties.Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(list));
						CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
						ctrlError.ShowMessageBox(owner);
						ret = false;
					}
					if(ret)
					{
						// The body check is skipped if the subject already failed, so this group
						// shows at most one dialog.
						bool resultStringCheckForBody
							= CheckStringAndUpdateOfCodepade(destinationLoggingSetting.LoggingTransferData.MailContentData.StrBody);
						if(! resultStringCheckForBody)
						{
							var list = new System.Collections.Generic.List<string>();
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSettingData));
							list.Add(GetAccessCpuLocText(indexOfDestination, destinationLoggingSetting.StrLoggingName));
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSaveData));
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingSaveDataFileChangeSetting));
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_LoggingTransferData));
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_MailSend));
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_BMailSend));
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_EmailContentSetting));
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_Detailed));
							list.Add(GetAddQuoteStringOfSetting(Properties.Resources.CompareText_Text));
							string msg = string.Format(Properties.Resources.ImportText_ImportFailed_DifferLangMessage, GetSettingLocationText(list));
							CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, (ushort)0x300, (ushort)0, msg);
							ctrlError.ShowMessageBox(owner);
							ret = false;
						}
					}
				}
			}
			// ret is true only if none of the failure paths above assigned false.
			return ret;
		}
	}
}
