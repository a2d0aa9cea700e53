#pragma warning disable 1591

namespace GalleRex.QD81DL96.HSDLUtil.Properties {
    internal partial class Resources {

        internal static string CompareText_OrderFisrt {
            get {
                return ResourceManager.GetString("CompareText_OrderFisrt", resourceCulture);
            }
        }

        internal static string CompareText_OrderSecond {
            get {
                return ResourceManager.GetString("CompareText_OrderSecond", resourceCulture);
            }
        }

        internal static string CompareText_OrderStart {
            get {
                return ResourceManager.GetString("CompareText_OrderStart", resourceCulture);
            }
        }

        internal static string CompareText_OrderThird {
            get {
                return ResourceManager.GetString("CompareText_OrderThird", resourceCulture);
            }
        }

        internal static string CompareText_OrderType {
            get {
                return ResourceManager.GetString("CompareText_OrderType", resourceCulture);
            }
        }

        internal static string CompareText_OtherUnitSetting {
            get {
                return ResourceManager.GetString("CompareText_OtherUnitSetting", resourceCulture);
            }
        }

        internal static string CompareText_OtherUnitSystem {
            get {
                return ResourceManager.GetString("CompareText_OtherUnitSystem", resourceCulture);
            }
        }

        internal static string CompareText_OtherUnitType {
            get {
                return ResourceManager.GetString("CompareText_OtherUnitType", resourceCulture);
            }
        }

        internal static string CompareText_OutputDeviceDataList {
            get {
                return ResourceManager.GetString("CompareText_OutputDeviceDataList", resourceCulture);
            }
        }

        internal static string CompareText_OutputSourceFileType {
            get {
                return ResourceManager.GetString("CompareText_OutputSourceFileType", resourceCulture);
            }
        }

        internal static string CompareText_OutputTypeData {
            get {
                return ResourceManager.GetString("CompareText_OutputTypeData", resourceCulture);
            }
        }

        internal static string CompareText_OwnUnitSetting {
            get {
                return ResourceManager.GetString("CompareText_OwnUnitSetting", resourceCulture);
            }
        }

        internal static string CompareText_OwnUnitSystem {
            get {
                return ResourceManager.GetString("CompareText_OwnUnitSystem", resourceCulture);
            }
        }

        internal static string CompareText_OwnUnitType {
            get {
                return ResourceManager.GetString("CompareText_OwnUnitType", resourceCulture);
            }
        }

        internal static string CompareText_PcSeriesType {
            get {
                return ResourceManager.GetString("CompareText_PcSeriesType", resourceCulture);
            }
        }

        internal static string CompareText_PresentDataLayoutData {
            get {
                return ResourceManager.GetString("CompareText_PresentDataLayoutData", resourceCulture);
            }
        }

        internal static string CompareText_PresentDataLayoutOutputDirectionType {
            get {
                return ResourceManager.GetString("CompareText_PresentDataLayoutOutputDirectionType", resourceCulture);
            }
        }

        internal static string CompareText_ProjectPath {
            get {
                return ResourceManager.GetString("CompareText_ProjectPath", resourceCulture);
            }
        }

        internal static string CompareText_RelationEnable {
            get {
                return ResourceManager.GetString("CompareText_RelationEnable", resourceCulture);
            }
        }

        internal static string CompareText_ReportAddFile {
            get {
                return ResourceManager.GetString("CompareText_ReportAddFile", resourceCulture);
            }
        }

        internal static string CompareText_ReportComplexCount {
            get {
                return ResourceManager.GetString("CompareText_ReportComplexCount", resourceCulture);
            }
        }

        internal static string CompareText_ReportComplexOrder {
            get {
                return ResourceManager.GetString("CompareText_ReportComplexOrder", resourceCulture);
            }
        }

        internal static string CompareText_ReportCountConditionType {
            get {
                return ResourceManager.GetString("CompareText_ReportCountConditionType", resourceCulture);
            }
        }

