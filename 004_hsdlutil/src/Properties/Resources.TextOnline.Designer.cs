namespace GalleRex.QD81DL96.HSDLUtil.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Resources
    {
        internal static string MinuteTypeMinute19Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute19Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute20Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute20Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute21Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute21Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute22Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute22Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute23Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute23Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute24Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute24Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute25Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute25Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute26Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute26Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute27Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute27Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute28Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute28Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute29Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute29Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute30Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute30Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute31Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute31Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute32Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute32Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute33Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute33Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute34Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute34Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute35Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute35Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute36Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute36Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute37Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute37Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute38Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute38Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute39Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute39Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute40Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute40Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute41Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute41Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute42Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute42Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute43Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute43Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute44Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute44Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute45Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute45Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute46Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute46Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute47Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute47Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute48Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute48Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute49Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute49Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute50Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute50Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute51Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute51Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute52Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute52Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute53Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute53Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute54Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute54Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute55Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute55Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute56Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute56Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute57Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute57Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute58Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute58Text", resourceCulture);
            }
        }

        internal static string MinuteTypeMinute59Text {
            get {
                return ResourceManager.GetString("MinuteTypeMinute59Text", resourceCulture);
            }
        }

        internal static string MinuteTypeNoneText {
            get {
                return ResourceManager.GetString("MinuteTypeNoneText", resourceCulture);
            }
        }

        internal static string ModuleModeExEventText {
            get {
                return ResourceManager.GetString("ModuleModeExEventText", resourceCulture);
            }
        }

        internal static string ModuleModeNormalText {
            get {
                return ResourceManager.GetString("ModuleModeNormalText", resourceCulture);
            }
        }

        internal static string MonthTypeAnyText {
            get {
                return ResourceManager.GetString("MonthTypeAnyText", resourceCulture);
            }
        }

        internal static string MonthTypeAprilText {
            get {
                return ResourceManager.GetString("MonthTypeAprilText", resourceCulture);
            }
        }

        internal static string MonthTypeAugustText {
            get {
                return ResourceManager.GetString("MonthTypeAugustText", resourceCulture);
            }
        }

        internal static string MonthTypeDecemberText {
            get {
                return ResourceManager.GetString("MonthTypeDecemberText", resourceCulture);
            }
        }

        internal static string MonthTypeFebruaryText {
            get {
                return ResourceManager.GetString("MonthTypeFebruaryText", resourceCulture);
            }
        }

        internal static string MonthTypeJanuaryText {
            get {
                return ResourceManager.GetString("MonthTypeJanuaryText", resourceCulture);
            }
        }

        internal static string MonthTypeJulyText {
            get {
                return ResourceManager.GetString("MonthTypeJulyText", resourceCulture);
            }
        }

        internal static string MonthTypeJuneText {
            get {
                return ResourceManager.GetString("MonthTypeJuneText", resourceCulture);
            }
        }

        internal static string MonthTypeMarchText {
            get {
                return ResourceManager.GetString("MonthTypeMarchText", resourceCulture);
            }
        }

        internal static string MonthTypeMayText {
            get {
                return ResourceManager.GetString("MonthTypeMayText", resourceCulture);
            }
        }

        internal static string MonthTypeNoneText {
            get {
                return ResourceManager.GetString("MonthTypeNoneText", resourceCulture);
            }
        }

        internal static string MonthTypeNovemberText {
            get {
                return ResourceManager.GetString("MonthTypeNovemberText", resourceCulture);
            }
        }

        internal static string MonthTypeOctoberText {
            get {
                return ResourceManager.GetString("MonthTypeOctoberText", resourceCulture);
            }
        }

        internal static string MonthTypeSeptemberText {
            get {
                return ResourceManager.GetString("MonthTypeSeptemberText", resourceCulture);
            }
        }

        internal static string MultiCpuTypeFirstText {
            get {
                return ResourceManager.GetString("MultiCpuTypeFirstText", resourceCulture);
            }
        }

        internal static string MultiCpuTypeFourthText {
            get {
                return ResourceManager.GetString("MultiCpuTypeFourthText", resourceCulture);
            }
        }

        internal static string MultiCpuTypeNoneText {
            get {
                return ResourceManager.GetString("MultiCpuTypeNoneText", resourceCulture);
            }
        }

        internal static string MultiCpuTypeNoSpecifyText {
            get {
                return ResourceManager.GetString("MultiCpuTypeNoSpecifyText", resourceCulture);
            }
        }

        internal static string MultiCpuTypeSecondText {
            get {
                return ResourceManager.GetString("MultiCpuTypeSecondText", resourceCulture);
            }
        }

        internal static string MultiCpuTypeThirdText {
            get {
                return ResourceManager.GetString("MultiCpuTypeThirdText", resourceCulture);
            }
        }

        internal static string NetworkNoText {
            get {
                return ResourceManager.GetString("NetworkNoText", resourceCulture);
            }
        }

        internal static string NetworkSettingText {
            get {
                return ResourceManager.GetString("NetworkSettingText", resourceCulture);
            }
        }

        internal static string NoCommonConfigFileMessage {
            get {
                return ResourceManager.GetString("NoCommonConfigFileMessage", resourceCulture);
            }
        }

        internal static string NoCompareResultListMessage {
            get {
                return ResourceManager.GetString("NoCompareResultListMessage", resourceCulture);
            }
        }

        internal static string NoExcelMessage {
            get {
                return ResourceManager.GetString("NoExcelMessage", resourceCulture);
            }
        }

        internal static string NoInputTextErrorMessage {
            get {
                return ResourceManager.GetString("NoInputTextErrorMessage", resourceCulture);
            }
        }

        internal static string NoMacroMessage {
            get {
                return ResourceManager.GetString("NoMacroMessage", resourceCulture);
            }
        }

        internal static string NowClearingErrorHistoryMessage {
            get {
                return ResourceManager.GetString("NowClearingErrorHistoryMessage", resourceCulture);
            }
        }

        internal static string NowClearingNowErrorMessage {
            get {
                return ResourceManager.GetString("NowClearingNowErrorMessage", resourceCulture);
            }
        }

        internal static string NowCommunicationTestPleaseWaitAccessCpuSettingMessage {
            get {
                return ResourceManager.GetString("NowCommunicationTestPleaseWaitAccessCpuSettingMessage", resourceCulture);
            }
        }

        internal static string NowConnectingPleaseUnitSearchMessage {
            get {
                return ResourceManager.GetString("NowConnectingPleaseUnitSearchMessage", resourceCulture);
            }
        }

        internal static string NowConnectingPleaseWaitFileBrowserMessage {
            get {
                return ResourceManager.GetString("NowConnectingPleaseWaitFileBrowserMessage", resourceCulture);
            }
        }

        internal static string NowConnectingPleaseWaitOnlineDiagnosisMessage {
            get {
                return ResourceManager.GetString("NowConnectingPleaseWaitOnlineDiagnosisMessage", resourceCulture);
            }
        }

        internal static string NowConnectTestPleaseConnectSettingMessage {
            get {
                return ResourceManager.GetString("NowConnectTestPleaseConnectSettingMessage", resourceCulture);
            }
        }

        internal static string NowDeletingFilesPleaseWaitMessage {
            get {
                return ResourceManager.GetString("NowDeletingFilesPleaseWaitMessage", resourceCulture);
            }
        }

        internal static string NowErrorLogFileClearPleaseOnlineDiagnosisErrorHistoryMessage {
            get {
                return ResourceManager.GetString("NowErrorLogFileClearPleaseOnlineDiagnosisErrorHistoryMessage", resourceCulture);
            }
        }

        internal static string NowFiltTransferTestPleaseWaitFTPSettingMessage {
            get {
                return ResourceManager.GetString("NowFiltTransferTestPleaseWaitFTPSettingMessage", resourceCulture);
            }
        }

        internal static string NowFormattingCfMessage {
            get {
                return ResourceManager.GetString("NowFormattingCfMessage", resourceCulture);
            }
        }

        internal static string NowGettingFileListPleaseWaitMessage {
            get {
                return ResourceManager.GetString("NowGettingFileListPleaseWaitMessage", resourceCulture);
            }
        }

        internal static string NowLogFileClearPleaseRecipeExecutionHistoryMessage {
            get {
                return ResourceManager.GetString("NowLogFileClearPleaseRecipeExecutionHistoryMessage", resourceCulture);
            }
        }

        internal static string NowMailSendTestPleaseWaitMailSettingMessage {
            get {
                return ResourceManager.GetString("NowMailSendTestPleaseWaitMailSettingMessage", resourceCulture);
            }
        }

        internal static string NowOperatingRecipePleaseWaitMessage {
            get {
                return ResourceManager.GetString("NowOperatingRecipePleaseWaitMessage", resourceCulture);
            }
        }

        internal static string NowStartingCfMessage {
            get {
                return ResourceManager.GetString("NowStartingCfMessage", resourceCulture);
            }
        }

        internal static string NowStartingUnitMessage {
            get {
                return ResourceManager.GetString("NowStartingUnitMessage", resourceCulture);
            }
        }

        internal static string NowStoppingCfMessage {
            get {
                return ResourceManager.GetString("NowStoppingCfMessage", resourceCulture);
            }
        }

        internal static string NowStoppingUnitMessage {
            get {
                return ResourceManager.GetString("NowStoppingUnitMessage", resourceCulture);
            }
        }

        internal static string NowUnitConfirmingPleaseUnitSearchMessage {
            get {
                return ResourceManager.GetString("NowUnitConfirmingPleaseUnitSearchMessage", resourceCulture);
            }
        }

        internal static string NowUpdataPleaseOnlineDiagnosisErrorHistoryMessage {
            get {
                return ResourceManager.GetString("NowUpdataPleaseOnlineDiagnosisErrorHistoryMessage", resourceCulture);
            }
        }

        internal static string NowUpdataPleaseRecipeExecutionHistoryMessage {
            get {
                return ResourceManager.GetString("NowUpdataPleaseRecipeExecutionHistoryMessage", resourceCulture);
            }
        }

        internal static string NowUpdatingUnitMessage {
            get {
                return ResourceManager.GetString("NowUpdatingUnitMessage", resourceCulture);
            }
        }

        internal static string NowUpdatingUnitPleaseWaitMessage {
            get {
                return ResourceManager.GetString("NowUpdatingUnitPleaseWaitMessage", resourceCulture);
            }
        }

        internal static string NumberBinaryOutputTypeBcd16Text {
            get {
                return ResourceManager.GetString("NumberBinaryOutputTypeBcd16Text", resourceCulture);
            }
        }

        internal static string NumberBinaryOutputTypeBcd32Text {
            get {
                return ResourceManager.GetString("NumberBinaryOutputTypeBcd32Text", resourceCulture);
            }
        }

        internal static string NumberBinaryOutputTypeDIntText {
            get {
                return ResourceManager.GetString("NumberBinaryOutputTypeDIntText", resourceCulture);
            }
        }

        internal static string NumberBinaryOutputTypeDRealText {
            get {
                return ResourceManager.GetString("NumberBinaryOutputTypeDRealText", resourceCulture);
            }
        }

        internal static string NumberBinaryOutputTypeDWordText {
            get {
                return ResourceManager.GetString("NumberBinaryOutputTypeDWordText", resourceCulture);
            }
        }

        internal static string NumberBinaryOutputTypeIntText {
            get {
                return ResourceManager.GetString("NumberBinaryOutputTypeIntText", resourceCulture);
            }
        }

        internal static string NumberBinaryOutputTypeRealText {
            get {
                return ResourceManager.GetString("NumberBinaryOutputTypeRealText", resourceCulture);
            }
        }

        internal static string NumberBinaryOutputTypeWordText {
            get {
                return ResourceManager.GetString("NumberBinaryOutputTypeWordText", resourceCulture);
            }
        }

        internal static string NumberCheckErrorMessage {
            get {
                return ResourceManager.GetString("NumberCheckErrorMessage", resourceCulture);
            }
        }

        internal static string NumberCheckErrorMessageFormat {
            get {
                return ResourceManager.GetString("NumberCheckErrorMessageFormat", resourceCulture);
            }
        }

        internal static string OccurrenceCommentInitText {
            get {
                return ResourceManager.GetString("OccurrenceCommentInitText", resourceCulture);
            }
        }

        internal static string OnlineCancelMessage {
            get {
                return ResourceManager.GetString("OnlineCancelMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisBinExtension {
            get {
                return ResourceManager.GetString("OnlineDiagnosisBinExtension", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisCfErrorText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisCfErrorText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisCFFormatConfirmMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisCFFormatConfirmMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisCfFormatText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisCfFormatText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisCfNgText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisCfNgText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisCfNoneText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisCfNoneText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisCfOkText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisCfOkText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisCfPrepareText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisCfPrepareText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisCFStopConfirmMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisCFStopConfirmMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisContinuationErrorText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisContinuationErrorText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisControlNoSelectMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisControlNoSelectMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisControlNoSettingMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisControlNoSettingMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisCsvExtension {
            get {
                return ResourceManager.GetString("OnlineDiagnosisCsvExtension", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisDateFormat {
            get {
                return ResourceManager.GetString("OnlineDiagnosisDateFormat", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisErrorlogFilePath {
            get {
                return ResourceManager.GetString("OnlineDiagnosisErrorlogFilePath", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisErrorlogOldFilePath {
            get {
                return ResourceManager.GetString("OnlineDiagnosisErrorlogOldFilePath", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisEventFilePath {
            get {
                return ResourceManager.GetString("OnlineDiagnosisEventFilePath", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisExecuteNgMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisExecuteNgMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisExecuteOkMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisExecuteOkMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisExEventAverageSamplingText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisExEventAverageSamplingText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisExEventErrorCodeText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisExEventErrorCodeText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisExEventMaxEventText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisExEventMaxEventText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisExEventMaxSamplingText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisExEventMaxSamplingText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisExEventNewSaveFileNumberText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisExEventNewSaveFileNumberText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisExEventOldSaveFileNumberText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisExEventOldSaveFileNumberText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisExEventTotalEventCountText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisExEventTotalEventCountText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisExEventTotalEventRecordText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisExEventTotalEventRecordText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFormExEventChangeSize {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFormExEventChangeSize", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFTPBufferClearWaitMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFTPBufferClearWaitMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFTPResendClearConfirmMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFTPResendClearConfirmMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFTPResendClearFormattingMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFTPResendClearFormattingMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFTPResendClearMountingMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFTPResendClearMountingMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFTPResendClearNoFreeMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFTPResendClearNoFreeMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFTPResendClearNoPowerMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFTPResendClearNoPowerMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFTPResendClearOKMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFTPResendClearOKMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFTPResendClearUnFormatMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFTPResendClearUnFormatMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFTPResendClearUnMountMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFTPResendClearUnMountMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisFTPResendClearUnSupportMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisFTPResendClearUnSupportMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisGetErrorText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisGetErrorText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisInitialText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisInitialText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisLoggingFilePath {
            get {
                return ResourceManager.GetString("OnlineDiagnosisLoggingFilePath", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisMailBufferClearWaitMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisMailBufferClearWaitMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosismailResendClearConfirmMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosismailResendClearConfirmMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisMailResendClearFormattingMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisMailResendClearFormattingMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisMailResendClearMountingMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisMailResendClearMountingMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisMailResendClearNoFreeMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisMailResendClearNoFreeMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisMailResendClearNoPowerMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisMailResendClearNoPowerMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisMailResendClearOKMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisMailResendClearOKMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisMailResendClearUnFormatMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisMailResendClearUnFormatMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisMailResendClearUnMountMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisMailResendClearUnMountMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisMailResendClearUnSupportMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisMailResendClearUnSupportMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisNgText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisNgText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisNoErrorText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisNoErrorText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisOkText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisOkText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisPingTestExeUnSupportMessage {
            get {
                return ResourceManager.GetString("OnlineDiagnosisPingTestExeUnSupportMessage", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisReportFilePath {
            get {
                return ResourceManager.GetString("OnlineDiagnosisReportFilePath", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisRunText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisRunText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisStatusCommErrorText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisStatusCommErrorText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisStatusCommNowText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisStatusCommNowText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisStatusCommSuccessText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisStatusCommSuccessText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisStatusGetText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisStatusGetText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisStopErrorText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisStopErrorText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisStoppingText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisStoppingText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisStopProcessingText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisStopProcessingText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisStopText {
            get {
                return ResourceManager.GetString("OnlineDiagnosisStopText", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisTimeFormat {
            get {
                return ResourceManager.GetString("OnlineDiagnosisTimeFormat", resourceCulture);
            }
        }

        internal static string OnlineDiagnosisXlsExtension {
            get {
                return ResourceManager.GetString("OnlineDiagnosisXlsExtension", resourceCulture);
            }
        }

        internal static string OnlineModelNameErrorMessage {
            get {
                return ResourceManager.GetString("OnlineModelNameErrorMessage", resourceCulture);
            }
        }

        internal static string OnlineReadExEventModeErrorMessage {
            get {
                return ResourceManager.GetString("OnlineReadExEventModeErrorMessage", resourceCulture);
            }
        }

        internal static string OnlineReadFailedForCorrupted {
            get {
                return ResourceManager.GetString("OnlineReadFailedForCorrupted", resourceCulture);
            }
        }

        internal static string OnlineReadFailedForVersionError {
            get {
                return ResourceManager.GetString("OnlineReadFailedForVersionError", resourceCulture);
            }
        }

        internal static string OnlineReadFalseMessage {
            get {
                return ResourceManager.GetString("OnlineReadFalseMessage", resourceCulture);
            }
        }

        internal static string OnlineReadLoggingDirectoryName {
            get {
                return ResourceManager.GetString("OnlineReadLoggingDirectoryName", resourceCulture);
            }
        }

        internal static string OnlineReadNoExcelMessage {
            get {
                return ResourceManager.GetString("OnlineReadNoExcelMessage", resourceCulture);
            }
        }

        internal static string OnlineReadNoMacroMessage {
            get {
                return ResourceManager.GetString("OnlineReadNoMacroMessage", resourceCulture);
            }
        }

        internal static string OnlineReadProgressConnectingText {
            get {
                return ResourceManager.GetString("OnlineReadProgressConnectingText", resourceCulture);
            }
        }

        internal static string OnlineReadProgressNowCommunicationText {
            get {
                return ResourceManager.GetString("OnlineReadProgressNowCommunicationText", resourceCulture);
            }
        }
    }
}
