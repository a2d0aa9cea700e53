namespace GalleRex.QD81DL96.HSDLUtil.Properties {
    
    
    internal partial class Resources {
        
        internal static string SummaryReportLayoutDataLoggingFormat {
            get {
                return ResourceManager.GetString("SummaryReportLayoutDataLoggingFormat", resourceCulture);
            }
        }
        
        internal static string SummaryReportLayoutDataPresentDataFormat {
            get {
                return ResourceManager.GetString("SummaryReportLayoutDataPresentDataFormat", resourceCulture);
            }
        }
        
        internal static string SummarySettingNoneText {
            get {
                return ResourceManager.GetString("SummarySettingNoneText", resourceCulture);
            }
        }
        
        internal static string SystemAccessCpuControlGrdAccessCpuItemName {
            get {
                return ResourceManager.GetString("SystemAccessCpuControlGrdAccessCpuItemName", resourceCulture);
            }
        }
        
        internal static string SystemAccountControlGrdAccountSettingItemName {
            get {
                return ResourceManager.GetString("SystemAccountControlGrdAccountSettingItemName", resourceCulture);
            }
        }
        
        internal static string SystemAutoStartControlTxtTimeItemName {
            get {
                return ResourceManager.GetString("SystemAutoStartControlTxtTimeItemName", resourceCulture);
            }
        }
        
        internal static string SystemAutoStartStopAllConfirmMessage {
            get {
                return ResourceManager.GetString("SystemAutoStartStopAllConfirmMessage", resourceCulture);
            }
        }
        
        internal static string SystemCompactFlashControlTxtFreeSpaceTypePercentItemName {
            get {
                return ResourceManager.GetString("SystemCompactFlashControlTxtFreeSpaceTypePercentItemName", resourceCulture);
            }
        }
        
        internal static string SystemCompactFlashControlTxtFreeSpaceTypeSizeItemName {
            get {
                return ResourceManager.GetString("SystemCompactFlashControlTxtFreeSpaceTypeSizeItemName", resourceCulture);
            }
        }
        
        internal static string SystemFtpControlGrdFtpSettingItemName {
            get {
                return ResourceManager.GetString("SystemFtpControlGrdFtpSettingItemName", resourceCulture);
            }
        }
        
        internal static string SystemFtpControlTxtResendBufferItemName {
            get {
                return ResourceManager.GetString("SystemFtpControlTxtResendBufferItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailControlGrdMailSettingItemName {
            get {
                return ResourceManager.GetString("SystemMailControlGrdMailSettingItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailControlTxtMailAddressItemName {
            get {
                return ResourceManager.GetString("SystemMailControlTxtMailAddressItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailControlTxtPasswordConfirmItemName {
            get {
                return ResourceManager.GetString("SystemMailControlTxtPasswordConfirmItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailControlTxtPasswordItemName {
            get {
                return ResourceManager.GetString("SystemMailControlTxtPasswordItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailControlTxtPopPortOtherItemName {
            get {
                return ResourceManager.GetString("SystemMailControlTxtPopPortOtherItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailControlTxtPopServerNameItemName {
            get {
                return ResourceManager.GetString("SystemMailControlTxtPopServerNameItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailControlTxtResendBufferItemName {
            get {
                return ResourceManager.GetString("SystemMailControlTxtResendBufferItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailControlTxtSmtpPortOtherItemName {
            get {
                return ResourceManager.GetString("SystemMailControlTxtSmtpPortOtherItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailControlTxtSmtpServerNameItemName {
            get {
                return ResourceManager.GetString("SystemMailControlTxtSmtpServerNameItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailControlTxtUserNameItemName {
            get {
                return ResourceManager.GetString("SystemMailControlTxtUserNameItemName", resourceCulture);
            }
        }
        
        internal static string SystemMailSmtpMailAddressRequiredErrorMessage {
            get {
                return ResourceManager.GetString("SystemMailSmtpMailAddressRequiredErrorMessage", resourceCulture);
            }
        }
        
        internal static string SystemNetworkControlTxtDefaultGatewayItemName {
            get {
                return ResourceManager.GetString("SystemNetworkControlTxtDefaultGatewayItemName", resourceCulture);
            }
        }
        
        internal static string SystemNetworkControlTxtHostNameItemName {
            get {
                return ResourceManager.GetString("SystemNetworkControlTxtHostNameItemName", resourceCulture);
            }
        }
        
        internal static string SystemNetworkControlTxtIntervalItemName {
            get {
                return ResourceManager.GetString("SystemNetworkControlTxtIntervalItemName", resourceCulture);
            }
        }
        
        internal static string SystemNetworkControlTxtIpAddressItemName {
            get {
                return ResourceManager.GetString("SystemNetworkControlTxtIpAddressItemName", resourceCulture);
            }
        }
        
        internal static string SystemNetworkControlTxtPrimaryServerItemName {
            get {
                return ResourceManager.GetString("SystemNetworkControlTxtPrimaryServerItemName", resourceCulture);
            }
        }
        
        internal static string SystemNetworkControlTxtSecondaryServerItemName {
            get {
                return ResourceManager.GetString("SystemNetworkControlTxtSecondaryServerItemName", resourceCulture);
            }
        }
        
        internal static string SystemNetworkControlTxtSubnetMaskItemName {
            get {
                return ResourceManager.GetString("SystemNetworkControlTxtSubnetMaskItemName", resourceCulture);
            }
        }
        
        internal static string SystemNetworkControlTxtTargetUnitItemName {
            get {
                return ResourceManager.GetString("SystemNetworkControlTxtTargetUnitItemName", resourceCulture);
            }
        }
        
        internal static string SystemNetworkDefaultGatewayErrorMessage {
            get {
                return ResourceManager.GetString("SystemNetworkDefaultGatewayErrorMessage", resourceCulture);
            }
        }
        
        internal static string SystemSettingText {
            get {
                return ResourceManager.GetString("SystemSettingText", resourceCulture);
            }
        }
        
        internal static string SystemText {
            get {
                return ResourceManager.GetString("SystemText", resourceCulture);
            }
        }
        
        internal static string SystemTimeControlCmbHourItemName {
            get {
                return ResourceManager.GetString("SystemTimeControlCmbHourItemName", resourceCulture);
            }
        }
        
        internal static string SystemTimeControlCmbMinuteItemName {
            get {
                return ResourceManager.GetString("SystemTimeControlCmbMinuteItemName", resourceCulture);
            }
        }
        
        internal static string SystemTimeControlCmbTimeZoneItemName {
            get {
                return ResourceManager.GetString("SystemTimeControlCmbTimeZoneItemName", resourceCulture);
            }
        }
        
        internal static string SystemTimeControlGrdDateSpecifyItemName {
            get {
                return ResourceManager.GetString("SystemTimeControlGrdDateSpecifyItemName", resourceCulture);
            }
        }
        
        internal static string SystemTimeControlGrdWeekSpecifyItemName {
            get {
                return ResourceManager.GetString("SystemTimeControlGrdWeekSpecifyItemName", resourceCulture);
            }
        }
        
        internal static string SystemTimeControlTxtSntpServerItemName {
            get {
                return ResourceManager.GetString("SystemTimeControlTxtSntpServerItemName", resourceCulture);
            }
        }
        
        internal static string SystemTimeControlTxtSynchronousIntervalItemName {
            get {
                return ResourceManager.GetString("SystemTimeControlTxtSynchronousIntervalItemName", resourceCulture);
            }
        }
        
        internal static string TargetEMailAddressSettingText {
            get {
                return ResourceManager.GetString("TargetEMailAddressSettingText", resourceCulture);
            }
        }
        
        internal static string TextMinLengthErrorMessageFormat {
            get {
                return ResourceManager.GetString("TextMinLengthErrorMessageFormat", resourceCulture);
            }
        }
        
        internal static string TimeSettingText {
            get {
                return ResourceManager.GetString("TimeSettingText", resourceCulture);
            }
        }
        
        internal static string TimeSpecifyGridColDayTypeText {
            get {
                return ResourceManager.GetString("TimeSpecifyGridColDayTypeText", resourceCulture);
            }
        }
        
        internal static string TimeSpecifyGridColHourTypeText {
            get {
                return ResourceManager.GetString("TimeSpecifyGridColHourTypeText", resourceCulture);
            }
        }
        
        internal static string TimeSpecifyGridColMinuteTypeText {
            get {
                return ResourceManager.GetString("TimeSpecifyGridColMinuteTypeText", resourceCulture);
            }
        }
        
        internal static string TimeSpecifyGridColMonthTypeText {
            get {
                return ResourceManager.GetString("TimeSpecifyGridColMonthTypeText", resourceCulture);
            }
        }
        
        internal static string TimeSpecifyGridColSecondTypeText {
            get {
                return ResourceManager.GetString("TimeSpecifyGridColSecondTypeText", resourceCulture);
            }
        }
        
        internal static string TimeSpecifyGridRangeEndText {
            get {
                return ResourceManager.GetString("TimeSpecifyGridRangeEndText", resourceCulture);
            }
        }
        
        internal static string TimeSpecifyGridRangeStartText {
            get {
                return ResourceManager.GetString("TimeSpecifyGridRangeStartText", resourceCulture);
            }
        }
        
        internal static string TimeTypeNoneText {
            get {
                return ResourceManager.GetString("TimeTypeNoneText", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime0000Text {
            get {
                return ResourceManager.GetString("TimeTypeTime0000Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime0100Text {
            get {
                return ResourceManager.GetString("TimeTypeTime0100Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime0200Text {
            get {
                return ResourceManager.GetString("TimeTypeTime0200Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime0300Text {
            get {
                return ResourceManager.GetString("TimeTypeTime0300Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime0400Text {
            get {
                return ResourceManager.GetString("TimeTypeTime0400Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime0500Text {
            get {
                return ResourceManager.GetString("TimeTypeTime0500Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime0600Text {
            get {
                return ResourceManager.GetString("TimeTypeTime0600Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime0700Text {
            get {
                return ResourceManager.GetString("TimeTypeTime0700Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime0800Text {
            get {
                return ResourceManager.GetString("TimeTypeTime0800Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime0900Text {
            get {
                return ResourceManager.GetString("TimeTypeTime0900Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime1000Text {
            get {
                return ResourceManager.GetString("TimeTypeTime1000Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime1100Text {
            get {
                return ResourceManager.GetString("TimeTypeTime1100Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime1200Text {
            get {
                return ResourceManager.GetString("TimeTypeTime1200Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime1300Text {
            get {
                return ResourceManager.GetString("TimeTypeTime1300Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime1400Text {
            get {
                return ResourceManager.GetString("TimeTypeTime1400Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime1500Text {
            get {
                return ResourceManager.GetString("TimeTypeTime1500Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime1600Text {
            get {
                return ResourceManager.GetString("TimeTypeTime1600Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime1700Text {
            get {
                return ResourceManager.GetString("TimeTypeTime1700Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime1800Text {
            get {
                return ResourceManager.GetString("TimeTypeTime1800Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime1900Text {
            get {
                return ResourceManager.GetString("TimeTypeTime1900Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime2000Text {
            get {
                return ResourceManager.GetString("TimeTypeTime2000Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime2100Text {
            get {
                return ResourceManager.GetString("TimeTypeTime2100Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime2200Text {
            get {
                return ResourceManager.GetString("TimeTypeTime2200Text", resourceCulture);
            }
        }
        
        internal static string TimeTypeTime2300Text {
            get {
                return ResourceManager.GetString("TimeTypeTime2300Text", resourceCulture);
            }
        }
        
        internal static string TimeUnitTypeHourText {
            get {
                return ResourceManager.GetString("TimeUnitTypeHourText", resourceCulture);
            }
        }
        
        internal static string TimeUnitTypeMinuteText {
            get {
                return ResourceManager.GetString("TimeUnitTypeMinuteText", resourceCulture);
            }
        }
        
        internal static string TimeUnitTypeNoneText {
            get {
                return ResourceManager.GetString("TimeUnitTypeNoneText", resourceCulture);
            }
        }
        
        internal static string TimeUnitTypeSecondText {
            get {
                return ResourceManager.GetString("TimeUnitTypeSecondText", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeNoneText {
            get {
                return ResourceManager.GetString("TimeValueTypeNoneText", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue01Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue01Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue02Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue02Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue03Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue03Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue04Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue04Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue05Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue05Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue06Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue06Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue08Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue08Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue10Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue10Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue12Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue12Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue15Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue15Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue20Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue20Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue24Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue24Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue30Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue30Text", resourceCulture);
            }
        }
        
        internal static string TimeValueTypeValue60Text {
            get {
                return ResourceManager.GetString("TimeValueTypeValue60Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus0100Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus0100Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus0200Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus0200Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus0300Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus0300Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus0330Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus0330Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus0400Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus0400Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus0500Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus0500Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus0600Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus0600Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus0700Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus0700Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus0800Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus0800Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus0900Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus0900Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus1000Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus1000Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus1100Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus1100Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtMinus1200Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtMinus1200Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0000Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0000Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0100Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0100Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0200Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0200Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0300Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0300Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0330Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0330Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0400Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0400Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0430Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0430Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0500Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0500Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0530Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0530Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0545Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0545Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0600Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0600Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0630Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0630Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0700Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0700Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0800Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0800Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0900Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0900Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus0930Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus0930Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus1000Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus1000Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus1100Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus1100Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus1200Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus1200Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeGmtPlus1300Text {
            get {
                return ResourceManager.GetString("TimeZoneTypeGmtPlus1300Text", resourceCulture);
            }
        }
        
        internal static string TimeZoneTypeNoneText {
            get {
                return ResourceManager.GetString("TimeZoneTypeNoneText", resourceCulture);
            }
        }
        
        internal static string TransferFormCmbFtpData1ItemName {
            get {
                return ResourceManager.GetString("TransferFormCmbFtpData1ItemName", resourceCulture);
            }
        }
        
        internal static string TransferFormCmbFtpData2ItemName {
            get {
                return ResourceManager.GetString("TransferFormCmbFtpData2ItemName", resourceCulture);
            }
        }
        
        internal static string TransferFormCmbFtpData3ItemName {
            get {
                return ResourceManager.GetString("TransferFormCmbFtpData3ItemName", resourceCulture);
            }
        }
        
        internal static string TransferFormCmbMailDetailData1ItemName {
            get {
                return ResourceManager.GetString("TransferFormCmbMailDetailData1ItemName", resourceCulture);
            }
        }
        
        internal static string TransferFormCmbMailDetailData2ItemName {
            get {
                return ResourceManager.GetString("TransferFormCmbMailDetailData2ItemName", resourceCulture);
            }
        }
        
        internal static string TransferFormCmbMailDetailData3ItemName {
            get {
                return ResourceManager.GetString("TransferFormCmbMailDetailData3ItemName", resourceCulture);
            }
        }
        
        internal static string TransferFormTitleExEventText {
            get {
                return ResourceManager.GetString("TransferFormTitleExEventText", resourceCulture);
            }
        }
        
        internal static string TriggerBufferMaxErrorMessage {
            get {
                return ResourceManager.GetString("TriggerBufferMaxErrorMessage", resourceCulture);
            }
        }
        
        internal static string TriggerConditionCompareFormCmbIntervalTimeItemName {
            get {
                return ResourceManager.GetString("TriggerConditionCompareFormCmbIntervalTimeItemName", resourceCulture);
            }
        }
        
        internal static string TriggerConditionCompareFormCmbIntervalTimeUnitItemName {
            get {
                return ResourceManager.GetString("TriggerConditionCompareFormCmbIntervalTimeUnitItemName", resourceCulture);
            }
        }
        
        internal static string TriggerConditionCompareFormCmbLoggingItemName {
            get {
                return ResourceManager.GetString("TriggerConditionCompareFormCmbLoggingItemName", resourceCulture);
            }
        }
        
        internal static string TriggerConditionCompareFormGrdDeviceDataItemName {
            get {
                return ResourceManager.GetString("TriggerConditionCompareFormGrdDeviceDataItemName", resourceCulture);
            }
        }
        
        internal static string TriggerConditionCompareFormGrdTimeSpecifyItemName {
            get {
                return ResourceManager.GetString("TriggerConditionCompareFormGrdTimeSpecifyItemName", resourceCulture);
            }
        }
        
        internal static string TriggerConditionCompareFormGrdValueChangedItemName {
            get {
                return ResourceManager.GetString("TriggerConditionCompareFormGrdValueChangedItemName", resourceCulture);
            }
        }
        
        internal static string TriggerConditionCompareFormTitleSaveText {
            get {
                return ResourceManager.GetString("TriggerConditionCompareFormTitleSaveText", resourceCulture);
            }
        }
        
        internal static string TriggerConditionCompareFormTxtConstantIntervalItemName {
            get {
                return ResourceManager.GetString("TriggerConditionCompareFormTxtConstantIntervalItemName", resourceCulture);
            }
        }
        
        internal static string TriggerConditionCompareTextFormat {
            get {
                return ResourceManager.GetString("TriggerConditionCompareTextFormat", resourceCulture);
            }
        }
        
        internal static string TriggerConditionLoggingLineLevelErrorMessage {
            get {
                return ResourceManager.GetString("TriggerConditionLoggingLineLevelErrorMessage", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeCycleText {
            get {
                return ResourceManager.GetString("TriggerConditionTypeCycleText", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeCycleText1 {
            get {
                return ResourceManager.GetString("TriggerConditionTypeCycleText1", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeDeviceText {
            get {
                return ResourceManager.GetString("TriggerConditionTypeDeviceText", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeDeviceText1 {
            get {
                return ResourceManager.GetString("TriggerConditionTypeDeviceText1", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeLoggingNoSettingMessage {
            get {
                return ResourceManager.GetString("TriggerConditionTypeLoggingNoSettingMessage", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeLoggingText {
            get {
                return ResourceManager.GetString("TriggerConditionTypeLoggingText", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeLoggingText1 {
            get {
                return ResourceManager.GetString("TriggerConditionTypeLoggingText1", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeTimeText {
            get {
                return ResourceManager.GetString("TriggerConditionTypeTimeText", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeTimeText1 {
            get {
                return ResourceManager.GetString("TriggerConditionTypeTimeText1", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeUnitText {
            get {
                return ResourceManager.GetString("TriggerConditionTypeUnitText", resourceCulture);
            }
        }
        
        internal static string TriggerConditionTypeUnitText1 {
            get {
                return ResourceManager.GetString("TriggerConditionTypeUnitText1", resourceCulture);
            }
        }
        
        internal static string TriggerGridColLoggingSettingIndexText {
            get {
                return ResourceManager.GetString("TriggerGridColLoggingSettingIndexText", resourceCulture);
            }
        }
        
        internal static string UlceGeneralErrorMessage {
            get {
                return ResourceManager.GetString("UlceGeneralErrorMessage", resourceCulture);
            }
        }
        
        internal static string UlceIoErrorMessage {
            get {
                return ResourceManager.GetString("UlceIoErrorMessage", resourceCulture);
            }
        }
        
        internal static string UlcePortNotOpenedMessage {
            get {
                return ResourceManager.GetString("UlcePortNotOpenedMessage", resourceCulture);
            }
        }
        
        internal static string UlceTimeoutErrorMessage {
            get {
                return ResourceManager.GetString("UlceTimeoutErrorMessage", resourceCulture);
            }
        }
        
        internal static string UlceUnknownErrorMessage {
            get {
                return ResourceManager.GetString("UlceUnknownErrorMessage", resourceCulture);
            }
        }
        
        internal static string UmceAbortedByPeerMessage {
            get {
                return ResourceManager.GetString("UmceAbortedByPeerMessage", resourceCulture);
            }
        }
        
        internal static string UmceConnectAlreadyMessage {
            get {
                return ResourceManager.GetString("UmceConnectAlreadyMessage", resourceCulture);
            }
        }
        
        internal static string UmceConnectOverMessage {
            get {
                return ResourceManager.GetString("UmceConnectOverMessage", resourceCulture);
            }
        }
        
        internal static string UmceConnectRefusedMessage {
            get {
                return ResourceManager.GetString("UmceConnectRefusedMessage", resourceCulture);
            }
        }
        
        internal static string UmceConnectUnitErrorMessage {
            get {
                return ResourceManager.GetString("UmceConnectUnitErrorMessage", resourceCulture);
            }
        }
        
        internal static string UmceDisconnectedMessage {
            get {
                return ResourceManager.GetString("UmceDisconnectedMessage", resourceCulture);
            }
        }
        
        internal static string UmceGeneralErrorMessage {
            get {
                return ResourceManager.GetString("UmceGeneralErrorMessage", resourceCulture);
            }
        }
        
        internal static string UmceHostBadPathnameMessage {
            get {
                return ResourceManager.GetString("UmceHostBadPathnameMessage", resourceCulture);
            }
        }
        
        internal static string UmceHostDiskFullMessage {
            get {
                return ResourceManager.GetString("UmceHostDiskFullMessage", resourceCulture);
            }
        }
        
        internal static string UmceHostFileAccessDeniedMessage {
            get {
                return ResourceManager.GetString("UmceHostFileAccessDeniedMessage", resourceCulture);
            }
        }
        
        internal static string UmceHostFileIoErrorMessage {
            get {
                return ResourceManager.GetString("UmceHostFileIoErrorMessage", resourceCulture);
            }
        }
        
        internal static string UmceHostPathTooLongMessage {
            get {
                return ResourceManager.GetString("UmceHostPathTooLongMessage", resourceCulture);
            }
        }
        
        internal static string UmceInvalidPasswordMessage {
            get {
                return ResourceManager.GetString("UmceInvalidPasswordMessage", resourceCulture);
            }
        }
        
        internal static string UmceInvalidRequestMessage {
            get {
                return ResourceManager.GetString("UmceInvalidRequestMessage", resourceCulture);
            }
        }
        
        internal static string UmceInvalidResponseMessage {
            get {
                return ResourceManager.GetString("UmceInvalidResponseMessage", resourceCulture);
            }
        }
        
        internal static string UmceInvalidUserMessage {
            get {
                return ResourceManager.GetString("UmceInvalidUserMessage", resourceCulture);
            }
        }
        
        internal static string UmceIoErrorMessage {
            get {
                return ResourceManager.GetString("UmceIoErrorMessage", resourceCulture);
            }
        }
        
        internal static string UmceManyUnitFoundMessage {
            get {
                return ResourceManager.GetString("UmceManyUnitFoundMessage", resourceCulture);
            }
        }
        
        internal static string UmceReadonlyFileMessage {
            get {
                return ResourceManager.GetString("UmceReadonlyFileMessage", resourceCulture);
            }
        }
    }
}