        internal static string CompareText_ReportFileSaveTarget {
            get {
                return ResourceManager.GetString("CompareText_ReportFileSaveTarget", resourceCulture);
            }
        }

        internal static string CompareText_ReportFilterBFilter {
            get {
                return ResourceManager.GetString("CompareText_ReportFilterBFilter", resourceCulture);
            }
        }

        internal static string CompareText_ReportFilterCombinationType {
            get {
                return ResourceManager.GetString("CompareText_ReportFilterCombinationType", resourceCulture);
            }
        }

        internal static string CompareText_ReportFilterData {
            get {
                return ResourceManager.GetString("CompareText_ReportFilterData", resourceCulture);
            }
        }

        internal static string CompareText_ReportFilterExeType {
            get {
                return ResourceManager.GetString("CompareText_ReportFilterExeType", resourceCulture);
            }
        }

        internal static string CompareText_ReportFtpTransfer {
            get {
                return ResourceManager.GetString("CompareText_ReportFtpTransfer", resourceCulture);
            }
        }

        internal static string CompareText_ReportIntervalData {
            get {
                return ResourceManager.GetString("CompareText_ReportIntervalData", resourceCulture);
            }
        }

        internal static string CompareText_ReportIntervalHigh {
            get {
                return ResourceManager.GetString("CompareText_ReportIntervalHigh", resourceCulture);
            }
        }

        internal static string CompareText_ReportIntervalLow {
            get {
                return ResourceManager.GetString("CompareText_ReportIntervalLow", resourceCulture);
            }
        }

        internal static string CompareText_ReportIntervalType {
            get {
                return ResourceManager.GetString("CompareText_ReportIntervalType", resourceCulture);
            }
        }

        internal static string CompareText_ReportLayout {
            get {
                return ResourceManager.GetString("CompareText_ReportLayout", resourceCulture);
            }
        }

        internal static string CompareText_ReportLayoutDataArray {
            get {
                return ResourceManager.GetString("CompareText_ReportLayoutDataArray", resourceCulture);
            }
        }

        internal static string CompareText_ReportLayoutSetting {
            get {
                return ResourceManager.GetString("CompareText_ReportLayoutSetting", resourceCulture);
            }
        }

        internal static string CompareText_ReportMailSend {
            get {
                return ResourceManager.GetString("CompareText_ReportMailSend", resourceCulture);
            }
        }

        internal static string CompareText_ReportNumberBinaryOutputType {
            get {
                return ResourceManager.GetString("CompareText_ReportNumberBinaryOutputType", resourceCulture);
            }
        }

        internal static string CompareText_ReportSaveData {
            get {
                return ResourceManager.GetString("CompareText_ReportSaveData", resourceCulture);
            }
        }

        internal static string CompareText_ReportSaveFile {
            get {
                return ResourceManager.GetString("CompareText_ReportSaveFile", resourceCulture);
            }
        }

        internal static string CompareText_ReportSaveFileExcess {
            get {
                return ResourceManager.GetString("CompareText_ReportSaveFileExcess", resourceCulture);
            }
        }

        internal static string CompareText_ReportSaveFileExcessType {
            get {
                return ResourceManager.GetString("CompareText_ReportSaveFileExcessType", resourceCulture);
            }
        }

        internal static string CompareText_ReportSettingData {
            get {
                return ResourceManager.GetString("CompareText_ReportSettingData", resourceCulture);
            }
        }

        internal static string CompareText_ReportSettingDataArray {
            get {
                return ResourceManager.GetString("CompareText_ReportSettingDataArray", resourceCulture);
            }
        }

        internal static string CompareText_ReportSettingType {
            get {
                return ResourceManager.GetString("CompareText_ReportSettingType", resourceCulture);
            }
        }

        internal static string CompareText_ReportTiggerSimpleConditionData {
            get {
                return ResourceManager.GetString("CompareText_ReportTiggerSimpleConditionData", resourceCulture);
            }
        }

