namespace GalleRex.QD81DL96.HSDLUtil.Properties
{
    internal partial class Resources
    {
        internal static string DeviceDataLabelRelationCommentNoneErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationCommentNoneErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationCommentProjectNoneErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationCommentProjectNoneErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationFormCommentText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationFormCommentText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationFormGrpCommentProjectItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationFormGrpCommentProjectItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationFormGrpLabelProjectItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationFormGrpLabelProjectItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationFormLabelText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationFormLabelText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationFormLblTitleCommentText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationFormLblTitleCommentText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationFormLblTitleLabelText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationFormLblTitleLabelText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormCommentText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormCommentText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormGrdImportListCommentItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormGrdImportListCommentItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormGrdImportListLabelItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormGrdImportListLabelItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormGridColCommentNameText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormGridColCommentNameText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormGridColLabelNameText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormGridColLabelNameText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormLabelText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormLabelText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormTitleCommentText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormTitleCommentText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormTitleLabelText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormTitleLabelText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormTreeRootCommentText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormTreeRootCommentText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormTreeRootLabelText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormTreeRootLabelText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormTxtAccessCpuItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormTxtAccessCpuItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportFormTxtProjectPathItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportFormTxtProjectPathItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportTypeFormCmbAccessCpuItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportTypeFormCmbAccessCpuItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportTypeFormCmbLabelRelationTypeItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportTypeFormCmbLabelRelationTypeItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportTypeFormCommentText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportTypeFormCommentText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportTypeFormLabelText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportTypeFormLabelText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportTypeFormLstProjectItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportTypeFormLstProjectItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportTypeFormText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportTypeFormText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportTypeFormTitleCommentText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportTypeFormTitleCommentText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportTypeFormTitleLabelText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportTypeFormTitleLabelText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationImportTypeFormTitleText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationImportTypeFormTitleText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationLabelNoneErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationLabelNoneErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationLabelProjectNoneErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationLabelProjectNoneErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationProjectTypeNoneCommentErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationProjectTypeNoneCommentErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationProjectTypeNoneLabelErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationProjectTypeNoneLabelErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd1FormListViewProjectColWidthMin
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd1FormListViewProjectColWidthMin", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd1FormTxtProjectNameItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd1FormTxtProjectNameItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd1FormTxtSaveFloderPathItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd1FormTxtSaveFloderPathItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormListViewNameColWidthMin
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormListViewNameColWidthMin", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormListViewPcTypeColWidthMin
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormListViewPcTypeColWidthMin", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormListViewProjectColWidthMin
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormListViewProjectColWidthMin", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormListViewProjectNameDisplayAllText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormListViewProjectNameDisplayAllText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormListViewProjectNameText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormListViewProjectNameText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormListViewProjectPcTypeText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormListViewProjectPcTypeText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormListViewProjectTitleText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormListViewProjectTitleText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormListViewTitleColWidthMin
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormListViewTitleColWidthMin", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormListViewWorkspaceColWidthMin
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormListViewWorkspaceColWidthMin", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormListViewWorkspaceNameText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormListViewWorkspaceNameText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormTxtProjectNameItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormTxtProjectNameItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationSelectProjectGd2FormTxtSaveFloderPathItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationSelectProjectGd2FormTxtSaveFloderPathItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationUpdateFormGrdUpdateListItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationUpdateFormGrdUpdateListItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationUpdateTypeFormCmbAccessCpuItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationUpdateTypeFormCmbAccessCpuItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataLabelRelationUpdateTypeFormLstProjectItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLabelRelationUpdateTypeFormLstProjectItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataListAccessCpuColWidth
        {
            get
            {
                return ResourceManager.GetString("DeviceDataListAccessCpuColWidth", resourceCulture);
            }
        }
        
        internal static string DeviceDataListDataTypeColWidth
        {
            get
            {
                return ResourceManager.GetString("DeviceDataListDataTypeColWidth", resourceCulture);
            }
        }
        
