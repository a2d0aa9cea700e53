namespace GalleRex.QD81DL96.HSDLUtil.Properties {
    internal partial class Resources {
        
        internal static string LabelRelationUpdateDataMaxCheckErrorMessage {
            get {
                return ResourceManager.GetString("LabelRelationUpdateDataMaxCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string LabelRelationUpdateDataNoneErrorMessage {
            get {
                return ResourceManager.GetString("LabelRelationUpdateDataNoneErrorMessage", resourceCulture);
            }
        }
        
        internal static string LabelRelationUpdateLabelWaitFormTitleText {
            get {
                return ResourceManager.GetString("LabelRelationUpdateLabelWaitFormTitleText", resourceCulture);
            }
        }
        
        internal static string LabelRelationUpdateNoChangedMessage {
            get {
                return ResourceManager.GetString("LabelRelationUpdateNoChangedMessage", resourceCulture);
            }
        }
        
        internal static string LabelRelationUpdateProjectDisabledConfirmMessage {
            get {
                return ResourceManager.GetString("LabelRelationUpdateProjectDisabledConfirmMessage", resourceCulture);
            }
        }
        
        internal static string LabelRelationUserAuthenticationGd2ErrorConfirmMessage {
            get {
                return ResourceManager.GetString("LabelRelationUserAuthenticationGd2ErrorConfirmMessage", resourceCulture);
            }
        }
        
        internal static string LabelRelationUserAuthenticationGd2ErrorMessage {
            get {
                return ResourceManager.GetString("LabelRelationUserAuthenticationGd2ErrorMessage", resourceCulture);
            }
        }
        
        internal static string LayoutSettingCaptionText {
            get {
                return ResourceManager.GetString("LayoutSettingCaptionText", resourceCulture);
            }
        }
        
        internal static string LayoutText {
            get {
                return ResourceManager.GetString("LayoutText", resourceCulture);
            }
        }
        
        internal static string LocationTextParts_JoinText {
            get {
                return ResourceManager.GetString("LocationTextParts_JoinText", resourceCulture);
            }
        }
        
        internal static string LocationTextParts_MenuName {
            get {
                return ResourceManager.GetString("LocationTextParts_MenuName", resourceCulture);
            }
        }
        
        internal static string LocationTextParts_SettingName {
            get {
                return ResourceManager.GetString("LocationTextParts_SettingName", resourceCulture);
            }
        }
        
        internal static string LocationTextParts_TabName {
            get {
                return ResourceManager.GetString("LocationTextParts_TabName", resourceCulture);
            }
        }
        
        internal static string LoggingCompleteControlTxtLoggingNameItemName {
            get {
                return ResourceManager.GetString("LoggingCompleteControlTxtLoggingNameItemName", resourceCulture);
            }
        }
        
        internal static string LoggingCompleteTitleCompletedText {
            get {
                return ResourceManager.GetString("LoggingCompleteTitleCompletedText", resourceCulture);
            }
        }
        
        internal static string LoggingCompleteTitleNotCompletedText {
            get {
                return ResourceManager.GetString("LoggingCompleteTitleNotCompletedText", resourceCulture);
            }
        }
        
        internal static string LoggingCsvControlTxtDateFormatItemName {
            get {
                return ResourceManager.GetString("LoggingCsvControlTxtDateFormatItemName", resourceCulture);
            }
        }
        
        internal static string LoggingCsvControlTxtDateTitleItemName {
            get {
                return ResourceManager.GetString("LoggingCsvControlTxtDateTitleItemName", resourceCulture);
            }
        }
        
        internal static string LoggingCsvControlTxtExampleItemName {
            get {
                return ResourceManager.GetString("LoggingCsvControlTxtExampleItemName", resourceCulture);
            }
        }
        
        internal static string LoggingCsvControlTxtTriggerCancelItemName {
            get {
                return ResourceManager.GetString("LoggingCsvControlTxtTriggerCancelItemName", resourceCulture);
            }
        }
        
        internal static string LoggingCsvControlTxtTriggerOccurrenceItemName {
            get {
                return ResourceManager.GetString("LoggingCsvControlTxtTriggerOccurrenceItemName", resourceCulture);
            }
        }
        
        internal static string LoggingCsvControlTxtTriggerTitleItemName {
            get {
                return ResourceManager.GetString("LoggingCsvControlTxtTriggerTitleItemName", resourceCulture);
            }
        }
        
        internal static string LoggingDataControlGrdLoggingDataItemName {
            get {
                return ResourceManager.GetString("LoggingDataControlGrdLoggingDataItemName", resourceCulture);
            }
        }
        
        internal static string LoggingDataControlGrdTxtSizeItemName {
            get {
                return ResourceManager.GetString("LoggingDataControlGrdTxtSizeItemName", resourceCulture);
            }
        }
        
        internal static string LoggingDataGridColAccessCpuIndexText {
            get {
                return ResourceManager.GetString("LoggingDataGridColAccessCpuIndexText", resourceCulture);
            }
        }
        
        internal static string LoggingDataGridColDataNameText {
            get {
                return ResourceManager.GetString("LoggingDataGridColDataNameText", resourceCulture);
            }
        }
        
        internal static string LoggingDataGridColDataTypeText {
            get {
                return ResourceManager.GetString("LoggingDataGridColDataTypeText", resourceCulture);
            }
        }
        
        internal static string LoggingDataGridColDeviceStartText {
            get {
                return ResourceManager.GetString("LoggingDataGridColDeviceStartText", resourceCulture);
            }
        }
        
        internal static string LoggingDataGridColScaleTransformText {
            get {
                return ResourceManager.GetString("LoggingDataGridColScaleTransformText", resourceCulture);
            }
        }
        
        internal static string LoggingDataGridColSizeText {
            get {
                return ResourceManager.GetString("LoggingDataGridColSizeText", resourceCulture);
            }
        }
        
        internal static string LoggingDataGridDeviceEndText {
            get {
                return ResourceManager.GetString("LoggingDataGridDeviceEndText", resourceCulture);
            }
        }
        
        internal static string LoggingDataGridDeviceStartText {
            get {
                return ResourceManager.GetString("LoggingDataGridDeviceStartText", resourceCulture);
            }
        }
        
        internal static string LoggingDataNotContinuousWarningFormat {
            get {
                return ResourceManager.GetString("LoggingDataNotContinuousWarningFormat", resourceCulture);
            }
        }
        
        internal static string LoggingDirectionTypeNewText {
            get {
                return ResourceManager.GetString("LoggingDirectionTypeNewText", resourceCulture);
            }
        }
        
        internal static string LoggingDirectionTypeOldText {
            get {
                return ResourceManager.GetString("LoggingDirectionTypeOldText", resourceCulture);
            }
        }
        
        internal static string LoggingFileCountFormat {
            get {
                return ResourceManager.GetString("LoggingFileCountFormat", resourceCulture);
            }
        }
        
        internal static string LoggingFileTypeBinaryText {
            get {
                return ResourceManager.GetString("LoggingFileTypeBinaryText", resourceCulture);
            }
        }
        
        internal static string LoggingFileTypeCsvText {
            get {
                return ResourceManager.GetString("LoggingFileTypeCsvText", resourceCulture);
            }
        }
        
        internal static string LoggingFileTypeNoneText {
            get {
                return ResourceManager.GetString("LoggingFileTypeNoneText", resourceCulture);
            }
        }
        
        internal static string LoggingFilterControlCmbCombinationItemName {
            get {
                return ResourceManager.GetString("LoggingFilterControlCmbCombinationItemName", resourceCulture);
            }
        }
        
        internal static string LoggingFilterControlGrdFilterSettingItemName {
            get {
                return ResourceManager.GetString("LoggingFilterControlGrdFilterSettingItemName", resourceCulture);
            }
        }
        
        internal static string LoggingFilterFormCmbCombinationItemName {
            get {
                return ResourceManager.GetString("LoggingFilterFormCmbCombinationItemName", resourceCulture);
            }
        }
        
        internal static string LoggingFilterFormGrdFilterSettingItemName {
            get {
                return ResourceManager.GetString("LoggingFilterFormGrdFilterSettingItemName", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalControlCmbIntervalTimeItemName {
            get {
                return ResourceManager.GetString("LoggingIntervalControlCmbIntervalTimeItemName", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalControlCmbIntervalTimeUnitItemName {
            get {
                return ResourceManager.GetString("LoggingIntervalControlCmbIntervalTimeUnitItemName", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalControlTxtMilliSecondItemName {
            get {
                return ResourceManager.GetString("LoggingIntervalControlTxtMilliSecondItemName", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalControlTxtSecondItemName {
            get {
                return ResourceManager.GetString("LoggingIntervalControlTxtSecondItemName", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalDataMilliSecondErrorMessage {
            get {
                return ResourceManager.GetString("LoggingIntervalDataMilliSecondErrorMessage", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalMilliSecondFormat {
            get {
                return ResourceManager.GetString("LoggingIntervalMilliSecondFormat", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalNoneText {
            get {
                return ResourceManager.GetString("LoggingIntervalNoneText", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalScanFormat {
            get {
                return ResourceManager.GetString("LoggingIntervalScanFormat", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalSecondFormat {
            get {
                return ResourceManager.GetString("LoggingIntervalSecondFormat", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalTypeHighSpeedText {
            get {
                return ResourceManager.GetString("LoggingIntervalTypeHighSpeedText", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalTypeNoneText {
            get {
                return ResourceManager.GetString("LoggingIntervalTypeNoneText", resourceCulture);
            }
        }
        
        internal static string LoggingIntervalTypeNormalText {
            get {
                return ResourceManager.GetString("LoggingIntervalTypeNormalText", resourceCulture);
            }
        }
        
        internal static string LoggingLineControlTxtAfterTirggerItemName {
            get {
                return ResourceManager.GetString("LoggingLineControlTxtAfterTirggerItemName", resourceCulture);
            }
        }
        
        internal static string LoggingLineControlTxtBeforeTriggerItemName {
            get {
                return ResourceManager.GetString("LoggingLineControlTxtBeforeTriggerItemName", resourceCulture);
            }
        }
        
        internal static string LoggingLineControlTxtBufferSizeItemName {
            get {
                return ResourceManager.GetString("LoggingLineControlTxtBufferSizeItemName", resourceCulture);
            }
        }
        
        internal static string LoggingLineControlTxtTotalTriggerBufferItemName {
            get {
                return ResourceManager.GetString("LoggingLineControlTxtTotalTriggerBufferItemName", resourceCulture);
            }
        }
        
        internal static string LoggingLineControlTxtTriggerBufferItemName {
            get {
                return ResourceManager.GetString("LoggingLineControlTxtTriggerBufferItemName", resourceCulture);
            }
        }
        
        internal static string LoggingLineDataBufferSizeConfirmMessageFormat {
            get {
                return ResourceManager.GetString("LoggingLineDataBufferSizeConfirmMessageFormat", resourceCulture);
            }
        }
        
        internal static string LoggingLineDataBufferSizeErrorMessage {
            get {
                return ResourceManager.GetString("LoggingLineDataBufferSizeErrorMessage", resourceCulture);
            }
        }
        
        internal static string LoggingLineDataFormat {
            get {
                return ResourceManager.GetString("LoggingLineDataFormat", resourceCulture);
            }
        }
        
        internal static string LoggingLineTriggerConditionLevelErrorMessage {
            get {
                return ResourceManager.GetString("LoggingLineTriggerConditionLevelErrorMessage", resourceCulture);
            }
        }
        
        internal static string LoggingMailDataMailSendOffText {
            get {
                return ResourceManager.GetString("LoggingMailDataMailSendOffText", resourceCulture);
            }
        }
        
        internal static string LoggingMailDataMailSendOnText {
            get {
                return ResourceManager.GetString("LoggingMailDataMailSendOnText", resourceCulture);
            }
        }
        
        internal static string LoggingOutputOffText {
            get {
                return ResourceManager.GetString("LoggingOutputOffText", resourceCulture);
            }
        }
        
        internal static string LoggingOutputOnText {
            get {
                return ResourceManager.GetString("LoggingOutputOnText", resourceCulture);
            }
        }
        
        internal static string LoggingSaveControlGrdConditionItemName {
            get {
                return ResourceManager.GetString("LoggingSaveControlGrdConditionItemName", resourceCulture);
            }
        }
        
        internal static string LoggingSaveControlTxtFileCountItemName {
            get {
                return ResourceManager.GetString("LoggingSaveControlTxtFileCountItemName", resourceCulture);
            }
        }
        
        internal static string LoggingSaveControlTxtFileNameItemName {
            get {
                return ResourceManager.GetString("LoggingSaveControlTxtFileNameItemName", resourceCulture);
            }
        }
        
        internal static string LoggingSaveControlTxtFileSizeItemName {
            get {
                return ResourceManager.GetString("LoggingSaveControlTxtFileSizeItemName", resourceCulture);
            }
        }
        
        internal static string LoggingSaveControlTxtFtpItemName {
            get {
                return ResourceManager.GetString("LoggingSaveControlTxtFtpItemName", resourceCulture);
            }
        }
        
        internal static string LoggingSaveControlTxtLineSizeItemName {
            get {
                return ResourceManager.GetString("LoggingSaveControlTxtLineSizeItemName", resourceCulture);
            }
        }
        
        internal static string LoggingSaveControlTxtMailItemName {
            get {
                return ResourceManager.GetString("LoggingSaveControlTxtMailItemName", resourceCulture);
            }
        }
        
        internal static string LoggingSaveControlTxtSaveFileExampleItemName {
            get {
                return ResourceManager.GetString("LoggingSaveControlTxtSaveFileExampleItemName", resourceCulture);
            }
        }
        
        internal static string LoggingSaveDataFileAddDateText {
            get {
                return ResourceManager.GetString("LoggingSaveDataFileAddDateText", resourceCulture);
            }
        }
        
        internal static string LoggingSaveDataFileAddFormat {
            get {
                return ResourceManager.GetString("LoggingSaveDataFileAddFormat", resourceCulture);
            }
        }
        
        internal static string LoggingSaveDataFileAddNameText {
            get {
                return ResourceManager.GetString("LoggingSaveDataFileAddNameText", resourceCulture);
            }
        }
        
        internal static string LoggingSaveDataFileAddNoneText {
            get {
                return ResourceManager.GetString("LoggingSaveDataFileAddNoneText", resourceCulture);
            }
        }
        
        internal static string LoggingSaveDataFileAddTimeText {
            get {
                return ResourceManager.GetString("LoggingSaveDataFileAddTimeText", resourceCulture);
            }
        }
        
        internal static string LoggingSaveDataFileNameFormat {
            get {
                return ResourceManager.GetString("LoggingSaveDataFileNameFormat", resourceCulture);
            }
        }
        
        internal static string LoggingSaveDataFileNameInitFormat {
            get {
                return ResourceManager.GetString("LoggingSaveDataFileNameInitFormat", resourceCulture);
            }
        }
        
        internal static string LoggingSettingText {
            get {
                return ResourceManager.GetString("LoggingSettingText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryControlGrdLoggingSummaryItemName {
            get {
                return ResourceManager.GetString("LoggingSummaryControlGrdLoggingSummaryItemName", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridAfterCancelText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridAfterCancelText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridAfterTirggerText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridAfterTirggerText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridBeforeTriggerText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridBeforeTriggerText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridBinaryDateOutputText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridBinaryDateOutputText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridBinaryTriggerOutputText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridBinaryTriggerOutputText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridBufferSizeText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridBufferSizeText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridComplexText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridComplexText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridComplexTypeText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridComplexTypeText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridCsvDateOutputText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridCsvDateOutputText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridCsvTriggerOutputText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridCsvTriggerOutputText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridFileAddText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridFileAddText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridFileCountText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridFileCountText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridFileNameText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridFileNameText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridFileSizeText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridFileSizeText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridFtpTransferText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridFtpTransferText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridLoggingIntervalTypeText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridLoggingIntervalTypeText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridLoggingUnitTypeText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridLoggingUnitTypeText", resourceCulture);
            }
        }
        
        internal static string LoggingSummaryGridMailSendText {
            get {
                return ResourceManager.GetString("LoggingSummaryGridMailSendText", resourceCulture);
            }
        }
        
        internal static string LoggingText {
            get {
                return ResourceManager.GetString("LoggingText", resourceCulture);
            }
        }
        
        internal static string LoggingTransferDataFtpTransferOffText {
            get {
                return ResourceManager.GetString("LoggingTransferDataFtpTransferOffText", resourceCulture);
            }
        }
        
        internal static string LoggingTransferDataFtpTransferOnText {
            get {
                return ResourceManager.GetString("LoggingTransferDataFtpTransferOnText", resourceCulture);
            }
        }
        
        internal static string LoggingTransferDataMailSendOffText {
            get {
                return ResourceManager.GetString("LoggingTransferDataMailSendOffText", resourceCulture);
            }
        }
        
        internal static string LoggingTransferDataMailSendOnText {
            get {
                return ResourceManager.GetString("LoggingTransferDataMailSendOnText", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerControlCmbCountConditionTypeItemName {
            get {
                return ResourceManager.GetString("LoggingTriggerControlCmbCountConditionTypeItemName", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerControlGrdComplexCompareItemName {
            get {
                return ResourceManager.GetString("LoggingTriggerControlGrdComplexCompareItemName", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerControlGrdComplexCountItemName {
            get {
                return ResourceManager.GetString("LoggingTriggerControlGrdComplexCountItemName", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerControlGrdComplexOrderItemName {
            get {
                return ResourceManager.GetString("LoggingTriggerControlGrdComplexOrderItemName", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerControlGrdSimpleItemName {
            get {
                return ResourceManager.GetString("LoggingTriggerControlGrdSimpleItemName", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerControlLblCountConditionTypeItemName {
            get {
                return ResourceManager.GetString("LoggingTriggerControlLblCountConditionTypeItemName", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerControlTxtCountItemName {
            get {
                return ResourceManager.GetString("LoggingTriggerControlTxtCountItemName", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerControlTxtFilterItemName {
            get {
                return ResourceManager.GetString("LoggingTriggerControlTxtFilterItemName", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerDataComplexText {
            get {
                return ResourceManager.GetString("LoggingTriggerDataComplexText", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerDataComplexTypeAndText {
            get {
                return ResourceManager.GetString("LoggingTriggerDataComplexTypeAndText", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerDataComplexTypeCountText {
            get {
                return ResourceManager.GetString("LoggingTriggerDataComplexTypeCountText", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerDataComplexTypeOrderText {
            get {
                return ResourceManager.GetString("LoggingTriggerDataComplexTypeOrderText", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerDataComplexTypeOrText {
            get {
                return ResourceManager.GetString("LoggingTriggerDataComplexTypeOrText", resourceCulture);
            }
        }
        
        internal static string LoggingTriggerDataSimpleText {
            get {
                return ResourceManager.GetString("LoggingTriggerDataSimpleText", resourceCulture);
            }
        }
        
        internal static string LoggingTypeAlwaysText {
            get {
                return ResourceManager.GetString("LoggingTypeAlwaysText", resourceCulture);
            }
        }
        
        internal static string LoggingTypeEventText {
            get {
                return ResourceManager.GetString("LoggingTypeEventText", resourceCulture);
            }
        }
        
        internal static string LoggingTypeNoneText {
            get {
                return ResourceManager.GetString("LoggingTypeNoneText", resourceCulture);
            }
        }
        
        internal static string LoggingTypeTriggerText {
            get {
                return ResourceManager.GetString("LoggingTypeTriggerText", resourceCulture);
            }
        }
        
        internal static string MailContentFormTxtBodyItemName {
            get {
                return ResourceManager.GetString("MailContentFormTxtBodyItemName", resourceCulture);
            }
        }
        
        internal static string MailContentFormTxtTitleItemName {
            get {
                return ResourceManager.GetString("MailContentFormTxtTitleItemName", resourceCulture);
            }
        }
        
        internal static string MailDetailDataIndexNoneText {
            get {
                return ResourceManager.GetString("MailDetailDataIndexNoneText", resourceCulture);
            }
        }
        
        internal static string MailDetailDataNoFormat {
            get {
                return ResourceManager.GetString("MailDetailDataNoFormat", resourceCulture);
            }
        }
        
        internal static string MailDetailDataRequiredConfirmMessage {
            get {
                return ResourceManager.GetString("MailDetailDataRequiredConfirmMessage", resourceCulture);
            }
        }
        
        internal static string MailDetailSettingCellMultiSelectMessage {
            get {
                return ResourceManager.GetString("MailDetailSettingCellMultiSelectMessage", resourceCulture);
            }
        }
        
        internal static string MailDetailSettingCellNoSelectMessage {
            get {
                return ResourceManager.GetString("MailDetailSettingCellNoSelectMessage", resourceCulture);
            }
        }
        
        internal static string MailDetailSettingCellSettingNoneMessage {
            get {
                return ResourceManager.GetString("MailDetailSettingCellSettingNoneMessage", resourceCulture);
            }
        }
        
        internal static string MailDiagnosisSendBufferNumberText {
            get {
                return ResourceManager.GetString("MailDiagnosisSendBufferNumberText", resourceCulture);
            }
        }
        
        internal static string MailDiagnosisSendBufferUsagerateText {
            get {
                return ResourceManager.GetString("MailDiagnosisSendBufferUsagerateText", resourceCulture);
            }
        }
        
        internal static string MailResendCheckedMessage {
            get {
                return ResourceManager.GetString("MailResendCheckedMessage", resourceCulture);
            }
        }
        
        internal static string MailSettingGridColGroupNameText {
            get {
                return ResourceManager.GetString("MailSettingGridColGroupNameText", resourceCulture);
            }
        }
        
        internal static string MailSettingGridColMailAddressText {
            get {
                return ResourceManager.GetString("MailSettingGridColMailAddressText", resourceCulture);
            }
        }
        
        internal static string MailSettingText {
            get {
                return ResourceManager.GetString("MailSettingText", resourceCulture);
            }
        }
        
        internal static string MailSettingValidateExEventModeErrorMessage {
            get {
                return ResourceManager.GetString("MailSettingValidateExEventModeErrorMessage", resourceCulture);
            }
        }
        
        internal static string MailSettingValidateNgMessage {
            get {
                return ResourceManager.GetString("MailSettingValidateNgMessage", resourceCulture);
            }
        }
        
        internal static string MailSettingValidateOkMessage {
            get {
                return ResourceManager.GetString("MailSettingValidateOkMessage", resourceCulture);
            }
        }
        
        internal static string MailSmtpMailAddressRequiredErrorMessage {
            get {
                return ResourceManager.GetString("MailSmtpMailAddressRequiredErrorMessage", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormat {
            get {
                return ResourceManager.GetString("MailSummaryFormat", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormGrdMailSettingItemName {
            get {
                return ResourceManager.GetString("MailSummaryFormGrdMailSettingItemName", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormTxtMailAddressItemName {
            get {
                return ResourceManager.GetString("MailSummaryFormTxtMailAddressItemName", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormTxtPasswordConfirmItemName {
            get {
                return ResourceManager.GetString("MailSummaryFormTxtPasswordConfirmItemName", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormTxtPasswordItemName {
            get {
                return ResourceManager.GetString("MailSummaryFormTxtPasswordItemName", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormTxtPopPortOtherItemName {
            get {
                return ResourceManager.GetString("MailSummaryFormTxtPopPortOtherItemName", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormTxtPopServerNameItemName {
            get {
                return ResourceManager.GetString("MailSummaryFormTxtPopServerNameItemName", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormTxtResendBufferItemName {
            get {
                return ResourceManager.GetString("MailSummaryFormTxtResendBufferItemName", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormTxtSmtpPortOtherItemName {
            get {
                return ResourceManager.GetString("MailSummaryFormTxtSmtpPortOtherItemName", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormTxtSmtpServerNameItemName {
            get {
                return ResourceManager.GetString("MailSummaryFormTxtSmtpServerNameItemName", resourceCulture);
            }
        }
        
        internal static string MailSummaryFormTxtUserNameItemName {
            get {
                return ResourceManager.GetString("MailSummaryFormTxtUserNameItemName", resourceCulture);
            }
        }
        
        internal static string MailSummaryNoneText {
            get {
                return ResourceManager.GetString("MailSummaryNoneText", resourceCulture);
            }
        }
        
        internal static string MailTitleFormat {
            get {
                return ResourceManager.GetString("MailTitleFormat", resourceCulture);
            }
        }
        
        internal static string MessageBoxCaption {
            get {
                return ResourceManager.GetString("MessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string MessageDetailText {
            get {
                return ResourceManager.GetString("MessageDetailText", resourceCulture);
            }
        }
        
        internal static string MessageErrorCodeText {
            get {
                return ResourceManager.GetString("MessageErrorCodeText", resourceCulture);
            }
        }
        
        internal static string MessageMeasureText {
            get {
                return ResourceManager.GetString("MessageMeasureText", resourceCulture);
            }
        }
        
        internal static string MinuteTypeAnyText {
            get {
                return ResourceManager.GetString("MinuteTypeAnyText", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute00Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute00Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute01Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute01Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute02Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute02Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute03Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute03Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute04Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute04Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute05Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute05Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute06Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute06Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute07Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute07Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute08Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute08Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute09Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute09Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute10Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute10Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute11Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute11Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute12Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute12Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute13Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute13Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute14Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute14Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute15Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute15Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute16Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute16Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute17Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute17Text", resourceCulture);
            }
        }
        
        internal static string MinuteTypeMinute18Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute18Text", resourceCulture);
            }
        }
    }
}
