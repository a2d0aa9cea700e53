namespace GalleRex.QD81DL96.HSDLUtil.Properties {
    internal partial class Resources {
        
        internal static string CompareText_AccessCpuData {
            get {
                return ResourceManager.GetString("CompareText_AccessCpuData", resourceCulture);
            }
        }
        
        internal static string CompareText_AccessCpuType {
            get {
                return ResourceManager.GetString("CompareText_AccessCpuType", resourceCulture);
            }
        }
        
        internal static string CompareText_AccountData {
            get {
                return ResourceManager.GetString("CompareText_AccountData", resourceCulture);
            }
        }
        
        internal static string CompareText_Authentication {
            get {
                return ResourceManager.GetString("CompareText_Authentication", resourceCulture);
            }
        }
        
        internal static string CompareText_AuthenticationSetting {
            get {
                return ResourceManager.GetString("CompareText_AuthenticationSetting", resourceCulture);
            }
        }
        
        internal static string CompareText_AuthenticationType {
            get {
                return ResourceManager.GetString("CompareText_AuthenticationType", resourceCulture);
            }
        }
        
        internal static string CompareText_AuthorityType {
            get {
                return ResourceManager.GetString("CompareText_AuthorityType", resourceCulture);
            }
        }
        
        internal static string CompareText_AutoStartData {
            get {
                return ResourceManager.GetString("CompareText_AutoStartData", resourceCulture);
            }
        }
        
        internal static string CompareText_BAccountDataAuthentication {
            get {
                return ResourceManager.GetString("CompareText_BAccountDataAuthentication", resourceCulture);
            }
        }
        
        internal static string CompareText_BAccountEvent {
            get {
                return ResourceManager.GetString("CompareText_BAccountEvent", resourceCulture);
            }
        }
        
        internal static string CompareText_BAccountExEvent {
            get {
                return ResourceManager.GetString("CompareText_BAccountExEvent", resourceCulture);
            }
        }
        
        internal static string CompareText_BAccountLogging {
            get {
                return ResourceManager.GetString("CompareText_BAccountLogging", resourceCulture);
            }
        }
        
        internal static string CompareText_BAccountRecipe {
            get {
                return ResourceManager.GetString("CompareText_BAccountRecipe", resourceCulture);
            }
        }
        
        internal static string CompareText_BAccountReport {
            get {
                return ResourceManager.GetString("CompareText_BAccountReport", resourceCulture);
            }
        }
        
        internal static string CompareText_BAccountUser {
            get {
                return ResourceManager.GetString("CompareText_BAccountUser", resourceCulture);
            }
        }
        
        internal static string CompareText_bAddDate {
            get {
                return ResourceManager.GetString("CompareText_bAddDate", resourceCulture);
            }
        }
        
        internal static string CompareText_bAddName {
            get {
                return ResourceManager.GetString("CompareText_bAddName", resourceCulture);
            }
        }
        
        internal static string CompareText_bAddTime {
            get {
                return ResourceManager.GetString("CompareText_bAddTime", resourceCulture);
            }
        }
        
        internal static string CompareText_BAfterCancel {
            get {
                return ResourceManager.GetString("CompareText_BAfterCancel", resourceCulture);
            }
        }
        
        internal static string CompareText_BAutoStart {
            get {
                return ResourceManager.GetString("CompareText_BAutoStart", resourceCulture);
            }
        }
        
        internal static string CompareText_BCompareTimeout {
            get {
                return ResourceManager.GetString("CompareText_BCompareTimeout", resourceCulture);
            }
        }
        
        internal static string CompareText_BConditionOrderTimeout {
            get {
                return ResourceManager.GetString("CompareText_BConditionOrderTimeout", resourceCulture);
            }
        }
        
        internal static string CompareText_BContinuous {
            get {
                return ResourceManager.GetString("CompareText_BContinuous", resourceCulture);
            }
        }
        
        internal static string CompareText_BDateFormat {
            get {
                return ResourceManager.GetString("CompareText_BDateFormat", resourceCulture);
            }
        }
        
        internal static string CompareText_BDateOutput {
            get {
                return ResourceManager.GetString("CompareText_BDateOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventCommentOutput {
            get {
                return ResourceManager.GetString("CompareText_BEventCommentOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventContinuous {
            get {
                return ResourceManager.GetString("CompareText_BEventContinuous", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventDataFormat {
            get {
                return ResourceManager.GetString("CompareText_BEventDataFormat", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventDataMailSend {
            get {
                return ResourceManager.GetString("CompareText_BEventDataMailSend", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventDataNameOutput {
            get {
                return ResourceManager.GetString("CompareText_BEventDataNameOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventDateOutput {
            get {
                return ResourceManager.GetString("CompareText_BEventDateOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventFileAddDate {
            get {
                return ResourceManager.GetString("CompareText_BEventFileAddDate", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventFileAddName {
            get {
                return ResourceManager.GetString("CompareText_BEventFileAddName", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventFileAddTime {
            get {
                return ResourceManager.GetString("CompareText_BEventFileAddTime", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventFtpTransfer {
            get {
                return ResourceManager.GetString("CompareText_BEventFtpTransfer", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventHeaderNameOutput {
            get {
                return ResourceManager.GetString("CompareText_BEventHeaderNameOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventMailSend {
            get {
                return ResourceManager.GetString("CompareText_BEventMailSend", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventOutput {
            get {
                return ResourceManager.GetString("CompareText_BEventOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventRecordNameOutput {
            get {
                return ResourceManager.GetString("CompareText_BEventRecordNameOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BEventTimeout {
            get {
                return ResourceManager.GetString("CompareText_BEventTimeout", resourceCulture);
            }
        }
        
        internal static string CompareText_BExEventMode {
            get {
                return ResourceManager.GetString("CompareText_BExEventMode", resourceCulture);
            }
        }
        
        internal static string CompareText_BFileAddDate {
            get {
                return ResourceManager.GetString("CompareText_BFileAddDate", resourceCulture);
            }
        }
        
        internal static string CompareText_BFileAddName {
            get {
                return ResourceManager.GetString("CompareText_BFileAddName", resourceCulture);
            }
        }
        
        internal static string CompareText_BFileAddTime {
            get {
                return ResourceManager.GetString("CompareText_BFileAddTime", resourceCulture);
            }
        }
        
        internal static string CompareText_BFileBinary {
            get {
                return ResourceManager.GetString("CompareText_BFileBinary", resourceCulture);
            }
        }
        
        internal static string CompareText_BFileCsv {
            get {
                return ResourceManager.GetString("CompareText_BFileCsv", resourceCulture);
            }
        }
        
        internal static string CompareText_BFilterFriday {
            get {
                return ResourceManager.GetString("CompareText_BFilterFriday", resourceCulture);
            }
        }
        
        internal static string CompareText_BFilterMonday {
            get {
                return ResourceManager.GetString("CompareText_BFilterMonday", resourceCulture);
            }
        }
        
        internal static string CompareText_BFilterSaturday {
            get {
                return ResourceManager.GetString("CompareText_BFilterSaturday", resourceCulture);
            }
        }
        
        internal static string CompareText_BFilterSunday {
            get {
                return ResourceManager.GetString("CompareText_BFilterSunday", resourceCulture);
            }
        }
        
        internal static string CompareText_BFilterThursday {
            get {
                return ResourceManager.GetString("CompareText_BFilterThursday", resourceCulture);
            }
        }
        
        internal static string CompareText_BFilterTuesday {
            get {
                return ResourceManager.GetString("CompareText_BFilterTuesday", resourceCulture);
            }
        }
        
        internal static string CompareText_BFilterWednesday {
            get {
                return ResourceManager.GetString("CompareText_BFilterWednesday", resourceCulture);
            }
        }
        
        internal static string CompareText_BFilterWeek {
            get {
                return ResourceManager.GetString("CompareText_BFilterWeek", resourceCulture);
            }
        }
        
        internal static string CompareText_bFreeSpace {
            get {
                return ResourceManager.GetString("CompareText_bFreeSpace", resourceCulture);
            }
        }
        
        internal static string CompareText_BFriday {
            get {
                return ResourceManager.GetString("CompareText_BFriday", resourceCulture);
            }
        }
        
        internal static string CompareText_BFtpTransfer {
            get {
                return ResourceManager.GetString("CompareText_BFtpTransfer", resourceCulture);
            }
        }
        
        internal static string CompareText_BitObservedValueType {
            get {
                return ResourceManager.GetString("CompareText_BitObservedValueType", resourceCulture);
            }
        }
        
        internal static string CompareText_BitOutput {
            get {
                return ResourceManager.GetString("CompareText_BitOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BitOutputSpecfiy {
            get {
                return ResourceManager.GetString("CompareText_BitOutputSpecfiy", resourceCulture);
            }
        }
        
        internal static string CompareText_BitOutputType {
            get {
                return ResourceManager.GetString("CompareText_BitOutputType", resourceCulture);
            }
        }
        
        internal static string CompareText_BitOutputTypeOff {
            get {
                return ResourceManager.GetString("CompareText_BitOutputTypeOff", resourceCulture);
            }
        }
        
        internal static string CompareText_BitOutputTypeOn {
            get {
                return ResourceManager.GetString("CompareText_BitOutputTypeOn", resourceCulture);
            }
        }
        
        internal static string CompareText_BitValueType {
            get {
                return ResourceManager.GetString("CompareText_BitValueType", resourceCulture);
            }
        }
        
        internal static string CompareText_BLoggingBinaryDateOutput {
            get {
                return ResourceManager.GetString("CompareText_BLoggingBinaryDateOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BLoggingBinaryIndexOutput {
            get {
                return ResourceManager.GetString("CompareText_BLoggingBinaryIndexOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BLoggingBinaryTriggerOutput {
            get {
                return ResourceManager.GetString("CompareText_BLoggingBinaryTriggerOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BLoggingIndexOutput {
            get {
                return ResourceManager.GetString("CompareText_BLoggingIndexOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BLoggingStop {
            get {
                return ResourceManager.GetString("CompareText_BLoggingStop", resourceCulture);
            }
        }
        
        internal static string CompareText_BLoggingTimeout {
            get {
                return ResourceManager.GetString("CompareText_BLoggingTimeout", resourceCulture);
            }
        }
        
        internal static string CompareText_BMailDataAuthentication {
            get {
                return ResourceManager.GetString("CompareText_BMailDataAuthentication", resourceCulture);
            }
        }
        
        internal static string CompareText_BMailSend {
            get {
                return ResourceManager.GetString("CompareText_BMailSend", resourceCulture);
            }
        }
        
        internal static string CompareText_BMonday {
            get {
                return ResourceManager.GetString("CompareText_BMonday", resourceCulture);
            }
        }
        
        internal static string CompareText_BNetworkDiagnosis {
            get {
                return ResourceManager.GetString("CompareText_BNetworkDiagnosis", resourceCulture);
            }
        }
        
        internal static string CompareText_BOutputTitle {
            get {
                return ResourceManager.GetString("CompareText_BOutputTitle", resourceCulture);
            }
        }
        
        internal static string CompareText_BRelay {
            get {
                return ResourceManager.GetString("CompareText_BRelay", resourceCulture);
            }
        }
        
        internal static string CompareText_BReportContinuous {
            get {
                return ResourceManager.GetString("CompareText_BReportContinuous", resourceCulture);
            }
        }
        
        internal static string CompareText_BReportFtpTransfer {
            get {
                return ResourceManager.GetString("CompareText_BReportFtpTransfer", resourceCulture);
            }
        }
        
        internal static string CompareText_BReportMailSend {
            get {
                return ResourceManager.GetString("CompareText_BReportMailSend", resourceCulture);
            }
        }
        
        internal static string CompareText_BReportSaveFileAddDate {
            get {
                return ResourceManager.GetString("CompareText_BReportSaveFileAddDate", resourceCulture);
            }
        }
        
        internal static string CompareText_BReportSaveFileAddName {
            get {
                return ResourceManager.GetString("CompareText_BReportSaveFileAddName", resourceCulture);
            }
        }
        
        internal static string CompareText_BreportSaveFileAddTime {
            get {
                return ResourceManager.GetString("CompareText_BreportSaveFileAddTime", resourceCulture);
            }
        }
        
        internal static string CompareText_BReportTimeout {
            get {
                return ResourceManager.GetString("CompareText_BReportTimeout", resourceCulture);
            }
        }
        
        internal static string CompareText_BReportTriggerComplex {
            get {
                return ResourceManager.GetString("CompareText_BReportTriggerComplex", resourceCulture);
            }
        }
        
        internal static string CompareText_BReportTriggerSynchronou {
            get {
                return ResourceManager.GetString("CompareText_BReportTriggerSynchronou", resourceCulture);
            }
        }
        
        internal static string CompareText_BRestore {
            get {
                return ResourceManager.GetString("CompareText_BRestore", resourceCulture);
            }
        }
        
        internal static string CompareText_BSaturday {
            get {
                return ResourceManager.GetString("CompareText_BSaturday", resourceCulture);
            }
        }
        
        internal static string CompareText_BSummerTime {
            get {
                return ResourceManager.GetString("CompareText_BSummerTime", resourceCulture);
            }
        }
        
        internal static string CompareText_BSunday {
            get {
                return ResourceManager.GetString("CompareText_BSunday", resourceCulture);
            }
        }
        
        internal static string CompareText_BThursday {
            get {
                return ResourceManager.GetString("CompareText_BThursday", resourceCulture);
            }
        }
        
        internal static string CompareText_BTimerStop {
            get {
                return ResourceManager.GetString("CompareText_BTimerStop", resourceCulture);
            }
        }
        
        internal static string CompareText_BTriggerConditionComplex {
            get {
                return ResourceManager.GetString("CompareText_BTriggerConditionComplex", resourceCulture);
            }
        }
        
        internal static string CompareText_BTriggerOutput {
            get {
                return ResourceManager.GetString("CompareText_BTriggerOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_BTuesday {
            get {
                return ResourceManager.GetString("CompareText_BTuesday", resourceCulture);
            }
        }
        
        internal static string CompareText_BWednesday {
            get {
                return ResourceManager.GetString("CompareText_BWednesday", resourceCulture);
            }
        }
        
        internal static string CompareText_BWeek1 {
            get {
                return ResourceManager.GetString("CompareText_BWeek1", resourceCulture);
            }
        }
        
        internal static string CompareText_BWeek2 {
            get {
                return ResourceManager.GetString("CompareText_BWeek2", resourceCulture);
            }
        }
        
        internal static string CompareText_BWeek3 {
            get {
                return ResourceManager.GetString("CompareText_BWeek3", resourceCulture);
            }
        }
        
        internal static string CompareText_BWeek4 {
            get {
                return ResourceManager.GetString("CompareText_BWeek4", resourceCulture);
            }
        }
        
        internal static string CompareText_BWeek5 {
            get {
                return ResourceManager.GetString("CompareText_BWeek5", resourceCulture);
            }
        }
        
        internal static string CompareText_bZeroPadding {
            get {
                return ResourceManager.GetString("CompareText_bZeroPadding", resourceCulture);
            }
        }
        
        internal static string CompareText_colon {
            get {
                return ResourceManager.GetString("CompareText_colon", resourceCulture);
            }
        }
        
        internal static string CompareText_CompactFlashData {
            get {
                return ResourceManager.GetString("CompareText_CompactFlashData", resourceCulture);
            }
        }
        
        internal static string CompareText_CompareDayType {
            get {
                return ResourceManager.GetString("CompareText_CompareDayType", resourceCulture);
            }
        }
        
        internal static string CompareText_CompareHourType {
            get {
                return ResourceManager.GetString("CompareText_CompareHourType", resourceCulture);
            }
        }
        
        internal static string CompareText_CompareMinuteType {
            get {
                return ResourceManager.GetString("CompareText_CompareMinuteType", resourceCulture);
            }
        }
        
        internal static string CompareText_CompareMonthType {
            get {
                return ResourceManager.GetString("CompareText_CompareMonthType", resourceCulture);
            }
        }
        
        internal static string CompareText_CompareSecondType {
            get {
                return ResourceManager.GetString("CompareText_CompareSecondType", resourceCulture);
            }
        }
        
        internal static string CompareText_CompareTime {
            get {
                return ResourceManager.GetString("CompareText_CompareTime", resourceCulture);
            }
        }
        
        internal static string CompareText_CompareTriggerConditionType {
            get {
                return ResourceManager.GetString("CompareText_CompareTriggerConditionType", resourceCulture);
            }
        }
        
        internal static string CompareText_Complex {
            get {
                return ResourceManager.GetString("CompareText_Complex", resourceCulture);
            }
        }
        
        internal static string CompareText_ComplexType {
            get {
                return ResourceManager.GetString("CompareText_ComplexType", resourceCulture);
            }
        }
        
        internal static string CompareText_CompoundCondition {
            get {
                return ResourceManager.GetString("CompareText_CompoundCondition", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionCompareDataCompareConditionType {
            get {
                return ResourceManager.GetString("CompareText_ConditionCompareDataCompareConditionType", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionCompareDataCompareTargetType {
            get {
                return ResourceManager.GetString("CompareText_ConditionCompareDataCompareTargetType", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionCompareDataCompareType {
            get {
                return ResourceManager.GetString("CompareText_ConditionCompareDataCompareType", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionCompareDataStrValue {
            get {
                return ResourceManager.GetString("CompareText_ConditionCompareDataStrValue", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionCountDataArray {
            get {
                return ResourceManager.GetString("CompareText_ConditionCountDataArray", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionCountOrderDataCompareConditionType {
            get {
                return ResourceManager.GetString("CompareText_ConditionCountOrderDataCompareConditionType", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionCountOrderDataCompareTargetType {
            get {
                return ResourceManager.GetString("CompareText_ConditionCountOrderDataCompareTargetType", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionCountOrderDataCompareType {
            get {
                return ResourceManager.GetString("CompareText_ConditionCountOrderDataCompareType", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionCountOrderDataStrValue {
            get {
                return ResourceManager.GetString("CompareText_ConditionCountOrderDataStrValue", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionData {
            get {
                return ResourceManager.GetString("CompareText_ConditionData", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionDataChangeType {
            get {
                return ResourceManager.GetString("CompareText_ConditionDataChangeType", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionDataCompareType {
            get {
                return ResourceManager.GetString("CompareText_ConditionDataCompareType", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionDataType {
            get {
                return ResourceManager.GetString("CompareText_ConditionDataType", resourceCulture);
            }
        }
        
        internal static string CompareText_ConditionType {
            get {
                return ResourceManager.GetString("CompareText_ConditionType", resourceCulture);
            }
        }
        
        internal static string CompareText_Count {
            get {
                return ResourceManager.GetString("CompareText_Count", resourceCulture);
            }
        }
        
        internal static string CompareText_CountCompareConditionType {
            get {
                return ResourceManager.GetString("CompareText_CountCompareConditionType", resourceCulture);
            }
        }
        
        internal static string CompareText_CountCompareTargetType {
            get {
                return ResourceManager.GetString("CompareText_CountCompareTargetType", resourceCulture);
            }
        }
        
        internal static string CompareText_CountCompareType {
            get {
                return ResourceManager.GetString("CompareText_CountCompareType", resourceCulture);
            }
        }
        
        internal static string CompareText_CountCondition {
            get {
                return ResourceManager.GetString("CompareText_CountCondition", resourceCulture);
            }
        }
        
        internal static string CompareText_CountEnd {
            get {
                return ResourceManager.GetString("CompareText_CountEnd", resourceCulture);
            }
        }
        
        internal static string CompareText_CountStart {
            get {
                return ResourceManager.GetString("CompareText_CountStart", resourceCulture);
            }
        }
        
        internal static string CompareText_CountType {
            get {
                return ResourceManager.GetString("CompareText_CountType", resourceCulture);
            }
        }
        
        internal static string CompareText_CsvHeader {
            get {
                return ResourceManager.GetString("CompareText_CsvHeader", resourceCulture);
            }
        }
        
        internal static string CompareText_CsvHeaderSpecify {
            get {
                return ResourceManager.GetString("CompareText_CsvHeaderSpecify", resourceCulture);
            }
        }
        
        internal static string CompareText_CsvHeaderText1 {
            get {
                return ResourceManager.GetString("CompareText_CsvHeaderText1", resourceCulture);
            }
        }
        
        internal static string CompareText_CsvHeaderText2 {
            get {
                return ResourceManager.GetString("CompareText_CsvHeaderText2", resourceCulture);
            }
        }
        
        internal static string CompareText_DATA1 {
            get {
                return ResourceManager.GetString("CompareText_DATA1", resourceCulture);
            }
        }
        
        internal static string CompareText_DATA2 {
            get {
                return ResourceManager.GetString("CompareText_DATA2", resourceCulture);
            }
        }
        
        internal static string CompareText_DataSetting {
            get {
                return ResourceManager.GetString("CompareText_DataSetting", resourceCulture);
            }
        }
        
        internal static string CompareText_DataSpecifyDataArray {
            get {
                return ResourceManager.GetString("CompareText_DataSpecifyDataArray", resourceCulture);
            }
        }
        
        internal static string CompareText_DataType {
            get {
                return ResourceManager.GetString("CompareText_DataType", resourceCulture);
            }
        }
        
        internal static string CompareText_DateEndDayType {
            get {
                return ResourceManager.GetString("CompareText_DateEndDayType", resourceCulture);
            }
        }
        
        internal static string CompareText_DateEndMonthType {
            get {
                return ResourceManager.GetString("CompareText_DateEndMonthType", resourceCulture);
            }
        }
        
        internal static string CompareText_DateEndTimeType {
            get {
                return ResourceManager.GetString("CompareText_DateEndTimeType", resourceCulture);
            }
        }
        
        internal static string CompareText_DateOutputLine {
            get {
                return ResourceManager.GetString("CompareText_DateOutputLine", resourceCulture);
            }
        }
        
        internal static string CompareText_DateRangeDataArray {
            get {
                return ResourceManager.GetString("CompareText_DateRangeDataArray", resourceCulture);
            }
        }
        
        internal static string CompareText_DateRangeEndDayType {
            get {
                return ResourceManager.GetString("CompareText_DateRangeEndDayType", resourceCulture);
            }
        }
        
        internal static string CompareText_DateRangeEndMonthType {
            get {
                return ResourceManager.GetString("CompareText_DateRangeEndMonthType", resourceCulture);
            }
        }
        
        internal static string CompareText_DateRangeStartDayType {
            get {
                return ResourceManager.GetString("CompareText_DateRangeStartDayType", resourceCulture);
            }
        }
        
        internal static string CompareText_DateRangeStartMonthType {
            get {
                return ResourceManager.GetString("CompareText_DateRangeStartMonthType", resourceCulture);
            }
        }
        
        internal static string CompareText_DateStartDayType {
            get {
                return ResourceManager.GetString("CompareText_DateStartDayType", resourceCulture);
            }
        }
        
        internal static string CompareText_DateStartMonthType {
            get {
                return ResourceManager.GetString("CompareText_DateStartMonthType", resourceCulture);
            }
        }
        
        internal static string CompareText_DateStartTimeType {
            get {
                return ResourceManager.GetString("CompareText_DateStartTimeType", resourceCulture);
            }
        }
        
        internal static string CompareText_Detailed {
            get {
                return ResourceManager.GetString("CompareText_Detailed", resourceCulture);
            }
        }
        
        internal static string CompareText_DeviceCommentImportSource {
            get {
                return ResourceManager.GetString("CompareText_DeviceCommentImportSource", resourceCulture);
            }
        }
        
        internal static string CompareText_DeviceDataName {
            get {
                return ResourceManager.GetString("CompareText_DeviceDataName", resourceCulture);
            }
        }
        
        internal static string CompareText_DeviceDataNameValue {
            get {
                return ResourceManager.GetString("CompareText_DeviceDataNameValue", resourceCulture);
            }
        }
        
        internal static string CompareText_DifferentNetworkTargetUnitSystem {
            get {
                return ResourceManager.GetString("CompareText_DifferentNetworkTargetUnitSystem", resourceCulture);
            }
        }
        
        internal static string CompareText_DifferentNetworkUnitSetting {
            get {
                return ResourceManager.GetString("CompareText_DifferentNetworkUnitSetting", resourceCulture);
            }
        }
        
        internal static string CompareText_DifferentNetworkUnitSystem {
            get {
                return ResourceManager.GetString("CompareText_DifferentNetworkUnitSystem", resourceCulture);
            }
        }
        
        internal static string CompareText_DifferentNetworkUnitType {
            get {
                return ResourceManager.GetString("CompareText_DifferentNetworkUnitType", resourceCulture);
            }
        }
        
        internal static string CompareText_DnsServer {
            get {
                return ResourceManager.GetString("CompareText_DnsServer", resourceCulture);
            }
        }
        
        internal static string CompareText_DnsServerType {
            get {
                return ResourceManager.GetString("CompareText_DnsServerType", resourceCulture);
            }
        }
        
        internal static string CompareText_DnsSpecify {
            get {
                return ResourceManager.GetString("CompareText_DnsSpecify", resourceCulture);
            }
        }
        
        internal static string CompareText_EmailContentSetting {
            get {
                return ResourceManager.GetString("CompareText_EmailContentSetting", resourceCulture);
            }
        }
        
        internal static string CompareText_EventBinaryCommentOutput {
            get {
                return ResourceManager.GetString("CompareText_EventBinaryCommentOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_EventBinaryData {
            get {
                return ResourceManager.GetString("CompareText_EventBinaryData", resourceCulture);
            }
        }
        
        internal static string CompareText_EventBinaryDataNameOutput {
            get {
                return ResourceManager.GetString("CompareText_EventBinaryDataNameOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_EventBinaryDateOutput {
            get {
                return ResourceManager.GetString("CompareText_EventBinaryDateOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_EventBinaryEventNameOutput {
            get {
                return ResourceManager.GetString("CompareText_EventBinaryEventNameOutput", resourceCulture);
            }
        }
        
        internal static string CompareText_EventBinaryUnitType {
            get {
                return ResourceManager.GetString("CompareText_EventBinaryUnitType", resourceCulture);
            }
        }
        
        internal static string CompareText_EventCombination {
            get {
                return ResourceManager.GetString("CompareText_EventCombination", resourceCulture);
            }
        }
        
        internal static string CompareText_EventCombinationType {
            get {
                return ResourceManager.GetString("CompareText_EventCombinationType", resourceCulture);
            }
        }
        
        internal static string CompareText_EventComplex {
            get {
                return ResourceManager.GetString("CompareText_EventComplex", resourceCulture);
            }
        }
        
        internal static string CompareText_EventComplexCombination {
            get {
                return ResourceManager.GetString("CompareText_EventComplexCombination", resourceCulture);
            }
        }
        
        internal static string CompareText_EventComplexCount {
            get {
                return ResourceManager.GetString("CompareText_EventComplexCount", resourceCulture);
            }
        }
        
        internal static string CompareText_EventComplexOrder {
            get {
                return ResourceManager.GetString("CompareText_EventComplexOrder", resourceCulture);
            }
        }
        
        internal static string CompareText_EventComplexType {
            get {
                return ResourceManager.GetString("CompareText_EventComplexType", resourceCulture);
            }
        }
        
        internal static string CompareText_EventConditionCompareConditionType {
            get {
                return ResourceManager.GetString("CompareText_EventConditionCompareConditionType", resourceCulture);
            }
        }
        
        internal static string CompareText_EventConditionCompareDataArray {
            get {
                return ResourceManager.GetString("CompareText_EventConditionCompareDataArray", resourceCulture);
            }
        }
        
        internal static string CompareText_EventConditionDataArray {
            get {
                return ResourceManager.GetString("CompareText_EventConditionDataArray", resourceCulture);
            }
        }
        
        internal static string CompareText_EventCount {
            get {
                return ResourceManager.GetString("CompareText_EventCount", resourceCulture);
            }
        }
        
        internal static string CompareText_EventCountConditionType {
            get {
                return ResourceManager.GetString("CompareText_EventCountConditionType", resourceCulture);
            }
        }
        
        internal static string CompareText_EventCountType {
            get {
                return ResourceManager.GetString("CompareText_EventCountType", resourceCulture);
            }
        }
        
        internal static string CompareText_EventCsvData {
            get {
                return ResourceManager.GetString("CompareText_EventCsvData", resourceCulture);
            }
        }
        
        internal static string CompareText_EventDateOutputLine {
            get {
                return ResourceManager.GetString("CompareText_EventDateOutputLine", resourceCulture);
            }
        }
        
        internal static string CompareText_EventFileType {
            get {
                return ResourceManager.GetString("CompareText_EventFileType", resourceCulture);
            }
        }
        
        internal static string CompareText_EventFilterBFilter {
            get {
                return ResourceManager.GetString("CompareText_EventFilterBFilter", resourceCulture);
            }
        }
        
        internal static string CompareText_EventFilterCombinationType {
            get {
                return ResourceManager.GetString("CompareText_EventFilterCombinationType", resourceCulture);
            }
        }
        
        internal static string CompareText_EventFilterData {
            get {
                return ResourceManager.GetString("CompareText_EventFilterData", resourceCulture);
            }
        }
        
        internal static string CompareText_EventFilterExeType {
            get {
                return ResourceManager.GetString("CompareText_EventFilterExeType", resourceCulture);
            }
        }
        
        internal static string CompareText_EventFtpTransfer {
            get {
                return ResourceManager.GetString("CompareText_EventFtpTransfer", resourceCulture);
            }
        }
        
        internal static string CompareText_EventIntervalData {
            get {
                return ResourceManager.GetString("CompareText_EventIntervalData", resourceCulture);
            }
        }
        
        internal static string CompareText_EventIntervalHigh {
            get {
                return ResourceManager.GetString("CompareText_EventIntervalHigh", resourceCulture);
            }
        }
        
        internal static string CompareText_EventIntervalLow {
            get {
                return ResourceManager.GetString("CompareText_EventIntervalLow", resourceCulture);
            }
        }
        
        internal static string CompareText_EventIntervalType {
            get {
                return ResourceManager.GetString("CompareText_EventIntervalType", resourceCulture);
            }
        }
        
        internal static string CompareText_EventMail {
            get {
                return ResourceManager.GetString("CompareText_EventMail", resourceCulture);
            }
        }
        
        internal static string CompareText_EventMailDataSetting {
            get {
                return ResourceManager.GetString("CompareText_EventMailDataSetting", resourceCulture);
            }
        }
        
        internal static string CompareText_EventMailSend {
            get {
                return ResourceManager.GetString("CompareText_EventMailSend", resourceCulture);
            }
        }
    }
}