        internal static string DeviceDataListGridDeviceEndText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataListGridDeviceEndText", resourceCulture);
            }
        }
        
        internal static string DeviceDataListGridDeviceStartText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataListGridDeviceStartText", resourceCulture);
            }
        }
        
        internal static string DeviceDataLoggingNoFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceDataLoggingNoFormat", resourceCulture);
            }
        }
        
        internal static string DeviceDataMaxCheckErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataMaxCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataNoFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceDataNoFormat", resourceCulture);
            }
        }
        
        internal static string DeviceDataNowNoFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceDataNowNoFormat", resourceCulture);
            }
        }
        
        internal static string DeviceDataPointsCheckErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataPointsCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataPointsFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceDataPointsFormat", resourceCulture);
            }
        }
        
        internal static string DeviceDataReplaceConfirmMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataReplaceConfirmMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataReplaceFormCmbAccessCpuItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataReplaceFormCmbAccessCpuItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataReplaceFormGrdDeviceReplaceItemName
        {
            get
            {
                return ResourceManager.GetString("DeviceDataReplaceFormGrdDeviceReplaceItemName", resourceCulture);
            }
        }
        
        internal static string DeviceDataSpecifyRangeDataFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceDataSpecifyRangeDataFormat", resourceCulture);
            }
        }
        
        internal static string DeviceDataSpecifyRangeDataNoneFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceDataSpecifyRangeDataNoneFormat", resourceCulture);
            }
        }
        
        internal static string DeviceDataSpecifyRangeFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceDataSpecifyRangeFormat", resourceCulture);
            }
        }
        
        internal static string DeviceDataSpecifyRangeNoneFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceDataSpecifyRangeNoneFormat", resourceCulture);
            }
        }
        
        internal static string DeviceDataTitleFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceDataTitleFormat", resourceCulture);
            }
        }
        
        internal static string DeviceDataTypeCheckBitErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataTypeCheckBitErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataTypeCheckWordErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceDataTypeCheckWordErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceDataUseConditionFilterText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataUseConditionFilterText", resourceCulture);
            }
        }
        
        internal static string DeviceDataUseConditionSaveText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataUseConditionSaveText", resourceCulture);
            }
        }
        
        internal static string DeviceDataUseConditionTriggerText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataUseConditionTriggerText", resourceCulture);
            }
        }
        
        internal static string DeviceDataUseEventText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataUseEventText", resourceCulture);
            }
        }
        
        internal static string DeviceDataUseLoggingText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataUseLoggingText", resourceCulture);
            }
        }
        
        internal static string DeviceDataUseNowText
        {
            get
            {
                return ResourceManager.GetString("DeviceDataUseNowText", resourceCulture);
            }
        }
        
        internal static string DeviceReplaceGridColDeviceNewText
        {
            get
            {
                return ResourceManager.GetString("DeviceReplaceGridColDeviceNewText", resourceCulture);
            }
        }
        
        internal static string DeviceReplaceGridColDeviceNewText1
        {
            get
            {
                return ResourceManager.GetString("DeviceReplaceGridColDeviceNewText1", resourceCulture);
            }
        }
        
        internal static string DeviceReplaceGridColDeviceOldText
        {
            get
            {
                return ResourceManager.GetString("DeviceReplaceGridColDeviceOldText", resourceCulture);
            }
        }
        
        internal static string DeviceReplaceGridColPointText
        {
            get
            {
                return ResourceManager.GetString("DeviceReplaceGridColPointText", resourceCulture);
            }
        }
        
        internal static string DeviceReplaceGridColPointTypeText
        {
            get
            {
                return ResourceManager.GetString("DeviceReplaceGridColPointTypeText", resourceCulture);
            }
        }
        
        internal static string DeviceReplaceNoFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceReplaceNoFormat", resourceCulture);
            }
        }
        
        internal static string DeviceStartNameFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceStartNameFormat", resourceCulture);
            }
        }
        
        internal static string DeviceTypeOrDegitMismatchErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DeviceTypeOrDegitMismatchErrorMessage", resourceCulture);
            }
        }
        
        internal static string DialogCancelConfirmMessage
        {
            get
            {
                return ResourceManager.GetString("DialogCancelConfirmMessage", resourceCulture);
            }
        }
        
        internal static string DifferentNetworkUnitTypeCclinkFormat
        {
            get
            {
                return ResourceManager.GetString("DifferentNetworkUnitTypeCclinkFormat", resourceCulture);
            }
        }
        
        internal static string DifferentNetworkUnitTypeCclinkIeFormat
        {
            get
            {
                return ResourceManager.GetString("DifferentNetworkUnitTypeCclinkIeFormat", resourceCulture);
            }
        }
        
        internal static string DifferentNetworkUnitTypeEthernetFormat
        {
            get
            {
                return ResourceManager.GetString("DifferentNetworkUnitTypeEthernetFormat", resourceCulture);
            }
        }
        
        internal static string DifferentNetworkUnitTypeMelsecnetFormat
        {
            get
            {
                return ResourceManager.GetString("DifferentNetworkUnitTypeMelsecnetFormat", resourceCulture);
            }
        }
        
        internal static string DifferentNetworkUnitTypeOtherCclinkFormat
        {
            get
            {
                return ResourceManager.GetString("DifferentNetworkUnitTypeOtherCclinkFormat", resourceCulture);
            }
        }
        
        internal static string DifferentNetworkUnitTypeOtherCclinkIeFormat
        {
            get
            {
                return ResourceManager.GetString("DifferentNetworkUnitTypeOtherCclinkIeFormat", resourceCulture);
            }
        }
        
        internal static string DifferentNetworkUnitTypeOtherEthernetFormat
        {
            get
            {
                return ResourceManager.GetString("DifferentNetworkUnitTypeOtherEthernetFormat", resourceCulture);
            }
        }
        
        internal static string DifferentNetworkUnitTypeOtherMelsecnetFormat
        {
            get
            {
                return ResourceManager.GetString("DifferentNetworkUnitTypeOtherMelsecnetFormat", resourceCulture);
            }
        }
        
        internal static string DifferentNetworkUnitTypeOtherSerialFormat
        {
            get
            {
                return ResourceManager.GetString("DifferentNetworkUnitTypeOtherSerialFormat", resourceCulture);
            }
        }
        
        internal static string DifferentNetworkUnitTypeSerialFormat
        {
            get
            {
                return ResourceManager.GetString("DifferentNetworkUnitTypeSerialFormat", resourceCulture);
            }
        }
        
        internal static string DirectoryCheckErrorMessage
        {
            get
            {
                return ResourceManager.GetString("DirectoryCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string DoYouAgreeToDisposeProjectMessage
        {
            get
            {
                return ResourceManager.GetString("DoYouAgreeToDisposeProjectMessage", resourceCulture);
            }
        }
        
        internal static string DoYouOpenConnectSettingFormAgainMessage
        {
            get
            {
                return ResourceManager.GetString("DoYouOpenConnectSettingFormAgainMessage", resourceCulture);
            }
        }
        
        internal static string DragDropMultiFileErrorMassage
        {
            get
            {
                return ResourceManager.GetString("DragDropMultiFileErrorMassage", resourceCulture);
            }
        }
        
        internal static string EditingProjectSaveMassage
        {
            get
            {
                return ResourceManager.GetString("EditingProjectSaveMassage", resourceCulture);
            }
        }
        
        internal static string ErrorHistoryFileDefaultExt
        {
            get
            {
                return ResourceManager.GetString("ErrorHistoryFileDefaultExt", resourceCulture);
            }
        }
        
        internal static string ErrorHistoryFileDialogFilter
        {
            get
            {
                return ResourceManager.GetString("ErrorHistoryFileDialogFilter", resourceCulture);
            }
        }
        
        internal static string ErrorHistoryGridDateText
        {
            get
            {
                return ResourceManager.GetString("ErrorHistoryGridDateText", resourceCulture);
            }
        }
        
        internal static string ErrorHistoryGridErrorCodeText
        {
            get
            {
                return ResourceManager.GetString("ErrorHistoryGridErrorCodeText", resourceCulture);
            }
        }
        
        internal static string ErrorHistoryGridErrorMessageText
        {
            get
            {
                return ResourceManager.GetString("ErrorHistoryGridErrorMessageText", resourceCulture);
            }
        }
        
        internal static string ErrorHistoryGridTimeText
        {
            get
            {
                return ResourceManager.GetString("ErrorHistoryGridTimeText", resourceCulture);
            }
        }
        
        internal static string ErrorMessageTextJp
        {
            get
            {
                return ResourceManager.GetString("ErrorMessageTextJp", resourceCulture);
            }
        }
        
        internal static string EventCompleteControlTxtEventNameItemName
        {
            get
            {
                return ResourceManager.GetString("EventCompleteControlTxtEventNameItemName", resourceCulture);
            }
        }
        
        internal static string EventCompleteTitleCompletedText
        {
            get
            {
                return ResourceManager.GetString("EventCompleteTitleCompletedText", resourceCulture);
            }
        }
        
        internal static string EventCompleteTitleNotCompletedText
        {
            get
            {
                return ResourceManager.GetString("EventCompleteTitleNotCompletedText", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormCmbAccessCpuItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormCmbAccessCpuItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormCmbDataTypeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormCmbDataTypeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormCmbObservedBitValueTypeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormCmbObservedBitValueTypeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormCtrlScaleTransformItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormCtrlScaleTransformItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtDeviceEndItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtDeviceEndItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtDeviceStartItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtDeviceStartItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtEventNameItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtEventNameItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtIntervalItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtIntervalItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtObservedValueItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtObservedValueItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtOccurCommentItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtOccurCommentItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtOutputTypeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtOutputTypeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtRestoreCommentItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtRestoreCommentItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtRestoredValueItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtRestoredValueItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtSizeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtSizeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionBatchFormTxtTotalItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionBatchFormTxtTotalItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormCmbAccessCpuItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormCmbAccessCpuItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormCmbDataTypeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormCmbDataTypeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormCmbObservedBitValueTypeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormCmbObservedBitValueTypeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormCtrlScaleTransformItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormCtrlScaleTransformItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormTxtDeviceEndItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormTxtDeviceEndItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormTxtDeviceNameItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormTxtDeviceNameItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormTxtDeviceStartItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormTxtDeviceStartItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormTxtNoItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormTxtNoItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormTxtObservedValueItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormTxtObservedValueItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormTxtOutputTypeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormTxtOutputTypeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormTxtRestoredValueItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormTxtRestoredValueItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareFormTxtSizeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareFormTxtSizeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionCompareTextFormat
        {
            get
            {
                return ResourceManager.GetString("EventConditionCompareTextFormat", resourceCulture);
            }
        }
        
        internal static string EventConditionControlGrdEventConditionListItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionControlGrdEventConditionListItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionDataDeviceDataOutputOffText
        {
            get
            {
                return ResourceManager.GetString("EventConditionDataDeviceDataOutputOffText", resourceCulture);
            }
        }
        
        internal static string EventConditionDataDeviceDataOutputOnText
        {
            get
            {
                return ResourceManager.GetString("EventConditionDataDeviceDataOutputOnText", resourceCulture);
            }
        }
        
        internal static string EventConditionDataMaxCheckErrorMessage
        {
            get
            {
                return ResourceManager.GetString("EventConditionDataMaxCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string EventConditionDataNoFormat
        {
            get
            {
                return ResourceManager.GetString("EventConditionDataNoFormat", resourceCulture);
            }
        }
        
        internal static string EventConditionDataNotContinuousWarningFormat
        {
            get
            {
                return ResourceManager.GetString("EventConditionDataNotContinuousWarningFormat", resourceCulture);
            }
        }
        
        internal static string EventConditionFormCmbAccessCpuItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormCmbAccessCpuItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormCmbCountConditionTypeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormCmbCountConditionTypeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormCmbDataTypeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormCmbDataTypeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormCmbObservedBitValueTypeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormCmbObservedBitValueTypeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormCtrlScaleTransformItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormCtrlScaleTransformItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormGrdComplexCompareItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormGrdComplexCompareItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormGrdComplexCountItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormGrdComplexCountItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormGrdComplexOrderItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormGrdComplexOrderItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormLblCountConditionTypeItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormLblCountConditionTypeItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormTxtCountItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormTxtCountItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormTxtDeviceEndItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormTxtDeviceEndItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormTxtDeviceNameItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormTxtDeviceNameItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormTxtDeviceStartItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormTxtDeviceStartItemName", resourceCulture);
            }
        }
        
        internal static string EventConditionFormTxtEventNameItemName
        {
            get
            {
                return ResourceManager.GetString("EventConditionFormTxtEventNameItemName", resourceCulture);
            }
        }
    }
}