        internal static string CompareText_ReportTransferData {
            get {
                return ResourceManager.GetString("CompareText_ReportTransferData", resourceCulture);
            }
        }

        internal static string CompareText_ReportTriggerCombinationType {
            get {
                return ResourceManager.GetString("CompareText_ReportTriggerCombinationType", resourceCulture);
            }
        }

        internal static string CompareText_ReportTriggerComplex {
            get {
                return ResourceManager.GetString("CompareText_ReportTriggerComplex", resourceCulture);
            }
        }

        internal static string CompareText_ReportTriggerComplexType {
            get {
                return ResourceManager.GetString("CompareText_ReportTriggerComplexType", resourceCulture);
            }
        }

        internal static string CompareText_ReportTriggerCount {
            get {
                return ResourceManager.GetString("CompareText_ReportTriggerCount", resourceCulture);
            }
        }

        internal static string CompareText_ReportTriggerCountType {
            get {
                return ResourceManager.GetString("CompareText_ReportTriggerCountType", resourceCulture);
            }
        }

        internal static string CompareText_ReportTriggerData {
            get {
                return ResourceManager.GetString("CompareText_ReportTriggerData", resourceCulture);
            }
        }

        internal static string CompareText_ReportTriggerOrder {
            get {
                return ResourceManager.GetString("CompareText_ReportTriggerOrder", resourceCulture);
            }
        }

        internal static string CompareText_ReportTriggerOrderType {
            get {
                return ResourceManager.GetString("CompareText_ReportTriggerOrderType", resourceCulture);
            }
        }

        internal static string CompareText_ReportTriggerSingleConditionType {
            get {
                return ResourceManager.GetString("CompareText_ReportTriggerSingleConditionType", resourceCulture);
            }
        }

        internal static string CompareText_ReportUnit {
            get {
                return ResourceManager.GetString("CompareText_ReportUnit", resourceCulture);
            }
        }

        internal static string CompareText_ReportUnitType {
            get {
                return ResourceManager.GetString("CompareText_ReportUnitType", resourceCulture);
            }
        }

        internal static string CompareText_ResendBufferSize {
            get {
                return ResourceManager.GetString("CompareText_ResendBufferSize", resourceCulture);
            }
        }

        internal static string CompareText_ResendWhenSendingFailed {
            get {
                return ResourceManager.GetString("CompareText_ResendWhenSendingFailed", resourceCulture);
            }
        }

        internal static string CompareText_ResendWhenTransferFailed {
            get {
                return ResourceManager.GetString("CompareText_ResendWhenTransferFailed", resourceCulture);
            }
        }

        internal static string CompareText_SamplingInterval {
            get {
                return ResourceManager.GetString("CompareText_SamplingInterval", resourceCulture);
            }
        }

        internal static string CompareText_SaveFileNameData {
            get {
                return ResourceManager.GetString("CompareText_SaveFileNameData", resourceCulture);
            }
        }

        internal static string CompareText_SaveFileNameDateType {
            get {
                return ResourceManager.GetString("CompareText_SaveFileNameDateType", resourceCulture);
            }
        }

        internal static string CompareText_SaveFileNameDetailData {
            get {
                return ResourceManager.GetString("CompareText_SaveFileNameDetailData", resourceCulture);
            }
        }

        internal static string CompareText_SaveFileNameDetailDataDATA1 {
            get {
                return ResourceManager.GetString("CompareText_SaveFileNameDetailDataDATA1", resourceCulture);
            }
        }

        internal static string CompareText_SaveFileNameDetailDataDATA2 {
            get {
                return ResourceManager.GetString("CompareText_SaveFileNameDetailDataDATA2", resourceCulture);
            }
        }

        internal static string CompareText_SaveFileNameType {
            get {
                return ResourceManager.GetString("CompareText_SaveFileNameType", resourceCulture);
            }
        }

