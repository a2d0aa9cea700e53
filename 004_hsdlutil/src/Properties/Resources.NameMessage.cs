/*
 * Exposes localized strings as read-only static properties of the internal Resources class, one
 * per resource key, each getter passing its key and the shared resourceCulture to
 * ResourceManager.GetString. The getters keep no state and cache nothing, so every read makes a
 * fresh call, and a change to resourceCulture shows up on the next read of any property. The key
 * given to GetString is a string literal equal to the property name, so the property name and the
 * literal can drift apart without a compile error. When the requested culture has no entry, the
 * lookup falls back through parent cultures to the neutral resources. A key missing from all of
 * them yields null instead of an exception.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Properties {
    internal partial class Resources {
        
        /// <summary>
        /// Gives the text stored under this key for resourceCulture. Because GetString falls back
        /// through parent cultures, a request for a region-specific culture such as fr-CA with no
        /// entry of its own returns the fr entry, then the neutral one. It returns null only if
        /// none of those hold the key.
        /// </summary>
        internal static string EventConditionFormTxtNoItemName {
            get {
                // The lookup uses only this literal and never the property name. Renaming the
                // property therefore leaves lookups working, but editing the literal alone makes
                // the getter return null with no compile-time or load-time error.
                return ResourceManager.GetString("EventConditionFormTxtNoItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// resourceCulture is read on every call, not once at type load. If that field is switched
        /// between two reads, for example from null (meaning the thread's CurrentUICulture) to a
        /// fixed culture, two reads of this same property can return different text.
        /// </summary>
        internal static string EventConditionFormTxtObservedValueItemName {
            get {
                return ResourceManager.GetString("EventConditionFormTxtObservedValueItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// OccurComment and the RestoreComment key further down are looked up separately. A
        /// translation can update one without touching the other, and a missing entry for one gives
        /// null there while the other still resolves.
        /// </summary>
        internal static string EventConditionFormTxtOccurCommentItemName {
            get {
                return ResourceManager.GetString("EventConditionFormTxtOccurCommentItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The result is plain text. GetString does no formatting or trimming, so any spacing or
        /// punctuation stored in the resource entry reaches the caller unchanged.
        /// </summary>
        internal static string EventConditionFormTxtOutputTypeItemName {
            get {
                return ResourceManager.GetString("EventConditionFormTxtOutputTypeItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the counterpart lookup to OccurComment. Each key is resolved on its own, so the
        /// pair can come back in different cultures if only one of them has an entry in the
        /// specific culture and the other falls back to the neutral resources.
        /// </summary>
        internal static string EventConditionFormTxtRestoreCommentItemName {
            get {
                return ResourceManager.GetString("EventConditionFormTxtRestoreCommentItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// RestoredValue and ObservedValue are independent keys. A caller that shows both side by
        /// side gets null for either one that has no entry anywhere, and should allow for that
        /// before concatenating or measuring the text.
        /// </summary>
        internal static string EventConditionFormTxtRestoredValueItemName {
            get {
                return ResourceManager.GetString("EventConditionFormTxtRestoredValueItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Gives the stored text for the size item. Nothing here parses the value, so whether it
        /// reads as a label or as a number is left entirely to the caller.
        /// </summary>
        internal static string EventConditionFormTxtSizeItemName {
            get {
                return ResourceManager.GetString("EventConditionFormTxtSizeItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the two after it share the EventCsvControl prefix but are three separate
        /// GetString calls. A culture can translate one, two or all three, and the rest fall back
        /// to the neutral text.
        /// </summary>
        internal static string EventCsvControlTxtDateFormatItemName {
            get {
                return ResourceManager.GetString("EventCsvControlTxtDateFormatItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned verbatim for the current resourceCulture. Consecutive reads cost one
        /// ResourceManager call each, so a caller using the text in a loop can read it once into a
        /// local.
        /// </summary>
        internal static string EventCsvControlTxtDateTitleItemName {
            get {
                return ResourceManager.GetString("EventCsvControlTxtDateTitleItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned as stored. If it holds sample output with placeholders, they stay
        /// unexpanded, because GetString only retrieves strings.
        /// </summary>
        internal static string EventCsvControlTxtExampleItemName {
            get {
                return ResourceManager.GetString("EventCsvControlTxtExampleItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the GrdFilterSetting key below are resolved independently. Adding another
        /// filter item name means adding both a resource entry and a property with the matching
        /// literal.
        /// </summary>
        internal static string EventFilterControlCmbCombinationItemName {
            get {
                return ResourceManager.GetString("EventFilterControlCmbCombinationItemName", resourceCulture);
            }
        }
        
        internal static string EventFilterControlGrdFilterSettingItemName {
            get {
                return ResourceManager.GetString("EventFilterControlGrdFilterSettingItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The column text comes back unformatted. If the stored entry includes composite
        /// placeholders such as {0}, the caller must fill them; shown directly, the braces appear
        /// as-is.
        /// </summary>
        internal static string EventGridColEventConditionIndexText {
            get {
                return ResourceManager.GetString("EventGridColEventConditionIndexText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the sibling of the EventConditionIndex key. Both go through the same culture and
        /// fallback chain, so a missing specific-culture entry for one can make the two columns
        /// show text from different cultures.
        /// </summary>
        internal static string EventGridColEventSettingIndexText {
            get {
                return ResourceManager.GetString("EventGridColEventSettingIndexText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four EventIntervalControl keys starting here are looked up one by one. Each unit
        /// name, including the millisecond and second labels below, must exist as its own resource
        /// entry.
        /// </summary>
        internal static string EventIntervalControlCmbIntervalTimeItemName {
            get {
                return ResourceManager.GetString("EventIntervalControlCmbIntervalTimeItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the unit item text for resourceCulture. A null result from a missing key would
        /// reach any combo box or message that uses it unless the caller checks.
        /// </summary>
        internal static string EventIntervalControlCmbIntervalTimeUnitItemName {
            get {
                return ResourceManager.GetString("EventIntervalControlCmbIntervalTimeUnitItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The millisecond and second names are distinct keys, not derived from one another.
        /// Changing the wording of one leaves the other as it was.
        /// </summary>
        internal static string EventIntervalControlTxtMilliSecondItemName {
            get {
                return ResourceManager.GetString("EventIntervalControlTxtMilliSecondItemName", resourceCulture);
            }
        }
        
        internal static string EventIntervalControlTxtSecondItemName {
            get {
                return ResourceManager.GetString("EventIntervalControlTxtSecondItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 1, 2 and 3 in these three MailDetailData keys are part of each literal, not
        /// computed. A fourth detail item therefore needs a new property and a new resource entry;
        /// no index-based lookup exists here.
        /// </summary>
        internal static string EventMailControlCmbMailDetailData1ItemName {
            get {
                return ResourceManager.GetString("EventMailControlCmbMailDetailData1ItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the second of the three numbered detail keys. Like the others it calls GetString
        /// with the shared culture on every read.
        /// </summary>
        internal static string EventMailControlCmbMailDetailData2ItemName {
            get {
                return ResourceManager.GetString("EventMailControlCmbMailDetailData2ItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the third numbered detail key. Its result depends only on its own entry, so a
        /// translation missing for it alone gives fallback or null text just here.
        /// </summary>
        internal static string EventMailControlCmbMailDetailData3ItemName {
            get {
                return ResourceManager.GetString("EventMailControlCmbMailDetailData3ItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header, footer and title are three separate keys, fetched in the order the caller reads
        /// them. No property composes them, so building a full mail text from the three is up to
        /// the caller.
        /// </summary>
        internal static string EventMailControlTxtMailFooterItemName {
            get {
                return ResourceManager.GetString("EventMailControlTxtMailFooterItemName", resourceCulture);
            }
        }
        
        internal static string EventMailControlTxtMailHeaderItemName {
            get {
                return ResourceManager.GetString("EventMailControlTxtMailHeaderItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Gives the title item text as stored. An entry that is present but empty comes back as an
        /// empty string, not null, so checks for null and for empty are different tests.
        /// </summary>
        internal static string EventMailControlTxtMailTitleItemName {
            get {
                return ResourceManager.GetString("EventMailControlTxtMailTitleItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EventSaveControl keys from here down are individual lookups sharing a prefix. Each
        /// appears again under an ExEventSaveControl key further down, and the two sets resolve
        /// independently of each other.
        /// </summary>
        internal static string EventSaveControlGrdConditionItemName {
            get {
                return ResourceManager.GetString("EventSaveControlGrdConditionItemName", resourceCulture);
            }
        }
        
        internal static string EventSaveControlTxtFileCountItemName {
            get {
                return ResourceManager.GetString("EventSaveControlTxtFileCountItemName", resourceCulture);
            }
        }
        
        internal static string EventSaveControlTxtFileNameItemName {
            get {
                return ResourceManager.GetString("EventSaveControlTxtFileNameItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The file size item name is fetched as text only. No size limit or number is derived
        /// here.
        /// </summary>
        internal static string EventSaveControlTxtFileSizeItemName {
            get {
                return ResourceManager.GetString("EventSaveControlTxtFileSizeItemName", resourceCulture);
            }
        }
        
        internal static string EventSaveControlTxtFtpItemName {
            get {
                return ResourceManager.GetString("EventSaveControlTxtFtpItemName", resourceCulture);
            }
        }
        
        internal static string EventSaveControlTxtLineSizeItemName {
            get {
                return ResourceManager.GetString("EventSaveControlTxtLineSizeItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The mail item name for the save control is looked up separately from the FTP item name
        /// above. Either one can be missing without affecting the other.
        /// </summary>
        internal static string EventSaveControlTxtMailItemName {
            get {
                return ResourceManager.GetString("EventSaveControlTxtMailItemName", resourceCulture);
            }
        }
        
        internal static string EventSaveControlTxtSaveFileExampleItemName {
            get {
                return ResourceManager.GetString("EventSaveControlTxtSaveFileExampleItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned verbatim with no substitution. If a caller passes it to string.Format and the
        /// key is missing, the null format string makes that call throw ArgumentNullException.
        /// </summary>
        internal static string EventSaveDataFileNameInitFormat {
            get {
                return ResourceManager.GetString("EventSaveDataFileNameInitFormat", resourceCulture);
            }
        }
        
        internal static string EventSettingText {
            get {
                return ResourceManager.GetString("EventSettingText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This grid key and the EventSummaryGrid keys that follow are resolved one at a time on
        /// each read. A grid that refreshes many rows calls ResourceManager once per cell read
        /// unless the caller keeps the text.
        /// </summary>
        internal static string EventSummaryControlGrdEventSummaryItemName {
            get {
                return ResourceManager.GetString("EventSummaryControlGrdEventSummaryItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString matches this key literal character for character, so the resource entry must
        /// carry exactly this spelling. Otherwise the result is null rather than the
        /// before-or-after text.
        /// </summary>
        internal static string EventSummaryGridAfterTirggerText {
            get {
                return ResourceManager.GetString("EventSummaryGridAfterTirggerText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the pair to the AfterTirgger key above. The two are not linked, so editing one
        /// entry's wording does not change the other.
        /// </summary>
        internal static string EventSummaryGridBeforeTriggerText {
            get {
                return ResourceManager.GetString("EventSummaryGridBeforeTriggerText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Binary and Csv output keys, both Date and Trigger forms, are four independent
        /// entries. Each pair must be kept in every culture that should show matching wording.
        /// </summary>
        internal static string EventSummaryGridBinaryDateOutputText {
            get {
                return ResourceManager.GetString("EventSummaryGridBinaryDateOutputText", resourceCulture);
            }
        }
        
        internal static string EventSummaryGridBinaryTriggerOutputText {
            get {
                return ResourceManager.GetString("EventSummaryGridBinaryTriggerOutputText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ComplexText and ComplexTypeText are two keys whose names differ only by Type. Each
        /// property passes its own literal, so the two lookups never alias.
        /// </summary>
        internal static string EventSummaryGridComplexText {
            get {
                return ResourceManager.GetString("EventSummaryGridComplexText", resourceCulture);
            }
        }
        
        internal static string EventSummaryGridComplexTypeText {
            get {
                return ResourceManager.GetString("EventSummaryGridComplexTypeText", resourceCulture);
            }
        }
        
        internal static string EventSummaryGridCsvDateOutputText {
            get {
                return ResourceManager.GetString("EventSummaryGridCsvDateOutputText", resourceCulture);
            }
        }
        
        internal static string EventSummaryGridCsvTriggerOutputText {
            get {
                return ResourceManager.GetString("EventSummaryGridCsvTriggerOutputText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Gives the interval type text for the summary grid. Like every getter here it reads
        /// resourceCulture at call time.
        /// </summary>
        internal static string EventSummaryGridEventIntervalTypeText {
            get {
                return ResourceManager.GetString("EventSummaryGridEventIntervalTypeText", resourceCulture);
            }
        }
        
        internal static string EventSummaryGridEventUnitTypeText {
            get {
                return ResourceManager.GetString("EventSummaryGridEventUnitTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FileAdd, FileCount, FileName and FileSize summary keys are separate reads. The
        /// ExEventSummaryGrid keys further down use their own literals and do not share entries
        /// with these.
        /// </summary>
        internal static string EventSummaryGridFileAddText {
            get {
                return ResourceManager.GetString("EventSummaryGridFileAddText", resourceCulture);
            }
        }
        
        internal static string EventSummaryGridFileCountText {
            get {
                return ResourceManager.GetString("EventSummaryGridFileCountText", resourceCulture);
            }
        }
        
        internal static string EventSummaryGridFileNameText {
            get {
                return ResourceManager.GetString("EventSummaryGridFileNameText", resourceCulture);
            }
        }
        
        internal static string EventSummaryGridFileSizeText {
            get {
                return ResourceManager.GetString("EventSummaryGridFileSizeText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FTP transfer and mail send summary texts come from two entries. A grid showing both
        /// needs both present to avoid null cells.
        /// </summary>
        internal static string EventSummaryGridFtpTransferText {
            get {
                return ResourceManager.GetString("EventSummaryGridFtpTransferText", resourceCulture);
            }
        }
        
        internal static string EventSummaryGridMailSendText {
            get {
                return ResourceManager.GetString("EventSummaryGridMailSendText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This short key and ExEventText further down are unrelated lookups despite the shared
        /// suffix. Each resolves through its own resource entry.
        /// </summary>
        internal static string EventText {
            get {
                return ResourceManager.GetString("EventText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three EventTypeComplex keys and EventTypeSimpleText each resolve on their own. Any
        /// list built from them has as many items as the caller adds; nothing here enumerates them.
        /// </summary>
        internal static string EventTypeComplexCompareText {
            get {
                return ResourceManager.GetString("EventTypeComplexCompareText", resourceCulture);
            }
        }
        
        internal static string EventTypeComplexCountText {
            get {
                return ResourceManager.GetString("EventTypeComplexCountText", resourceCulture);
            }
        }
        
        internal static string EventTypeComplexOrderText {
            get {
                return ResourceManager.GetString("EventTypeComplexOrderText", resourceCulture);
            }
        }
        
        internal static string EventTypeSimpleText {
            get {
                return ResourceManager.GetString("EventTypeSimpleText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six ExcelTemplateFileSizeCheck keys differ only in the middle of the name. Each is a
        /// distinct entry, so a message updated for one path, such as the mail report one, does not
        /// update the others.
        /// </summary>
        internal static string ExcelTemplateFileSizeCheckErrorMessage {
            get {
                return ResourceManager.GetString("ExcelTemplateFileSizeCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string ExcelTemplateFileSizeCheckLoggingErrorMessage {
            get {
                return ResourceManager.GetString("ExcelTemplateFileSizeCheckLoggingErrorMessage", resourceCulture);
            }
        }
        
        internal static string ExcelTemplateFileSizeCheckMailLoggingErrorMessage {
            get {
                return ResourceManager.GetString("ExcelTemplateFileSizeCheckMailLoggingErrorMessage", resourceCulture);
            }
        }
        
        internal static string ExcelTemplateFileSizeCheckMailReportErrorMessage {
            get {
                return ResourceManager.GetString("ExcelTemplateFileSizeCheckMailReportErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Gives the longest-named variant of the size-check message. GetString returns it
        /// unformatted, and null if no culture holds it.
        /// </summary>
        internal static string ExcelTemplateFileSizeCheckMailReportTransferErrorMessage {
            get {
                return ResourceManager.GetString("ExcelTemplateFileSizeCheckMailReportTransferErrorMessage", resourceCulture);
            }
        }
        
        internal static string ExcelTemplateFileSizeCheckReportErrorMessage {
            get {
                return ResourceManager.GetString("ExcelTemplateFileSizeCheckReportErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Groups and Points format keys are stored text. Substitution, if any, happens at the
        /// caller, and a missing key makes any string.Format call on the result throw
        /// ArgumentNullException.
        /// </summary>
        internal static string ExDeviceDataGroupsFormat {
            get {
                return ResourceManager.GetString("ExDeviceDataGroupsFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// The device end and start list texts are two lookups. A translation missing for only one
        /// falls back on its own, so the two column headers can briefly differ in culture.
        /// </summary>
        internal static string ExDeviceDataListGridDeviceEndText {
            get {
                return ResourceManager.GetString("ExDeviceDataListGridDeviceEndText", resourceCulture);
            }
        }
        
        internal static string ExDeviceDataListGridDeviceStartText {
            get {
                return ResourceManager.GetString("ExDeviceDataListGridDeviceStartText", resourceCulture);
            }
        }
        
        internal static string ExDeviceDataPointsFormat {
            get {
                return ResourceManager.GetString("ExDeviceDataPointsFormat", resourceCulture);
            }
        }
        
        internal static string ExDeviceDataUseConditionSaveFileNameText {
            get {
                return ResourceManager.GetString("ExDeviceDataUseConditionSaveFileNameText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExeTypeExe and ExeTypeNotExe are two separate entries. A caller choosing between them by
        /// a flag gets each one's own text or null, never a derived negation.
        /// </summary>
        internal static string ExeTypeExeText {
            get {
                return ResourceManager.GetString("ExeTypeExeText", resourceCulture);
            }
        }
        
        internal static string ExeTypeNotExeText {
            get {
                return ResourceManager.GetString("ExeTypeNotExeText", resourceCulture);
            }
        }
        
        internal static string ExEventCompleteControlTxtEventNameItemName {
            get {
                return ResourceManager.GetString("ExEventCompleteControlTxtEventNameItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The completed and not-completed title texts are independent keys. Switching between them
        /// is up to the caller, which reads whichever property applies.
        /// </summary>
        internal static string ExEventCompleteTitleCompletedText {
            get {
                return ResourceManager.GetString("ExEventCompleteTitleCompletedText", resourceCulture);
            }
        }
        
        internal static string ExEventCompleteTitleNotCompletedText {
            get {
                return ResourceManager.GetString("ExEventCompleteTitleNotCompletedText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Condition1 and Condition2 are numbered in the literal itself. Each numbered pair of
        /// ExEventConditionForm keys below, such as Comment1 and 2, Condition1 and 2, and DataType1
        /// and 2, works the same way.
        /// </summary>
        internal static string ExEventCondition1Text {
            get {
                return ResourceManager.GetString("ExEventCondition1Text", resourceCulture);
            }
        }
        
        internal static string ExEventCondition2Text {
            get {
                return ResourceManager.GetString("ExEventCondition2Text", resourceCulture);
            }
        }
        
        internal static string ExEventConditionControlGrdEventConditionListItemName {
            get {
                return ResourceManager.GetString("ExEventConditionControlGrdEventConditionListItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionCurrentValueDataText {
            get {
                return ResourceManager.GetString("ExEventConditionCurrentValueDataText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned with any placeholders intact. A caller filling it with
        /// string.Format must supply as many arguments as the stored entry references, or that call
        /// throws FormatException.
        /// </summary>
        internal static string ExEventConditionCurrentValueDeviceEndErrorMessageFormat {
            get {
                return ResourceManager.GetString("ExEventConditionCurrentValueDeviceEndErrorMessageFormat", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormComment1ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormComment1ItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormComment2ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormComment2ItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormCondition1ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormCondition1ItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormCondition2ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormCondition2ItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormDataType1ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormDataType1ItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormDataType2ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormDataType2ItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeviceEnd1 and DeviceEnd2, and the DeviceStart keys after them, are looked up separately
        /// for each numbered condition. Both must exist in the resources for both conditions to
        /// show labels.
        /// </summary>
        internal static string ExEventConditionFormDeviceEnd1ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormDeviceEnd1ItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormDeviceEnd2ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormDeviceEnd2ItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormDeviceStart1ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormDeviceStart1ItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormDeviceStart2ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormDeviceStart2ItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormEventNameItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormEventNameItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormTotalNameItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormTotalNameItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// TriggerValue1 and TriggerValue2 are distinct keys. Nothing here checks or converts a
        /// trigger value; only the item name text is returned.
        /// </summary>
        internal static string ExEventConditionFormTriggerValue1ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormTriggerValue1ItemName", resourceCulture);
            }
        }
        
        internal static string ExEventConditionFormTriggerValue2ItemName {
            get {
                return ResourceManager.GetString("ExEventConditionFormTriggerValue2ItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// These ExEventCsvControl keys parallel the EventCsvControl ones above but pass different
        /// literals. They can hold different text for the same culture.
        /// </summary>
        internal static string ExEventCsvControlTxtDateFormatItemName {
            get {
                return ResourceManager.GetString("ExEventCsvControlTxtDateFormatItemName", resourceCulture);
            }
        }
        
        internal static string ExEventCsvControlTxtDateTitleItemName {
            get {
                return ResourceManager.GetString("ExEventCsvControlTxtDateTitleItemName", resourceCulture);
            }
        }
        
        internal static string ExEventCsvControlTxtExampleItemName {
            get {
                return ResourceManager.GetString("ExEventCsvControlTxtExampleItemName", resourceCulture);
            }
        }
        
        internal static string ExEventCurrentValueGrdTxtSizeItemName {
            get {
                return ResourceManager.GetString("ExEventCurrentValueGrdTxtSizeItemName", resourceCulture);
            }
        }
        
        internal static string ExEventCurrentValueGridColDataTypeText {
            get {
                return ResourceManager.GetString("ExEventCurrentValueGridColDataTypeText", resourceCulture);
            }
        }
        
        internal static string ExEventCurrentValueGridColDeviceStartText {
            get {
                return ResourceManager.GetString("ExEventCurrentValueGridColDeviceStartText", resourceCulture);
            }
        }
        
        internal static string ExEventCurrentValueGridColSizeText {
            get {
                return ResourceManager.GetString("ExEventCurrentValueGridColSizeText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DataType and DeviceStart required-error formats are stored as separate entries. Each
        /// is returned verbatim, and any argument substitution is left to the caller.
        /// </summary>
        internal static string ExEventCurrentValueGridDataRequiredErrorDataTypeFormat {
            get {
                return ResourceManager.GetString("ExEventCurrentValueGridDataRequiredErrorDataTypeFormat", resourceCulture);
            }
        }
        
        internal static string ExEventCurrentValueGridDataRequiredErrorDeviceStartFormat {
            get {
                return ResourceManager.GetString("ExEventCurrentValueGridDataRequiredErrorDeviceStartFormat", resourceCulture);
            }
        }
        
        internal static string ExEventCurrentValueGridDeviceEndText {
            get {
                return ResourceManager.GetString("ExEventCurrentValueGridDeviceEndText", resourceCulture);
            }
        }
        
        internal static string ExEventCurrentValueGridDeviceStartText {
            get {
                return ResourceManager.GetString("ExEventCurrentValueGridDeviceStartText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Gives the number-check error text as stored. No check is done here; the property only
        /// supplies the message.
        /// </summary>
        internal static string ExEventDeviceValueCheckNumberErrorMessage {
            get {
                return ResourceManager.GetString("ExEventDeviceValueCheckNumberErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The off and on confirmation messages are two lookups. A caller showing one or the other
        /// reads only the matching property, so the unused entry is never fetched.
        /// </summary>
        internal static string ExEventModeOffConfirmMessage {
            get {
                return ResourceManager.GetString("ExEventModeOffConfirmMessage", resourceCulture);
            }
        }
        
        internal static string ExEventModeOnConfirmMessage {
            get {
                return ResourceManager.GetString("ExEventModeOnConfirmMessage", resourceCulture);
            }
        }
        
        internal static string ExEventOutputTypeNumberFormTxtDigitItemName {
            get {
                return ResourceManager.GetString("ExEventOutputTypeNumberFormTxtDigitItemName", resourceCulture);
            }
        }
        
        internal static string ExEventSaveControlGrdConditionItemName {
            get {
                return ResourceManager.GetString("ExEventSaveControlGrdConditionItemName", resourceCulture);
            }
        }
        
        internal static string ExEventSaveControlTxtFileCountItemName {
            get {
                return ResourceManager.GetString("ExEventSaveControlTxtFileCountItemName", resourceCulture);
            }
        }
        
        internal static string ExEventSaveControlTxtFileNameItemName {
            get {
                return ResourceManager.GetString("ExEventSaveControlTxtFileNameItemName", resourceCulture);
            }
        }
        
        internal static string ExEventSaveControlTxtFileSizeItemName {
            get {
                return ResourceManager.GetString("ExEventSaveControlTxtFileSizeItemName", resourceCulture);
            }
        }
        
        internal static string ExEventSaveControlTxtFtpItemName {
            get {
                return ResourceManager.GetString("ExEventSaveControlTxtFtpItemName", resourceCulture);
            }
        }
        
        internal static string ExEventSaveControlTxtLineSizeItemName {
            get {
                return ResourceManager.GetString("ExEventSaveControlTxtLineSizeItemName", resourceCulture);
            }
        }
        
        internal static string ExEventSaveControlTxtSaveFileExampleItemName {
            get {
                return ResourceManager.GetString("ExEventSaveControlTxtSaveFileExampleItemName", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is stored text for the extended event file name. A caller substituting into it with
        /// string.Format gets ArgumentNullException if the key is missing, because the format
        /// string would then be null.
        /// </summary>
        internal static string ExEventSaveDataFileNameInitFormat {
            get {
                return ResourceManager.GetString("ExEventSaveDataFileNameInitFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// The editing error message comes back as whatever the resolved culture holds, with no
        /// formatting applied.
        /// </summary>
        internal static string ExEventSettingEditingErrorMessage {
            get {
                return ResourceManager.GetString("ExEventSettingEditingErrorMessage", resourceCulture);
            }
        }
        
        internal static string ExEventSettingText {
            get {
                return ResourceManager.GetString("ExEventSettingText", resourceCulture);
            }
        }
        
        internal static string ExEventSummaryControlGrdEventSummaryItemName {
            get {
                return ResourceManager.GetString("ExEventSummaryControlGrdEventSummaryItemName", resourceCulture);
            }
        }
        
        internal static string ExEventSummaryGridEventUnitTypeText {
            get {
                return ResourceManager.GetString("ExEventSummaryGridEventUnitTypeText", resourceCulture);
            }
        }
        
        internal static string ExEventSummaryGridFileAddText {
            get {
                return ResourceManager.GetString("ExEventSummaryGridFileAddText", resourceCulture);
            }
        }
        
        internal static string ExEventSummaryGridFileCountText {
            get {
                return ResourceManager.GetString("ExEventSummaryGridFileCountText", resourceCulture);
            }
        }
        
        internal static string ExEventSummaryGridFileNameText {
            get {
                return ResourceManager.GetString("ExEventSummaryGridFileNameText", resourceCulture);
            }
        }
        
        internal static string ExEventSummaryGridFileSizeText {
            get {
                return ResourceManager.GetString("ExEventSummaryGridFileSizeText", resourceCulture);
            }
        }
        
        internal static string ExEventSummaryGridFtpTransferText {
            get {
                return ResourceManager.GetString("ExEventSummaryGridFtpTransferText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The name column text for the extended summary grid is its own key, separate from every
        /// EventSummaryGrid key above.
        /// </summary>
        internal static string ExEventSummaryGridNameColText {
            get {
                return ResourceManager.GetString("ExEventSummaryGridNameColText", resourceCulture);
            }
        }
        
        internal static string ExEventText {
            get {
                return ResourceManager.GetString("ExEventText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The export keys from here through ExportMaintenanceDescription are independent reads of
        /// resourceCulture. Each can be localized or left to fall back to the neutral text on its
        /// own.
        /// </summary>
        internal static string ExportBrowserDescription {
            get {
                return ResourceManager.GetString("ExportBrowserDescription", resourceCulture);
            }
        }
        
        internal static string ExportCompleteMessage {
            get {
                return ResourceManager.GetString("ExportCompleteMessage", resourceCulture);
            }
        }
        
        internal static string ExportCsvAbortMessage {
            get {
                return ResourceManager.GetString("ExportCsvAbortMessage", resourceCulture);
            }
        }
        
        internal static string ExportCsvFailedMessage {
            get {
                return ResourceManager.GetString("ExportCsvFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both folder-state messages, file-exists and folder-not-exist, are stored text. The
        /// condition that picks one is outside these getters; they only return the entry.
        /// </summary>
        internal static string ExportFolderFileExistMessage {
            get {
                return ResourceManager.GetString("ExportFolderFileExistMessage", resourceCulture);
            }
        }
        
        internal static string ExportFolderNotExistMessage {
            get {
                return ResourceManager.GetString("ExportFolderNotExistMessage", resourceCulture);
            }
        }
        
        internal static string ExportMaintenanceDescription {
            get {
                return ResourceManager.GetString("ExportMaintenanceDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FailTo keys from here through FailToVersionErrorCommonConfigFileMessage each fetch
        /// one message. Every read calls GetString again, so a caller logging the same failure
        /// repeatedly performs one lookup per read.
        /// </summary>
        internal static string FailToBrowseFileMessage {
            get {
                return ResourceManager.GetString("FailToBrowseFileMessage", resourceCulture);
            }
        }
        
        internal static string FailToClearErrorHistoryMessage {
            get {
                return ResourceManager.GetString("FailToClearErrorHistoryMessage", resourceCulture);
            }
        }
        
        internal static string FailToClearErrorLogFileMessage {
            get {
                return ResourceManager.GetString("FailToClearErrorLogFileMessage", resourceCulture);
            }
        }
        
        internal static string FailToClearNowErrorMessage {
            get {
                return ResourceManager.GetString("FailToClearNowErrorMessage", resourceCulture);
            }
        }
        
        internal static string FailToClearRecipeExecutionHistoryFileMessage {
            get {
                return ResourceManager.GetString("FailToClearRecipeExecutionHistoryFileMessage", resourceCulture);
            }
        }
        
        internal static string FailToClearUnitMessage {
            get {
                return ResourceManager.GetString("FailToClearUnitMessage", resourceCulture);
            }
        }
        
        internal static string FailToConfirmUnitMessage {
            get {
                return ResourceManager.GetString("FailToConfirmUnitMessage", resourceCulture);
            }
        }
        
        internal static string FailToDeleteFileMessage {
            get {
                return ResourceManager.GetString("FailToDeleteFileMessage", resourceCulture);
            }
        }
        
        internal static string FailToDownloadFileMessage {
            get {
                return ResourceManager.GetString("FailToDownloadFileMessage", resourceCulture);
            }
        }
        
        internal static string FailToFormatCfMessage {
            get {
                return ResourceManager.GetString("FailToFormatCfMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FTP and mail resending-buffer-clear messages are separate entries. One can be
        /// updated without the other.
        /// </summary>
        internal static string FailToFTPResendingBufferClearMessage {
            get {
                return ResourceManager.GetString("FailToFTPResendingBufferClearMessage", resourceCulture);
            }
        }
        
        internal static string FailToGetDirectoryInfoMessage {
            get {
                return ResourceManager.GetString("FailToGetDirectoryInfoMessage", resourceCulture);
            }
        }
        
        internal static string FailToMailResendingBufferClearMessage {
            get {
                return ResourceManager.GetString("FailToMailResendingBufferClearMessage", resourceCulture);
            }
        }
        
        internal static string FailToOnlineReadMessage {
            get {
                return ResourceManager.GetString("FailToOnlineReadMessage", resourceCulture);
            }
        }
        
        internal static string FailToOnlineWriteMessage {
            get {
                return ResourceManager.GetString("FailToOnlineWriteMessage", resourceCulture);
            }
        }
        
        internal static string FailToPingTestMessage {
            get {
                return ResourceManager.GetString("FailToPingTestMessage", resourceCulture);
            }
        }
        
        internal static string FailToReadCommonConfigFileMessage {
            get {
                return ResourceManager.GetString("FailToReadCommonConfigFileMessage", resourceCulture);
            }
        }
        
        internal static string FailToSendFileMessage {
            get {
                return ResourceManager.GetString("FailToSendFileMessage", resourceCulture);
            }
        }
        
        internal static string FailToSendMailMessage {
            get {
                return ResourceManager.GetString("FailToSendMailMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString matches the literal exactly, so the resource entry must carry this same
        /// spelling of Serch for the text to resolve instead of returning null.
        /// </summary>
        internal static string FailToSerchUnitMessage {
            get {
                return ResourceManager.GetString("FailToSerchUnitMessage", resourceCulture);
            }
        }
        
        internal static string FailToShowErrorLogFileMessage {
            get {
                return ResourceManager.GetString("FailToShowErrorLogFileMessage", resourceCulture);
            }
        }
        
        internal static string FailToShowRecipeExecutionHistoryFileMessage {
            get {
                return ResourceManager.GetString("FailToShowRecipeExecutionHistoryFileMessage", resourceCulture);
            }
        }
        
        internal static string FailToStartBrowseMessage {
            get {
                return ResourceManager.GetString("FailToStartBrowseMessage", resourceCulture);
            }
        }
        
        internal static string FailToStartCfMessage {
            get {
                return ResourceManager.GetString("FailToStartCfMessage", resourceCulture);
            }
        }
        
        internal static string FailToStartDiagnosisMessage {
            get {
                return ResourceManager.GetString("FailToStartDiagnosisMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Start and Stop message keys for Event, Logging, Report, Unit and Cf are paired only
        /// by name. Each key is looked up on its own, and a missing stop message does not affect
        /// its start counterpart.
        /// </summary>
        internal static string FailToStartEventMessage {
            get {
                return ResourceManager.GetString("FailToStartEventMessage", resourceCulture);
            }
        }
        
        internal static string FailToStartLoggingMessage {
            get {
                return ResourceManager.GetString("FailToStartLoggingMessage", resourceCulture);
            }
        }
        
        internal static string FailToStartRecipeExecOpeMessage {
            get {
                return ResourceManager.GetString("FailToStartRecipeExecOpeMessage", resourceCulture);
            }
        }
        
        internal static string FailToStartReportMessage {
            get {
                return ResourceManager.GetString("FailToStartReportMessage", resourceCulture);
            }
        }
        
        internal static string FailToStartUnitMessage {
            get {
                return ResourceManager.GetString("FailToStartUnitMessage", resourceCulture);
            }
        }
        
        internal static string FailToStopCfMessage {
            get {
                return ResourceManager.GetString("FailToStopCfMessage", resourceCulture);
            }
        }
        
        internal static string FailToStopEventMessage {
            get {
                return ResourceManager.GetString("FailToStopEventMessage", resourceCulture);
            }
        }
        
        internal static string FailToStopLoggingMessage {
            get {
                return ResourceManager.GetString("FailToStopLoggingMessage", resourceCulture);
            }
        }
        
        internal static string FailToStopReportMessage {
            get {
                return ResourceManager.GetString("FailToStopReportMessage", resourceCulture);
            }
        }
        
        internal static string FailToStopUnitMessage {
            get {
                return ResourceManager.GetString("FailToStopUnitMessage", resourceCulture);
            }
        }
        
        internal static string FailToTestConnectMessage {
            get {
                return ResourceManager.GetString("FailToTestConnectMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Trig logging and Trig report messages are two more independent entries. Both pass
        /// the shared resourceCulture and take the same fallback path as every other getter here.
        /// </summary>
        internal static string FailToTrigLoggingMessage {
            get {
                return ResourceManager.GetString("FailToTrigLoggingMessage", resourceCulture);
            }
        }
        
        internal static string FailToTrigReportMessage {
            get {
                return ResourceManager.GetString("FailToTrigReportMessage", resourceCulture);
            }
        }
        
        internal static string FailToUpdateUnitMessage {
            get {
                return ResourceManager.GetString("FailToUpdateUnitMessage", resourceCulture);
            }
        }
        
        internal static string FailToUploadFileMessage {
            get {
                return ResourceManager.GetString("FailToUploadFileMessage", resourceCulture);
            }
        }
        
        internal static string FailToVersionErrorCommonConfigFileMessage {
            get {
                return ResourceManager.GetString("FailToVersionErrorCommonConfigFileMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Feb check error keys, with and without Trg, are distinct lookups returning stored
        /// text. Any date check they describe happens at the caller.
        /// </summary>
        internal static string FebCheckErrorMessage {
            get {
                return ResourceManager.GetString("FebCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string FebCheckTrgErrorMessage {
            get {
                return ResourceManager.GetString("FebCheckTrgErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the path string comes from resources, its value can vary with resourceCulture. A
        /// caller passing a null result, from a missing key, to Path.Combine gets
        /// ArgumentNullException.
        /// </summary>
        internal static string FileBrowseCfRootPath {
            get {
                return ResourceManager.GetString("FileBrowseCfRootPath", resourceCulture);
            }
        }
        
        /// <summary>
        /// If a caller passes this to DateTime.ToString, a null or empty result falls back to the
        /// general G pattern instead of throwing. A wrong entry therefore shows a different date
        /// layout with no error.
        /// </summary>
        internal static string FileBrowseDateTimeFormat {
            get {
                return ResourceManager.GetString("FileBrowseDateTimeFormat", resourceCulture);
            }
        }
        
        internal static string FileBrowseDeleteConfirmMessage {
            get {
                return ResourceManager.GetString("FileBrowseDeleteConfirmMessage", resourceCulture);
            }
        }
        
        internal static string FileBrowseDeleteSelectNoFileMessage {
            get {
                return ResourceManager.GetString("FileBrowseDeleteSelectNoFileMessage", resourceCulture);
            }
        }
        
        internal static string FileBrowseFileNameErrorMessage {
            get {
                return ResourceManager.GetString("FileBrowseFileNameErrorMessage", resourceCulture);
            }
        }
        
        internal static string FileBrowseFilePathLengthOverErrorMeasureMessage {
            get {
                return ResourceManager.GetString("FileBrowseFilePathLengthOverErrorMeasureMessage", resourceCulture);
            }
        }
        
        internal static string FileBrowseFilePathLengthOverErrorMessage {
            get {
                return ResourceManager.GetString("FileBrowseFilePathLengthOverErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The minimum width comes back as a string, so numeric use needs parsing. An entry of 80
        /// gives 80 from int.Parse, while a null result from a missing key makes int.Parse throw
        /// ArgumentNullException and makes int.TryParse return false with 0.
        /// </summary>
        internal static string FileBrowseFormListViewDateColWidthMin {
            get {
                return ResourceManager.GetString("FileBrowseFormListViewDateColWidthMin", resourceCulture);
            }
        }
    }
}
