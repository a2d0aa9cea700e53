namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Properties {
    /// <summary>
    /// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        /// このクラスによって使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.QD81DL96.HSDLFileCnvUtil.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// 現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AppExitConfirmMessage {
            get {
                return ResourceManager.GetString("AppExitConfirmMessage", resourceCulture);
            }
        }
        
        internal static string AppMemoryErrorMessage {
            get {
                return ResourceManager.GetString("AppMemoryErrorMessage", resourceCulture);
            }
        }
        
        internal static string AppStartMemoryErrorMessage {
            get {
                return ResourceManager.GetString("AppStartMemoryErrorMessage", resourceCulture);
            }
        }
        
        internal static string BinaryOutputFormatText {
            get {
                return ResourceManager.GetString("BinaryOutputFormatText", resourceCulture);
            }
        }
        
        internal static string BitCsvOffText {
            get {
                return ResourceManager.GetString("BitCsvOffText", resourceCulture);
            }
        }
        
        internal static string BitCsvOnText {
            get {
                return ResourceManager.GetString("BitCsvOnText", resourceCulture);
            }
        }
        
        internal static string CnvListGridInputFileColText {
            get {
                return ResourceManager.GetString("CnvListGridInputFileColText", resourceCulture);
            }
        }
        
        internal static string CnvListGridNumberColText {
            get {
                return ResourceManager.GetString("CnvListGridNumberColText", resourceCulture);
            }
        }
        
        internal static string CnvListGridOutputFileColText {
            get {
                return ResourceManager.GetString("CnvListGridOutputFileColText", resourceCulture);
            }
        }

        internal static string CsvOutputFormatText {
            get {
                return ResourceManager.GetString("CsvOutputFormatText", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonAbortText {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonAbortText", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonAreaRightInterval {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonAreaRightInterval", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonAreaRightIntervalVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonAreaRightIntervalVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonAreaUnderInterval {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonAreaUnderInterval", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonAreaUnderIntervalVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonAreaUnderIntervalVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonCancelText {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonCancelText", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonHeight {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonHeight", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonHeightVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonHeightVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonIgnoreText {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonIgnoreText", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonInterval {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonInterval", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonIntervalVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonIntervalVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonNoneText {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonNoneText", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonNoText {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonNoText", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonOKText {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonOKText", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonRetryText {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonRetryText", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonWidth {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonWidth", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonWidthVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonWidthVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxButtonYesText {
            get {
                return ResourceManager.GetString("CustomMessageBoxButtonYesText", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxClientHeightMin {
            get {
                return ResourceManager.GetString("CustomMessageBoxClientHeightMin", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxClientHeightMinVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxClientHeightMinVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxClientWidthMin {
            get {
                return ResourceManager.GetString("CustomMessageBoxClientWidthMin", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxClientWidthMinVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxClientWidthMinVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxIconAreaLeft {
            get {
                return ResourceManager.GetString("CustomMessageBoxIconAreaLeft", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxIconAreaLeftVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxIconAreaLeftVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxIconAreaTop {
            get {
                return ResourceManager.GetString("CustomMessageBoxIconAreaTop", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxIconAreaTopVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxIconAreaTopVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxLabelAreaLeft {
            get {
                return ResourceManager.GetString("CustomMessageBoxLabelAreaLeft", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxLabelAreaLeftVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxLabelAreaLeftVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxLabelAreaRightInterval {
            get {
                return ResourceManager.GetString("CustomMessageBoxLabelAreaRightInterval", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxLabelAreaRightIntervalVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxLabelAreaRightIntervalVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxLabelAreaTop {
            get {
                return ResourceManager.GetString("CustomMessageBoxLabelAreaTop", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxLabelAreaTopVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxLabelAreaTopVista", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxLabelAreaUnderInterval {
            get {
                return ResourceManager.GetString("CustomMessageBoxLabelAreaUnderInterval", resourceCulture);
            }
        }
        
        internal static string CustomMessageBoxLabelAreaUnderIntervalVista {
            get {
                return ResourceManager.GetString("CustomMessageBoxLabelAreaUnderIntervalVista", resourceCulture);
            }
        }
        
        internal static string DataRequiredErrorMessageFormat {
            get {
                return ResourceManager.GetString("DataRequiredErrorMessageFormat", resourceCulture);
            }
        }
        
        internal static string DataTypeBcd16Text {
            get {
                return ResourceManager.GetString("DataTypeBcd16Text", resourceCulture);
            }
        }
        
        internal static string DataTypeBcd32Text {
            get {
                return ResourceManager.GetString("DataTypeBcd32Text", resourceCulture);
            }
        }
        
        internal static string DataTypeBitText {
            get {
                return ResourceManager.GetString("DataTypeBitText", resourceCulture);
            }
        }
        
        internal static string DataTypeDoubleText {
            get {
                return ResourceManager.GetString("DataTypeDoubleText", resourceCulture);
            }
        }
        
        internal static string DataTypeFloatText {
            get {
                return ResourceManager.GetString("DataTypeFloatText", resourceCulture);
            }
        }
        
        internal static string DataTypeLongText {
            get {
                return ResourceManager.GetString("DataTypeLongText", resourceCulture);
            }
        }
        
        internal static string DataTypeShortText {
            get {
                return ResourceManager.GetString("DataTypeShortText", resourceCulture);
            }
        }
        
        internal static string DataTypeULongText {
            get {
                return ResourceManager.GetString("DataTypeULongText", resourceCulture);
            }
        }
        
        internal static string DataTypeUShortText {
            get {
                return ResourceManager.GetString("DataTypeUShortText", resourceCulture);
            }
        }
        
        internal static string DateFormatText {
            get {
                return ResourceManager.GetString("DateFormatText", resourceCulture);
            }
        }
        
        internal static string DateNameText {
            get {
                return ResourceManager.GetString("DateNameText", resourceCulture);
            }
        }
        
        internal static string DateTimeFormatCheckDigitErrorMessage {
            get {
                return ResourceManager.GetString("DateTimeFormatCheckDigitErrorMessage", resourceCulture);
            }
        }
        
        internal static string DateTimeFormatCheckErrorMessage {
            get {
                return ResourceManager.GetString("DateTimeFormatCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvAddInformationMessage {
            get {
                return ResourceManager.GetString("FileCnvAddInformationMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvCancelInformationMessage {
            get {
                return ResourceManager.GetString("FileCnvCancelInformationMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvClearConfirmMessage {
            get {
                return ResourceManager.GetString("FileCnvClearConfirmMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvClearDataRequiredErrorMessage {
            get {
                return ResourceManager.GetString("FileCnvClearDataRequiredErrorMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvCompleteInformationMessage {
            get {
                return ResourceManager.GetString("FileCnvCompleteInformationMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvConvertCheckDuplicateErrorMessageFormat {
            get {
                return ResourceManager.GetString("FileCnvConvertCheckDuplicateErrorMessageFormat", resourceCulture);
            }
        }
        
        internal static string FileCnvConvertConfirmMessage {
            get {
                return ResourceManager.GetString("FileCnvConvertConfirmMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvConvertDataRequiredErrorMessage {
            get {
                return ResourceManager.GetString("FileCnvConvertDataRequiredErrorMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvConvertFileErrorMessage {
            get {
                return ResourceManager.GetString("FileCnvConvertFileErrorMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvConvertInputFileCheckErrorMessage {
            get {
                return ResourceManager.GetString("FileCnvConvertInputFileCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvConvertOutputFileCheckErrorMessage {
            get {
                return ResourceManager.GetString("FileCnvConvertOutputFileCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvConvertOverwriteConfirmMessage {
            get {
                return ResourceManager.GetString("FileCnvConvertOverwriteConfirmMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvDeleteConfirmMessage {
            get {
                return ResourceManager.GetString("FileCnvDeleteConfirmMessage", resourceCulture);
            }
        }
        
        internal static string FileCnvDeleteDataRequiredErrorMessage {
            get {
                return ResourceManager.GetString("FileCnvDeleteDataRequiredErrorMessage", resourceCulture);
            }
        }
        
        internal static string FileDialogFilterText {
            get {
                return ResourceManager.GetString("FileDialogFilterText", resourceCulture);
            }
        }
        
        internal static string FormCancelConfirmMessage {
            get {
                return ResourceManager.GetString("FormCancelConfirmMessage", resourceCulture);
            }
        }
        
        internal static string MessageBoxCaption {
            get {
                return ResourceManager.GetString("MessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string NumberCheckErrorMessageFormat {
            get {
                return ResourceManager.GetString("NumberCheckErrorMessageFormat", resourceCulture);
            }
        }
        
        internal static string OutputFormatBitFormat {
            get {
                return ResourceManager.GetString("OutputFormatBitFormat", resourceCulture);
            }
        }
        
        internal static string OutputFormatBitOnOffTextErrorMessage {
            get {
                return ResourceManager.GetString("OutputFormatBitOnOffTextErrorMessage", resourceCulture);
            }
        }
        
        internal static string OutputFormatBitRegexMatchPattern {
            get {
                return ResourceManager.GetString("OutputFormatBitRegexMatchPattern", resourceCulture);
            }
        }
        
        internal static string OutputFormatCheckErrorMessage {
            get {
                return ResourceManager.GetString("OutputFormatCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string OutputFormatDateCommaCountErrorMessage {
            get {
                return ResourceManager.GetString("OutputFormatDateCommaCountErrorMessage", resourceCulture);
            }
        }
        
        internal static string OutputFormatDecimalFormat {
            get {
                return ResourceManager.GetString("OutputFormatDecimalFormat", resourceCulture);
            }
        }
        
        internal static string OutputFormatDecimalRegexMatchPattern {
            get {
                return ResourceManager.GetString("OutputFormatDecimalRegexMatchPattern", resourceCulture);
            }
        }
        
        internal static string OutputFormatDefaultConfirmMessage {
            get {
                return ResourceManager.GetString("OutputFormatDefaultConfirmMessage", resourceCulture);
            }
        }
        
        internal static string OutputFormatExponentialFormat {
            get {
                return ResourceManager.GetString("OutputFormatExponentialFormat", resourceCulture);
            }
        }
        
        internal static string OutputFormatExponentialRegexMatchPattern {
            get {
                return ResourceManager.GetString("OutputFormatExponentialRegexMatchPattern", resourceCulture);
            }
        }
        
        internal static string OutputFormatHexadecimalFormat {
            get {
                return ResourceManager.GetString("OutputFormatHexadecimalFormat", resourceCulture);
            }
        }
        
        internal static string PasteFilePathTextCheckValueErrorMessageFormat {
            get {
                return ResourceManager.GetString("PasteFilePathTextCheckValueErrorMessageFormat", resourceCulture);
            }
        }
        
        internal static string PasteOutputFormatBitCheckErrorMessage {
            get {
                return ResourceManager.GetString("PasteOutputFormatBitCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string PasteOutputFormatBitOnOffTextErrorMessage {
            get {
                return ResourceManager.GetString("PasteOutputFormatBitOnOffTextErrorMessage", resourceCulture);
            }
        }
        
        internal static string PasteOutputFormatCheckErrorMessage {
            get {
                return ResourceManager.GetString("PasteOutputFormatCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string PasteOutputFormatHexEnabledCheckErrorMessage {
            get {
                return ResourceManager.GetString("PasteOutputFormatHexEnabledCheckErrorMessage", resourceCulture);
            }
        }
        
        internal static string PasteTextKeyCheckErrorMessageFormat {
            get {
                return ResourceManager.GetString("PasteTextKeyCheckErrorMessageFormat", resourceCulture);
            }
        }
        
        internal static string PasteTextMaxLengthErrorMessageFormat {
            get {
                return ResourceManager.GetString("PasteTextMaxLengthErrorMessageFormat", resourceCulture);
            }
        }
        
        internal static string ProgressFormConversionText {
            get {
                return ResourceManager.GetString("ProgressFormConversionText", resourceCulture);
            }
        }
        
        internal static string TriggerFallText {
            get {
                return ResourceManager.GetString("TriggerFallText", resourceCulture);
            }
        }
        
        internal static string TriggerNameText {
            get {
                return ResourceManager.GetString("TriggerNameText", resourceCulture);
            }
        }
        
        internal static string TriggerRiseText {
            get {
                return ResourceManager.GetString("TriggerRiseText", resourceCulture);
            }
        }
    }
}