        internal static string CompareText_SaveFileNameTypeDetail {
            get {
                return ResourceManager.GetString("CompareText_SaveFileNameTypeDetail", resourceCulture);
            }
        }

        internal static string CompareText_SaveFileNameTypeSimple {
            get {
                return ResourceManager.GetString("CompareText_SaveFileNameTypeSimple", resourceCulture);
            }
        }

        internal static string CompareText_saveFileOutputType {
            get {
                return ResourceManager.GetString("CompareText_saveFileOutputType", resourceCulture);
            }
        }

        internal static string CompareText_ScaleTransform {
            get {
                return ResourceManager.GetString("CompareText_ScaleTransform", resourceCulture);
            }
        }

        internal static string CompareText_Scan {
            get {
                return ResourceManager.GetString("CompareText_Scan", resourceCulture);
            }
        }

        internal static string CompareText_ScanData {
            get {
                return ResourceManager.GetString("CompareText_ScanData", resourceCulture);
            }
        }

        internal static string CompareText_ScanType {
            get {
                return ResourceManager.GetString("CompareText_ScanType", resourceCulture);
            }
        }

        internal static string CompareText_SimpleCondition {
            get {
                return ResourceManager.GetString("CompareText_SimpleCondition", resourceCulture);
            }
        }

        internal static string CompareText_SimpleOrDetailed {
            get {
                return ResourceManager.GetString("CompareText_SimpleOrDetailed", resourceCulture);
            }
        }

        internal static string CompareText_SingleCompound {
            get {
                return ResourceManager.GetString("CompareText_SingleCompound", resourceCulture);
            }
        }

        internal static string CompareText_SntpSynchronous {
            get {
                return ResourceManager.GetString("CompareText_SntpSynchronous", resourceCulture);
            }
        }

        internal static string CompareText_StopType {
            get {
                return ResourceManager.GetString("CompareText_StopType", resourceCulture);
            }
        }

        internal static string CompareText_StrAccessCpuName {
            get {
                return ResourceManager.GetString("CompareText_StrAccessCpuName", resourceCulture);
            }
        }

        internal static string CompareText_StrAccountPassword {
            get {
                return ResourceManager.GetString("CompareText_StrAccountPassword", resourceCulture);
            }
        }

        internal static string CompareText_StrAccountUserName {
            get {
                return ResourceManager.GetString("CompareText_StrAccountUserName", resourceCulture);
            }
        }

        internal static string CompareText_StrComment {
            get {
                return ResourceManager.GetString("CompareText_StrComment", resourceCulture);
            }
        }

        internal static string CompareText_StrCountValue {
            get {
                return ResourceManager.GetString("CompareText_StrCountValue", resourceCulture);
            }
        }

        internal static string CompareText_StrDataName {
            get {
                return ResourceManager.GetString("CompareText_StrDataName", resourceCulture);
            }
        }

        internal static string CompareText_StrDateFormat {
            get {
                return ResourceManager.GetString("CompareText_StrDateFormat", resourceCulture);
            }
        }

        internal static string CompareText_StrDateTitle {
            get {
                return ResourceManager.GetString("CompareText_StrDateTitle", resourceCulture);
            }
        }

        internal static string CompareText_StrDetailMailAddress {
            get {
                return ResourceManager.GetString("CompareText_StrDetailMailAddress", resourceCulture);
            }
        }

        internal static string CompareText_StrDeviceStart {
            get {
                return ResourceManager.GetString("CompareText_StrDeviceStart", resourceCulture);
            }
        }

        internal static string CompareText_StrDirectry {
            get {
                return ResourceManager.GetString("CompareText_StrDirectry", resourceCulture);
            }
        }

        internal static string CompareText_StrEvebtDateTitle {
            get {
                return ResourceManager.GetString("CompareText_StrEvebtDateTitle", resourceCulture);
            }
        }

        internal static string CompareText_StrEventDataFormat {
            get {
                return ResourceManager.GetString("CompareText_StrEventDataFormat", resourceCulture);
            }
        }

