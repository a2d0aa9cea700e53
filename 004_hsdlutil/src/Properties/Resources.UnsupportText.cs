/*
 * Exposes localized strings as static read-only properties. Each property fetches one named entry
 * by calling ResourceManager.GetString with resourceCulture. Nothing is cached in these getters,
 * so every read performs a fresh lookup. GetString returns null for a name it cannot find, so a
 * missing entry reaches callers as null rather than as an exception. The key is a string literal
 * kept apart from the property name: renaming a property leaves its key unchanged, while editing
 * the literal changes which entry is read. Properties are sorted case-insensitively by name, so
 * UnsupportDetail… comes before Unsupported…, which comes before UnsupportFunc….
 */
namespace GalleRex.QD81DL96.HSDLUtil.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラス。文字列の検索などを行います。
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        /// The Umce entries run from here through UmceUnknownErrorMessage. Each getter does its own
        /// lookup. If resourceCulture is null, GetString uses the current UI culture at the moment
        /// of the call, so two reads can differ if that culture changes between them.
        /// </summary>
        internal static string UmceTimeoutMessage {
            get {
                return ResourceManager.GetString("UmceTimeoutMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UmceUnit entries share a prefix and nothing more. No member of this class maps an
        /// error condition to one of them, so choosing an entry for a given failure happens outside
        /// these getters.
        /// </summary>
        internal static string UmceUnitBadPathnameMessage {
            get {
                return ResourceManager.GetString("UmceUnitBadPathnameMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitDirExistMessage {
            get {
                return ResourceManager.GetString("UmceUnitDirExistMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitDiskDisableMessage {
            get {
                return ResourceManager.GetString("UmceUnitDiskDisableMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitDiskFullMessage {
            get {
                return ResourceManager.GetString("UmceUnitDiskFullMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the one in the next property differ only by the ForFileBrowser segment.
        /// Each literal has to match its stored entry letter for letter, or the getter returns
        /// null.
        /// </summary>
        internal static string UmceUnitFileAcccessDeniedForFileBrowserMessage {
            get {
                return ResourceManager.GetString("UmceUnitFileAcccessDeniedForFileBrowserMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitFileAcccessDeniedMessage {
            get {
                return ResourceManager.GetString("UmceUnitFileAcccessDeniedMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitFileIoErrorMessage {
            get {
                return ResourceManager.GetString("UmceUnitFileIoErrorMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitFileNotFoundMessage {
            get {
                return ResourceManager.GetString("UmceUnitFileNotFoundMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitFileNotOpenedMessage {
            get {
                return ResourceManager.GetString("UmceUnitFileNotOpenedMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitIsNotDirMessage {
            get {
                return ResourceManager.GetString("UmceUnitIsNotDirMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitIsNotFileMessage {
            get {
                return ResourceManager.GetString("UmceUnitIsNotFileMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitNoMemoryMessage {
            get {
                return ResourceManager.GetString("UmceUnitNoMemoryMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitNotFoundMessage {
            get {
                return ResourceManager.GetString("UmceUnitNotFoundMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnitPathTooLongMessage {
            get {
                return ResourceManager.GetString("UmceUnitPathTooLongMessage", resourceCulture);
            }
        }
        
        internal static string UmceUnknownErrorMessage {
            get {
                return ResourceManager.GetString("UmceUnknownErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// UnexpectedError and UnexpectedErrorMessage are two separate keys. Nothing here makes one
        /// derive from the other, so each can be changed or be missing on its own.
        /// </summary>
        internal static string UnexpectedError {
            get {
                return ResourceManager.GetString("UnexpectedError", resourceCulture);
            }
        }
        
        internal static string UnexpectedErrorMessage {
            get {
                return ResourceManager.GetString("UnexpectedErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UnitFileExport entries include three pairs: a base key and the same key ending in
        /// Measure, for DriveNotFount, NetworkCfgFileExist and SystemDirectoryExist. Each half of a
        /// pair is fetched independently, so a missing Measure entry yields null without affecting
        /// its base.
        /// </summary>
        internal static string UnitFileExportConfirmOverwriteMessage {
            get {
                return ResourceManager.GetString("UnitFileExportConfirmOverwriteMessage", resourceCulture);
            }
        }
        
        internal static string UnitFileExportDriveNotFountMessage {
            get {
                return ResourceManager.GetString("UnitFileExportDriveNotFountMessage", resourceCulture);
            }
        }
        
        internal static string UnitFileExportDriveNotFountMessageMeasure {
            get {
                return ResourceManager.GetString("UnitFileExportDriveNotFountMessageMeasure", resourceCulture);
            }
        }
        
        internal static string UnitFileExportFailedInDriveMessage {
            get {
                return ResourceManager.GetString("UnitFileExportFailedInDriveMessage", resourceCulture);
            }
        }
        
        internal static string UnitFileExportNetworkCfgFileExistMessage {
            get {
                return ResourceManager.GetString("UnitFileExportNetworkCfgFileExistMessage", resourceCulture);
            }
        }
        
        internal static string UnitFileExportNetworkCfgFileExistMessageMeasure {
            get {
                return ResourceManager.GetString("UnitFileExportNetworkCfgFileExistMessageMeasure", resourceCulture);
            }
        }
        
        internal static string UnitFileExportSuccessMessage {
            get {
                return ResourceManager.GetString("UnitFileExportSuccessMessage", resourceCulture);
            }
        }
        
        internal static string UnitFileExportSystemDirectoryExistMessage {
            get {
                return ResourceManager.GetString("UnitFileExportSystemDirectoryExistMessage", resourceCulture);
            }
        }
        
        internal static string UnitFileExportSystemDirectoryExistMessageMeasure {
            get {
                return ResourceManager.GetString("UnitFileExportSystemDirectoryExistMessageMeasure", resourceCulture);
            }
        }
        
        /// <summary>
        /// UnitName and UnitNameLength18 are unrelated lookups as far as this code goes. The digits
        /// are part of the key text, and no length limit is applied anywhere in this class.
        /// </summary>
        internal static string UnitName {
            get {
                return ResourceManager.GetString("UnitName", resourceCulture);
            }
        }
        
        internal static string UnitNameLength18 {
            get {
                return ResourceManager.GetString("UnitNameLength18", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next one differ by a single letter before Message. A one-letter slip in
        /// either literal would read the other entry, if it exists, with no error.
        /// </summary>
        internal static string UnitSettingFileSaveErrorDMessage {
            get {
                return ResourceManager.GetString("UnitSettingFileSaveErrorDMessage", resourceCulture);
            }
        }
        
        internal static string UnitSettingFileSaveErrorMessage {
            get {
                return ResourceManager.GetString("UnitSettingFileSaveErrorMessage", resourceCulture);
            }
        }
        
        internal static string UnitSupportVersionErrorMessage {
            get {
                return ResourceManager.GetString("UnitSupportVersionErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// UnknownErrorMessage is its own key and is not linked to UmceUnknownErrorMessage. Each is
        /// looked up separately.
        /// </summary>
        internal static string UnknownErrorMessage {
            get {
                return ResourceManager.GetString("UnknownErrorMessage", resourceCulture);
            }
        }
        
        internal static string UnnecessaryAuthenticationMessage {
            get {
                return ResourceManager.GetString("UnnecessaryAuthenticationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// These four entries form a grid of Header and TitleBar against Export and OnlineWrite.
        /// Adding a third column means adding a key for each row.
        /// </summary>
        internal static string UnsupportDetailHeaderExportText {
            get {
                return ResourceManager.GetString("UnsupportDetailHeaderExportText", resourceCulture);
            }
        }
        
        internal static string UnsupportDetailHeaderOnlineWriteText {
            get {
                return ResourceManager.GetString("UnsupportDetailHeaderOnlineWriteText", resourceCulture);
            }
        }
        
        internal static string UnsupportDetailTitleBarExportText {
            get {
                return ResourceManager.GetString("UnsupportDetailTitleBarExportText", resourceCulture);
            }
        }
        
        internal static string UnsupportDetailTitleBarOnlineWriteText {
            get {
                return ResourceManager.GetString("UnsupportDetailTitleBarOnlineWriteText", resourceCulture);
            }
        }
        
        internal static string UnsupportedFunctionResultAccessCpuTestMessage {
            get {
                return ResourceManager.GetString("UnsupportedFunctionResultAccessCpuTestMessage", resourceCulture);
            }
        }
        
        internal static string UnsupportedFunctionResultDetailAccessCpuTestMessage {
            get {
                return ResourceManager.GetString("UnsupportedFunctionResultDetailAccessCpuTestMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// These two properties, despite their names, return the stored text as a string. Using the
        /// value as a number requires parsing by the caller, and a null from a missing entry makes
        /// int.Parse throw.
        /// </summary>
        internal static string UnsupportedFunctionResultFormFooterHeightSize {
            get {
                return ResourceManager.GetString("UnsupportedFunctionResultFormFooterHeightSize", resourceCulture);
            }
        }
        
        internal static string UnsupportedFunctionResultFormHedderHeightSize {
            get {
                return ResourceManager.GetString("UnsupportedFunctionResultFormHedderHeightSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UnsupportFuncVer2 block is split by section, in key order: Event, Logging, Report,
        /// then System. Event, Logging and Report each have AddDate, AddTime and Detail entries.
        /// Report also has three entries of its own, and System has one. The Ver2 segment is plain
        /// key text.
        /// </summary>
        internal static string UnsupportFuncVer2EventAddDateText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2EventAddDateText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2EventAddTimeText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2EventAddTimeText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2EventDataConditionText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2EventDataConditionText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2EventDetailText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2EventDetailText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2LoggingAddDateText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2LoggingAddDateText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2LoggingAddTimeText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2LoggingAddTimeText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2LoggingDataConditionText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2LoggingDataConditionText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2LoggingDetailText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2LoggingDetailText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2ReportAddDateText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2ReportAddDateText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2ReportAddTimeText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2ReportAddTimeText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2ReportDataloggingChangingText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2ReportDataloggingChangingText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2ReportDetailText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2ReportDetailText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2ReportSavedFileText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2ReportSavedFileText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2ReportStoredFileText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2ReportStoredFileText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer2SystemFreeCapacityText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer2SystemFreeCapacityText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UnsupportFuncVer3 block follows the same section order as Ver2. Event, Logging and
        /// Report each have GeneralSamplingTypeTimeInterval and MailContentTypeDetail entries.
        /// Event and Logging also share two FileChangeTimingCondition entries. Logging and Report
        /// share TriggerConditionUseTimeInterval. The block ends with four System entries.
        /// </summary>
        internal static string UnsupportFuncVer3EventEmailNoticeUseTagText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3EventEmailNoticeUseTagText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3EventFileChangeTimingConditionUseTimeIntervalForSimpleConditionText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3EventFileChangeTimingConditionUseTimeIntervalForSimpleConditionText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3EventGeneralSamplingTypeTimeIntervalText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3EventGeneralSamplingTypeTimeIntervalText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3EventIsComplexFileChangeTimingConditionText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3EventIsComplexFileChangeTimingConditionText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3EventMailContentTypeDetailText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3EventMailContentTypeDetailText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3LoggingFileChangeTimingConditionUseTimeIntervalForSimpleConditionText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3LoggingFileChangeTimingConditionUseTimeIntervalForSimpleConditionText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3LoggingGeneralSamplingTypeTimeIntervalText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3LoggingGeneralSamplingTypeTimeIntervalText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3LoggingIsComplexFileChangeTimingConditionText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3LoggingIsComplexFileChangeTimingConditionText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3LoggingMailContentTypeDetailText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3LoggingMailContentTypeDetailText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3LoggingTriggerConditionUseTimeIntervalText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3LoggingTriggerConditionUseTimeIntervalText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3ReportGeneralSamplingTypeTimeIntervalText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3ReportGeneralSamplingTypeTimeIntervalText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3ReportMailContentTypeDetailText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3ReportMailContentTypeDetailText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3ReportTriggerConditionUseTimeIntervalText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3ReportTriggerConditionUseTimeIntervalText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3SystemAcountRecipeText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3SystemAcountRecipeText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3SystemFtpCompleteText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3SystemFtpCompleteText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3SystemFtpResendText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3SystemFtpResendText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3SystemMailResendText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3SystemMailResendText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer3SystemMailSignatureText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer3SystemMailSignatureText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UnsupportFuncVer4 AccessCpu entries come in two pairs, a CoExNetwork pair and a
        /// Network pair, each with ModuleType and TargetStationNo. A getter for one pair never
        /// reads the other pair's keys.
        /// </summary>
        internal static string UnsupportFuncVer4AccessCpuCoExNetworkModuleTypeText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer4AccessCpuCoExNetworkModuleTypeText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer4AccessCpuCoExNetworkTargetStationNoText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer4AccessCpuCoExNetworkTargetStationNoText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer4AccessCpuNetworkModuleTypeText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer4AccessCpuNetworkModuleTypeText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer4AccessCpuNetworkTargetStationNoText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer4AccessCpuNetworkTargetStationNoText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Event and Logging each have the same three SaveFile entries: ChangeLine, ChangeType and
        /// DateType. A new SaveFile entry for one section needs its own key for the other if both
        /// sections are to match.
        /// </summary>
        internal static string UnsupportFuncVer4EventSaveFileChangeLineText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer4EventSaveFileChangeLineText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer4EventSaveFileChangeTypeText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer4EventSaveFileChangeTypeText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer4EventSaveFileDateTypeText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer4EventSaveFileDateTypeText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer4LoggingSaveFileChangeLineText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer4LoggingSaveFileChangeLineText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer4LoggingSaveFileChangeTypeText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer4LoggingSaveFileChangeTypeText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer4LoggingSaveFileDateTypeText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer4LoggingSaveFileDateTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UnsupportFuncVer5 block has CsvHeaderEnabled for Event and Logging only, and
        /// DataEnabled for Event, Logging and Report.
        /// </summary>
        internal static string UnsupportFuncVer5EventCsvHeaderEnabledText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer5EventCsvHeaderEnabledText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer5EventDataEnabledText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer5EventDataEnabledText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer5LoggingCsvHeaderEnabledText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer5LoggingCsvHeaderEnabledText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer5LoggingDataEnabledText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer5LoggingDataEnabledText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer5ReportDataEnabledText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer5ReportDataEnabledText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UnsupportFuncVer6 block holds one ExEventCondition entry and two System entries.
        /// Here too, the version segment is only part of the key text.
        /// </summary>
        internal static string UnsupportFuncVer6ExEventConditionExEventModeEnabledText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer6ExEventConditionExEventModeEnabledText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer6SystemAcountExEventText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer6SystemAcountExEventText", resourceCulture);
            }
        }
        
        internal static string UnsupportFuncVer6SystemExEventModeEnabledText {
            get {
                return ResourceManager.GetString("UnsupportFuncVer6SystemExEventModeEnabledText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UserData entries only return text. Nothing in these getters opens, reads or writes
        /// the registry. Each _Value key is separate from the key it is named after, so
        /// UserDataRecentFileListRegistryKey and UserDataRecentFileListRegistryKey_Value are looked
        /// up independently.
        /// </summary>
        internal static string UserDataHelpLinkRegistryKey_Value {
            get {
                return ResourceManager.GetString("UserDataHelpLinkRegistryKey_Value", resourceCulture);
            }
        }
        
        internal static string UserDataRecentFileListRegistryKey {
            get {
                return ResourceManager.GetString("UserDataRecentFileListRegistryKey", resourceCulture);
            }
        }
        
        internal static string UserDataRecentFileListRegistryKey_Value {
            get {
                return ResourceManager.GetString("UserDataRecentFileListRegistryKey_Value", resourceCulture);
            }
        }
        
        internal static string UserDataRegistry {
            get {
                return ResourceManager.GetString("UserDataRegistry", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned as text only: these getters do no URI parsing or validation, so any checking is
        /// left to whoever consumes the value.
        /// </summary>
        internal static string UserURL {
            get {
                return ResourceManager.GetString("UserURL", resourceCulture);
            }
        }
        
        internal static string ValueChangedGridColDeviceDataIndexText {
            get {
                return ResourceManager.GetString("ValueChangedGridColDeviceDataIndexText", resourceCulture);
            }
        }
        
        internal static string VerNSerialNumberText {
            get {
                return ResourceManager.GetString("VerNSerialNumberText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Any format placeholders in the VersionForm entries come back untouched, because this
        /// class only returns the raw stored text and never calls string.Format.
        /// </summary>
        internal static string VersionFormAssemblyVersionFormat {
            get {
                return ResourceManager.GetString("VersionFormAssemblyVersionFormat", resourceCulture);
            }
        }
        
        internal static string VersionFormMinorVersionClickOnceText {
            get {
                return ResourceManager.GetString("VersionFormMinorVersionClickOnceText", resourceCulture);
            }
        }
        
        internal static string VersionFormMinorVersionFormat {
            get {
                return ResourceManager.GetString("VersionFormMinorVersionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// These upper-case keys with underscores still sit in case-insensitive order. VIEWER_
        /// follows VersionForm because e sorts before i once case is ignored.
        /// </summary>
        internal static string VIEWER_MANUAL_FILE_NONE {
            get {
                return ResourceManager.GetString("VIEWER_MANUAL_FILE_NONE", resourceCulture);
            }
        }
        
        internal static string VIEWER_MANUAL_OPEN_APP_NONE {
            get {
                return ResourceManager.GetString("VIEWER_MANUAL_OPEN_APP_NONE", resourceCulture);
            }
        }
        
        internal static string VIEWER_VIEWER_NOT_INSTALLED {
            get {
                return ResourceManager.GetString("VIEWER_VIEWER_NOT_INSTALLED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Eight entries: an Exe and a NotExe key for each of Event, Logging, Report and
        /// TriggerLogging. Each half of a pair is a separate lookup.
        /// </summary>
        internal static string WeekdayConditionLabelEventExeText {
            get {
                return ResourceManager.GetString("WeekdayConditionLabelEventExeText", resourceCulture);
            }
        }
        
        internal static string WeekdayConditionLabelEventNotExeText {
            get {
                return ResourceManager.GetString("WeekdayConditionLabelEventNotExeText", resourceCulture);
            }
        }
        
        internal static string WeekdayConditionLabelLoggingExeText {
            get {
                return ResourceManager.GetString("WeekdayConditionLabelLoggingExeText", resourceCulture);
            }
        }
        
        internal static string WeekdayConditionLabelLoggingNotExeText {
            get {
                return ResourceManager.GetString("WeekdayConditionLabelLoggingNotExeText", resourceCulture);
            }
        }
        
        internal static string WeekdayConditionLabelReportExeText {
            get {
                return ResourceManager.GetString("WeekdayConditionLabelReportExeText", resourceCulture);
            }
        }
        
        internal static string WeekdayConditionLabelReportNotExeText {
            get {
                return ResourceManager.GetString("WeekdayConditionLabelReportNotExeText", resourceCulture);
            }
        }
        
        internal static string WeekdayConditionLabelTriggerLoggingExeText {
            get {
                return ResourceManager.GetString("WeekdayConditionLabelTriggerLoggingExeText", resourceCulture);
            }
        }
        
        internal static string WeekdayConditionLabelTriggerLoggingNotExeText {
            get {
                return ResourceManager.GetString("WeekdayConditionLabelTriggerLoggingNotExeText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WeekdayType entries cover the seven days plus None. They are in alphabetical order
        /// of key, not weekday order, so Friday comes first and Wednesday last. Code that walks the
        /// days in calendar order has to pick each property explicitly.
        /// </summary>
        internal static string WeekdayTypeFridayText {
            get {
                return ResourceManager.GetString("WeekdayTypeFridayText", resourceCulture);
            }
        }
        
        internal static string WeekdayTypeMondayText {
            get {
                return ResourceManager.GetString("WeekdayTypeMondayText", resourceCulture);
            }
        }
        
        internal static string WeekdayTypeNoneText {
            get {
                return ResourceManager.GetString("WeekdayTypeNoneText", resourceCulture);
            }
        }
        
        internal static string WeekdayTypeSaturdayText {
            get {
                return ResourceManager.GetString("WeekdayTypeSaturdayText", resourceCulture);
            }
        }
        
        internal static string WeekdayTypeSundayText {
            get {
                return ResourceManager.GetString("WeekdayTypeSundayText", resourceCulture);
            }
        }
        
        internal static string WeekdayTypeThursdayText {
            get {
                return ResourceManager.GetString("WeekdayTypeThursdayText", resourceCulture);
            }
        }
        
        internal static string WeekdayTypeTuesdayText {
            get {
                return ResourceManager.GetString("WeekdayTypeTuesdayText", resourceCulture);
            }
        }
        
        internal static string WeekdayTypeWednesdayText {
            get {
                return ResourceManager.GetString("WeekdayTypeWednesdayText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same Exe and NotExe pattern over Event, Logging, Report and TriggerLogging as the
        /// WeekdayConditionLabel entries, under the WeekLabel prefix.
        /// </summary>
        internal static string WeekLabelEventExeText {
            get {
                return ResourceManager.GetString("WeekLabelEventExeText", resourceCulture);
            }
        }
        
        internal static string WeekLabelEventNotExeText {
            get {
                return ResourceManager.GetString("WeekLabelEventNotExeText", resourceCulture);
            }
        }
        
        internal static string WeekLabelLoggingExeText {
            get {
                return ResourceManager.GetString("WeekLabelLoggingExeText", resourceCulture);
            }
        }
        
        internal static string WeekLabelLoggingNotExeText {
            get {
                return ResourceManager.GetString("WeekLabelLoggingNotExeText", resourceCulture);
            }
        }
        
        internal static string WeekLabelReportExeText {
            get {
                return ResourceManager.GetString("WeekLabelReportExeText", resourceCulture);
            }
        }
        
        internal static string WeekLabelReportNotExeText {
            get {
                return ResourceManager.GetString("WeekLabelReportNotExeText", resourceCulture);
            }
        }
        
        internal static string WeekLabelTriggerLoggingExeText {
            get {
                return ResourceManager.GetString("WeekLabelTriggerLoggingExeText", resourceCulture);
            }
        }
        
        internal static string WeekLabelTriggerLoggingNotExeText {
            get {
                return ResourceManager.GetString("WeekLabelTriggerLoggingNotExeText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four GridCol entries (MonthType, TimeType, WeekdayType and WeekType) followed by the
        /// GridRange End and Start pair, each in key order.
        /// </summary>
        internal static string WeekSpecifyGridColMonthTypeText {
            get {
                return ResourceManager.GetString("WeekSpecifyGridColMonthTypeText", resourceCulture);
            }
        }
        
        internal static string WeekSpecifyGridColTimeTypeText {
            get {
                return ResourceManager.GetString("WeekSpecifyGridColTimeTypeText", resourceCulture);
            }
        }
        
        internal static string WeekSpecifyGridColWeekdayTypeText {
            get {
                return ResourceManager.GetString("WeekSpecifyGridColWeekdayTypeText", resourceCulture);
            }
        }
        
        internal static string WeekSpecifyGridColWeekTypeText {
            get {
                return ResourceManager.GetString("WeekSpecifyGridColWeekTypeText", resourceCulture);
            }
        }
        
        internal static string WeekSpecifyGridRangeEndText {
            get {
                return ResourceManager.GetString("WeekSpecifyGridRangeEndText", resourceCulture);
            }
        }
        
        internal static string WeekSpecifyGridRangeStartText {
            get {
                return ResourceManager.GetString("WeekSpecifyGridRangeStartText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WeekType entries run First, Fourth, Last, None, Second, Third by key. That is not
        /// their ordinal sequence, so ordering by meaning must be done by whoever reads them.
        /// </summary>
        internal static string WeekTypeFirstText {
            get {
                return ResourceManager.GetString("WeekTypeFirstText", resourceCulture);
            }
        }
        
        internal static string WeekTypeFourthText {
            get {
                return ResourceManager.GetString("WeekTypeFourthText", resourceCulture);
            }
        }
        
        internal static string WeekTypeLastText {
            get {
                return ResourceManager.GetString("WeekTypeLastText", resourceCulture);
            }
        }
        
        internal static string WeekTypeNoneText {
            get {
                return ResourceManager.GetString("WeekTypeNoneText", resourceCulture);
            }
        }
        
        internal static string WeekTypeSecondText {
            get {
                return ResourceManager.GetString("WeekTypeSecondText", resourceCulture);
            }
        }
        
        internal static string WeekTypeThirdText {
            get {
                return ResourceManager.GetString("WeekTypeThirdText", resourceCulture);
            }
        }
        
        internal static string WhitespaceBetweenDriveAndVolumeMessage {
            get {
                return ResourceManager.GetString("WhitespaceBetweenDriveAndVolumeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns whatever text is stored under this key. No extension or path handling happens
        /// here.
        /// </summary>
        internal static string XlsFileName {
            get {
                return ResourceManager.GetString("XlsFileName", resourceCulture);
            }
        }
    }
}
