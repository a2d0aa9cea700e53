/*
 * Gives the rest of the assembly read-only access to localized UI text (file browsing, file change
 * and excess types, filters, folders, value formats, FTP settings, hour choices, the title and
 * import messages), as static string properties on the internal partial Resources class. Each
 * getter passes a fixed key literal, identical to its own name, together with the class's
 * resourceCulture to ResourceManager.GetString, and returns the result unchanged. Nothing is
 * cached here, so every read does a fresh lookup with whatever resourceCulture holds at that
 * moment. The getters share only those two members, touch no other state and can be read in any
 * order.
 */
using System.Text;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Properties
{
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal partial class Resources
    {

        /// <summary>
        /// Like every entry in this class, this comes back as text, even though its name speaks of
        /// a minimum column width. A caller that needs a number must parse it, and a resource value
        /// that isn't numeric would fail at that parse rather than in this getter.
        /// </summary>
        internal static string FileBrowseFormListViewNameColWidthMin
        {
            get
            {
                // The string literal, not the property name, is what finds the resource entry.
                // Renaming the property alone leaves lookups working, but changing the literal
                // needs the same change to the entry's key, and the compiler checks neither, so a
                // mismatch only shows at run time.
                return ResourceManager.GetString("FileBrowseFormListViewNameColWidthMin", resourceCulture);
            }
        }

        /// <summary>
        /// This is a separate entry from the name-column minimum above, looked up under its own
        /// key. Changing one value in the resources never moves the other, and each needs its own
        /// parse if used as a number.
        /// </summary>
        internal static string FileBrowseFormListViewSizeColWidthMin
        {
            get
            {
                return ResourceManager.GetString("FileBrowseFormListViewSizeColWidthMin", resourceCulture);
            }
        }

        /// <summary>
        /// Each read calls GetString again rather than keeping the first result. If resourceCulture
        /// changes between two reads, the same property can return text for two different cultures.
        /// </summary>
        internal static string FileBrowseNoFileMessage
        {
            get
            {
                // This is the whole lookup: one key and one culture go in, and a string comes out.
                // Because the property is static and get-only, callers can read it without an
                // instance but can never assign it.
                return ResourceManager.GetString("FileBrowseNoFileMessage", resourceCulture);
            }
        }

        internal static string FileBrowseOpenFileMessage
        {
            get
            {
                return ResourceManager.GetString("FileBrowseOpenFileMessage", resourceCulture);
            }
        }

        /// <summary>
        /// This is one of two root-path pairs. The other is FileBrowseRootPath with
        /// FileBrowseRootErrorPath further down. All four have their own keys, so the PC pair and
        /// the plain pair are localized separately and can differ per culture.
        /// </summary>
        internal static string FileBrowsePcRootErrorPath
        {
            get
            {
                return ResourceManager.GetString("FileBrowsePcRootErrorPath", resourceCulture);
            }
        }

        /// <summary>
        /// Any text this returns is used as it is stored in the resources. No path joining,
        /// trimming or validation happens in the getter, so any check on the value is left to the
        /// code that reads it.
        /// </summary>
        internal static string FileBrowsePcRootPath
        {
            get
            {
                return ResourceManager.GetString("FileBrowsePcRootPath", resourceCulture);
            }
        }

        /// <summary>
        /// The three FileBrowserControl entries (MakeDirectory, Rename, Upload) are independent
        /// lookups with no grouping object. A caller that builds a menu or button row from them
        /// reads each getter in turn.
        /// </summary>
        internal static string FileBrowserControlMakeDirectoryText
        {
            get
            {
                return ResourceManager.GetString("FileBrowserControlMakeDirectoryText", resourceCulture);
            }
        }

        internal static string FileBrowserControlRenameText
        {
            get
            {
                return ResourceManager.GetString("FileBrowserControlRenameText", resourceCulture);
            }
        }

        internal static string FileBrowserControlUploadText
        {
            get
            {
                return ResourceManager.GetString("FileBrowserControlUploadText", resourceCulture);
            }
        }

        /// <summary>
        /// This is one of four neighbouring filter entries: Bin, Csv, Xls and the general
        /// FileBrowserDownloadDialogFilter. Each is fetched on its own, and combining any of them
        /// into one filter string is left entirely to the caller.
        /// </summary>
        internal static string FileBrowserDownloadDialogBinFilter
        {
            get
            {
                return ResourceManager.GetString("FileBrowserDownloadDialogBinFilter", resourceCulture);
            }
        }

        internal static string FileBrowserDownloadDialogCsvFilter
        {
            get
            {
                return ResourceManager.GetString("FileBrowserDownloadDialogCsvFilter", resourceCulture);
            }
        }

        /// <summary>
        /// This general filter has no suffix naming a file kind, unlike its three neighbours. It is
        /// still just another key, with no fallback link to the others, so an absent entry here is
        /// not filled from Bin, Csv or Xls.
        /// </summary>
        internal static string FileBrowserDownloadDialogFilter
        {
            get
            {
                return ResourceManager.GetString("FileBrowserDownloadDialogFilter", resourceCulture);
            }
        }

        internal static string FileBrowserDownloadDialogXlsFilter
        {
            get
            {
                return ResourceManager.GetString("FileBrowserDownloadDialogXlsFilter", resourceCulture);
            }
        }

        /// <summary>
        /// This is the plain root error path, paired with FileBrowseRootPath below and distinct
        /// from the Pc-prefixed pair above. Choosing between the Pc and plain variants is decided
        /// outside these getters.
        /// </summary>
        internal static string FileBrowseRootErrorPath
        {
            get
            {
                return ResourceManager.GetString("FileBrowseRootErrorPath", resourceCulture);
            }
        }

        internal static string FileBrowseRootPath
        {
            get
            {
                return ResourceManager.GetString("FileBrowseRootPath", resourceCulture);
            }
        }

        /// <summary>
        /// The key is kept character for character as written here. GetString matches the exact
        /// text, so altering the spelling in only one of the two places, this literal or the
        /// resource entry, breaks the match.
        /// </summary>
        internal static string FileBrowserTransporbtnText
        {
            get
            {
                return ResourceManager.GetString("FileBrowserTransporbtnText", resourceCulture);
            }
        }

        /// <summary>
        /// SaveSelectNoFile and SelectNoFile are two different keys. Replacing one message in the
        /// resources does not change the other, even where both are shown for a similar empty
        /// selection.
        /// </summary>
        internal static string FileBrowseSaveSelectNoFileMessage
        {
            get
            {
                return ResourceManager.GetString("FileBrowseSaveSelectNoFileMessage", resourceCulture);
            }
        }

        internal static string FileBrowseSelectDirectoryMessage
        {
            get
            {
                return ResourceManager.GetString("FileBrowseSelectDirectoryMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The directory and files selection messages sit next to each other but are looked up
        /// separately. A caller showing one or the other picks the property; nothing here switches
        /// on the selection kind.
        /// </summary>
        internal static string FileBrowseSelectFilesMessage
        {
            get
            {
                return ResourceManager.GetString("FileBrowseSelectFilesMessage", resourceCulture);
            }
        }

        internal static string FileBrowseSelectNoFileMessage
        {
            get
            {
                return ResourceManager.GetString("FileBrowseSelectNoFileMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The confirm and error messages for updates form a pair read through two getters. Neither
        /// depends on the other having been read first.
        /// </summary>
        internal static string FileBrowseUpdateConfirmMessage
        {
            get
            {
                return ResourceManager.GetString("FileBrowseUpdateConfirmMessage", resourceCulture);
            }
        }

        internal static string FileBrowseUpdateErrorMessage
        {
            get
            {
                return ResourceManager.GetString("FileBrowseUpdateErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Only text is returned here; no file name length is measured or compared in this class.
        /// Any check that comes before showing this message is done by the caller.
        /// </summary>
        internal static string FileBrowseUploadFileNameLengthOverMessage
        {
            get
            {
                return ResourceManager.GetString("FileBrowseUploadFileNameLengthOverMessage", resourceCulture);
            }
        }

        /// <summary>
        /// From here the getters use a compact brace layout, but the behaviour is the same as
        /// above. FileChangeType has four siblings: Condition, FileSize, Line and TriggerLogging.
        /// Nothing enumerates them, so a list showing all four must read each getter.
        /// </summary>
        internal static string FileChangeTypeConditionText {
            get {
                return ResourceManager.GetString("FileChangeTypeConditionText", resourceCulture);
            }
        }

        internal static string FileChangeTypeFileSizeText {
            get {
                return ResourceManager.GetString("FileChangeTypeFileSizeText", resourceCulture);
            }
        }

        internal static string FileChangeTypeLineText {
            get {
                return ResourceManager.GetString("FileChangeTypeLineText", resourceCulture);
            }
        }

        internal static string FileChangeTypeTriggerLoggingText {
            get {
                return ResourceManager.GetString("FileChangeTypeTriggerLoggingText", resourceCulture);
            }
        }

        /// <summary>
        /// FileExcessType has two entries, Overwrite and Stop, read independently. Mapping a
        /// setting value to one of them is done by the caller, typically with a two-way choice.
        /// </summary>
        internal static string FileExcessTypeOverwriteText {
            get {
                return ResourceManager.GetString("FileExcessTypeOverwriteText", resourceCulture);
            }
        }

        internal static string FileExcessTypeStopText {
            get {
                return ResourceManager.GetString("FileExcessTypeStopText", resourceCulture);
            }
        }

        /// <summary>
        /// FilterCombinationType has three entries: And, None and Or. The summary variants further
        /// down have only And and Or, so the two sets cannot be paired one-to-one; None there has
        /// no FilterSummaryFilterCombinationType counterpart.
        /// </summary>
        internal static string FilterCombinationTypeAndText {
            get {
                return ResourceManager.GetString("FilterCombinationTypeAndText", resourceCulture);
            }
        }

        internal static string FilterCombinationTypeNoneText {
            get {
                return ResourceManager.GetString("FilterCombinationTypeNoneText", resourceCulture);
            }
        }

        internal static string FilterCombinationTypeOrText {
            get {
                return ResourceManager.GetString("FilterCombinationTypeOrText", resourceCulture);
            }
        }

        /// <summary>
        /// The text is returned raw. If it contains placeholders, they are filled by whoever
        /// formats it, and this getter neither knows nor checks how many arguments that text
        /// expects.
        /// </summary>
        internal static string FilterDetailDataNoFormat {
            get {
                return ResourceManager.GetString("FilterDetailDataNoFormat", resourceCulture);
            }
        }

        /// <summary>
        /// RequiredConfirm comes in four variants, Event, Logging, Report and Trigger, each under
        /// its own key. A caller picks by function, and changing one variant's wording leaves the
        /// other three as they were.
        /// </summary>
        internal static string FilterDetailDataRequiredConfirmEventMessage {
            get {
                return ResourceManager.GetString("FilterDetailDataRequiredConfirmEventMessage", resourceCulture);
            }
        }

        internal static string FilterDetailDataRequiredConfirmLoggingMessage {
            get {
                return ResourceManager.GetString("FilterDetailDataRequiredConfirmLoggingMessage", resourceCulture);
            }
        }

        internal static string FilterDetailDataRequiredConfirmReportMessage {
            get {
                return ResourceManager.GetString("FilterDetailDataRequiredConfirmReportMessage", resourceCulture);
            }
        }

        internal static string FilterDetailDataRequiredConfirmTriggerMessage {
            get {
                return ResourceManager.GetString("FilterDetailDataRequiredConfirmTriggerMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The week confirmation message stands alone, with no per-function variants. That differs
        /// from the four RequiredConfirm messages just above it.
        /// </summary>
        internal static string FilterDetailDataWeekConfirmMessage {
            get {
                return ResourceManager.GetString("FilterDetailDataWeekConfirmMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Three grid item names follow: DateSpecify, DeviceData and TimeSpecify. Each is a plain
        /// lookup with no relationship enforced between them.
        /// </summary>
        internal static string FilterFormGrdDateSpecifyItemName {
            get {
                return ResourceManager.GetString("FilterFormGrdDateSpecifyItemName", resourceCulture);
            }
        }

        internal static string FilterFormGrdDeviceDataItemName {
            get {
                return ResourceManager.GetString("FilterFormGrdDeviceDataItemName", resourceCulture);
            }
        }

        internal static string FilterFormGrdTimeSpecifyItemName {
            get {
                return ResourceManager.GetString("FilterFormGrdTimeSpecifyItemName", resourceCulture);
            }
        }

        internal static string FilterFormTitleLoggingText {
            get {
                return ResourceManager.GetString("FilterFormTitleLoggingText", resourceCulture);
            }
        }

        /// <summary>
        /// Exe and NotExe are a two-value pair for the summary. The getter does not take a flag, so
        /// the caller reads whichever one matches its state.
        /// </summary>
        internal static string FilterSummaryExeTypeExeText {
            get {
                return ResourceManager.GetString("FilterSummaryExeTypeExeText", resourceCulture);
            }
        }

        internal static string FilterSummaryExeTypeNotExeText {
            get {
                return ResourceManager.GetString("FilterSummaryExeTypeNotExeText", resourceCulture);
            }
        }

        internal static string FilterSummaryFilterCombinationTypeAndText {
            get {
                return ResourceManager.GetString("FilterSummaryFilterCombinationTypeAndText", resourceCulture);
            }
        }

        internal static string FilterSummaryFilterCombinationTypeOrText {
            get {
                return ResourceManager.GetString("FilterSummaryFilterCombinationTypeOrText", resourceCulture);
            }
        }

        /// <summary>
        /// The summary format is returned without substitution. Filling it with values such as the
        /// Exe/NotExe text or the And/Or text happens wherever it is formatted, not here.
        /// </summary>
        internal static string FilterSummaryFormat {
            get {
                return ResourceManager.GetString("FilterSummaryFormat", resourceCulture);
            }
        }

        /// <summary>
        /// This None text belongs to the summary set. It is separate from
        /// FilterCombinationTypeNoneText above, so the two can carry different wording.
        /// </summary>
        internal static string FilterSummaryNoneText {
            get {
                return ResourceManager.GetString("FilterSummaryNoneText", resourceCulture);
            }
        }

        /// <summary>
        /// Label text is picked along three axes: filter type (Date, Device, Time), function
        /// (Event, Logging, Report, TriggerLogging) and Exe or NotExe. Three types times four
        /// functions times two states gives 3 × 4 × 2 = 24 getters. For example, Time, Report and
        /// NotExe gives FilterTypeTimeLabelReportNotExeText.
        /// </summary>
        internal static string FilterTypeDateLabelEventExeText {
            get {
                return ResourceManager.GetString("FilterTypeDateLabelEventExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDateLabelEventNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeDateLabelEventNotExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDateLabelLoggingExeText {
            get {
                return ResourceManager.GetString("FilterTypeDateLabelLoggingExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDateLabelLoggingNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeDateLabelLoggingNotExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDateLabelReportExeText {
            get {
                return ResourceManager.GetString("FilterTypeDateLabelReportExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDateLabelReportNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeDateLabelReportNotExeText", resourceCulture);
            }
        }

        /// <summary>
        /// TriggerLogging is its own function in the label grid, with keys distinct from Logging.
        /// Reading the Logging label does not cover the TriggerLogging case.
        /// </summary>
        internal static string FilterTypeDateLabelTriggerLoggingExeText {
            get {
                return ResourceManager.GetString("FilterTypeDateLabelTriggerLoggingExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDateLabelTriggerLoggingNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeDateLabelTriggerLoggingNotExeText", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Date type name by itself, apart from its eight label variants. The type
        /// names Date, Device, Time and Week each have one such getter.
        /// </summary>
        internal static string FilterTypeDateText {
            get {
                return ResourceManager.GetString("FilterTypeDateText", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the eight Device labels, matching the Date ones in shape: four functions,
        /// each with Exe and NotExe. A missing Device entry is not filled from the Date or Time
        /// labels, because every key is looked up on its own.
        /// </summary>
        internal static string FilterTypeDeviceLabelEventExeText {
            get {
                return ResourceManager.GetString("FilterTypeDeviceLabelEventExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDeviceLabelEventNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeDeviceLabelEventNotExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDeviceLabelLoggingExeText {
            get {
                return ResourceManager.GetString("FilterTypeDeviceLabelLoggingExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDeviceLabelLoggingNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeDeviceLabelLoggingNotExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDeviceLabelReportExeText {
            get {
                return ResourceManager.GetString("FilterTypeDeviceLabelReportExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDeviceLabelReportNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeDeviceLabelReportNotExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDeviceLabelTriggerLoggingExeText {
            get {
                return ResourceManager.GetString("FilterTypeDeviceLabelTriggerLoggingExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDeviceLabelTriggerLoggingNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeDeviceLabelTriggerLoggingNotExeText", resourceCulture);
            }
        }

        internal static string FilterTypeDeviceText {
            get {
                return ResourceManager.GetString("FilterTypeDeviceText", resourceCulture);
            }
        }

        /// <summary>
        /// These are the eight Time labels, which complete the 24-entry grid. The key pattern
        /// FilterType + Time + Label + function + Exe or NotExe + Text holds for all of them.
        /// </summary>
        internal static string FilterTypeTimeLabelEventExeText {
            get {
                return ResourceManager.GetString("FilterTypeTimeLabelEventExeText", resourceCulture);
            }
        }

        internal static string FilterTypeTimeLabelEventNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeTimeLabelEventNotExeText", resourceCulture);
            }
        }

        internal static string FilterTypeTimeLabelLoggingExeText {
            get {
                return ResourceManager.GetString("FilterTypeTimeLabelLoggingExeText", resourceCulture);
            }
        }

        internal static string FilterTypeTimeLabelLoggingNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeTimeLabelLoggingNotExeText", resourceCulture);
            }
        }

        internal static string FilterTypeTimeLabelReportExeText {
            get {
                return ResourceManager.GetString("FilterTypeTimeLabelReportExeText", resourceCulture);
            }
        }

        internal static string FilterTypeTimeLabelReportNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeTimeLabelReportNotExeText", resourceCulture);
            }
        }

        internal static string FilterTypeTimeLabelTriggerLoggingExeText {
            get {
                return ResourceManager.GetString("FilterTypeTimeLabelTriggerLoggingExeText", resourceCulture);
            }
        }

        internal static string FilterTypeTimeLabelTriggerLoggingNotExeText {
            get {
                return ResourceManager.GetString("FilterTypeTimeLabelTriggerLoggingNotExeText", resourceCulture);
            }
        }

        internal static string FilterTypeTimeText {
            get {
                return ResourceManager.GetString("FilterTypeTimeText", resourceCulture);
            }
        }

        /// <summary>
        /// Week appears only as a type name. Unlike Date, Device and Time, it has no Label
        /// Exe/NotExe getters in this class.
        /// </summary>
        internal static string FilterTypeWeekText {
            get {
                return ResourceManager.GetString("FilterTypeWeekText", resourceCulture);
            }
        }

        /// <summary>
        /// There are three folder names: Logging, Report and User. These are display text only;
        /// nothing here builds or checks a file system path from them.
        /// </summary>
        internal static string FolderLoggingText {
            get {
                return ResourceManager.GetString("FolderLoggingText", resourceCulture);
            }
        }

        internal static string FolderReportText {
            get {
                return ResourceManager.GetString("FolderReportText", resourceCulture);
            }
        }

        internal static string FolderUserText {
            get {
                return ResourceManager.GetString("FolderUserText", resourceCulture);
            }
        }

        /// <summary>
        /// Char, Dec and Hex each have a ToString text, looked up separately. Choosing one for a
        /// display format is done by the caller.
        /// </summary>
        internal static string FormatCharToStringText {
            get {
                return ResourceManager.GetString("FormatCharToStringText", resourceCulture);
            }
        }

        internal static string FormatDecToStringText {
            get {
                return ResourceManager.GetString("FormatDecToStringText", resourceCulture);
            }
        }

        internal static string FormatHexToStringText {
            get {
                return ResourceManager.GetString("FormatHexToStringText", resourceCulture);
            }
        }

        /// <summary>
        /// FTP messages and labels start here and run down to FtpTransferSettingText. They follow
        /// the same single-lookup pattern with no shared state beyond ResourceManager and
        /// resourceCulture.
        /// </summary>
        internal static string FtpCheckErrorMessage {
            get {
                return ResourceManager.GetString("FtpCheckErrorMessage", resourceCulture);
            }
        }

        internal static string FtpDataIndexNoneText {
            get {
                return ResourceManager.GetString("FtpDataIndexNoneText", resourceCulture);
            }
        }

        /// <summary>
        /// This FTP number format is returned raw, like FilterDetailDataNoFormat. Any substitution
        /// into it is done by the caller.
        /// </summary>
        internal static string FtpDataNoFormat {
            get {
                return ResourceManager.GetString("FtpDataNoFormat", resourceCulture);
            }
        }

        internal static string FtpDataRequiredConfirmMessage {
            get {
                return ResourceManager.GetString("FtpDataRequiredConfirmMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The two diagnosis texts, buffer number and buffer usage rate, are labels only. No buffer
        /// value is read or computed here.
        /// </summary>
        internal static string FtpDiagnosisSendBufferNumberText {
            get {
                return ResourceManager.GetString("FtpDiagnosisSendBufferNumberText", resourceCulture);
            }
        }

        internal static string FtpDiagnosisSendBufferUsagerateText {
            get {
                return ResourceManager.GetString("FtpDiagnosisSendBufferUsagerateText", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal is used exactly as written. The same spelling appears again in
        /// FtpSettingGridColDirectryText, and each literal must match its own entry exactly.
        /// </summary>
        internal static string FtpFormTxtDirectryItemName {
            get {
                return ResourceManager.GetString("FtpFormTxtDirectryItemName", resourceCulture);
            }
        }

        internal static string FtpFormTxtFtpServerNameItemName {
            get {
                return ResourceManager.GetString("FtpFormTxtFtpServerNameItemName", resourceCulture);
            }
        }

        internal static string FtpFormTxtLoginPasswordConfirmItemName {
            get {
                return ResourceManager.GetString("FtpFormTxtLoginPasswordConfirmItemName", resourceCulture);
            }
        }

        /// <summary>
        /// This returns the label text for the password item, not any password. The confirm label
        /// above is a separate entry under its own key.
        /// </summary>
        internal static string FtpFormTxtLoginPasswordItemName {
            get {
                return ResourceManager.GetString("FtpFormTxtLoginPasswordItemName", resourceCulture);
            }
        }

        internal static string FtpFormTxtLoginUserNameItemName {
            get {
                return ResourceManager.GetString("FtpFormTxtLoginUserNameItemName", resourceCulture);
            }
        }

        /// <summary>
        /// Two separate sets describe FTP mode. FtpMode* has Active, None and Passive, while
        /// FtpModeType* has None, Passive and Port. Their keys differ, so editing one set's wording
        /// leaves the other unchanged.
        /// </summary>
        internal static string FtpModeActiveText {
            get {
                return ResourceManager.GetString("FtpModeActiveText", resourceCulture);
            }
        }

        internal static string FtpModeNoneText {
            get {
                return ResourceManager.GetString("FtpModeNoneText", resourceCulture);
            }
        }

        internal static string FtpModePassiveText {
            get {
                return ResourceManager.GetString("FtpModePassiveText", resourceCulture);
            }
        }

        internal static string FtpModeTypeNoneText {
            get {
                return ResourceManager.GetString("FtpModeTypeNoneText", resourceCulture);
            }
        }

        internal static string FtpModeTypePassiveText {
            get {
                return ResourceManager.GetString("FtpModeTypePassiveText", resourceCulture);
            }
        }

        internal static string FtpModeTypePortText {
            get {
                return ResourceManager.GetString("FtpModeTypePortText", resourceCulture);
            }
        }

        /// <summary>
        /// The resend checked message is read on its own. Whether resend is checked is decided
        /// elsewhere, and this only supplies the text.
        /// </summary>
        internal static string FtpResendCheckedMessage {
            get {
                return ResourceManager.GetString("FtpResendCheckedMessage", resourceCulture);
            }
        }

        /// <summary>
        /// There are three cell-state messages: MultiSelect, NoSelect and SettingNone. Picking
        /// among them depends on the caller's own count of selected or configured cells.
        /// </summary>
        internal static string FtpSettingCellMultiSelectMessage {
            get {
                return ResourceManager.GetString("FtpSettingCellMultiSelectMessage", resourceCulture);
            }
        }

        internal static string FtpSettingCellNoSelectMessage {
            get {
                return ResourceManager.GetString("FtpSettingCellNoSelectMessage", resourceCulture);
            }
        }

        internal static string FtpSettingCellSettingNoneMessage {
            get {
                return ResourceManager.GetString("FtpSettingCellSettingNoneMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Five grid column headers follow: Directry, FtpModeType, FtpServerName, LoginPassword and
        /// LoginUserName. Each is one lookup with no fixed order.
        /// </summary>
        internal static string FtpSettingGridColDirectryText {
            get {
                return ResourceManager.GetString("FtpSettingGridColDirectryText", resourceCulture);
            }
        }

        internal static string FtpSettingGridColFtpModeTypeText {
            get {
                return ResourceManager.GetString("FtpSettingGridColFtpModeTypeText", resourceCulture);
            }
        }

        internal static string FtpSettingGridColFtpServerNameText {
            get {
                return ResourceManager.GetString("FtpSettingGridColFtpServerNameText", resourceCulture);
            }
        }

        internal static string FtpSettingGridColLoginPasswordText {
            get {
                return ResourceManager.GetString("FtpSettingGridColLoginPasswordText", resourceCulture);
            }
        }

        internal static string FtpSettingGridColLoginUserNameText {
            get {
                return ResourceManager.GetString("FtpSettingGridColLoginUserNameText", resourceCulture);
            }
        }

        internal static string FtpSettingText {
            get {
                return ResourceManager.GetString("FtpSettingText", resourceCulture);
            }
        }

        /// <summary>
        /// Ng and Ok make a pair for the validation result. The caller picks one of the two from
        /// its own outcome; neither getter takes the outcome as input.
        /// </summary>
        internal static string FtpSettingValidateNgMessage {
            get {
                return ResourceManager.GetString("FtpSettingValidateNgMessage", resourceCulture);
            }
        }

        internal static string FtpSettingValidateOkMessage {
            get {
                return ResourceManager.GetString("FtpSettingValidateOkMessage", resourceCulture);
            }
        }

        /// <summary>
        /// This summary format is fetched as is, like the filter summary format. The caller fills
        /// in any values it has, possibly using FtpSummaryNoneText when there is nothing to show.
        /// </summary>
        internal static string FtpSummaryFormat {
            get {
                return ResourceManager.GetString("FtpSummaryFormat", resourceCulture);
            }
        }

        internal static string FtpSummaryFormGrdFtpSettingItemName {
            get {
                return ResourceManager.GetString("FtpSummaryFormGrdFtpSettingItemName", resourceCulture);
            }
        }

        internal static string FtpSummaryFormTxtResendBufferItemName {
            get {
                return ResourceManager.GetString("FtpSummaryFormTxtResendBufferItemName", resourceCulture);
            }
        }

        internal static string FtpSummaryNoneText {
            get {
                return ResourceManager.GetString("FtpSummaryNoneText", resourceCulture);
            }
        }

        /// <summary>
        /// The title format is separate from the summary format. The two are formatted
        /// independently wherever they are used.
        /// </summary>
        internal static string FtpTitleFormat {
            get {
                return ResourceManager.GetString("FtpTitleFormat", resourceCulture);
            }
        }

        internal static string FtpTransferSettingText {
            get {
                return ResourceManager.GetString("FtpTransferSettingText", resourceCulture);
            }
        }

        /// <summary>
        /// Hour choices consist of Any, 24 hour entries and None, 26 getters in total. Nothing here
        /// takes a number. For hour 7 a caller reads HourTypeHour07Text or builds the key with a
        /// two-digit pad, for example "HourTypeHour" + 7.ToString("00") + "Text".
        /// </summary>
        internal static string HourTypeAnyText {
            get {
                return ResourceManager.GetString("HourTypeAnyText", resourceCulture);
            }
        }

        /// <summary>
        /// The hour keys run from 00 to 23, always zero-padded to two digits. A key built without
        /// padding, such as HourTypeHour7Text, matches none of these.
        /// </summary>
        internal static string HourTypeHour00Text {
            get {
                return ResourceManager.GetString("HourTypeHour00Text", resourceCulture);
            }
        }

        internal static string HourTypeHour01Text {
            get {
                return ResourceManager.GetString("HourTypeHour01Text", resourceCulture);
            }
        }

        internal static string HourTypeHour02Text {
            get {
                return ResourceManager.GetString("HourTypeHour02Text", resourceCulture);
            }
        }

        internal static string HourTypeHour03Text {
            get {
                return ResourceManager.GetString("HourTypeHour03Text", resourceCulture);
            }
        }

        internal static string HourTypeHour04Text {
            get {
                return ResourceManager.GetString("HourTypeHour04Text", resourceCulture);
            }
        }

        internal static string HourTypeHour05Text {
            get {
                return ResourceManager.GetString("HourTypeHour05Text", resourceCulture);
            }
        }

        internal static string HourTypeHour06Text {
            get {
                return ResourceManager.GetString("HourTypeHour06Text", resourceCulture);
            }
        }

        internal static string HourTypeHour07Text {
            get {
                return ResourceManager.GetString("HourTypeHour07Text", resourceCulture);
            }
        }

        internal static string HourTypeHour08Text {
            get {
                return ResourceManager.GetString("HourTypeHour08Text", resourceCulture);
            }
        }

        internal static string HourTypeHour09Text {
            get {
                return ResourceManager.GetString("HourTypeHour09Text", resourceCulture);
            }
        }

        internal static string HourTypeHour10Text {
            get {
                return ResourceManager.GetString("HourTypeHour10Text", resourceCulture);
            }
        }

        internal static string HourTypeHour11Text {
            get {
                return ResourceManager.GetString("HourTypeHour11Text", resourceCulture);
            }
        }

        internal static string HourTypeHour12Text {
            get {
                return ResourceManager.GetString("HourTypeHour12Text", resourceCulture);
            }
        }

        internal static string HourTypeHour13Text {
            get {
                return ResourceManager.GetString("HourTypeHour13Text", resourceCulture);
            }
        }

        internal static string HourTypeHour14Text {
            get {
                return ResourceManager.GetString("HourTypeHour14Text", resourceCulture);
            }
        }

        internal static string HourTypeHour15Text {
            get {
                return ResourceManager.GetString("HourTypeHour15Text", resourceCulture);
            }
        }

        internal static string HourTypeHour16Text {
            get {
                return ResourceManager.GetString("HourTypeHour16Text", resourceCulture);
            }
        }

        internal static string HourTypeHour17Text {
            get {
                return ResourceManager.GetString("HourTypeHour17Text", resourceCulture);
            }
        }

        internal static string HourTypeHour18Text {
            get {
                return ResourceManager.GetString("HourTypeHour18Text", resourceCulture);
            }
        }

        internal static string HourTypeHour19Text {
            get {
                return ResourceManager.GetString("HourTypeHour19Text", resourceCulture);
            }
        }

        internal static string HourTypeHour20Text {
            get {
                return ResourceManager.GetString("HourTypeHour20Text", resourceCulture);
            }
        }

        internal static string HourTypeHour21Text {
            get {
                return ResourceManager.GetString("HourTypeHour21Text", resourceCulture);
            }
        }

        internal static string HourTypeHour22Text {
            get {
                return ResourceManager.GetString("HourTypeHour22Text", resourceCulture);
            }
        }

        /// <summary>
        /// HourTypeHour23Text is the last hour entry, and there is no Hour24. A caller mapping a
        /// value of 24 or above finds no getter here.
        /// </summary>
        internal static string HourTypeHour23Text {
            get {
                return ResourceManager.GetString("HourTypeHour23Text", resourceCulture);
            }
        }

        /// <summary>
        /// None sits apart from Any, so the two can carry different wording. Both are ordinary
        /// lookups.
        /// </summary>
        internal static string HourTypeNoneText {
            get {
                return ResourceManager.GetString("HourTypeNoneText", resourceCulture);
            }
        }

        /// <summary>
        /// This key is in upper case with underscores, unlike every other key in this class. It
        /// must stay exactly so, because the lookup matches the literal character for character.
        /// </summary>
        internal static string HSDL_UTL_TITLE {
            get {
                return ResourceManager.GetString("HSDL_UTL_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Import messages start here and run to the end of the class. They are read one at a time,
        /// and no sequence of reads is needed, even when the messages belong to steps of one
        /// import.
        /// </summary>
        internal static string ImportBrowserDescription {
            get {
                return ResourceManager.GetString("ImportBrowserDescription", resourceCulture);
            }
        }

        internal static string ImportCancelMessage {
            get {
                return ResourceManager.GetString("ImportCancelMessage", resourceCulture);
            }
        }

        internal static string ImportCompleteMessage {
            get {
                return ResourceManager.GetString("ImportCompleteMessage", resourceCulture);
            }
        }

        internal static string ImportControlCPUOverwriteMessage {
            get {
                return ResourceManager.GetString("ImportControlCPUOverwriteMessage", resourceCulture);
            }
        }

        internal static string ImportCSVTitleText {
            get {
                return ResourceManager.GetString("ImportCSVTitleText", resourceCulture);
            }
        }

        internal static string ImportFtpMaxOverMessage {
            get {
                return ResourceManager.GetString("ImportFtpMaxOverMessage", resourceCulture);
            }
        }

        internal static string ImportFtpOnlyReferMessage {
            get {
                return ResourceManager.GetString("ImportFtpOnlyReferMessage", resourceCulture);
            }
        }

        internal static string ImportManySingleSettingMessage {
            get {
                return ResourceManager.GetString("ImportManySingleSettingMessage", resourceCulture);
            }
        }

        internal static string ImportManyThreeSettingMessage {
            get {
                return ResourceManager.GetString("ImportManyThreeSettingMessage", resourceCulture);
            }
        }

        internal static string ImportNoSelectedMessage {
            get {
                return ResourceManager.GetString("ImportNoSelectedMessage", resourceCulture);
            }
        }

        internal static string ImportNoSettingText {
            get {
                return ResourceManager.GetString("ImportNoSettingText", resourceCulture);
            }
        }

        internal static string ImportNothingMessage {
            get {
                return ResourceManager.GetString("ImportNothingMessage", resourceCulture);
            }
        }

        internal static string ImportProjectDstExEventModeErrorMessage {
            get {
                return ResourceManager.GetString("ImportProjectDstExEventModeErrorMessage", resourceCulture);
            }
        }

        internal static string ImportProjectSrcExEventModeErrorMessage {
            get {
                return ResourceManager.GetString("ImportProjectSrcExEventModeErrorMessage", resourceCulture);
            }
        }

        internal static string ImportProjectSrcExEventModeExEventDisabledErrorMessage {
            get {
                return ResourceManager.GetString("ImportProjectSrcExEventModeExEventDisabledErrorMessage", resourceCulture);
            }
        }

        internal static string ImportProjectTitleText {
            get {
                return ResourceManager.GetString("ImportProjectTitleText", resourceCulture);
            }
        }

        internal static string ImportReportNumberMessage {
            get {
                return ResourceManager.GetString("ImportReportNumberMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The Dst and Src messages form a pair under separate keys. A caller picks one according
        /// to which side it is reporting on.
        /// </summary>
        internal static string ImportSameCpuMessageDst {
            get {
                return ResourceManager.GetString("ImportSameCpuMessageDst", resourceCulture);
            }
        }

        internal static string ImportSameCpuMessageSrc {
            get {
                return ResourceManager.GetString("ImportSameCpuMessageSrc", resourceCulture);
            }
        }

        internal static string ImportStartMessage {
            get {
                return ResourceManager.GetString("ImportStartMessage", resourceCulture);
            }
        }

        /// <summary>
        /// From here on, keys carry an ImportText_ prefix with underscores. The literal includes
        /// that prefix, so the resource entry must include it too.
        /// </summary>
        internal static string ImportText_AccoutnAccessAuthCheckOnQuestionMessage {
            get {
                return ResourceManager.GetString("ImportText_AccoutnAccessAuthCheckOnQuestionMessage", resourceCulture);
            }
        }

        internal static string ImportText_CancelMessage {
            get {
                return ResourceManager.GetString("ImportText_CancelMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The ImportFailed messages are one flat group of keys. Each failure reason is its own
        /// getter, with no shared template and no code attached.
        /// </summary>
        internal static string ImportText_ImportFailed_AccessCpuNotFoundMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_AccessCpuNotFoundMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_AdminUserNoneMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_AdminUserNoneMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_AdminUserOverwiteMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_AdminUserOverwiteMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_DataloggingNotFoundMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_DataloggingNotFoundMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_DifferLangMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_DifferLangMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_FtpDestNotFoundMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_FtpDestNotFoundMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Number-like parts of these keys, such as 32 and 5, are simply characters of the key.
        /// This getter does no counting or comparison against them.
        /// </summary>
        internal static string ImportText_ImportFailed_HighSpeedSamp32OverMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_HighSpeedSamp32OverMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_HighSpeedSampAndRand5OverMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_HighSpeedSampAndRand5OverMessage", resourceCulture);
            }
        }

        /// <summary>
        /// These are four NotOwnStation variants: Event, Logging, Report and ReportPresentData.
        /// Each is a separate lookup, and the caller chooses by which setting failed.
        /// </summary>
        internal static string ImportText_ImportFailed_HighSpeedSampNotOwnStationOfEventMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_HighSpeedSampNotOwnStationOfEventMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_HighSpeedSampNotOwnStationOfLoggingMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_HighSpeedSampNotOwnStationOfLoggingMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_HighSpeedSampNotOwnStationOfReportMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_HighSpeedSampNotOwnStationOfReportMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_HighSpeedSampNotOwnStationOfReportPresentDataMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_HighSpeedSampNotOwnStationOfReportPresentDataMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Layout size messages have three keys. The two Mail512 ones differ only by the Report or
        /// NotReport ending. No sizes are measured here; the numbers are parts of the key names.
        /// </summary>
        internal static string ImportText_ImportFailed_LayoutFileSize10OverMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_LayoutFileSize10OverMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_LayoutFileSizeMail512OverNotReportMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_LayoutFileSizeMail512OverNotReportMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_LayoutFileSizeMail512OverReportMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_LayoutFileSizeMail512OverReportMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The LayoutOutputData failures come in DataLogging and Report import variants, split by
        /// Index and non-Index. All are read through the same single GetString call, with no
        /// branching inside the getter.
        /// </summary>
        internal static string ImportText_ImportFailed_LayoutOutputDataIndexNotFoundDataLoggingImportMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_LayoutOutputDataIndexNotFoundDataLoggingImportMessage", resourceCulture);
            }
        }

        internal static string ImportText_ImportFailed_LayoutOutputDataIndexNotFoundReportImportMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_LayoutOutputDataIndexNotFoundReportImportMessage", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last getter in the class and behaves exactly like the rest. A new entry
        /// added here needs a matching key in the resources with the same literal.
        /// </summary>
        internal static string ImportText_ImportFailed_LayoutOutputDataNotFoundDataLoggingImportMessage {
            get {
                return ResourceManager.GetString("ImportText_ImportFailed_LayoutOutputDataNotFoundDataLoggingImportMessage", resourceCulture);
            }
        }
    }
}