        internal static string CompareText_StrEventDataMailFooter {
            get {
                return ResourceManager.GetString("CompareText_StrEventDataMailFooter", resourceCulture);
            }
        }

        internal static string CompareText_StrEventDataMailHeader {
            get {
                return ResourceManager.GetString("CompareText_StrEventDataMailHeader", resourceCulture);
            }
        }

        internal static string CompareText_StrEventDataMailTitle {
            get {
                return ResourceManager.GetString("CompareText_StrEventDataMailTitle", resourceCulture);
            }
        }

        internal static string CompareText_StrEventSaveDataFileName {
            get {
                return ResourceManager.GetString("CompareText_StrEventSaveDataFileName", resourceCulture);
            }
        }

        internal static string CompareText_StrEventSettingDataEventName {
            get {
                return ResourceManager.GetString("CompareText_StrEventSettingDataEventName", resourceCulture);
            }
        }

        internal static string CompareText_StrEventSettingDataName {
            get {
                return ResourceManager.GetString("CompareText_StrEventSettingDataName", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataBitValueType {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataBitValueType", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataComment {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataComment", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataCompareConditionType {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataCompareConditionType", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataCondition1 {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataCondition1", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataCondition2 {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataCondition2", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataCurrentValue {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataCurrentValue", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataDataType {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataDataType", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataDeviceStart {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataDeviceStart", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataEventName {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataEventName", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataName {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataName", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataOutputType {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataOutputType", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataSize {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataSize", resourceCulture);
            }
        }

        internal static string CompareText_StrExEventSettingDataWordValue {
            get {
                return ResourceManager.GetString("CompareText_StrExEventSettingDataWordValue", resourceCulture);
            }
        }

        internal static string CompareText_StrFtpServerName {
            get {
                return ResourceManager.GetString("CompareText_StrFtpServerName", resourceCulture);
            }
        }

        internal static string CompareText_StrGroupName {
            get {
                return ResourceManager.GetString("CompareText_StrGroupName", resourceCulture);
            }
        }

        internal static string CompareText_StrHostName {
            get {
                return ResourceManager.GetString("CompareText_StrHostName", resourceCulture);
            }
        }

        internal static string CompareText_StrLoggingEventDataEventName {
            get {
                return ResourceManager.GetString("CompareText_StrLoggingEventDataEventName", resourceCulture);
            }
        }

        internal static string CompareText_StrLoggingName {
            get {
                return ResourceManager.GetString("CompareText_StrLoggingName", resourceCulture);
            }
        }

        internal static string CompareText_StrLoggingSaveDataFileName {
            get {
                return ResourceManager.GetString("CompareText_StrLoggingSaveDataFileName", resourceCulture);
            }
        }

        internal static string CompareText_StrLoginPassword {
            get {
                return ResourceManager.GetString("CompareText_StrLoginPassword", resourceCulture);
            }
        }

        internal static string CompareText_StrLoginUserName {
            get {
                return ResourceManager.GetString("CompareText_StrLoginUserName", resourceCulture);
            }
        }

        internal static string CompareText_StrMailAddress {
            get {
                return ResourceManager.GetString("CompareText_StrMailAddress", resourceCulture);
            }
        }

        internal static string CompareText_StrMailPassword {
            get {
                return ResourceManager.GetString("CompareText_StrMailPassword", resourceCulture);
            }
        }

        internal static string CompareText_StrMailUserName {
            get {
                return ResourceManager.GetString("CompareText_StrMailUserName", resourceCulture);
            }
        }

        internal static string CompareText_StrObservedValue {
            get {
                return ResourceManager.GetString("CompareText_StrObservedValue", resourceCulture);
            }
        }

        internal static string CompareText_StrOccurrenceComment {
            get {
                return ResourceManager.GetString("CompareText_StrOccurrenceComment", resourceCulture);
            }
        }

        internal static string CompareText_StrPopServerName {
            get {
                return ResourceManager.GetString("CompareText_StrPopServerName", resourceCulture);
            }
        }

        internal static string CompareText_StrReportIntervalDataCellRange {
            get {
                return ResourceManager.GetString("CompareText_StrReportIntervalDataCellRange", resourceCulture);
            }
        }

        internal static string CompareText_StrReportIntervalDataSheetName {
            get {
                return ResourceManager.GetString("CompareText_StrReportIntervalDataSheetName", resourceCulture);
            }
        }

        internal static string CompareText_StrReportLayoutName {
            get {
                return ResourceManager.GetString("CompareText_StrReportLayoutName", resourceCulture);
            }
        }

        internal static string CompareText_StrReportName {
            get {
                return ResourceManager.GetString("CompareText_StrReportName", resourceCulture);
            }
        }

        internal static string CompareText_StrReportSaveFileName {
            get {
                return ResourceManager.GetString("CompareText_StrReportSaveFileName", resourceCulture);
            }
        }

        internal static string CompareText_StrRestorationComment {
            get {
                return ResourceManager.GetString("CompareText_StrRestorationComment", resourceCulture);
            }
        }

        internal static string CompareText_StrRestoredValue {
            get {
                return ResourceManager.GetString("CompareText_StrRestoredValue", resourceCulture);
            }
        }

        internal static string CompareText_strSaveFileNameFormat {
            get {
                return ResourceManager.GetString("CompareText_strSaveFileNameFormat", resourceCulture);
            }
        }

        internal static string CompareText_StrSmtpServerName {
            get {
                return ResourceManager.GetString("CompareText_StrSmtpServerName", resourceCulture);
            }
        }

        internal static string CompareText_StrTargetUnit {
            get {
                return ResourceManager.GetString("CompareText_StrTargetUnit", resourceCulture);
            }
        }

        internal static string CompareText_StrTriggerCancel {
            get {
                return ResourceManager.GetString("CompareText_StrTriggerCancel", resourceCulture);
            }
        }

        internal static string CompareText_StrTriggerOccurrence {
            get {
                return ResourceManager.GetString("CompareText_StrTriggerOccurrence", resourceCulture);
            }
        }

        internal static string CompareText_StrTriggerTitle {
            get {
                return ResourceManager.GetString("CompareText_StrTriggerTitle", resourceCulture);
            }
        }

        internal static string CompareText_Subject {
            get {
                return ResourceManager.GetString("CompareText_Subject", resourceCulture);
            }
        }

        internal static string CompareText_SummerTime {
            get {
                return ResourceManager.GetString("CompareText_SummerTime", resourceCulture);
            }
        }

        internal static string CompareText_SummerTimeDate {
            get {
                return ResourceManager.GetString("CompareText_SummerTimeDate", resourceCulture);
            }
        }

        internal static string CompareText_SummerTimeType {
            get {
                return ResourceManager.GetString("CompareText_SummerTimeType", resourceCulture);
            }
        }

        internal static string CompareText_SummerTimeWeek {
            get {
                return ResourceManager.GetString("CompareText_SummerTimeWeek", resourceCulture);
            }
        }

        internal static string CompareText_Synchronous {
            get {
                return ResourceManager.GetString("CompareText_Synchronous", resourceCulture);
            }
        }

        internal static string CompareText_SynchronousTiming {
            get {
                return ResourceManager.GetString("CompareText_SynchronousTiming", resourceCulture);
            }
        }

        internal static string CompareText_SynchronousTimingInterval {
            get {
                return ResourceManager.GetString("CompareText_SynchronousTimingInterval", resourceCulture);
            }
        }

        internal static string CompareText_SynchronousTimingTime {
            get {
                return ResourceManager.GetString("CompareText_SynchronousTimingTime", resourceCulture);
            }
        }

        internal static string CompareText_SynchronousTimingType {
            get {
                return ResourceManager.GetString("CompareText_SynchronousTimingType", resourceCulture);
            }
        }

        internal static string CompareText_SynchronousType {
            get {
                return ResourceManager.GetString("CompareText_SynchronousType", resourceCulture);
            }
        }

        internal static string CompareText_SystemSettingData {
            get {
                return ResourceManager.GetString("CompareText_SystemSettingData", resourceCulture);
            }
        }

        internal static string CompareText_Target {
            get {
                return ResourceManager.GetString("CompareText_Target", resourceCulture);
            }
        }

        internal static string CompareText_TargetType {
            get {
                return ResourceManager.GetString("CompareText_TargetType", resourceCulture);
            }
        }

        internal static string CompareText_Text {
            get {
                return ResourceManager.GetString("CompareText_Text", resourceCulture);
            }
        }

        internal static string CompareText_TimeData {
            get {
                return ResourceManager.GetString("CompareText_TimeData", resourceCulture);
            }
        }

        internal static string CompareText_TimeIntervalSpecification {
            get {
                return ResourceManager.GetString("CompareText_TimeIntervalSpecification", resourceCulture);
            }
        }

        internal static string CompareText_TimeRangeDataArray {
            get {
                return ResourceManager.GetString("CompareText_TimeRangeDataArray", resourceCulture);
            }
        }

        internal static string CompareText_TimeRangeEndHourType {
            get {
                return ResourceManager.GetString("CompareText_TimeRangeEndHourType", resourceCulture);
            }
        }

        internal static string CompareText_TimeRangeEndMinuteType {
            get {
                return ResourceManager.GetString("CompareText_TimeRangeEndMinuteType", resourceCulture);
            }
        }

        internal static string CompareText_TimeRangeEndSecondType {
            get {
                return ResourceManager.GetString("CompareText_TimeRangeEndSecondType", resourceCulture);
            }
        }

        internal static string CompareText_TimeRangeStartHourType {
            get {
                return ResourceManager.GetString("CompareText_TimeRangeStartHourType", resourceCulture);
            }
        }

        internal static string CompareText_TimeRangeStartMinuteType {
            get {
                return ResourceManager.GetString("CompareText_TimeRangeStartMinuteType", resourceCulture);
            }
        }

        internal static string CompareText_TimeRangeStartSecondType {
            get {
                return ResourceManager.GetString("CompareText_TimeRangeStartSecondType", resourceCulture);
            }
        }

        internal static string CompareText_TimeSpecification {
            get {
                return ResourceManager.GetString("CompareText_TimeSpecification", resourceCulture);
            }
        }

        internal static string CompareText_TimeZoneType {
            get {
                return ResourceManager.GetString("CompareText_TimeZoneType", resourceCulture);
            }
        }

        internal static string CompareText_TriggerComditionCompareDataArray {
            get {
                return ResourceManager.GetString("CompareText_TriggerComditionCompareDataArray", resourceCulture);
            }
        }

        internal static string CompareText_TriggerCompare {
            get {
                return ResourceManager.GetString("CompareText_TriggerCompare", resourceCulture);
            }
        }

        internal static string CompareText_TriggerConditionCompareData {
            get {
                return ResourceManager.GetString("CompareText_TriggerConditionCompareData", resourceCulture);
            }
        }

        internal static string CompareText_TriggerConditionCountOrderData {
            get {
                return ResourceManager.GetString("CompareText_TriggerConditionCountOrderData", resourceCulture);
            }
        }

        internal static string CompareText_TriggerConditionData {
            get {
                return ResourceManager.GetString("CompareText_TriggerConditionData", resourceCulture);
            }
        }

        internal static string CompareText_TriggerConditionDataArray {
            get {
                return ResourceManager.GetString("CompareText_TriggerConditionDataArray", resourceCulture);
            }
        }

        internal static string CompareText_TriggerConditionType {
            get {
                return ResourceManager.GetString("CompareText_TriggerConditionType", resourceCulture);
            }
        }

        internal static string CompareText_TriggerConditionTypeLogging {
            get {
                return ResourceManager.GetString("CompareText_TriggerConditionTypeLogging", resourceCulture);
            }
        }

        internal static string CompareText_TriggerCount {
            get {
                return ResourceManager.GetString("CompareText_TriggerCount", resourceCulture);
            }
        }

        internal static string CompareText_TriggerOrder {
            get {
                return ResourceManager.GetString("CompareText_TriggerOrder", resourceCulture);
            }
        }

        internal static string CompareText_TriggerOutputLine {
            get {
                return ResourceManager.GetString("CompareText_TriggerOutputLine", resourceCulture);
            }
        }

        internal static string CompareText_TriggerSimpleConditionData {
            get {
                return ResourceManager.GetString("CompareText_TriggerSimpleConditionData", resourceCulture);
            }
        }

        internal static string CompareText_TriggerValueChange {
            get {
                return ResourceManager.GetString("CompareText_TriggerValueChange", resourceCulture);
            }
        }

        internal static string CompareText_UiDefaultGateway {
            get {
                return ResourceManager.GetString("CompareText_UiDefaultGateway", resourceCulture);
            }
        }

        internal static string CompareText_UiDifferentNetworkUnitIo {
            get {
                return ResourceManager.GetString("CompareText_UiDifferentNetworkUnitIo", resourceCulture);
            }
        }

        internal static string CompareText_UiIpAddress {
            get {
                return ResourceManager.GetString("CompareText_UiIpAddress", resourceCulture);
            }
        }

        internal static string CompareText_UiOtherUnitIpAddress {
            get {
                return ResourceManager.GetString("CompareText_UiOtherUnitIpAddress", resourceCulture);
            }
        }

        internal static string CompareText_UiOwnUnitIo {
            get {
                return ResourceManager.GetString("CompareText_UiOwnUnitIo", resourceCulture);
            }
        }

        internal static string CompareText_UiPrimaryServer {
            get {
                return ResourceManager.GetString("CompareText_UiPrimaryServer", resourceCulture);
            }
        }

        internal static string CompareText_UiSecondaryServer {
            get {
                return ResourceManager.GetString("CompareText_UiSecondaryServer", resourceCulture);
            }
        }

        internal static string CompareText_UiSntpAddress {
            get {
                return ResourceManager.GetString("CompareText_UiSntpAddress", resourceCulture);
            }
        }

        internal static string CompareText_UiSubnetMask {
            get {
                return ResourceManager.GetString("CompareText_UiSubnetMask", resourceCulture);
            }
        }

        internal static string CompareText_UnitStop {
            get {
                return ResourceManager.GetString("CompareText_UnitStop", resourceCulture);
            }
        }

        internal static string CompareText_UnitType {
            get {
                return ResourceManager.GetString("CompareText_UnitType", resourceCulture);
            }
        }

        internal static string CompareText_UseDeviceComment {
            get {
                return ResourceManager.GetString("CompareText_UseDeviceComment", resourceCulture);
            }
        }

        internal static string CompareText_UseGlobalLabel {
            get {
                return ResourceManager.GetString("CompareText_UseGlobalLabel", resourceCulture);
            }
        }

        internal static string CompareText_UseTags {
            get {
                return ResourceManager.GetString("CompareText_UseTags", resourceCulture);
            }
        }

        internal static string CompareText_WeekEndDayType {
            get {
                return ResourceManager.GetString("CompareText_WeekEndDayType", resourceCulture);
            }
        }

        internal static string CompareText_WeekEndMonthType {
            get {
                return ResourceManager.GetString("CompareText_WeekEndMonthType", resourceCulture);
            }
        }

        internal static string CompareText_WeekEndTimeType {
            get {
                return ResourceManager.GetString("CompareText_WeekEndTimeType", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
