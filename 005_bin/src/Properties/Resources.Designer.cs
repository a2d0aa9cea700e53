namespace GalleRex.QD81DL96.HSDLUtil.Properties
{
    /// <summary>
    /// 文字列リソースを参照するためのクラスです。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。</summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("GalleRex.QD81DL96.HSDLUtil.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>リソース検索で使用するカルチャを取得・設定します。</summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AccessCpuDifferentNetworkArrowText
        {
            get { return ResourceManager.GetString("AccessCpuDifferentNetworkArrowText", resourceCulture); }
        }

        internal static string AccessCpuDifferentNetworkNoneText
        {
            get { return ResourceManager.GetString("AccessCpuDifferentNetworkNoneText", resourceCulture); }
        }

        internal static string AccessCpuLabelRelationDataCommentOnDetailText
        {
            get { return ResourceManager.GetString("AccessCpuLabelRelationDataCommentOnDetailText", resourceCulture); }
        }

        internal static string AccessCpuLabelRelationDataCommentOnText
        {
            get { return ResourceManager.GetString("AccessCpuLabelRelationDataCommentOnText", resourceCulture); }
        }

        internal static string AccessCpuLabelRelationDataLabelOnDetailText
        {
            get { return ResourceManager.GetString("AccessCpuLabelRelationDataLabelOnDetailText", resourceCulture); }
        }

        internal static string AccessCpuLabelRelationDataLabelOnText
        {
            get { return ResourceManager.GetString("AccessCpuLabelRelationDataLabelOnText", resourceCulture); }
        }

        internal static string AccessCpuLabelRelationDataNoneText
        {
            get { return ResourceManager.GetString("AccessCpuLabelRelationDataNoneText", resourceCulture); }
        }

        internal static string AccessCpuMaxCheckErrorMessage
        {
            get { return ResourceManager.GetString("AccessCpuMaxCheckErrorMessage", resourceCulture); }
        }

        internal static string AccessCpuNameInitText
        {
            get { return ResourceManager.GetString("AccessCpuNameInitText", resourceCulture); }
        }

        internal static string AccessCpuNetworkArrowText
        {
            get { return ResourceManager.GetString("AccessCpuNetworkArrowText", resourceCulture); }
        }

        internal static string AccessCpuNetworkNoneText
        {
            get { return ResourceManager.GetString("AccessCpuNetworkNoneText", resourceCulture); }
        }

        internal static string AccessCpuOtherOffText
        {
            get { return ResourceManager.GetString("AccessCpuOtherOffText", resourceCulture); }
        }

        internal static string AccessCpuOtherOnText
        {
            get { return ResourceManager.GetString("AccessCpuOtherOnText", resourceCulture); }
        }

        internal static string AccessCpuTitleFormat
        {
            get { return ResourceManager.GetString("AccessCpuTitleFormat", resourceCulture); }
        }

        internal static string AccountUserNameDuplicateCheckErrorMessage
        {
            get { return ResourceManager.GetString("AccountUserNameDuplicateCheckErrorMessage", resourceCulture); }
        }

        internal static string AddressRangeErrorMessage
        {
            get { return ResourceManager.GetString("AddressRangeErrorMessage", resourceCulture); }
        }

        internal static string AuthenticationTypeNoneText
        {
            get { return ResourceManager.GetString("AuthenticationTypeNoneText", resourceCulture); }
        }

        internal static string AuthenticationTypePopBeforSmtpText
        {
            get { return ResourceManager.GetString("AuthenticationTypePopBeforSmtpText", resourceCulture); }
        }

        internal static string AuthenticationTypeSmtpAuthText
        {
            get { return ResourceManager.GetString("AuthenticationTypeSmtpAuthText", resourceCulture); }
        }

        internal static string AuthorityTypeAdministratorText
        {
            get { return ResourceManager.GetString("AuthorityTypeAdministratorText", resourceCulture); }
        }

        internal static string AuthorityTypeReadOnlyText
        {
            get { return ResourceManager.GetString("AuthorityTypeReadOnlyText", resourceCulture); }
        }

        internal static string AuthorityTypeReadWriteText
        {
            get { return ResourceManager.GetString("AuthorityTypeReadWriteText", resourceCulture); }
        }

        internal static string BitValueTypeNoneText
        {
            get { return ResourceManager.GetString("BitValueTypeNoneText", resourceCulture); }
        }

        internal static string BitValueTypeOffText
        {
            get { return ResourceManager.GetString("BitValueTypeOffText", resourceCulture); }
        }

        internal static string BitValueTypeOnText
        {
            get { return ResourceManager.GetString("BitValueTypeOnText", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckComplexEventErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckComplexEventErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckComplexLoggingErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckComplexLoggingErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckComplexReportErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckComplexReportErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckComplexSaveEventErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckComplexSaveEventErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckComplexSaveLoggingErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckComplexSaveLoggingErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckMailContentDeviceEventErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckMailContentDeviceEventErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckMailContentDeviceLoggingErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckMailContentDeviceLoggingErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckMailContentDeviceReportErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckMailContentDeviceReportErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckSaveFileNameDeviceEventErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckSaveFileNameDeviceEventErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckSaveFileNameDeviceLoggingErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckSaveFileNameDeviceLoggingErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousCheckSaveFileNameDeviceReportErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousCheckSaveFileNameDeviceReportErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceContinuousReportTriggerSynchronousErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceContinuousReportTriggerSynchronousErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckEventBinaryErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckEventBinaryErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckEventBitErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckEventBitErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckEventNumberErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckEventNumberErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckEventStringErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckEventStringErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckLoggingBinaryErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckLoggingBinaryErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckLoggingBitErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckLoggingBitErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckLoggingNumberErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckLoggingNumberErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckLoggingStringErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckLoggingStringErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckReportBinaryErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckReportBinaryErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckReportBitErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckReportBitErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckReportNumberErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckReportNumberErrorMessage", resourceCulture); }
        }

        internal static string ChangeDeviceDataTypeCheckReportStringErrorMessage
        {
            get { return ResourceManager.GetString("ChangeDeviceDataTypeCheckReportStringErrorMessage", resourceCulture); }
        }

        internal static string ChangeFileTypeBinaryCheckErrorMessage
        {
            get { return ResourceManager.GetString("ChangeFileTypeBinaryCheckErrorMessage", resourceCulture); }
        }

        internal static string ChangeHighSpeedSaveCountEventNoneErrorMessage
        {
            get { return ResourceManager.GetString("ChangeHighSpeedSaveCountEventNoneErrorMessage", resourceCulture); }
        }

        internal static string ChangeHighSpeedSaveCountLoggingNoneErrorMessage
        {
            get { return ResourceManager.GetString("ChangeHighSpeedSaveCountLoggingNoneErrorMessage", resourceCulture); }
        }

        internal static string ChangeHighSpeedTriggerFilterCountEventErrorMessage
        {
            get { return ResourceManager.GetString("ChangeHighSpeedTriggerFilterCountEventErrorMessage", resourceCulture); }
        }

        internal static string ChangeHighSpeedTriggerFilterCountLoggingErrorMessage
        {
            get { return ResourceManager.GetString("ChangeHighSpeedTriggerFilterCountLoggingErrorMessage", resourceCulture); }
        }

        internal static string ChangeHighSpeedTriggerFilterCountLoggingNoneErrorMessage
        {
            get { return ResourceManager.GetString("ChangeHighSpeedTriggerFilterCountLoggingNoneErrorMessage", resourceCulture); }
        }

        internal static string ChangeHighSpeedTriggerFilterCountReportErrorMessage
        {
            get { return ResourceManager.GetString("ChangeHighSpeedTriggerFilterCountReportErrorMessage", resourceCulture); }
        }

        internal static string ChangeHighSpeedTriggerFilterCountReportNoneErrorMessage
        {
            get { return ResourceManager.GetString("ChangeHighSpeedTriggerFilterCountReportNoneErrorMessage", resourceCulture); }
        }

        internal static string ChangeIntervalTypeHighSpeedCheckAccessCpuErrorMessage
        {
            get { return ResourceManager.GetString("ChangeIntervalTypeHighSpeedCheckAccessCpuErrorMessage", resourceCulture); }
        }

        internal static string ChangeIntervalTypeHighSpeedCheckDeviceErrorMessage
        {
            get { return ResourceManager.GetString("ChangeIntervalTypeHighSpeedCheckDeviceErrorMessage", resourceCulture); }
        }

        internal static string ChangeIntervalTypeHighSpeedCheckMaxPointsErrorMessage
        {
            get { return ResourceManager.GetString("ChangeIntervalTypeHighSpeedCheckMaxPointsErrorMessage", resourceCulture); }
        }

        internal static string ChangeIpAddressAutoAccessCpuCheckErrorMessage
        {
            get { return ResourceManager.GetString("ChangeIpAddressAutoAccessCpuCheckErrorMessage", resourceCulture); }
        }

        internal static string ChangeLoggingDateOutputCheckErrorMessage
        {
            get { return ResourceManager.GetString("ChangeLoggingDateOutputCheckErrorMessage", resourceCulture); }
        }

        internal static string ChangeLoggingIndexOutputCheckErrorMessage
        {
            get { return ResourceManager.GetString("ChangeLoggingIndexOutputCheckErrorMessage", resourceCulture); }
        }

        internal static string ChangeLoggingTriggerOutputCheckErrorMessage
        {
            get { return ResourceManager.GetString("ChangeLoggingTriggerOutputCheckErrorMessage", resourceCulture); }
        }

        internal static string ChangeLoggingTypeCheckFileChangeTypeConditionErrorMessage
        {
            get { return ResourceManager.GetString("ChangeLoggingTypeCheckFileChangeTypeConditionErrorMessage", resourceCulture); }
        }

        internal static string ChangeLoggingTypeCheckFileChangeTypeTriggerErrorMessage
        {
            get { return ResourceManager.GetString("ChangeLoggingTypeCheckFileChangeTypeTriggerErrorMessage", resourceCulture); }
        }

        internal static string ChangeLoggingTypeCheckReportTriggerErrorMessage
        {
            get { return ResourceManager.GetString("ChangeLoggingTypeCheckReportTriggerErrorMessage", resourceCulture); }
        }

        internal static string ChangeLoggingTypeCheckTriggerConditionTypeErrorMessage
        {
            get { return ResourceManager.GetString("ChangeLoggingTypeCheckTriggerConditionTypeErrorMessage", resourceCulture); }
        }

        internal static string ChangeTriggerCombinationTypeCheckErrorMessage
        {
            get { return ResourceManager.GetString("ChangeTriggerCombinationTypeCheckErrorMessage", resourceCulture); }
        }

        internal static string CollectionIntervalTypeHighSpeedText
        {
            get { return ResourceManager.GetString("CollectionIntervalTypeHighSpeedText", resourceCulture); }
        }

        internal static string CollectionIntervalTypeNormalText
        {
            get { return ResourceManager.GetString("CollectionIntervalTypeNormalText", resourceCulture); }
        }

        internal static string CombinationTypeAndText
        {
            get { return ResourceManager.GetString("CombinationTypeAndText", resourceCulture); }
        }

        internal static string CombinationTypeNoneText
        {
            get { return ResourceManager.GetString("CombinationTypeNoneText", resourceCulture); }
        }

        internal static string CombinationTypeOrText
        {
            get { return ResourceManager.GetString("CombinationTypeOrText", resourceCulture); }
        }

        internal static string CompareConditionTypeCheckBinaryCompareConditionTypeErrorMessage
        {
            get { return ResourceManager.GetString("CompareConditionTypeCheckBinaryCompareConditionTypeErrorMessage", resourceCulture); }
        }

        internal static string CompareConditionTypeCheckBinaryCompareTargetTypeErrorMessage
        {
            get { return ResourceManager.GetString("CompareConditionTypeCheckBinaryCompareTargetTypeErrorMessage", resourceCulture); }
        }

        internal static string CompareConditionTypeCheckBitErrorMessage
        {
            get { return ResourceManager.GetString("CompareConditionTypeCheckBitErrorMessage", resourceCulture); }
        }

        internal static string CompareConditionTypeCheckStringErrorMessage
        {
            get { return ResourceManager.GetString("CompareConditionTypeCheckStringErrorMessage", resourceCulture); }
        }

        internal static string CompareConditionTypeEqualText
        {
            get { return ResourceManager.GetString("CompareConditionTypeEqualText", resourceCulture); }
        }

        internal static string CompareConditionTypeGreaterThanOrEqualText
        {
            get { return ResourceManager.GetString("CompareConditionTypeGreaterThanOrEqualText", resourceCulture); }
        }

        internal static string CompareConditionTypeGreaterThanText
        {
            get { return ResourceManager.GetString("CompareConditionTypeGreaterThanText", resourceCulture); }
        }

        internal static string CompareConditionTypeLessThanOrEqualText
        {
            get { return ResourceManager.GetString("CompareConditionTypeLessThanOrEqualText", resourceCulture); }
        }

        internal static string CompareConditionTypeLessThanText
        {
            get { return ResourceManager.GetString("CompareConditionTypeLessThanText", resourceCulture); }
        }

        internal static string CompareConditionTypeNoneText
        {
            get { return ResourceManager.GetString("CompareConditionTypeNoneText", resourceCulture); }
        }

        internal static string CompareConditionTypeNotEqualText
        {
            get { return ResourceManager.GetString("CompareConditionTypeNotEqualText", resourceCulture); }
        }

        internal static string CompareDataTypeCheckErrorMessage
        {
            get { return ResourceManager.GetString("CompareDataTypeCheckErrorMessage", resourceCulture); }
        }

        internal static string CompareObservedValueNumberCheckErrorMessage
        {
            get { return ResourceManager.GetString("CompareObservedValueNumberCheckErrorMessage", resourceCulture); }
        }

        internal static string CompareRestoredValueGreaterThanCheckErrorMessage
        {
            get { return ResourceManager.GetString("CompareRestoredValueGreaterThanCheckErrorMessage", resourceCulture); }
        }

        internal static string CompareRestoredValueLessThanCheckErrorMessage
        {
            get { return ResourceManager.GetString("CompareRestoredValueLessThanCheckErrorMessage", resourceCulture); }
        }

        internal static string CompareRestoredValueNumberCheckErrorMessage
        {
            get { return ResourceManager.GetString("CompareRestoredValueNumberCheckErrorMessage", resourceCulture); }
        }

        internal static string CompareTypeCompareText
        {
            get { return ResourceManager.GetString("CompareTypeCompareText", resourceCulture); }
        }

        internal static string CompareTypeValueChangedText
        {
            get { return ResourceManager.GetString("CompareTypeValueChangedText", resourceCulture); }
        }

        internal static string CompareValueNumberCheckErrorMessage
        {
            get { return ResourceManager.GetString("CompareValueNumberCheckErrorMessage", resourceCulture); }
        }

        internal static string ConditionComplexText
        {
            get { return ResourceManager.GetString("ConditionComplexText", resourceCulture); }
        }

        internal static string ConditionDataCompareFormat
        {
            get { return ResourceManager.GetString("ConditionDataCompareFormat", resourceCulture); }
        }

        internal static string ConditionDataValueChangedFormat
        {
            get { return ResourceManager.GetString("ConditionDataValueChangedFormat", resourceCulture); }
        }

        internal static string ConfirmedAssertMessage
        {
            get { return ResourceManager.GetString("ConfirmedAssertMessage", resourceCulture); }
        }

        internal static string ConnectSettingDataUserNameNoneText
        {
            get { return ResourceManager.GetString("ConnectSettingDataUserNameNoneText", resourceCulture); }
        }

        internal static string ConnectTypeDirectText
        {
            get { return ResourceManager.GetString("ConnectTypeDirectText", resourceCulture); }
        }

        internal static string CsvHeaderTextOffText
        {
            get { return ResourceManager.GetString("CsvHeaderTextOffText", resourceCulture); }
        }

        internal static string CsvHeaderTextOnText
        {
            get { return ResourceManager.GetString("CsvHeaderTextOnText", resourceCulture); }
        }

        internal static string DataTypeBcd16Text
        {
            get { return ResourceManager.GetString("DataTypeBcd16Text", resourceCulture); }
        }

        internal static string DataTypeBcd32Text
        {
            get { return ResourceManager.GetString("DataTypeBcd32Text", resourceCulture); }
        }

        internal static string DataTypeBinaryText
        {
            get { return ResourceManager.GetString("DataTypeBinaryText", resourceCulture); }
        }

        internal static string DataTypeBitText
        {
            get { return ResourceManager.GetString("DataTypeBitText", resourceCulture); }
        }

        internal static string DataTypeDIntText
        {
            get { return ResourceManager.GetString("DataTypeDIntText", resourceCulture); }
        }

        internal static string DataTypeDRealText
        {
            get { return ResourceManager.GetString("DataTypeDRealText", resourceCulture); }
        }

        internal static string DataTypeDWordText
        {
            get { return ResourceManager.GetString("DataTypeDWordText", resourceCulture); }
        }

        internal static string DataTypeIntText
        {
            get { return ResourceManager.GetString("DataTypeIntText", resourceCulture); }
        }

        internal static string DataTypeNoneText
        {
            get { return ResourceManager.GetString("DataTypeNoneText", resourceCulture); }
        }

        internal static string DataTypeRealText
        {
            get { return ResourceManager.GetString("DataTypeRealText", resourceCulture); }
        }

        internal static string DataTypeStringText
        {
            get { return ResourceManager.GetString("DataTypeStringText", resourceCulture); }
        }

        internal static string DataTypeWordText
        {
            get { return ResourceManager.GetString("DataTypeWordText", resourceCulture); }
        }

        internal static string DateCheckErrorMessage
        {
            get { return ResourceManager.GetString("DateCheckErrorMessage", resourceCulture); }
        }

        internal static string DateFormatCommaCountCheckErrorMessage
        {
            get { return ResourceManager.GetString("DateFormatCommaCountCheckErrorMessage", resourceCulture); }
        }

        internal static string DateRangeAnyCheckFilterMinuteTypeErrorMessage
        {
            get { return ResourceManager.GetString("DateRangeAnyCheckFilterMinuteTypeErrorMessage", resourceCulture); }
        }

        internal static string DateRangeAnyCheckTriggerDayTypeErrorMessage
        {
            get { return ResourceManager.GetString("DateRangeAnyCheckTriggerDayTypeErrorMessage", resourceCulture); }
        }

        internal static string DateRangeAnyCheckTriggerHourTypeErrorMessage
        {
            get { return ResourceManager.GetString("DateRangeAnyCheckTriggerHourTypeErrorMessage", resourceCulture); }
        }

        internal static string DateRangeAnyCheckTriggerMinuteTypeErrorMessage
        {
            get { return ResourceManager.GetString("DateRangeAnyCheckTriggerMinuteTypeErrorMessage", resourceCulture); }
        }

        internal static string DateTimeFormatCheckDigitErrorMessage
        {
            get { return ResourceManager.GetString("DateTimeFormatCheckDigitErrorMessage", resourceCulture); }
        }

        internal static string DateTimeFormatCheckErrorMessage
        {
            get { return ResourceManager.GetString("DateTimeFormatCheckErrorMessage", resourceCulture); }
        }

        internal static string DayTypeAnyText
        {
            get { return ResourceManager.GetString("DayTypeAnyText", resourceCulture); }
        }

        internal static string DayTypeDay01Text
        {
            get { return ResourceManager.GetString("DayTypeDay01Text", resourceCulture); }
        }

        internal static string DayTypeDay02Text
        {
            get { return ResourceManager.GetString("DayTypeDay02Text", resourceCulture); }
        }

        internal static string DayTypeDay03Text
        {
            get { return ResourceManager.GetString("DayTypeDay03Text", resourceCulture); }
        }

        internal static string DayTypeDay04Text
        {
            get { return ResourceManager.GetString("DayTypeDay04Text", resourceCulture); }
        }

        internal static string DayTypeDay05Text
        {
            get { return ResourceManager.GetString("DayTypeDay05Text", resourceCulture); }
        }

        internal static string DayTypeDay06Text
        {
            get { return ResourceManager.GetString("DayTypeDay06Text", resourceCulture); }
        }

        internal static string DayTypeDay07Text
        {
            get { return ResourceManager.GetString("DayTypeDay07Text", resourceCulture); }
        }

        internal static string DayTypeDay08Text
        {
            get { return ResourceManager.GetString("DayTypeDay08Text", resourceCulture); }
        }

        internal static string DayTypeDay09Text
        {
            get { return ResourceManager.GetString("DayTypeDay09Text", resourceCulture); }
        }

        internal static string DayTypeDay10Text
        {
            get { return ResourceManager.GetString("DayTypeDay10Text", resourceCulture); }
        }

        internal static string DayTypeDay11Text
        {
            get { return ResourceManager.GetString("DayTypeDay11Text", resourceCulture); }
        }

        internal static string DayTypeDay12Text
        {
            get { return ResourceManager.GetString("DayTypeDay12Text", resourceCulture); }
        }

        internal static string DayTypeDay13Text
        {
            get { return ResourceManager.GetString("DayTypeDay13Text", resourceCulture); }
        }

        internal static string DayTypeDay14Text
        {
            get { return ResourceManager.GetString("DayTypeDay14Text", resourceCulture); }
        }

        internal static string DayTypeDay15Text
        {
            get { return ResourceManager.GetString("DayTypeDay15Text", resourceCulture); }
        }

        internal static string DayTypeDay16Text
        {
            get { return ResourceManager.GetString("DayTypeDay16Text", resourceCulture); }
        }

        internal static string DayTypeDay17Text
        {
            get { return ResourceManager.GetString("DayTypeDay17Text", resourceCulture); }
        }

        internal static string DayTypeDay18Text
        {
            get { return ResourceManager.GetString("DayTypeDay18Text", resourceCulture); }
        }

        internal static string DayTypeDay19Text
        {
            get { return ResourceManager.GetString("DayTypeDay19Text", resourceCulture); }
        }

        internal static string DayTypeDay20Text
        {
            get { return ResourceManager.GetString("DayTypeDay20Text", resourceCulture); }
        }

        internal static string DayTypeDay21Text
        {
            get { return ResourceManager.GetString("DayTypeDay21Text", resourceCulture); }
        }

        internal static string DayTypeDay22Text
        {
            get { return ResourceManager.GetString("DayTypeDay22Text", resourceCulture); }
        }

        internal static string DayTypeDay23Text
        {
            get { return ResourceManager.GetString("DayTypeDay23Text", resourceCulture); }
        }

        internal static string DayTypeDay24Text
        {
            get { return ResourceManager.GetString("DayTypeDay24Text", resourceCulture); }
        }

        internal static string DayTypeDay25Text
        {
            get { return ResourceManager.GetString("DayTypeDay25Text", resourceCulture); }
        }

        internal static string DayTypeDay26Text
        {
            get { return ResourceManager.GetString("DayTypeDay26Text", resourceCulture); }
        }

        internal static string DayTypeDay27Text
        {
            get { return ResourceManager.GetString("DayTypeDay27Text", resourceCulture); }
        }

        internal static string DayTypeDay28Text
        {
            get { return ResourceManager.GetString("DayTypeDay28Text", resourceCulture); }
        }

        internal static string DayTypeDay29Text
        {
            get { return ResourceManager.GetString("DayTypeDay29Text", resourceCulture); }
        }

        internal static string DayTypeDay30Text
        {
            get { return ResourceManager.GetString("DayTypeDay30Text", resourceCulture); }
        }

        internal static string DayTypeDay31Text
        {
            get { return ResourceManager.GetString("DayTypeDay31Text", resourceCulture); }
        }

        internal static string DayTypeLastText
        {
            get { return ResourceManager.GetString("DayTypeLastText", resourceCulture); }
        }

        internal static string DayTypeNoneText
        {
            get { return ResourceManager.GetString("DayTypeNoneText", resourceCulture); }
        }

        internal static string DeleteAccessCpuDataIndexCheckErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteAccessCpuDataIndexCheckErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteAccessCpuDataIndexCheckEventErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteAccessCpuDataIndexCheckEventErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteAccessCpuDataIndexCheckLoggingErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteAccessCpuDataIndexCheckLoggingErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteAccessCpuDataIndexCheckReportErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteAccessCpuDataIndexCheckReportErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteDeviceDataIndexCheckEventErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteDeviceDataIndexCheckEventErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteDeviceDataIndexCheckLoggingErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteDeviceDataIndexCheckLoggingErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteDeviceDataIndexCheckReportErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteDeviceDataIndexCheckReportErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteEventConditionDataIndexCheckErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteEventConditionDataIndexCheckErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteEventSettingDataIndexCheckErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteEventSettingDataIndexCheckErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteFtpDataIndexCheckErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteFtpDataIndexCheckErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteFtpDataIndexCheckEventErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteFtpDataIndexCheckEventErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteFtpDataIndexCheckExEventErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteFtpDataIndexCheckExEventErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteFtpDataIndexCheckLoggingErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteFtpDataIndexCheckLoggingErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteFtpDataIndexCheckReportErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteFtpDataIndexCheckReportErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteLoggingSettingDataIndexCheckErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteLoggingSettingDataIndexCheckErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteMailDetailDataIndexCheckErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteMailDetailDataIndexCheckErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteMailDetailDataIndexCheckEventErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteMailDetailDataIndexCheckEventErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteMailDetailDataIndexCheckLoggingErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteMailDetailDataIndexCheckLoggingErrorMessageFormat", resourceCulture); }
        }

        internal static string DeleteMailDetailDataIndexCheckReportErrorMessageFormat
        {
            get { return ResourceManager.GetString("DeleteMailDetailDataIndexCheckReportErrorMessageFormat", resourceCulture); }
        }

        internal static string DeviceCheckErrorMessage
        {
            get { return ResourceManager.GetString("DeviceCheckErrorMessage", resourceCulture); }
        }

        internal static string DeviceCheckExEventCurrentValueErrorMessage
        {
            get { return ResourceManager.GetString("DeviceCheckExEventCurrentValueErrorMessage", resourceCulture); }
        }

        internal static string DeviceCheckExEventFileNameErrorMessage
        {
            get { return ResourceManager.GetString("DeviceCheckExEventFileNameErrorMessage", resourceCulture); }
        }

        internal static string DeviceCheckExEventMonitoringErrorMessage
        {
            get { return ResourceManager.GetString("DeviceCheckExEventMonitoringErrorMessage", resourceCulture); }
        }

        internal static string DeviceCheckSaveFileNameBitErrorMessage
        {
            get { return ResourceManager.GetString("DeviceCheckSaveFileNameBitErrorMessage", resourceCulture); }
        }

        internal static string DeviceContinuousCheckConditionDeviceEventErrorMessage
        {
            get { return ResourceManager.GetString("DeviceContinuousCheckConditionDeviceEventErrorMessage", resourceCulture); }
        }

        internal static string DeviceContinuousCheckConditionDeviceLoggingErrorMessage
        {
            get { return ResourceManager.GetString("DeviceContinuousCheckConditionDeviceLoggingErrorMessage", resourceCulture); }
        }

        internal static string DeviceContinuousCheckConditionDeviceReportErrorMessage
        {
            get { return ResourceManager.GetString("DeviceContinuousCheckConditionDeviceReportErrorMessage", resourceCulture); }
        }

        internal static string DeviceContinuousCheckNotContinuousEventErrorMessage
        {
            get { return ResourceManager.GetString("DeviceContinuousCheckNotContinuousEventErrorMessage", resourceCulture); }
        }

        internal static string DeviceContinuousCheckNotContinuousLoggingErrorMessage
        {
            get { return ResourceManager.GetString("DeviceContinuousCheckNotContinuousLoggingErrorMessage", resourceCulture); }
        }

        internal static string DeviceContinuousCheckNotContinuousReportErrorMessage
        {
            get { return ResourceManager.GetString("DeviceContinuousCheckNotContinuousReportErrorMessage", resourceCulture); }
        }

        internal static string DeviceContinuousReportFilterDeviceErrorMessage
        {
            get { return ResourceManager.GetString("DeviceContinuousReportFilterDeviceErrorMessage", resourceCulture); }
        }

        internal static string DeviceContinuousReportTriggerCompareTargetTypeErrorMessage
        {
            get { return ResourceManager.GetString("DeviceContinuousReportTriggerCompareTargetTypeErrorMessage", resourceCulture); }
        }

        internal static string DeviceContinuousSettingCountErrorMessage
        {
            get { return ResourceManager.GetString("DeviceContinuousSettingCountErrorMessage", resourceCulture); }
        }

        internal static string DeviceDataConditionNoFormat
        {
            get { return ResourceManager.GetString("DeviceDataConditionNoFormat", resourceCulture); }
        }

        internal static string DeviceDataEventNoFormat
        {
            get { return ResourceManager.GetString("DeviceDataEventNoFormat", resourceCulture); }
        }

        internal static string DeviceDataLoggingNoFormat
        {
            get { return ResourceManager.GetString("DeviceDataLoggingNoFormat", resourceCulture); }
        }

        internal static string DeviceDataMailContentNoFormat
        {
            get { return ResourceManager.GetString("DeviceDataMailContentNoFormat", resourceCulture); }
        }

        internal static string DeviceDataMaxCheckErrorMessage
        {
            get { return ResourceManager.GetString("DeviceDataMaxCheckErrorMessage", resourceCulture); }
        }

        internal static string DeviceDataNameCheckErrorMessage
        {
            get { return ResourceManager.GetString("DeviceDataNameCheckErrorMessage", resourceCulture); }
        }

        internal static string DeviceDataNowNoFormat
        {
            get { return ResourceManager.GetString("DeviceDataNowNoFormat", resourceCulture); }
        }

        internal static string DeviceDataPointsCheckErrorMessage
        {
            get { return ResourceManager.GetString("DeviceDataPointsCheckErrorMessage", resourceCulture); }
        }

        internal static string DeviceDataPointsCheckReportErrorMessage
        {
            get { return ResourceManager.GetString("DeviceDataPointsCheckReportErrorMessage", resourceCulture); }
        }

        internal static string DeviceDataSaveFileNameNoFormat
        {
            get { return ResourceManager.GetString("DeviceDataSaveFileNameNoFormat", resourceCulture); }
        }

        internal static string DeviceDataTitleFormat
        {
            get { return ResourceManager.GetString("DeviceDataTitleFormat", resourceCulture); }
        }

        internal static string DeviceDataTypeCheckBitErrorMessage
        {
            get { return ResourceManager.GetString("DeviceDataTypeCheckBitErrorMessage", resourceCulture); }
        }

        internal static string DeviceDataTypeCheckWordErrorMessage
        {
            get { return ResourceManager.GetString("DeviceDataTypeCheckWordErrorMessage", resourceCulture); }
        }

        internal static string DeviceDataUseConditionEventMailText
        {
            get { return ResourceManager.GetString("DeviceDataUseConditionEventMailText", resourceCulture); }
        }

        internal static string DeviceDataUseConditionEventText
        {
            get { return ResourceManager.GetString("DeviceDataUseConditionEventText", resourceCulture); }
        }

        internal static string DeviceDataUseConditionFilterText
        {
            get { return ResourceManager.GetString("DeviceDataUseConditionFilterText", resourceCulture); }
        }

        internal static string DeviceDataUseConditionReportTriggerText
        {
            get { return ResourceManager.GetString("DeviceDataUseConditionReportTriggerText", resourceCulture); }
        }

        internal static string DeviceDataUseConditionSaveFileNameText
        {
            get { return ResourceManager.GetString("DeviceDataUseConditionSaveFileNameText", resourceCulture); }
        }

        internal static string DeviceDataUseConditionSaveText
        {
            get { return ResourceManager.GetString("DeviceDataUseConditionSaveText", resourceCulture); }
        }

        internal static string DeviceDataUseConditionSaveTransferText
        {
            get { return ResourceManager.GetString("DeviceDataUseConditionSaveTransferText", resourceCulture); }
        }

        internal static string DeviceDataUseConditionTriggerFilterText
        {
            get { return ResourceManager.GetString("DeviceDataUseConditionTriggerFilterText", resourceCulture); }
        }

        internal static string DeviceDataUseConditionTriggerText
        {
            get { return ResourceManager.GetString("DeviceDataUseConditionTriggerText", resourceCulture); }
        }

        internal static string DeviceDataUseEventText
        {
            get { return ResourceManager.GetString("DeviceDataUseEventText", resourceCulture); }
        }

        internal static string DeviceDataUseLoggingText
        {
            get { return ResourceManager.GetString("DeviceDataUseLoggingText", resourceCulture); }
        }

        internal static string DeviceDataUseNowText
        {
            get { return ResourceManager.GetString("DeviceDataUseNowText", resourceCulture); }
        }

        internal static string DevicePcSeriesTypeCheckErrorMessage
        {
            get { return ResourceManager.GetString("DevicePcSeriesTypeCheckErrorMessage", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeCclinkFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeCclinkFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeCclinkIeFieldFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeCclinkIeFieldFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeCclinkIeFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeCclinkIeFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeEthernetFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeEthernetFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeMelsecnetFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeMelsecnetFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeOtherCclinkFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeOtherCclinkFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeOtherCclinkIeFieldFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeOtherCclinkIeFieldFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeOtherCclinkIeFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeOtherCclinkIeFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeOtherEthernetFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeOtherEthernetFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeOtherMelsecnetFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeOtherMelsecnetFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeOtherSerialFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeOtherSerialFormat", resourceCulture); }
        }

        internal static string DifferentNetworkUnitTypeSerialFormat
        {
            get { return ResourceManager.GetString("DifferentNetworkUnitTypeSerialFormat", resourceCulture); }
        }

        internal static string DirectoryCheckErrorMessage
        {
            get { return ResourceManager.GetString("DirectoryCheckErrorMessage", resourceCulture); }
        }

        internal static string EventConditionCompareDataConditionTypeText
        {
            get { return ResourceManager.GetString("EventConditionCompareDataConditionTypeText", resourceCulture); }
        }

        internal static string EventConditionCompareDataRestoredValueFormat
        {
            get { return ResourceManager.GetString("EventConditionCompareDataRestoredValueFormat", resourceCulture); }
        }

        internal static string EventConditionDataDeviceDataOutputOffText
        {
            get { return ResourceManager.GetString("EventConditionDataDeviceDataOutputOffText", resourceCulture); }
        }

        internal static string EventConditionDataDeviceDataOutputOnText
        {
            get { return ResourceManager.GetString("EventConditionDataDeviceDataOutputOnText", resourceCulture); }
        }

        internal static string EventConditionDataMaxCheckErrorMessage
        {
            get { return ResourceManager.GetString("EventConditionDataMaxCheckErrorMessage", resourceCulture); }
        }

        internal static string EventConditionDeviceSummaryFormat
        {
            get { return ResourceManager.GetString("EventConditionDeviceSummaryFormat", resourceCulture); }
        }

        internal static string EventConditionNameCheckErrorMessage
        {
            get { return ResourceManager.GetString("EventConditionNameCheckErrorMessage", resourceCulture); }
        }

        internal static string EventConditionTitleFormat
        {
            get { return ResourceManager.GetString("EventConditionTitleFormat", resourceCulture); }
        }

        internal static string EventTypeComplexCompareText
        {
            get { return ResourceManager.GetString("EventTypeComplexCompareText", resourceCulture); }
        }

        internal static string EventTypeComplexCountText
        {
            get { return ResourceManager.GetString("EventTypeComplexCountText", resourceCulture); }
        }

        internal static string EventTypeComplexOrderText
        {
            get { return ResourceManager.GetString("EventTypeComplexOrderText", resourceCulture); }
        }

        internal static string EventTypeSimpleText
        {
            get { return ResourceManager.GetString("EventTypeSimpleText", resourceCulture); }
        }

        internal static string ExEventComment1InitText
        {
            get { return ResourceManager.GetString("ExEventComment1InitText", resourceCulture); }
        }

        internal static string ExEventComment2InitText
        {
            get { return ResourceManager.GetString("ExEventComment2InitText", resourceCulture); }
        }

        internal static string ExcelTemplateFileSizeCheckErrorMessage
        {
            get { return ResourceManager.GetString("ExcelTemplateFileSizeCheckErrorMessage", resourceCulture); }
        }

        internal static string ExcelTemplateFileSizeCheckMailErrorMessage
        {
            get { return ResourceManager.GetString("ExcelTemplateFileSizeCheckMailErrorMessage", resourceCulture); }
        }

        internal static string FebCheckErrorMessage
        {
            get { return ResourceManager.GetString("FebCheckErrorMessage", resourceCulture); }
        }

        internal static string FileChangeFileSizeFormat
        {
            get { return ResourceManager.GetString("FileChangeFileSizeFormat", resourceCulture); }
        }

        internal static string FileChangeLineFormat
        {
            get { return ResourceManager.GetString("FileChangeLineFormat", resourceCulture); }
        }

        internal static string FileChangeTypeConditionText
        {
            get { return ResourceManager.GetString("FileChangeTypeConditionText", resourceCulture); }
        }

        internal static string FileChangeTypeTriggerLoggingText
        {
            get { return ResourceManager.GetString("FileChangeTypeTriggerLoggingText", resourceCulture); }
        }

        internal static string FileExcessTypeOverwriteText
        {
            get { return ResourceManager.GetString("FileExcessTypeOverwriteText", resourceCulture); }
        }

        internal static string FileExcessTypeStopText
        {
            get { return ResourceManager.GetString("FileExcessTypeStopText", resourceCulture); }
        }

        internal static string FilterDataRangeAnyCheckMonthTypeErrorMessage
        {
            get { return ResourceManager.GetString("FilterDataRangeAnyCheckMonthTypeErrorMessage", resourceCulture); }
        }

        internal static string FilterDetailDataDateRangeFormat
        {
            get { return ResourceManager.GetString("FilterDetailDataDateRangeFormat", resourceCulture); }
        }

        internal static string FilterDetailDataFridayText
        {
            get { return ResourceManager.GetString("FilterDetailDataFridayText", resourceCulture); }
        }

        internal static string FilterDetailDataMondayText
        {
            get { return ResourceManager.GetString("FilterDetailDataMondayText", resourceCulture); }
        }

        internal static string FilterDetailDataSaturdayText
        {
            get { return ResourceManager.GetString("FilterDetailDataSaturdayText", resourceCulture); }
        }

        internal static string FilterDetailDataSundayText
        {
            get { return ResourceManager.GetString("FilterDetailDataSundayText", resourceCulture); }
        }

        internal static string FilterDetailDataThursdayText
        {
            get { return ResourceManager.GetString("FilterDetailDataThursdayText", resourceCulture); }
        }

        internal static string FilterDetailDataTimeRangeFormat
        {
            get { return ResourceManager.GetString("FilterDetailDataTimeRangeFormat", resourceCulture); }
        }

        internal static string FilterDetailDataTuesdayText
        {
            get { return ResourceManager.GetString("FilterDetailDataTuesdayText", resourceCulture); }
        }

        internal static string FilterDetailDataWednesdayText
        {
            get { return ResourceManager.GetString("FilterDetailDataWednesdayText", resourceCulture); }
        }

        internal static string FilterDetailDataWeek1Text
        {
            get { return ResourceManager.GetString("FilterDetailDataWeek1Text", resourceCulture); }
        }

        internal static string FilterDetailDataWeek2Text
        {
            get { return ResourceManager.GetString("FilterDetailDataWeek2Text", resourceCulture); }
        }

        internal static string FilterDetailDataWeek3Text
        {
            get { return ResourceManager.GetString("FilterDetailDataWeek3Text", resourceCulture); }
        }

        internal static string FilterDetailDataWeek4Text
        {
            get { return ResourceManager.GetString("FilterDetailDataWeek4Text", resourceCulture); }
        }

        internal static string FilterDetailDataWeek5Text
        {
            get { return ResourceManager.GetString("FilterDetailDataWeek5Text", resourceCulture); }
        }

        internal static string FilterDetailDataWeekFormat
        {
            get { return ResourceManager.GetString("FilterDetailDataWeekFormat", resourceCulture); }
        }

        internal static string FilterDetailDataWeekNone
        {
            get { return ResourceManager.GetString("FilterDetailDataWeekNone", resourceCulture); }
        }

        internal static string FilterDetailDataWeekdayFormat
        {
            get { return ResourceManager.GetString("FilterDetailDataWeekdayFormat", resourceCulture); }
        }

        internal static string FilterDetailDataWeekdayNone
        {
            get { return ResourceManager.GetString("FilterDetailDataWeekdayNone", resourceCulture); }
        }

        internal static string FilterSummaryNoneText
        {
            get { return ResourceManager.GetString("FilterSummaryNoneText", resourceCulture); }
        }

        internal static string FilterSummaryText
        {
            get { return ResourceManager.GetString("FilterSummaryText", resourceCulture); }
        }

        internal static string FilterTimeRangeAnyCheckHourTypeErrorMessage
        {
            get { return ResourceManager.GetString("FilterTimeRangeAnyCheckHourTypeErrorMessage", resourceCulture); }
        }

        internal static string FilterTimeRangeAnyCheckMinuteTypeErrorMessage
        {
            get { return ResourceManager.GetString("FilterTimeRangeAnyCheckMinuteTypeErrorMessage", resourceCulture); }
        }

        internal static string FilterTypeDateText
        {
            get { return ResourceManager.GetString("FilterTypeDateText", resourceCulture); }
        }

        internal static string FilterTypeDeviceText
        {
            get { return ResourceManager.GetString("FilterTypeDeviceText", resourceCulture); }
        }

        internal static string FilterTypeTimeText
        {
            get { return ResourceManager.GetString("FilterTypeTimeText", resourceCulture); }
        }

        internal static string FilterTypeWeekText
        {
            get { return ResourceManager.GetString("FilterTypeWeekText", resourceCulture); }
        }

        internal static string FolderEventText
        {
            get { return ResourceManager.GetString("FolderEventText", resourceCulture); }
        }

        internal static string FolderExEventText
        {
            get { return ResourceManager.GetString("FolderExEventText", resourceCulture); }
        }

        internal static string FolderLoggingText
        {
            get { return ResourceManager.GetString("FolderLoggingText", resourceCulture); }
        }

        internal static string FolderRecipeText
        {
            get { return ResourceManager.GetString("FolderRecipeText", resourceCulture); }
        }

        internal static string FolderReportText
        {
            get { return ResourceManager.GetString("FolderReportText", resourceCulture); }
        }

        internal static string FtpCheckErrorMessage
        {
            get { return ResourceManager.GetString("FtpCheckErrorMessage", resourceCulture); }
        }

        internal static string FtpSummaryNoFormat
        {
            get { return ResourceManager.GetString("FtpSummaryNoFormat", resourceCulture); }
        }

        internal static string FtpSummaryNoneText
        {
            get { return ResourceManager.GetString("FtpSummaryNoneText", resourceCulture); }
        }

        internal static string FtpTitleFormat
        {
            get { return ResourceManager.GetString("FtpTitleFormat", resourceCulture); }
        }

        internal static string GatewayCheckErrorMessage
        {
            get { return ResourceManager.GetString("GatewayCheckErrorMessage", resourceCulture); }
        }

        internal static string GatewayFormatErrorMessage
        {
            get { return ResourceManager.GetString("GatewayFormatErrorMessage", resourceCulture); }
        }

        internal static string GatewayTopRangeErrorMessage
        {
            get { return ResourceManager.GetString("GatewayTopRangeErrorMessage", resourceCulture); }
        }

        internal static string HighSpeedSettingCountErrorMessage
        {
            get { return ResourceManager.GetString("HighSpeedSettingCountErrorMessage", resourceCulture); }
        }

        internal static string HourTypeAnyText
        {
            get { return ResourceManager.GetString("HourTypeAnyText", resourceCulture); }
        }

        internal static string HourTypeHour00Text
        {
            get { return ResourceManager.GetString("HourTypeHour00Text", resourceCulture); }
        }

        internal static string HourTypeHour01Text
        {
            get { return ResourceManager.GetString("HourTypeHour01Text", resourceCulture); }
        }

        internal static string HourTypeHour02Text
        {
            get { return ResourceManager.GetString("HourTypeHour02Text", resourceCulture); }
        }

        internal static string HourTypeHour03Text
        {
            get { return ResourceManager.GetString("HourTypeHour03Text", resourceCulture); }
        }

        internal static string HourTypeHour04Text
        {
            get { return ResourceManager.GetString("HourTypeHour04Text", resourceCulture); }
        }

        internal static string HourTypeHour05Text
        {
            get { return ResourceManager.GetString("HourTypeHour05Text", resourceCulture); }
        }

        internal static string HourTypeHour06Text
        {
            get { return ResourceManager.GetString("HourTypeHour06Text", resourceCulture); }
        }

        internal static string HourTypeHour07Text
        {
            get { return ResourceManager.GetString("HourTypeHour07Text", resourceCulture); }
        }

        internal static string HourTypeHour08Text
        {
            get { return ResourceManager.GetString("HourTypeHour08Text", resourceCulture); }
        }

        internal static string HourTypeHour09Text
        {
            get { return ResourceManager.GetString("HourTypeHour09Text", resourceCulture); }
        }

        internal static string HourTypeHour10Text
        {
            get { return ResourceManager.GetString("HourTypeHour10Text", resourceCulture); }
        }

        internal static string HourTypeHour11Text
        {
            get { return ResourceManager.GetString("HourTypeHour11Text", resourceCulture); }
        }

        internal static string HourTypeHour12Text
        {
            get { return ResourceManager.GetString("HourTypeHour12Text", resourceCulture); }
        }

        internal static string HourTypeHour13Text
        {
            get { return ResourceManager.GetString("HourTypeHour13Text", resourceCulture); }
        }

        internal static string HourTypeHour14Text
        {
            get { return ResourceManager.GetString("HourTypeHour14Text", resourceCulture); }
        }

        internal static string HourTypeHour15Text
        {
            get { return ResourceManager.GetString("HourTypeHour15Text", resourceCulture); }
        }

        internal static string HourTypeHour16Text
        {
            get { return ResourceManager.GetString("HourTypeHour16Text", resourceCulture); }
        }

        internal static string HourTypeHour17Text
        {
            get { return ResourceManager.GetString("HourTypeHour17Text", resourceCulture); }
        }

        internal static string HourTypeHour18Text
        {
            get { return ResourceManager.GetString("HourTypeHour18Text", resourceCulture); }
        }

        internal static string HourTypeHour19Text
        {
            get { return ResourceManager.GetString("HourTypeHour19Text", resourceCulture); }
        }

        internal static string HourTypeHour20Text
        {
            get { return ResourceManager.GetString("HourTypeHour20Text", resourceCulture); }
        }

        internal static string HourTypeHour21Text
        {
            get { return ResourceManager.GetString("HourTypeHour21Text", resourceCulture); }
        }

        internal static string HourTypeHour22Text
        {
            get { return ResourceManager.GetString("HourTypeHour22Text", resourceCulture); }
        }

        internal static string HourTypeHour23Text
        {
            get { return ResourceManager.GetString("HourTypeHour23Text", resourceCulture); }
        }

        internal static string HourTypeNoneText
        {
            get { return ResourceManager.GetString("HourTypeNoneText", resourceCulture); }
        }

        internal static string IntervalTimeCheckHourErrorMessage
        {
            get { return ResourceManager.GetString("IntervalTimeCheckHourErrorMessage", resourceCulture); }
        }

        internal static string IntervalTimeCheckMinuteErrorMessage
        {
            get { return ResourceManager.GetString("IntervalTimeCheckMinuteErrorMessage", resourceCulture); }
        }

        internal static string IntervalTimeCheckSecondErrorMessage
        {
            get { return ResourceManager.GetString("IntervalTimeCheckSecondErrorMessage", resourceCulture); }
        }

        internal static string IntervalTimeExampleHourErrorText
        {
            get { return ResourceManager.GetString("IntervalTimeExampleHourErrorText", resourceCulture); }
        }

        internal static string IntervalTimeExampleHourFormat
        {
            get { return ResourceManager.GetString("IntervalTimeExampleHourFormat", resourceCulture); }
        }

        internal static string IntervalTimeExampleMaxHourFormat
        {
            get { return ResourceManager.GetString("IntervalTimeExampleMaxHourFormat", resourceCulture); }
        }

        internal static string IntervalTimeExampleMaxMinuteFormat
        {
            get { return ResourceManager.GetString("IntervalTimeExampleMaxMinuteFormat", resourceCulture); }
        }

        internal static string IntervalTimeExampleMaxSecondFormat
        {
            get { return ResourceManager.GetString("IntervalTimeExampleMaxSecondFormat", resourceCulture); }
        }

        internal static string IntervalTimeExampleMinuteErrorText
        {
            get { return ResourceManager.GetString("IntervalTimeExampleMinuteErrorText", resourceCulture); }
        }

        internal static string IntervalTimeExampleMinuteFormat
        {
            get { return ResourceManager.GetString("IntervalTimeExampleMinuteFormat", resourceCulture); }
        }

        internal static string IntervalTimeExampleSecondErrorText
        {
            get { return ResourceManager.GetString("IntervalTimeExampleSecondErrorText", resourceCulture); }
        }

        internal static string IntervalTimeExampleSecondFormat
        {
            get { return ResourceManager.GetString("IntervalTimeExampleSecondFormat", resourceCulture); }
        }

        internal static string IntervalTimeExampleUnitHourFormat
        {
            get { return ResourceManager.GetString("IntervalTimeExampleUnitHourFormat", resourceCulture); }
        }

        internal static string IntervalTimeExampleUnitMinuteFormat
        {
            get { return ResourceManager.GetString("IntervalTimeExampleUnitMinuteFormat", resourceCulture); }
        }

        internal static string IntervalTimeExampleUnitSecondFormat
        {
            get { return ResourceManager.GetString("IntervalTimeExampleUnitSecondFormat", resourceCulture); }
        }

        internal static string IpAddressAndSubnetMaskCheckErrorMessage
        {
            get { return ResourceManager.GetString("IpAddressAndSubnetMaskCheckErrorMessage", resourceCulture); }
        }

        internal static string IpAddressAndSubnetMaskCheckHostAddressErrorMessage
        {
            get { return ResourceManager.GetString("IpAddressAndSubnetMaskCheckHostAddressErrorMessage", resourceCulture); }
        }

        internal static string IpAddressAndSubnetMaskCheckNetworkAddressErrorMessage
        {
            get { return ResourceManager.GetString("IpAddressAndSubnetMaskCheckNetworkAddressErrorMessage", resourceCulture); }
        }

        internal static string IpAddressCheckErrorMessage
        {
            get { return ResourceManager.GetString("IpAddressCheckErrorMessage", resourceCulture); }
        }

        internal static string IpAddressFormatErrorMessage
        {
            get { return ResourceManager.GetString("IpAddressFormatErrorMessage", resourceCulture); }
        }

        internal static string IpAddressInvalidAssertMessage
        {
            get { return ResourceManager.GetString("IpAddressInvalidAssertMessage", resourceCulture); }
        }

        internal static string IpAddressTopRangeErrorMessage
        {
            get { return ResourceManager.GetString("IpAddressTopRangeErrorMessage", resourceCulture); }
        }

        internal static string LoggingDirectionTypeNewText
        {
            get { return ResourceManager.GetString("LoggingDirectionTypeNewText", resourceCulture); }
        }

        internal static string LoggingDirectionTypeOldText
        {
            get { return ResourceManager.GetString("LoggingDirectionTypeOldText", resourceCulture); }
        }

        internal static string LoggingFileCountFormat
        {
            get { return ResourceManager.GetString("LoggingFileCountFormat", resourceCulture); }
        }

        internal static string LoggingFileTypeBinaryText
        {
            get { return ResourceManager.GetString("LoggingFileTypeBinaryText", resourceCulture); }
        }

        internal static string LoggingFileTypeCsvText
        {
            get { return ResourceManager.GetString("LoggingFileTypeCsvText", resourceCulture); }
        }

        internal static string LoggingIntervalMilliSecondFormat
        {
            get { return ResourceManager.GetString("LoggingIntervalMilliSecondFormat", resourceCulture); }
        }

        internal static string LoggingIntervalScanFormat
        {
            get { return ResourceManager.GetString("LoggingIntervalScanFormat", resourceCulture); }
        }

        internal static string LoggingIntervalSecondFormat
        {
            get { return ResourceManager.GetString("LoggingIntervalSecondFormat", resourceCulture); }
        }

        internal static string LoggingIntervalTypeHighSpeedText
        {
            get { return ResourceManager.GetString("LoggingIntervalTypeHighSpeedText", resourceCulture); }
        }

        internal static string LoggingIntervalTypeNormalText
        {
            get { return ResourceManager.GetString("LoggingIntervalTypeNormalText", resourceCulture); }
        }

        internal static string LoggingLineDataFormat
        {
            get { return ResourceManager.GetString("LoggingLineDataFormat", resourceCulture); }
        }

        internal static string LoggingMailDataMailSendOffText
        {
            get { return ResourceManager.GetString("LoggingMailDataMailSendOffText", resourceCulture); }
        }

        internal static string LoggingMailDataMailSendOnText
        {
            get { return ResourceManager.GetString("LoggingMailDataMailSendOnText", resourceCulture); }
        }

        internal static string LoggingOutputOffText
        {
            get { return ResourceManager.GetString("LoggingOutputOffText", resourceCulture); }
        }

        internal static string LoggingOutputOnText
        {
            get { return ResourceManager.GetString("LoggingOutputOnText", resourceCulture); }
        }

        internal static string LoggingSaveDataFileAddConditionText
        {
            get { return ResourceManager.GetString("LoggingSaveDataFileAddConditionText", resourceCulture); }
        }

        internal static string LoggingSaveDataFileAddDateText
        {
            get { return ResourceManager.GetString("LoggingSaveDataFileAddDateText", resourceCulture); }
        }

        internal static string LoggingSaveDataFileAddFileCreateText
        {
            get { return ResourceManager.GetString("LoggingSaveDataFileAddFileCreateText", resourceCulture); }
        }

        internal static string LoggingSaveDataFileAddNameText
        {
            get { return ResourceManager.GetString("LoggingSaveDataFileAddNameText", resourceCulture); }
        }

        internal static string LoggingSaveDataFileAddTimeText
        {
            get { return ResourceManager.GetString("LoggingSaveDataFileAddTimeText", resourceCulture); }
        }

        internal static string LoggingSaveDataFileNameFormat
        {
            get { return ResourceManager.GetString("LoggingSaveDataFileNameFormat", resourceCulture); }
        }

        internal static string LoggingTransferDataFtpTransferOffText
        {
            get { return ResourceManager.GetString("LoggingTransferDataFtpTransferOffText", resourceCulture); }
        }

        internal static string LoggingTransferDataFtpTransferOnText
        {
            get { return ResourceManager.GetString("LoggingTransferDataFtpTransferOnText", resourceCulture); }
        }

        internal static string LoggingTransferDataMailSendOffText
        {
            get { return ResourceManager.GetString("LoggingTransferDataMailSendOffText", resourceCulture); }
        }

        internal static string LoggingTransferDataMailSendOnText
        {
            get { return ResourceManager.GetString("LoggingTransferDataMailSendOnText", resourceCulture); }
        }

        internal static string LoggingTriggerDataComplexText
        {
            get { return ResourceManager.GetString("LoggingTriggerDataComplexText", resourceCulture); }
        }

        internal static string LoggingTriggerDataComplexTypeAndText
        {
            get { return ResourceManager.GetString("LoggingTriggerDataComplexTypeAndText", resourceCulture); }
        }

        internal static string LoggingTriggerDataComplexTypeCountText
        {
            get { return ResourceManager.GetString("LoggingTriggerDataComplexTypeCountText", resourceCulture); }
        }

        internal static string LoggingTriggerDataComplexTypeOrText
        {
            get { return ResourceManager.GetString("LoggingTriggerDataComplexTypeOrText", resourceCulture); }
        }

        internal static string LoggingTriggerDataComplexTypeOrderText
        {
            get { return ResourceManager.GetString("LoggingTriggerDataComplexTypeOrderText", resourceCulture); }
        }

        internal static string LoggingTriggerDataSimpleText
        {
            get { return ResourceManager.GetString("LoggingTriggerDataSimpleText", resourceCulture); }
        }

        internal static string LoggingTypeAlwaysText
        {
            get { return ResourceManager.GetString("LoggingTypeAlwaysText", resourceCulture); }
        }

        internal static string LoggingTypeTriggerText
        {
            get { return ResourceManager.GetString("LoggingTypeTriggerText", resourceCulture); }
        }

        internal static string MailContentDetailDataFormatCheckDataErrorFormat
        {
            get { return ResourceManager.GetString("MailContentDetailDataFormatCheckDataErrorFormat", resourceCulture); }
        }

        internal static string MailContentDetailDataFormatCheckEventMailDataErrorFormat
        {
            get { return ResourceManager.GetString("MailContentDetailDataFormatCheckEventMailDataErrorFormat", resourceCulture); }
        }

        internal static string MailContentDetailDataFormatCheckEventMailTextErrorFormat
        {
            get { return ResourceManager.GetString("MailContentDetailDataFormatCheckEventMailTextErrorFormat", resourceCulture); }
        }

        internal static string MailContentDetailDataFormatCheckTextErrorFormat
        {
            get { return ResourceManager.GetString("MailContentDetailDataFormatCheckTextErrorFormat", resourceCulture); }
        }

        internal static string MailContentDetailDataRequiredErrorFormat
        {
            get { return ResourceManager.GetString("MailContentDetailDataRequiredErrorFormat", resourceCulture); }
        }

        internal static string MailContentTagCountCheckErrorMessage
        {
            get { return ResourceManager.GetString("MailContentTagCountCheckErrorMessage", resourceCulture); }
        }

        internal static string MailContentTagFormatCheckErrorFormat
        {
            get { return ResourceManager.GetString("MailContentTagFormatCheckErrorFormat", resourceCulture); }
        }

        internal static string MailContentTypeDetailFormat
        {
            get { return ResourceManager.GetString("MailContentTypeDetailFormat", resourceCulture); }
        }

        internal static string MailContentTypeSimpleText
        {
            get { return ResourceManager.GetString("MailContentTypeSimpleText", resourceCulture); }
        }

        internal static string MailDetailTitleFormat
        {
            get { return ResourceManager.GetString("MailDetailTitleFormat", resourceCulture); }
        }

        internal static string MailGroupNameDuplicateCheckErrorMessage
        {
            get { return ResourceManager.GetString("MailGroupNameDuplicateCheckErrorMessage", resourceCulture); }
        }

        internal static string MailSummaryNoFormat
        {
            get { return ResourceManager.GetString("MailSummaryNoFormat", resourceCulture); }
        }

        internal static string MailSummaryNoneText
        {
            get { return ResourceManager.GetString("MailSummaryNoneText", resourceCulture); }
        }

        internal static string MailTitleFormat
        {
            get { return ResourceManager.GetString("MailTitleFormat", resourceCulture); }
        }

        internal static string MessageBoxCaption
        {
            get { return ResourceManager.GetString("MessageBoxCaption", resourceCulture); }
        }

        internal static string MessageDetailText
        {
            get { return ResourceManager.GetString("MessageDetailText", resourceCulture); }
        }

        internal static string MessageMeasureText
        {
            get { return ResourceManager.GetString("MessageMeasureText", resourceCulture); }
        }

        internal static string MinuteTypeAnyText
        {
            get { return ResourceManager.GetString("MinuteTypeAnyText", resourceCulture); }
        }

        internal static string MinuteTypeMinute00Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute00Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute01Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute01Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute02Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute02Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute03Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute03Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute04Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute04Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute05Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute05Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute06Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute06Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute07Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute07Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute08Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute08Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute09Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute09Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute10Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute10Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute11Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute11Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute12Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute12Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute13Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute13Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute14Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute14Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute15Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute15Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute16Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute16Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute17Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute17Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute18Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute18Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute19Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute19Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute20Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute20Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute21Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute21Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute22Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute22Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute23Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute23Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute24Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute24Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute25Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute25Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute26Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute26Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute27Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute27Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute28Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute28Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute29Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute29Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute30Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute30Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute31Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute31Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute32Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute32Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute33Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute33Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute34Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute34Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute35Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute35Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute36Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute36Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute37Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute37Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute38Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute38Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute39Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute39Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute40Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute40Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute41Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute41Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute42Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute42Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute43Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute43Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute44Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute44Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute45Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute45Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute46Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute46Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute47Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute47Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute48Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute48Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute49Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute49Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute50Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute50Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute51Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute51Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute52Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute52Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute53Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute53Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute54Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute54Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute55Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute55Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute56Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute56Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute57Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute57Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute58Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute58Text", resourceCulture); }
        }

        internal static string MinuteTypeMinute59Text
        {
            get { return ResourceManager.GetString("MinuteTypeMinute59Text", resourceCulture); }
        }

        internal static string MinuteTypeNoneText
        {
            get { return ResourceManager.GetString("MinuteTypeNoneText", resourceCulture); }
        }

        internal static string MonthTypeAnyText
        {
            get { return ResourceManager.GetString("MonthTypeAnyText", resourceCulture); }
        }

        internal static string MonthTypeAprilText
        {
            get { return ResourceManager.GetString("MonthTypeAprilText", resourceCulture); }
        }

        internal static string MonthTypeAugustText
        {
            get { return ResourceManager.GetString("MonthTypeAugustText", resourceCulture); }
        }

        internal static string MonthTypeDecemberText
        {
            get { return ResourceManager.GetString("MonthTypeDecemberText", resourceCulture); }
        }

        internal static string MonthTypeFebruaryText
        {
            get { return ResourceManager.GetString("MonthTypeFebruaryText", resourceCulture); }
        }

        internal static string MonthTypeJanuaryText
        {
            get { return ResourceManager.GetString("MonthTypeJanuaryText", resourceCulture); }
        }

        internal static string MonthTypeJulyText
        {
            get { return ResourceManager.GetString("MonthTypeJulyText", resourceCulture); }
        }

        internal static string MonthTypeJuneText
        {
            get { return ResourceManager.GetString("MonthTypeJuneText", resourceCulture); }
        }

        internal static string MonthTypeMarchText
        {
            get { return ResourceManager.GetString("MonthTypeMarchText", resourceCulture); }
        }

        internal static string MonthTypeMayText
        {
            get { return ResourceManager.GetString("MonthTypeMayText", resourceCulture); }
        }

        internal static string MonthTypeNoneText
        {
            get { return ResourceManager.GetString("MonthTypeNoneText", resourceCulture); }
        }

        internal static string MonthTypeNovemberText
        {
            get { return ResourceManager.GetString("MonthTypeNovemberText", resourceCulture); }
        }

        internal static string MonthTypeOctoberText
        {
            get { return ResourceManager.GetString("MonthTypeOctoberText", resourceCulture); }
        }

        internal static string MonthTypeSeptemberText
        {
            get { return ResourceManager.GetString("MonthTypeSeptemberText", resourceCulture); }
        }

        internal static string MultiCpuTypeFirstText
        {
            get { return ResourceManager.GetString("MultiCpuTypeFirstText", resourceCulture); }
        }

        internal static string MultiCpuTypeFourthText
        {
            get { return ResourceManager.GetString("MultiCpuTypeFourthText", resourceCulture); }
        }

        internal static string MultiCpuTypeNoSpecifyText
        {
            get { return ResourceManager.GetString("MultiCpuTypeNoSpecifyText", resourceCulture); }
        }

        internal static string MultiCpuTypeSecondText
        {
            get { return ResourceManager.GetString("MultiCpuTypeSecondText", resourceCulture); }
        }

        internal static string MultiCpuTypeThirdText
        {
            get { return ResourceManager.GetString("MultiCpuTypeThirdText", resourceCulture); }
        }

        internal static string NumberBinaryOutputTypeBcd16Text
        {
            get { return ResourceManager.GetString("NumberBinaryOutputTypeBcd16Text", resourceCulture); }
        }

        internal static string NumberBinaryOutputTypeBcd32Text
        {
            get { return ResourceManager.GetString("NumberBinaryOutputTypeBcd32Text", resourceCulture); }
        }

        internal static string NumberBinaryOutputTypeDIntText
        {
            get { return ResourceManager.GetString("NumberBinaryOutputTypeDIntText", resourceCulture); }
        }

        internal static string NumberBinaryOutputTypeDRealText
        {
            get { return ResourceManager.GetString("NumberBinaryOutputTypeDRealText", resourceCulture); }
        }

        internal static string NumberBinaryOutputTypeDWordText
        {
            get { return ResourceManager.GetString("NumberBinaryOutputTypeDWordText", resourceCulture); }
        }

        internal static string NumberBinaryOutputTypeIntText
        {
            get { return ResourceManager.GetString("NumberBinaryOutputTypeIntText", resourceCulture); }
        }

        internal static string NumberBinaryOutputTypeRealText
        {
            get { return ResourceManager.GetString("NumberBinaryOutputTypeRealText", resourceCulture); }
        }

        internal static string NumberBinaryOutputTypeWordText
        {
            get { return ResourceManager.GetString("NumberBinaryOutputTypeWordText", resourceCulture); }
        }

        internal static string NumberCheckErrorMessageFormat
        {
            get { return ResourceManager.GetString("NumberCheckErrorMessageFormat", resourceCulture); }
        }

        internal static string NumberExGeneralLoggingCheckErrorMessage
        {
            get { return ResourceManager.GetString("NumberExGeneralLoggingCheckErrorMessage", resourceCulture); }
        }

        internal static string NumberGeneralLoggingCheckErrorMessage
        {
            get { return ResourceManager.GetString("NumberGeneralLoggingCheckErrorMessage", resourceCulture); }
        }

        internal static string NumberHeadIoCheckErrorMessage
        {
            get { return ResourceManager.GetString("NumberHeadIoCheckErrorMessage", resourceCulture); }
        }

        internal static string OccurrenceCommentInitText
        {
            get { return ResourceManager.GetString("OccurrenceCommentInitText", resourceCulture); }
        }

        internal static string OpenProjectErrorMessage
        {
            get { return ResourceManager.GetString("OpenProjectErrorMessage", resourceCulture); }
        }

        internal static string OpenProjectFileErrorMessage
        {
            get { return ResourceManager.GetString("OpenProjectFileErrorMessage", resourceCulture); }
        }

        internal static string OpenProjectFileVersionError
        {
            get { return ResourceManager.GetString("OpenProjectFileVersionError", resourceCulture); }
        }

        internal static string OperatorTypeDivisionTransformText
        {
            get { return ResourceManager.GetString("OperatorTypeDivisionTransformText", resourceCulture); }
        }

        internal static string OperatorTypeMinusTransformText
        {
            get { return ResourceManager.GetString("OperatorTypeMinusTransformText", resourceCulture); }
        }

        internal static string OperatorTypeMultiplicationTransformText
        {
            get { return ResourceManager.GetString("OperatorTypeMultiplicationTransformText", resourceCulture); }
        }

        internal static string OperatorTypePlusTransformText
        {
            get { return ResourceManager.GetString("OperatorTypePlusTransformText", resourceCulture); }
        }

        internal static string OperatorTypeRemainderTransformText
        {
            get { return ResourceManager.GetString("OperatorTypeRemainderTransformText", resourceCulture); }
        }

        internal static string OutputDirectionTypeLandscapeText
        {
            get { return ResourceManager.GetString("OutputDirectionTypeLandscapeText", resourceCulture); }
        }

        internal static string OutputDirectionTypePortraitText
        {
            get { return ResourceManager.GetString("OutputDirectionTypePortraitText", resourceCulture); }
        }

        internal static string OutputSourceFileTypeAccumulatingText
        {
            get { return ResourceManager.GetString("OutputSourceFileTypeAccumulatingText", resourceCulture); }
        }

        internal static string OutputSourceFileTypeBothText
        {
            get { return ResourceManager.GetString("OutputSourceFileTypeBothText", resourceCulture); }
        }

        internal static string OutputSourceFileTypeSavedText
        {
            get { return ResourceManager.GetString("OutputSourceFileTypeSavedText", resourceCulture); }
        }

        internal static string OutputTypeBitFormat
        {
            get { return ResourceManager.GetString("OutputTypeBitFormat", resourceCulture); }
        }

        internal static string OutputTypeBitRegexMatchPattern
        {
            get { return ResourceManager.GetString("OutputTypeBitRegexMatchPattern", resourceCulture); }
        }

        internal static string OutputTypeDataCheckBitErrorMessage
        {
            get { return ResourceManager.GetString("OutputTypeDataCheckBitErrorMessage", resourceCulture); }
        }

        internal static string OutputTypeDataCheckBitSameTextErrorMessage
        {
            get { return ResourceManager.GetString("OutputTypeDataCheckBitSameTextErrorMessage", resourceCulture); }
        }

        internal static string OutputTypeDataCheckErrorMessage
        {
            get { return ResourceManager.GetString("OutputTypeDataCheckErrorMessage", resourceCulture); }
        }

        internal static string OutputTypeDataCheckNumberBinaryBcd16ErrorMessage
        {
            get { return ResourceManager.GetString("OutputTypeDataCheckNumberBinaryBcd16ErrorMessage", resourceCulture); }
        }

        internal static string OutputTypeDataCheckNumberBinaryBcd32ErrorMessage
        {
            get { return ResourceManager.GetString("OutputTypeDataCheckNumberBinaryBcd32ErrorMessage", resourceCulture); }
        }

        internal static string OutputTypeDataCheckNumberBinaryErrorMessage
        {
            get { return ResourceManager.GetString("OutputTypeDataCheckNumberBinaryErrorMessage", resourceCulture); }
        }

        internal static string OutputTypeDataCheckNumberCsvErrorMessage
        {
            get { return ResourceManager.GetString("OutputTypeDataCheckNumberCsvErrorMessage", resourceCulture); }
        }

        internal static string OutputTypeDataCheckNumberCsvHexErrorMessage
        {
            get { return ResourceManager.GetString("OutputTypeDataCheckNumberCsvHexErrorMessage", resourceCulture); }
        }

        internal static string OutputTypeDecimalFormat
        {
            get { return ResourceManager.GetString("OutputTypeDecimalFormat", resourceCulture); }
        }

        internal static string OutputTypeDecimalRegexMatchPattern
        {
            get { return ResourceManager.GetString("OutputTypeDecimalRegexMatchPattern", resourceCulture); }
        }

        internal static string OutputTypeHexFormat
        {
            get { return ResourceManager.GetString("OutputTypeHexFormat", resourceCulture); }
        }

        internal static string OutputTypeIndexFormat
        {
            get { return ResourceManager.GetString("OutputTypeIndexFormat", resourceCulture); }
        }

        internal static string OutputTypeIndexRegexMatchPattern
        {
            get { return ResourceManager.GetString("OutputTypeIndexRegexMatchPattern", resourceCulture); }
        }

        internal static string OwnUnitTypeCclinkFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeCclinkFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeCclinkIeFieldFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeCclinkIeFieldFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeCclinkIeFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeCclinkIeFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeEthernetFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeEthernetFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeInternalEthernetEthernetFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeInternalEthernetEthernetFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeInternalEthernetInternalEthernetFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeInternalEthernetInternalEthernetFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeMelsecnetFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeMelsecnetFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeOtherCclinkFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeOtherCclinkFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeOtherCclinkIeFieldFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeOtherCclinkIeFieldFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeOtherCclinkIeFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeOtherCclinkIeFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeOtherEthernetFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeOtherEthernetFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeOtherInternalEthernetEthernetFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeOtherInternalEthernetEthernetFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeOtherInternalEthernetInternalEthernetFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeOtherInternalEthernetInternalEthernetFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeOtherMelsecnetFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeOtherMelsecnetFormat", resourceCulture); }
        }

        internal static string OwnUnitTypeOtherSerialForamt
        {
            get { return ResourceManager.GetString("OwnUnitTypeOtherSerialForamt", resourceCulture); }
        }

        internal static string OwnUnitTypeSerialFormat
        {
            get { return ResourceManager.GetString("OwnUnitTypeSerialFormat", resourceCulture); }
        }

        internal static string ReportFilterOffText
        {
            get { return ResourceManager.GetString("ReportFilterOffText", resourceCulture); }
        }

        internal static string ReportFilterOnText
        {
            get { return ResourceManager.GetString("ReportFilterOnText", resourceCulture); }
        }

        internal static string ReportIntervalMilliSecondFormat
        {
            get { return ResourceManager.GetString("ReportIntervalMilliSecondFormat", resourceCulture); }
        }

        internal static string ReportIntervalScanFormat
        {
            get { return ResourceManager.GetString("ReportIntervalScanFormat", resourceCulture); }
        }

        internal static string ReportIntervalSecondFormat
        {
            get { return ResourceManager.GetString("ReportIntervalSecondFormat", resourceCulture); }
        }

        internal static string ReportLayoutDeviceCheckBitSpecificationErrorMessage
        {
            get { return ResourceManager.GetString("ReportLayoutDeviceCheckBitSpecificationErrorMessage", resourceCulture); }
        }

        internal static string ReportLayoutDeviceCheckDigitSpecificationErrorMessage
        {
            get { return ResourceManager.GetString("ReportLayoutDeviceCheckDigitSpecificationErrorMessage", resourceCulture); }
        }

        internal static string ReportLayoutDeviceCheckErrorMessage
        {
            get { return ResourceManager.GetString("ReportLayoutDeviceCheckErrorMessage", resourceCulture); }
        }

        internal static string ReportSettingTypeCreateTimeText
        {
            get { return ResourceManager.GetString("ReportSettingTypeCreateTimeText", resourceCulture); }
        }

        internal static string ReportSettingTypeEventText
        {
            get { return ResourceManager.GetString("ReportSettingTypeEventText", resourceCulture); }
        }

        internal static string ReportSettingTypeLoggingText
        {
            get { return ResourceManager.GetString("ReportSettingTypeLoggingText", resourceCulture); }
        }

        internal static string ReportSettingTypePresentDataText
        {
            get { return ResourceManager.GetString("ReportSettingTypePresentDataText", resourceCulture); }
        }

        internal static string ReportTransferDataFtpTransferOffText
        {
            get { return ResourceManager.GetString("ReportTransferDataFtpTransferOffText", resourceCulture); }
        }

        internal static string ReportTransferDataFtpTransferOnText
        {
            get { return ResourceManager.GetString("ReportTransferDataFtpTransferOnText", resourceCulture); }
        }

        internal static string ReportTriggerDataComplexText
        {
            get { return ResourceManager.GetString("ReportTriggerDataComplexText", resourceCulture); }
        }

        internal static string ReportTriggerDataComplexTypeAndText
        {
            get { return ResourceManager.GetString("ReportTriggerDataComplexTypeAndText", resourceCulture); }
        }

        internal static string ReportTriggerDataComplexTypeCountText
        {
            get { return ResourceManager.GetString("ReportTriggerDataComplexTypeCountText", resourceCulture); }
        }

        internal static string ReportTriggerDataComplexTypeOrText
        {
            get { return ResourceManager.GetString("ReportTriggerDataComplexTypeOrText", resourceCulture); }
        }

        internal static string ReportTriggerDataComplexTypeOrderText
        {
            get { return ResourceManager.GetString("ReportTriggerDataComplexTypeOrderText", resourceCulture); }
        }

        internal static string ReportTriggerDataSimpleText
        {
            get { return ResourceManager.GetString("ReportTriggerDataSimpleText", resourceCulture); }
        }

        internal static string RestorationCommentInitText
        {
            get { return ResourceManager.GetString("RestorationCommentInitText", resourceCulture); }
        }

        internal static string SaveDataFileNameDuplicateCheckErrorMessage
        {
            get { return ResourceManager.GetString("SaveDataFileNameDuplicateCheckErrorMessage", resourceCulture); }
        }

        internal static string SaveFileExampleBinaryFormat
        {
            get { return ResourceManager.GetString("SaveFileExampleBinaryFormat", resourceCulture); }
        }

        internal static string SaveFileExampleCsvFormat
        {
            get { return ResourceManager.GetString("SaveFileExampleCsvFormat", resourceCulture); }
        }

        internal static string SaveFileExampleXlsFormat
        {
            get { return ResourceManager.GetString("SaveFileExampleXlsFormat", resourceCulture); }
        }

        internal static string SaveFileNameFormatCheckDuplicateErrorMessage
        {
            get { return ResourceManager.GetString("SaveFileNameFormatCheckDuplicateErrorMessage", resourceCulture); }
        }

        internal static string SaveFileNameFormatCheckErrorMessage
        {
            get { return ResourceManager.GetString("SaveFileNameFormatCheckErrorMessage", resourceCulture); }
        }

        internal static string SaveFileNameFormatCheckQuotationConsistencyErrorMessage
        {
            get { return ResourceManager.GetString("SaveFileNameFormatCheckQuotationConsistencyErrorMessage", resourceCulture); }
        }

        internal static string SaveFileNameFormatCheckQuotationErrorMessage
        {
            get { return ResourceManager.GetString("SaveFileNameFormatCheckQuotationErrorMessage", resourceCulture); }
        }

        internal static string SaveFileNameFormatCheckQuotationRequiredErrorMessage
        {
            get { return ResourceManager.GetString("SaveFileNameFormatCheckQuotationRequiredErrorMessage", resourceCulture); }
        }

        internal static string SaveFileNameFormatNoneText
        {
            get { return ResourceManager.GetString("SaveFileNameFormatNoneText", resourceCulture); }
        }

        internal static string SaveFileNameTypeDetailText
        {
            get { return ResourceManager.GetString("SaveFileNameTypeDetailText", resourceCulture); }
        }

        internal static string SaveFileOutputTypeDecimalFormat
        {
            get { return ResourceManager.GetString("SaveFileOutputTypeDecimalFormat", resourceCulture); }
        }

        internal static string SaveFileOutputTypeDecimalText
        {
            get { return ResourceManager.GetString("SaveFileOutputTypeDecimalText", resourceCulture); }
        }

        internal static string SaveFileOutputTypeHexFormat
        {
            get { return ResourceManager.GetString("SaveFileOutputTypeHexFormat", resourceCulture); }
        }

        internal static string SaveFileOutputTypeHexText
        {
            get { return ResourceManager.GetString("SaveFileOutputTypeHexText", resourceCulture); }
        }

        internal static string ScaleTransformCheckValueMaxLengthErrorMessage
        {
            get { return ResourceManager.GetString("ScaleTransformCheckValueMaxLengthErrorMessage", resourceCulture); }
        }

        internal static string ScaleTransformCheckZeroDivideErrorMessage
        {
            get { return ResourceManager.GetString("ScaleTransformCheckZeroDivideErrorMessage", resourceCulture); }
        }

        internal static string ScaleTransformErrorMessage
        {
            get { return ResourceManager.GetString("ScaleTransformErrorMessage", resourceCulture); }
        }

        internal static string ScaleTransformTextNone
        {
            get { return ResourceManager.GetString("ScaleTransformTextNone", resourceCulture); }
        }

        internal static string ScaleTransformValueErrorMessage
        {
            get { return ResourceManager.GetString("ScaleTransformValueErrorMessage", resourceCulture); }
        }

        internal static string SecondTypeNoneText
        {
            get { return ResourceManager.GetString("SecondTypeNoneText", resourceCulture); }
        }

        internal static string SecondTypeSecond00Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond00Text", resourceCulture); }
        }

        internal static string SecondTypeSecond01Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond01Text", resourceCulture); }
        }

        internal static string SecondTypeSecond02Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond02Text", resourceCulture); }
        }

        internal static string SecondTypeSecond03Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond03Text", resourceCulture); }
        }

        internal static string SecondTypeSecond04Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond04Text", resourceCulture); }
        }

        internal static string SecondTypeSecond05Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond05Text", resourceCulture); }
        }

        internal static string SecondTypeSecond06Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond06Text", resourceCulture); }
        }

        internal static string SecondTypeSecond07Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond07Text", resourceCulture); }
        }

        internal static string SecondTypeSecond08Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond08Text", resourceCulture); }
        }

        internal static string SecondTypeSecond09Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond09Text", resourceCulture); }
        }

        internal static string SecondTypeSecond10Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond10Text", resourceCulture); }
        }

        internal static string SecondTypeSecond11Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond11Text", resourceCulture); }
        }

        internal static string SecondTypeSecond12Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond12Text", resourceCulture); }
        }

        internal static string SecondTypeSecond13Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond13Text", resourceCulture); }
        }

        internal static string SecondTypeSecond14Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond14Text", resourceCulture); }
        }

        internal static string SecondTypeSecond15Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond15Text", resourceCulture); }
        }

        internal static string SecondTypeSecond16Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond16Text", resourceCulture); }
        }

        internal static string SecondTypeSecond17Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond17Text", resourceCulture); }
        }

        internal static string SecondTypeSecond18Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond18Text", resourceCulture); }
        }

        internal static string SecondTypeSecond19Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond19Text", resourceCulture); }
        }

        internal static string SecondTypeSecond20Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond20Text", resourceCulture); }
        }

        internal static string SecondTypeSecond21Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond21Text", resourceCulture); }
        }

        internal static string SecondTypeSecond22Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond22Text", resourceCulture); }
        }

        internal static string SecondTypeSecond23Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond23Text", resourceCulture); }
        }

        internal static string SecondTypeSecond24Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond24Text", resourceCulture); }
        }

        internal static string SecondTypeSecond25Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond25Text", resourceCulture); }
        }

        internal static string SecondTypeSecond26Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond26Text", resourceCulture); }
        }

        internal static string SecondTypeSecond27Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond27Text", resourceCulture); }
        }

        internal static string SecondTypeSecond28Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond28Text", resourceCulture); }
        }

        internal static string SecondTypeSecond29Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond29Text", resourceCulture); }
        }

        internal static string SecondTypeSecond30Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond30Text", resourceCulture); }
        }

        internal static string SecondTypeSecond31Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond31Text", resourceCulture); }
        }

        internal static string SecondTypeSecond32Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond32Text", resourceCulture); }
        }

        internal static string SecondTypeSecond33Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond33Text", resourceCulture); }
        }

        internal static string SecondTypeSecond34Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond34Text", resourceCulture); }
        }

        internal static string SecondTypeSecond35Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond35Text", resourceCulture); }
        }

        internal static string SecondTypeSecond36Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond36Text", resourceCulture); }
        }

        internal static string SecondTypeSecond37Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond37Text", resourceCulture); }
        }

        internal static string SecondTypeSecond38Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond38Text", resourceCulture); }
        }

        internal static string SecondTypeSecond39Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond39Text", resourceCulture); }
        }

        internal static string SecondTypeSecond40Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond40Text", resourceCulture); }
        }

        internal static string SecondTypeSecond41Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond41Text", resourceCulture); }
        }

        internal static string SecondTypeSecond42Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond42Text", resourceCulture); }
        }

        internal static string SecondTypeSecond43Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond43Text", resourceCulture); }
        }

        internal static string SecondTypeSecond44Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond44Text", resourceCulture); }
        }

        internal static string SecondTypeSecond45Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond45Text", resourceCulture); }
        }

        internal static string SecondTypeSecond46Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond46Text", resourceCulture); }
        }

        internal static string SecondTypeSecond47Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond47Text", resourceCulture); }
        }

        internal static string SecondTypeSecond48Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond48Text", resourceCulture); }
        }

        internal static string SecondTypeSecond49Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond49Text", resourceCulture); }
        }

        internal static string SecondTypeSecond50Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond50Text", resourceCulture); }
        }

        internal static string SecondTypeSecond51Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond51Text", resourceCulture); }
        }

        internal static string SecondTypeSecond52Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond52Text", resourceCulture); }
        }

        internal static string SecondTypeSecond53Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond53Text", resourceCulture); }
        }

        internal static string SecondTypeSecond54Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond54Text", resourceCulture); }
        }

        internal static string SecondTypeSecond55Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond55Text", resourceCulture); }
        }

        internal static string SecondTypeSecond56Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond56Text", resourceCulture); }
        }

        internal static string SecondTypeSecond57Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond57Text", resourceCulture); }
        }

        internal static string SecondTypeSecond58Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond58Text", resourceCulture); }
        }

        internal static string SecondTypeSecond59Text
        {
            get { return ResourceManager.GetString("SecondTypeSecond59Text", resourceCulture); }
        }

        internal static string SettingMaxCheckErrorMessage
        {
            get { return ResourceManager.GetString("SettingMaxCheckErrorMessage", resourceCulture); }
        }

        internal static string SettingNameDuplicateCheckErrorEventMessage
        {
            get { return ResourceManager.GetString("SettingNameDuplicateCheckErrorEventMessage", resourceCulture); }
        }

        internal static string SettingNameDuplicateCheckErrorLoggingMessage
        {
            get { return ResourceManager.GetString("SettingNameDuplicateCheckErrorLoggingMessage", resourceCulture); }
        }

        internal static string SettingNameDuplicateCheckErrorReportMessage
        {
            get { return ResourceManager.GetString("SettingNameDuplicateCheckErrorReportMessage", resourceCulture); }
        }

        internal static string SettingTitleFormat
        {
            get { return ResourceManager.GetString("SettingTitleFormat", resourceCulture); }
        }

        internal static string SizeTextNone
        {
            get { return ResourceManager.GetString("SizeTextNone", resourceCulture); }
        }

        internal static string StackCountOverAssertMessage
        {
            get { return ResourceManager.GetString("StackCountOverAssertMessage", resourceCulture); }
        }

        internal static string StatusBarIpAddressFormat
        {
            get { return ResourceManager.GetString("StatusBarIpAddressFormat", resourceCulture); }
        }

        internal static string StatusBarSettingCountFormat
        {
            get { return ResourceManager.GetString("StatusBarSettingCountFormat", resourceCulture); }
        }

        internal static string StatusBarUserNameFormat
        {
            get { return ResourceManager.GetString("StatusBarUserNameFormat", resourceCulture); }
        }

        internal static string SubnetMaskCheckErrorMessage
        {
            get { return ResourceManager.GetString("SubnetMaskCheckErrorMessage", resourceCulture); }
        }

        internal static string SubnetMaskFormatErrorMessage
        {
            get { return ResourceManager.GetString("SubnetMaskFormatErrorMessage", resourceCulture); }
        }

        internal static string SummaryReportLayoutDataCreateTimeFormat
        {
            get { return ResourceManager.GetString("SummaryReportLayoutDataCreateTimeFormat", resourceCulture); }
        }

        internal static string SummaryReportLayoutDataLoggingFormat
        {
            get { return ResourceManager.GetString("SummaryReportLayoutDataLoggingFormat", resourceCulture); }
        }

        internal static string SummaryReportLayoutDataPresentDataFormat
        {
            get { return ResourceManager.GetString("SummaryReportLayoutDataPresentDataFormat", resourceCulture); }
        }

        internal static string SummarySettingNoneText
        {
            get { return ResourceManager.GetString("SummarySettingNoneText", resourceCulture); }
        }

        internal static string TimeRangeDataCheckSameTimeErrorMessage
        {
            get { return ResourceManager.GetString("TimeRangeDataCheckSameTimeErrorMessage", resourceCulture); }
        }

        internal static string TimeUnitTypeHourText
        {
            get { return ResourceManager.GetString("TimeUnitTypeHourText", resourceCulture); }
        }

        internal static string TimeUnitTypeMinuteText
        {
            get { return ResourceManager.GetString("TimeUnitTypeMinuteText", resourceCulture); }
        }

        internal static string TimeUnitTypeNoneText
        {
            get { return ResourceManager.GetString("TimeUnitTypeNoneText", resourceCulture); }
        }

        internal static string TimeUnitTypeSecondText
        {
            get { return ResourceManager.GetString("TimeUnitTypeSecondText", resourceCulture); }
        }

        internal static string TriggerBufferCheckErrorMessage
        {
            get { return ResourceManager.GetString("TriggerBufferCheckErrorMessage", resourceCulture); }
        }

        internal static string TriggerConditionTypeCycleFormat
        {
            get { return ResourceManager.GetString("TriggerConditionTypeCycleFormat", resourceCulture); }
        }

        internal static string TriggerConditionTypeCycleText
        {
            get { return ResourceManager.GetString("TriggerConditionTypeCycleText", resourceCulture); }
        }

        internal static string TriggerConditionTypeDeviceText
        {
            get { return ResourceManager.GetString("TriggerConditionTypeDeviceText", resourceCulture); }
        }

        internal static string TriggerConditionTypeEventCheckErrorMessage
        {
            get { return ResourceManager.GetString("TriggerConditionTypeEventCheckErrorMessage", resourceCulture); }
        }

        internal static string TriggerConditionTypeEventFormat
        {
            get { return ResourceManager.GetString("TriggerConditionTypeEventFormat", resourceCulture); }
        }

        internal static string TriggerConditionTypeEventText
        {
            get { return ResourceManager.GetString("TriggerConditionTypeEventText", resourceCulture); }
        }

        internal static string TriggerConditionTypeIntervalFormat
        {
            get { return ResourceManager.GetString("TriggerConditionTypeIntervalFormat", resourceCulture); }
        }

        internal static string TriggerConditionTypeIntervalText
        {
            get { return ResourceManager.GetString("TriggerConditionTypeIntervalText", resourceCulture); }
        }

        internal static string TriggerConditionTypeLoggingText
        {
            get { return ResourceManager.GetString("TriggerConditionTypeLoggingText", resourceCulture); }
        }

        internal static string TriggerConditionTypeTimeFormat
        {
            get { return ResourceManager.GetString("TriggerConditionTypeTimeFormat", resourceCulture); }
        }

        internal static string TriggerConditionTypeTimeText
        {
            get { return ResourceManager.GetString("TriggerConditionTypeTimeText", resourceCulture); }
        }

        internal static string TriggerConditionTypeTriggerText
        {
            get { return ResourceManager.GetString("TriggerConditionTypeTriggerText", resourceCulture); }
        }

        internal static string TriggerConditionTypeUnitText
        {
            get { return ResourceManager.GetString("TriggerConditionTypeUnitText", resourceCulture); }
        }

        internal static string TriggerFilterCountHighSpeedEventErrorMessage
        {
            get { return ResourceManager.GetString("TriggerFilterCountHighSpeedEventErrorMessage", resourceCulture); }
        }

        internal static string TriggerFilterCountHighSpeedLoggingErrorMessage
        {
            get { return ResourceManager.GetString("TriggerFilterCountHighSpeedLoggingErrorMessage", resourceCulture); }
        }

        internal static string TriggerFilterCountHighSpeedReportErrorMessage
        {
            get { return ResourceManager.GetString("TriggerFilterCountHighSpeedReportErrorMessage", resourceCulture); }
        }

        internal static string TriggerFilterCountNormalEventErrorMessage
        {
            get { return ResourceManager.GetString("TriggerFilterCountNormalEventErrorMessage", resourceCulture); }
        }

        internal static string TriggerFilterCountNormalLoggingErrorMessage
        {
            get { return ResourceManager.GetString("TriggerFilterCountNormalLoggingErrorMessage", resourceCulture); }
        }

        internal static string TriggerFilterCountNormalReportErrorMessage
        {
            get { return ResourceManager.GetString("TriggerFilterCountNormalReportErrorMessage", resourceCulture); }
        }
    }
}
