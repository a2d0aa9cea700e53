/*
 * Exposes localized text as read-only static string properties on the partial Resources class.
 * Each getter hands a fixed key, spelled the same as its property name, together with the class's
 * resourceCulture to ResourceManager.GetString. The text therefore comes from whichever
 * culture-specific or neutral resources match that culture. None of these properties caches its
 * result, so every read repeats the lookup and any caching is left to the ResourceManager. All
 * accessors share resourceCulture, so whatever culture it holds applies to every string here at
 * once, and the ResourceManager member must be usable before any property is read.
 */
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Resources;

namespace GalleRex.QD81DL96.HSDLUtil.Properties
{
	internal partial class Resources
	{
		/// <summary>
		/// Reading this property runs one GetString lookup. If resourceCulture is null, GetString
		/// uses the thread's current UI culture. Otherwise it tries the given culture, then its
		/// parent cultures, then the neutral resources. For example, with fr-FR it tries fr-FR,
		/// then fr, then the neutral set, and returns the first entry found under this key. If no
		/// level has the key, the property returns null rather than throwing.
		/// </summary>
		internal static string ImportText_NetworkAccessCpuIpAddressTypeAccessCpuImportMessage
		{
			get
			{
				// GetString throws InvalidOperationException when the entry under this key exists
				// but is not a string. If no usable resource set can be located at all, it throws
				// MissingManifestResourceException. A key that is simply absent yields null.
				return Resources.ResourceManager.GetString("ImportText_NetworkAccessCpuIpAddressTypeAccessCpuImportMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_NetworkAccessCpuIpAddressTypeNetworkImportMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_NetworkAccessCpuIpAddressTypeNetworkImportMessage", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// The getter returns the stored text exactly as it is and inserts no values into it. If
		/// the entry contains placeholders, the caller has to fill them in itself.
		/// </summary>
		internal static string ImportText_ImportFailed_LayoutOutputDataNotFoundReportImportMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_LayoutOutputDataNotFoundReportImportMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_LayoutOutputDataTimeNotFoundDataLoggingImportMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_LayoutOutputDataTimeNotFoundDataLoggingImportMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_LayoutOutputDataTimeNotFoundReportImportMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_LayoutOutputDataTimeNotFoundReportImportMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_LayoutRefLoggingNotBinDataLoggingImportMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_LayoutRefLoggingNotBinDataLoggingImportMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_LayoutRefLoggingNotBinReportImportMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_LayoutRefLoggingNotBinReportImportMessage", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// Returned strings are immutable, so a caller cannot change the shared text that later
		/// reads of this property will see.
		/// </summary>
		internal static string ImportText_ImportFailed_MailAddressNotFoundMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_MailAddressNotFoundMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_MailSettingUndefinedForEventMailNotifyMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_MailSettingUndefinedForEventMailNotifyMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_MailSettingUndefinedForEventMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_MailSettingUndefinedForEventMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_MailSettingUndefinedForLoggingMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_MailSettingUndefinedForLoggingMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_MailSettingUndefinedForReportMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_MailSettingUndefinedForReportMessage", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// The key literal is matched against the resource entry names, not against the property
		/// name. Renaming the property is harmless, but editing the literal without also renaming
		/// the resource entry makes the lookup come back null.
		/// </summary>
		internal static string ImportText_ImportFailed_SavedFileNameOverlapOfEventMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_SavedFileNameOverlapOfEventMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_SavedFileNameOverlapOfLoggingMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_SavedFileNameOverlapOfLoggingMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_SavedFileNameOverlapOfReportMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_SavedFileNameOverlapOfReportMessage", Resources.resourceCulture);
			}
		}

		internal static string ImportText_ImportFailed_TriggerBufferOverMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_ImportFailed_TriggerBufferOverMessage", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// This lookup shares the same resourceCulture as every other accessor. Two reads made
		/// while that culture differs can return text in different languages.
		/// </summary>
		internal static string ImportText_Loc_1stCondition_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_1stCondition_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_2ndCondition_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_2ndCondition_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_3rdCondition_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_3rdCondition_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_Compare_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_Compare_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_ConditionList_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_ConditionList_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_ConditionParts_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_ConditionParts_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_ConditionSpecify_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_ConditionSpecify_Text", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// The key is compared character for character with the resource entry names. It has to
		/// keep exactly this spelling for as long as the resource entry does.
		/// </summary>
		internal static string ImportText_Loc_ConpaundCondition_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_ConpaundCondition_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_CountCondition_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_CountCondition_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_CreationTrigger_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_CreationTrigger_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_Data_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_Data_Text", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// Unless IgnoreCase is enabled on the ResourceManager, lookups are case-sensitive.
		/// ImportText_Loc_DATA1_Text and ImportText_Loc_Data_Text are therefore matched as written,
		/// and the capitals in this key must stay as they are.
		/// </summary>
		internal static string ImportText_Loc_DATA1_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_DATA1_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_DATA2_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_DATA2_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_DataAddSetting_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_DataAddSetting_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_DataCondition_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_DataCondition_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_DataName_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_DataName_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_DataNameAndConstantValue_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_DataNameAndConstantValue_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_DataParts_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_DataParts_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_DataSettingOfMail_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_DataSettingOfMail_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_DetailedSetting_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_DetailedSetting_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_EndCondition_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_EndCondition_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_Event_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_Event_Text", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// The spelling in this key literal must match the resource entry exactly. A corrected
		/// spelling in only one of the two places leaves the lookup returning null.
		/// </summary>
		internal static string ImportText_Loc_EventOccuranceSendMail_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_EventOccuranceSendMail_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_EventParts_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_EventParts_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_FileChangeSetting_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_FileChangeSetting_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_FileChangeTiming_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_FileChangeTiming_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_FileFollowDestinationMailSend_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_FileFollowDestinationMailSend_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_Filter_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_Filter_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_FilterSetting_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_FilterSetting_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_Layout_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_Layout_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_LayoutParts_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_LayoutParts_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_LayoutSetting_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_LayoutSetting_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_MailContentSetting_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_MailContentSetting_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_MailNotice_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_MailNotice_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_MailNoticeSetting_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_MailNoticeSetting_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_MailSend_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_MailSend_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_MonitoringData_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_MonitoringData_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_Part_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_Part_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_PresentDataLayout_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_PresentDataLayout_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_Save_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_Save_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_SavedFileName_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_SavedFileName_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_SavedFiles_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_SavedFiles_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_SingleCondition_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_SingleCondition_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_StartCondition_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_StartCondition_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_TagFormat_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_TagFormat_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_TransferSetting_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_TransferSetting_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_Trigger_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_Trigger_Text", Resources.resourceCulture);
			}
		}

