namespace GalleRex.QD81DL96.HSDLUtil.Properties {
    internal partial class Resources {

        internal static string RecipeDataCheckDeviceStartNoneErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceStartNoneErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueBcd16ErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueBcd16ErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueBcd16HexadecimalErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueBcd16HexadecimalErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueBcd32ErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueBcd32ErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueBcd32HexadecimalErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueBcd32HexadecimalErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueBitErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueBitErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueDIntErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueDIntErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueDRealErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueDRealErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueDWordErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueDWordErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueIntErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueIntErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueIntHexadecimalErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueIntHexadecimalErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueNoneErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueNoneErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueRealErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueRealErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueWordErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueWordErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataCheckDeviceValueWordHexadecimalErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceValueWordHexadecimalErrorMessageFormat", resourceCulture);
            }
        }

        internal static string RecipeDataDeviceValueHexadecimalDisabledErrorMessage {
            get {
                return ResourceManager.GetString("RecipeDataDeviceValueHexadecimalDisabledErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeDataDeviceValueHexadecimalDisabledLabelRelationImportInsertConfirmMessage {
            get {
                return ResourceManager.GetString("RecipeDataDeviceValueHexadecimalDisabledLabelRelationImportInsertConfirmM" +
                        "essage", resourceCulture);
            }
        }

        internal static string RecipeDataInitializeDeviceValueHexadecimalDisabledConfirmMessage {
            get {
                return ResourceManager.GetString("RecipeDataInitializeDeviceValueHexadecimalDisabledConfirmMessage", resourceCulture);
            }
        }

        internal static string RecipeDeviceValueCheckNumberErrorMessage {
            get {
                return ResourceManager.GetString("RecipeDeviceValueCheckNumberErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeDeviceValueCheckNumberHexadecimalErrorMessage {
            get {
                return ResourceManager.GetString("RecipeDeviceValueCheckNumberHexadecimalErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeForm16BitBCDMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeForm16BitBCDMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeForm32BitBCDMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeForm32BitBCDMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormArgErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormArgErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormAttributeInvalidMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormAttributeInvalidMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormBitDataNumOverMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormBitDataNumOverMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormBitMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormBitMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormBitToWordMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormBitToWordMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormBlockNumNullMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormBlockNumNullMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormBlockNumnvlidMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormBlockNumnvlidMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormBlockNumOverMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormBlockNumOverMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormCFAccesStopMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormCFAccesStopMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormCFFormatMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormCFFormatMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormCFMountMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormCFMountMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormCFUnFormatMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormCFUnFormatMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormCFUpDateMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormCFUpDateMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormcheckMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormcheckMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDataInvlidMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDataInvlidMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDataNumMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDataNumMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDataNumNullMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDataNumNullMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDataNumSumOverMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDataNumSumOverMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDataTypeBitMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDataTypeBitMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDataTypetMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDataTypetMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDeviceChangeErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDeviceChangeErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDeviceNameMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDeviceNameMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDigitDataDoubleWordMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDigitDataDoubleWordMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDigitDataWordMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDigitDataWordMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDiskFullMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDiskFullMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDWordSignedMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDWordSignedMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormDWordUnsignedMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormDWordUnsignedMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormErrorReadingMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormErrorReadingMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormErrorWritingMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormErrorWritingMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormExEventModeErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormExEventModeErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormFileCloseMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormFileCloseMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormFileFormatMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormFileFormatMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormFileFormatNoLineMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormFileFormatNoLineMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormFileNameErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormFileNameErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormFileRecordNumberMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormFileRecordNumberMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormFileSizeOverMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormFileSizeOverMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormFileSizeZeroMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormFileSizeZeroMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormFloatDoubleMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormFloatDoubleMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormFloatSingleMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormFloatSingleMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormModuleStopMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormModuleStopMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormMultiRecordAttributeMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormMultiRecordAttributeMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormNoErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormNoErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormNoSettingMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormNoSettingMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormNoSpecifyBlockMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormNoSpecifyBlockMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormNoSpecifyRecordMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormNoSpecifyRecordMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormNotAdminMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormNotAdminMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormNotCFMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormNotCFMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormNotFileFoundMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormNotFileFoundMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormOperatingErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormOperatingErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormOperationTypeMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormOperationTypeMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormRcpOperatingErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormRcpOperatingErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormReadDataNullMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormReadDataNullMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormReadingMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormReadingMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormReadMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormReadMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormReadNErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormReadNErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormRecordNumConsecutiveMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormRecordNumConsecutiveMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormRecordNumInvlidMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormRecordNumInvlidMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormRecordNumNullMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormRecordNumNullMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormRecordNumOverMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormRecordNumOverMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormRecordNumStartMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormRecordNumStartMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormUnitStopErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormUnitStopErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormUnSupportErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormUnSupportErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormUpdateFileOpenMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormUpdateFileOpenMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormVersionErrorFailedMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormVersionErrorFailedMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormVersionErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormVersionErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormWordSignedMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormWordSignedMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormWordUnsignedMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormWordUnsignedMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormWriteMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormWriteMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormWritePErrorMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormWritePErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeFormWritingMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeFormWritingMessage", resourceCulture);
            }
        }

        internal static string RecipeExecOpeHistoryCallSourceOCMDText {
            get {
                return ResourceManager.GetString("RecipeExecOpeHistoryCallSourceOCMDText", resourceCulture);
            }
        }

        internal static string RecipeExecOpeHistoryCallSourceToolText {
            get {
                return ResourceManager.GetString("RecipeExecOpeHistoryCallSourceToolText", resourceCulture);
            }
        }

        internal static string RecipeExecOpeHistoryFilePath {
            get {
                return ResourceManager.GetString("RecipeExecOpeHistoryFilePath", resourceCulture);
            }
        }

        internal static string RecipeExecOpeHistoryOldFilePath {
            get {
                return ResourceManager.GetString("RecipeExecOpeHistoryOldFilePath", resourceCulture);
            }
        }

        internal static string RecipeExecOpeHistoryTypeReadText {
            get {
                return ResourceManager.GetString("RecipeExecOpeHistoryTypeReadText", resourceCulture);
            }
        }

        internal static string RecipeExecOpeHistoryTypeWriteText {
            get {
                return ResourceManager.GetString("RecipeExecOpeHistoryTypeWriteText", resourceCulture);
            }
        }

        internal static string RecipeExecOpeSelectNoFileMessage {
            get {
                return ResourceManager.GetString("RecipeExecOpeSelectNoFileMessage", resourceCulture);
            }
        }

        internal static string RecipeExectonHistoryNoErrorText {
            get {
                return ResourceManager.GetString("RecipeExectonHistoryNoErrorText", resourceCulture);
            }
        }

        internal static string RecipeExecutionHistoryClearUnSupportMessage {
            get {
                return ResourceManager.GetString("RecipeExecutionHistoryClearUnSupportMessage", resourceCulture);
            }
        }

        internal static string RecipeFileDialogFilter {
            get {
                return ResourceManager.GetString("RecipeFileDialogFilter", resourceCulture);
            }
        }

        internal static string RecipeFileMaxSizeErrorMessage {
            get {
                return ResourceManager.GetString("RecipeFileMaxSizeErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeFormSaveCharLongMessage {
            get {
                return ResourceManager.GetString("RecipeFormSaveCharLongMessage", resourceCulture);
            }
        }

        internal static string RecipeFormSaveUnusableCharMessage {
            get {
                return ResourceManager.GetString("RecipeFormSaveUnusableCharMessage", resourceCulture);
            }
        }

        internal static string RecipeFormTitleFileFormat {
            get {
                return ResourceManager.GetString("RecipeFormTitleFileFormat", resourceCulture);
            }
        }

        internal static string RecipeFormTitleNewText {
            get {
                return ResourceManager.GetString("RecipeFormTitleNewText", resourceCulture);
            }
        }

        internal static string RecipeGridColDataCountText {
            get {
                return ResourceManager.GetString("RecipeGridColDataCountText", resourceCulture);
            }
        }

        internal static string RecipeGridColDataTypeText {
            get {
                return ResourceManager.GetString("RecipeGridColDataTypeText", resourceCulture);
            }
        }

        internal static string RecipeGridColDeviceCommentText {
            get {
                return ResourceManager.GetString("RecipeGridColDeviceCommentText", resourceCulture);
            }
        }

        internal static string RecipeGridColDeviceStartText {
            get {
                return ResourceManager.GetString("RecipeGridColDeviceStartText", resourceCulture);
            }
        }

        internal static string RecipeGridColRecordFormat {
            get {
                return ResourceManager.GetString("RecipeGridColRecordFormat", resourceCulture);
            }
        }

        internal static string RecipeInitializeDeviceValueNoneDataTypeConfirmMessage {
            get {
                return ResourceManager.GetString("RecipeInitializeDeviceValueNoneDataTypeConfirmMessage", resourceCulture);
            }
        }

        internal static string RecipeInitializeDeviceValueNoneInputTypeConfirmMessage {
            get {
                return ResourceManager.GetString("RecipeInitializeDeviceValueNoneInputTypeConfirmMessage", resourceCulture);
            }
        }

        internal static string RecipeOpenErrorDetailFormTitleFormat {
            get {
                return ResourceManager.GetString("RecipeOpenErrorDetailFormTitleFormat", resourceCulture);
            }
        }

        internal static string RecipeOpenErrorFormTitleFormat {
            get {
                return ResourceManager.GetString("RecipeOpenErrorFormTitleFormat", resourceCulture);
            }
        }

        internal static string RecipeRecordAttributeErrorMessage {
            get {
                return ResourceManager.GetString("RecipeRecordAttributeErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeRecordAttributeNotSetConfirmMessage {
            get {
                return ResourceManager.GetString("RecipeRecordAttributeNotSetConfirmMessage", resourceCulture);
            }
        }

        internal static string RecipeRecordDeleteAllErrorMessage {
            get {
                return ResourceManager.GetString("RecipeRecordDeleteAllErrorMessage", resourceCulture);
            }
        }

        internal static string RecipeRecordDeleteConfirmMessage {
            get {
                return ResourceManager.GetString("RecipeRecordDeleteConfirmMessage", resourceCulture);
            }
        }

        internal static string RecipeRecordFormTxtRecordCommentItemName {
            get {
                return ResourceManager.GetString("RecipeRecordFormTxtRecordCommentItemName", resourceCulture);
            }
        }

        internal static string RecipeSaveHexadecimalInformationMessage {
            get {
                return ResourceManager.GetString("RecipeSaveHexadecimalInformationMessage", resourceCulture);
            }
        }

        internal static string ReleaseConfirmMessage {
            get {
                return ResourceManager.GetString("ReleaseConfirmMessage", resourceCulture);
            }
        }

        internal static string ReplaceDeviceCheckErrorMessageFormat {
            get {
                return ResourceManager.GetString("ReplaceDeviceCheckErrorMessageFormat", resourceCulture);
            }
        }

        internal static string ReplaceDeviceDataCompleteMessageFormat {
            get {
                return ResourceManager.GetString("ReplaceDeviceDataCompleteMessageFormat", resourceCulture);
            }
        }

        internal static string ReplaceDeviceDataSettingCompleteMessageFormat {
            get {
                return ResourceManager.GetString("ReplaceDeviceDataSettingCompleteMessageFormat", resourceCulture);
            }
        }

        internal static string ReplaceDeviceDeviceCheckErrorMessage {
            get {
                return ResourceManager.GetString("ReplaceDeviceDeviceCheckErrorMessage", resourceCulture);
            }
        }

        internal static string ReplaceDeviceDeviceEndCheckBitSpecificationErrorMessage {
            get {
                return ResourceManager.GetString("ReplaceDeviceDeviceEndCheckBitSpecificationErrorMessage", resourceCulture);
            }
        }

        internal static string ReplaceDeviceDeviceEndCheckDigitSpecificationErrorMessage {
            get {
                return ResourceManager.GetString("ReplaceDeviceDeviceEndCheckDigitSpecificationErrorMessage", resourceCulture);
            }
        }

        internal static string ReplaceDeviceDeviceEndCheckErrorMessage {
            get {
                return ResourceManager.GetString("ReplaceDeviceDeviceEndCheckErrorMessage", resourceCulture);
            }
        }

        internal static string ReplaceDeviceIntervalTypeHighSpeedErrorMessage {
            get {
                return ResourceManager.GetString("ReplaceDeviceIntervalTypeHighSpeedErrorMessage", resourceCulture);
            }
        }

        internal static string ReplaceDeviceNotContinuousErrorMessage {
            get {
                return ResourceManager.GetString("ReplaceDeviceNotContinuousErrorMessage", resourceCulture);
            }
        }

        internal static string ReplaceDevicePointCheckErrorMessageFormat {
            get {
                return ResourceManager.GetString("ReplaceDevicePointCheckErrorMessageFormat", resourceCulture);
            }
        }

        internal static string ReplaceDeviceTypeCheckErrorMessageFormat {
            get {
                return ResourceManager.GetString("ReplaceDeviceTypeCheckErrorMessageFormat", resourceCulture);
            }
        }

        internal static string ReportCompleteControlTxtReportNameItemName {
            get {
                return ResourceManager.GetString("ReportCompleteControlTxtReportNameItemName", resourceCulture);
            }
        }

        internal static string ReportCompleteTitleCompletedText {
            get {
                return ResourceManager.GetString("ReportCompleteTitleCompletedText", resourceCulture);
            }
        }

        internal static string ReportCompleteTitleNotCompletedText {
            get {
                return ResourceManager.GetString("ReportCompleteTitleNotCompletedText", resourceCulture);
            }
        }

        internal static string ReportFileSizeFormat {
            get {
                return ResourceManager.GetString("ReportFileSizeFormat", resourceCulture);
            }
        }

        internal static string ReportFilterControlCmbCombinationItemName {
            get {
                return ResourceManager.GetString("ReportFilterControlCmbCombinationItemName", resourceCulture);
            }
        }

        internal static string ReportFilterControlGrdFilterSettingItemName {
            get {
                return ResourceManager.GetString("ReportFilterControlGrdFilterSettingItemName", resourceCulture);
            }
        }

        internal static string ReportIntervalControlCmbIntervalTimeItemName {
            get {
                return ResourceManager.GetString("ReportIntervalControlCmbIntervalTimeItemName", resourceCulture);
            }
        }

        internal static string ReportIntervalControlCmbIntervalTimeUnitItemName {
            get {
                return ResourceManager.GetString("ReportIntervalControlCmbIntervalTimeUnitItemName", resourceCulture);
            }
        }

        internal static string ReportIntervalControlTxtMilliSecondItemName {
            get {
                return ResourceManager.GetString("ReportIntervalControlTxtMilliSecondItemName", resourceCulture);
            }
        }

        internal static string ReportIntervalControlTxtSecondItemName {
            get {
                return ResourceManager.GetString("ReportIntervalControlTxtSecondItemName", resourceCulture);
            }
        }

        internal static string ReportIntervalMilliSecondFormat {
            get {
                return ResourceManager.GetString("ReportIntervalMilliSecondFormat", resourceCulture);
            }
        }

        internal static string ReportIntervalScanFormat {
            get {
                return ResourceManager.GetString("ReportIntervalScanFormat", resourceCulture);
            }
        }

        internal static string ReportIntervalSecondFormat {
            get {
                return ResourceManager.GetString("ReportIntervalSecondFormat", resourceCulture);
            }
        }

        internal static string ReportLayoutControlGrdLayoutItemName {
            get {
                return ResourceManager.GetString("ReportLayoutControlGrdLayoutItemName", resourceCulture);
            }
        }

        internal static string ReportLayoutDataNoFormat {
            get {
                return ResourceManager.GetString("ReportLayoutDataNoFormat", resourceCulture);
            }
        }

        internal static string ReportSaveControlTxtFileCountItemName {
            get {
                return ResourceManager.GetString("ReportSaveControlTxtFileCountItemName", resourceCulture);
            }
        }

        internal static string ReportSaveControlTxtFileNameItemName {
            get {
                return ResourceManager.GetString("ReportSaveControlTxtFileNameItemName", resourceCulture);
            }
        }

        internal static string ReportSaveControlTxtFtpItemName {
            get {
                return ResourceManager.GetString("ReportSaveControlTxtFtpItemName", resourceCulture);
            }
        }

        internal static string ReportSaveControlTxtMailItemName {
            get {
                return ResourceManager.GetString("ReportSaveControlTxtMailItemName", resourceCulture);
            }
        }

        internal static string ReportSaveControlTxtSaveFileExampleItemName {
            get {
                return ResourceManager.GetString("ReportSaveControlTxtSaveFileExampleItemName", resourceCulture);
            }
        }

        internal static string ReportSaveDataFileNameInitFormat {
            get {
                return ResourceManager.GetString("ReportSaveDataFileNameInitFormat", resourceCulture);
            }
        }

        internal static string ReportSettingHighSpeedNoDeviceMessage {
            get {
                return ResourceManager.GetString("ReportSettingHighSpeedNoDeviceMessage", resourceCulture);
            }
        }

        internal static string ReportSettingText {
            get {
                return ResourceManager.GetString("ReportSettingText", resourceCulture);
            }
        }

        internal static string ReportSettingTypeCreateTimeText {
            get {
                return ResourceManager.GetString("ReportSettingTypeCreateTimeText", resourceCulture);
            }
        }

        internal static string ReportSettingTypeLoggingText {
            get {
                return ResourceManager.GetString("ReportSettingTypeLoggingText", resourceCulture);
            }
        }

        internal static string ReportSettingTypePresentDataText {
            get {
                return ResourceManager.GetString("ReportSettingTypePresentDataText", resourceCulture);
            }
        }

        internal static string ReportSummaryControlGrdReportSummaryItemName {
            get {
                return ResourceManager.GetString("ReportSummaryControlGrdReportSummaryItemName", resourceCulture);
            }
        }

        internal static string ReportSummaryGridCollectionIntervalTypeText {
            get {
                return ResourceManager.GetString("ReportSummaryGridCollectionIntervalTypeText", resourceCulture);
            }
        }

        internal static string ReportSummaryGridCollectionUnitTypeText {
            get {
                return ResourceManager.GetString("ReportSummaryGridCollectionUnitTypeText", resourceCulture);
            }
        }
    }
}