		internal static string ImportText_Loc_ValueChangeT_Text
		{
			get
			{
				return Resources.ResourceManager.GetString("ImportText_Loc_ValueChangeT_Text", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// GetString returns null when this key is missing. If the result is then passed as the
		/// format argument to string.Format, that call throws ArgumentNullException. A key that is
		/// present but holds mismatched placeholders instead makes string.Format throw
		/// FormatException.
		/// </summary>
		internal static string InitilizeConfirmMessageFormat
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeConfirmMessageFormat", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// Each read repeats the GetString call, so a caller that needs the text many times can
		/// keep the returned string in a local variable. It then gets the same text without further
		/// lookups, as long as the culture does not change.
		/// </summary>
		internal static string InitilizeEventFilterHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeEventFilterHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeEventSaveConditionCompareAndHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeEventSaveConditionCompareAndHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeEventSaveConditionCompareOrHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeEventSaveConditionCompareOrHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeLoggingFilterHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeLoggingFilterHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeLoggingSaveConditionCompareAndHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeLoggingSaveConditionCompareAndHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeLoggingSaveConditionCompareOrHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeLoggingSaveConditionCompareOrHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeLoggingTriggerConditionCompareAndHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeLoggingTriggerConditionCompareAndHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeLoggingTriggerConditionCompareOrHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeLoggingTriggerConditionCompareOrHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeReportFilterHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeReportFilterHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeReportTriggerConditionCompareAndHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeReportTriggerConditionCompareAndHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeReportTriggerConditionCompareOrHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeReportTriggerConditionCompareOrHighSpeedMessage", Resources.resourceCulture);
			}
		}

		internal static string InitilizeTriggerLoggingFilterHighSpeedMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("InitilizeTriggerLoggingFilterHighSpeedMessage", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// This accessor is looked up the same way as the rest. A missing key surfaces only when
		/// the property is read, at run time, and is not detected at build time.
		/// </summary>
		internal static string IntervalTypeHighSpeedCheckAccessCpuErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("IntervalTypeHighSpeedCheckAccessCpuErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string IntervalTypeHighSpeedCheckAccessCpuReportTriggerErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("IntervalTypeHighSpeedCheckAccessCpuReportTriggerErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string IntervalTypeHighSpeedCheckDeviceErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("IntervalTypeHighSpeedCheckDeviceErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string IntervalTypeHighSpeedCheckMaxPointsErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("IntervalTypeHighSpeedCheckMaxPointsErrorMessage", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// The key has no prefix shared with neighbouring accessors. The lookup still goes through
		/// the same ResourceManager and culture, so it falls back in the same way.
		/// </summary>
		internal static string IoNumberText
		{
			get
			{
				return Resources.ResourceManager.GetString("IoNumberText", Resources.resourceCulture);
			}
		}

		internal static string IpAddressAutoAccessCpuCheckErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("IpAddressAutoAccessCpuCheckErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string IpAddressCheckErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("IpAddressCheckErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string IpAddressInvalidAssertMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("IpAddressInvalidAssertMessage", Resources.resourceCulture);
			}
		}

		internal static string IpAddressText
		{
			get
			{
				return Resources.ResourceManager.GetString("IpAddressText", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// The property is typed as string like every other accessor here. Whatever the resource
		/// holds comes back as text, and any conversion to another type is left to the caller,
		/// which must also handle a null result.
		/// </summary>
		internal static string IsMenuDrarevoWebVisible
		{
			get
			{
				return Resources.ResourceManager.GetString("IsMenuDrarevoWebVisible", Resources.resourceCulture);
			}
		}

		internal static string ItemMarkText
		{
			get
			{
				return Resources.ResourceManager.GetString("ItemMarkText", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// Where this text is joined to other names, the caller receives the raw resource value.
		/// The getter adds no separators, padding or trimming.
		/// </summary>
		internal static string LabelNameCoilAttachName
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelNameCoilAttachName", Resources.resourceCulture);
			}
		}

		internal static string LabelNameContactAttachName
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelNameContactAttachName", Resources.resourceCulture);
			}
		}

		internal static string LabelNameCurrentValueAttachName
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelNameCurrentValueAttachName", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationCommentProjectRequiredConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationCommentProjectRequiredConfirmMessage", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// The lookup may return null if the entry is absent from every culture level in the
		/// fallback chain. Callers that measure or compare the result have to handle that case
		/// themselves.
		/// </summary>
		internal static string LabelRelationDataMaxCheckErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDataMaxCheckErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationDataNoneGd1ErrorConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDataNoneGd1ErrorConfirmMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationDataNoneGd2ErrorConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDataNoneGd2ErrorConfirmMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationDataTypeCounterText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDataTypeCounterText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationDataTypeMultipleTimerText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDataTypeMultipleTimerText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationDataTypePointerText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDataTypePointerText", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// If the caller uses this value as a format string, it is subject to the same
		/// string.Format rules: a null result throws ArgumentNullException and mismatched
		/// placeholders throw FormatException.
		/// </summary>
		internal static string LabelRelationDataTypeStringFormat
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDataTypeStringFormat", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationDataTypeTimerText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDataTypeTimerText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationDataTypeTimeText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDataTypeTimeText", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// The doubled letter in this key is part of the name the resource entry is matched
		/// against. It must stay in step with the entry for the lookup to succeed.
		/// </summary>
		internal static string LabelRelationDeviceDataUpdateTypeeNoneText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDeviceDataUpdateTypeeNoneText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationDeviceDataUpdateTypeReleaseText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDeviceDataUpdateTypeReleaseText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationDeviceDataUpdateTypeUpdateText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationDeviceDataUpdateTypeUpdateText", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// A culture-specific resource set only has to hold the entries it translates. Keys it
		/// lacks fall back to the parent cultures and finally to the neutral text.
		/// </summary>
		internal static string LabelRelationImportChangeDeviceDataTypeCheckEventBinaryErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckEventBinaryErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckEventBitErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckEventBitErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckEventNumberErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckEventNumberErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckEventStringErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckEventStringErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckLoggingBinaryErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckLoggingBinaryErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckLoggingBitErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckLoggingBitErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckLoggingNumberErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckLoggingNumberErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckLoggingStringErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckLoggingStringErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckReportBinaryErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckReportBinaryErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckReportBitErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckReportBitErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckReportNumberErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckReportNumberErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportChangeDeviceDataTypeCheckReportStringErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportChangeDeviceDataTypeCheckReportStringErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportCommentNoneErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportCommentNoneErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportCommentProjectCheckErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportCommentProjectCheckErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportCommentProjectNoneErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportCommentProjectNoneErrorMessage", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// Because the lookup happens at read time, text read once is not updated when
		/// resourceCulture changes later. A fresh read is needed to pick up the new culture.
		/// </summary>
		internal static string LabelRelationImportCommentWaitFormTitleText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportCommentWaitFormTitleText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportDeviceDataCountMaxErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportDeviceDataCountMaxErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportDeviceDataInsertMaxErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportDeviceDataInsertMaxErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportInsertConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportInsertConfirmMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportLabelNoneErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportLabelNoneErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportLabelProjectBackDisplayAllText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportLabelProjectBackDisplayAllText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportLabelProjectBackText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportLabelProjectBackText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportLabelProjectCheckErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportLabelProjectCheckErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportLabelProjectListLabelGd1Text
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportLabelProjectListLabelGd1Text", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportLabelProjectListLabelGd2DisplayAllText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportLabelProjectListLabelGd2DisplayAllText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportLabelProjectListLabelGd2Text
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportLabelProjectListLabelGd2Text", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportLabelProjectNoneErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportLabelProjectNoneErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportLabelWaitFormTitleText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportLabelWaitFormTitleText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportMultiSelectedErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportMultiSelectedErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportProjectNoneConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportProjectNoneConfirmMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportTreeItemDataTypeErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportTreeItemDataTypeErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportTreeItemDeviceStartErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportTreeItemDeviceStartErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportTreeItemErrorConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportTreeItemErrorConfirmMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportTreeItemNameCommentErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportTreeItemNameCommentErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportTreeItemNameLabelErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportTreeItemNameLabelErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationImportTreeItemSizeErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationImportTreeItemSizeErrorMessage", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// Exceptions from GetString, such as a non-string entry under this key, propagate out of
		/// the property getter unchanged. No handling is done here.
		/// </summary>
		internal static string LabelRelationInitializeErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationInitializeErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationInitializeGd1ErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationInitializeGd1ErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationInitializeGd2ErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationInitializeGd2ErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationLabelProjectRequiredConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationLabelProjectRequiredConfirmMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationOpenGd1ErrorConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationOpenGd1ErrorConfirmMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationOpenGd2ErrorConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationOpenGd2ErrorConfirmMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationProjectNoneText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationProjectNoneText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationProjectPathCheckGd1ErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationProjectPathCheckGd1ErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationProjectPathCheckGd2ErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationProjectPathCheckGd2ErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationProjectPathMaxLengthErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationProjectPathMaxLengthErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationReleaseChangeProjectConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationReleaseChangeProjectConfirmMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationReleaseDataNoneErrorMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationReleaseDataNoneErrorMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationReleaseUncheckLabelUseConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationReleaseUncheckLabelUseConfirmMessage", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationTypeCommentText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationTypeCommentText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationTypeLabelText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationTypeLabelText", Resources.resourceCulture);
			}
		}

		internal static string LabelRelationTypeNoneText
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationTypeNoneText", Resources.resourceCulture);
			}
		}

		/// <summary>
		/// Like every accessor in this class, this getter has no setter and keeps no state of its
		/// own. Its result depends only on the key literal, resourceCulture and the resources the
		/// ResourceManager can reach.
		/// </summary>
		internal static string LabelRelationUpdateConfirmMessage
		{
			get
			{
				return Resources.ResourceManager.GetString("LabelRelationUpdateConfirmMessage", Resources.resourceCulture);
			}
		}
	}
}
