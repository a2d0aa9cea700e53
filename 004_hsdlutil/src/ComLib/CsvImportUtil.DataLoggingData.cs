/*
 * Reads one data-logging record from a parsed CSV file into a LoggingSettingData object.
 * ImportDataLoggingData first copies the table indices of all non-condition device numbers into
 * the logging device index array. It then walks a fixed list of tag names, and for each tag that
 * IsDataLoggingDataEnabled accepts it fetches the text, checks it with one of the shared Check
 * helpers, and writes the converted value into the matching sub-object. The first failed check
 * ends the import with a CsvImportResult naming the file and tag, and fields written before that
 * point stay in the target. Because tags are handled in list order, later tags can overwrite
 * fields that earlier ones set.
 */
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    internal static partial class CsvImportUtil
    {
        /// <summary>
        /// CSVファイルからデータロギング設定データを取り込みます。
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="loggingSettingData">データロギング設定データ</param>
        /// <param name="deviceNumberMap">デバイス番号マップ</param>
        /// <returns>取り込み結果</returns>
        private static CsvImportResult ImportDataLoggingData(CsvFileInfo csvFileInfo, LoggingSettingData loggingSettingData, SortedList<DeviceNumberInfo, int> deviceNumberMap)
        {
            // Every case that reads result assigns it first through a Check call, so the
            // declaration needs no initial value.
            CsvImportResult result;

            // The order of this array is the order in which tags are checked and applied, and it
            // matters. SAVSWICTMNTYPE comes before SAVSWICTMNTYPEREC, FILE, COND and TRIG, so when
            // those flag tags are also enabled, their values overwrite the four flags the switch
            // type set. Moving a tag changes which value wins, and which error is reported first
            // when several tags are bad.
            string[] itemType = { "NAME", "TFFLGTP", "TFFFILE", "SMPTYPE", 
                                  "SMPHSPDTYPE", "SMPHSPDTIME", "SMPHSPDCONT",
                                  "SMPGNRLTYPE", "SMPGNRLTIME", "SMPGNRLONHRTIME", "SMPGNRLONHRUNIT",
                                  "PRD", "PRDTYPE", "PRDCOMB",
                                  "TRGCONDTYPE", "TRGCOMPTYPE", "TRGCOMPTIMESTYPE",
                                  "TRGCOMPTIMESNUMOPE", "TRGCOMPTIMESNUM", "TRGCOMPORDERTYPE",
                                  "TRGCOMPORDERTIMEOUT", "LLNTYPE", "LLNBEFOR",
                                  "LLNAFTER", "LLNTOTAL", "CSVDATE", "CSVDATESPFRMT",
                                  "CSVDATEDATSTR", "CSVDATEFRMT", "CSVTRIG", "CSVTRIGDATSTR",
                                  "CSVTRIGRISE", "CSVTRIGFALL", "CSVINDX", "BINDATE",
                                  "BINDATETYPE", "BININDX", "BINTRIG", "SAVDEST",
                                  "SAVSWICTMNTYPE", "SAVSWICTMNTYPEREC", "SAVSWICTMNTYPEFILE", "SAVSWICTMNTYPECOND",
                                  "SAVSWICTMNTYPETRIG", "SAVSWICTMNRECNUM", "SAVSWICTMNFILESIZE", "SAVSWICTMNCONDTYPE",
                                  "SAVSWICTMNCOMPTYPE", "SAVNAMETYPE", "SAVNAMESIMPNAME", "SAVNAMESIMPDATE",
                                  "SAVNAMESIMPTIME", "SAVNAMEDETLFRMT", "SAVNAMEDETLDATA1", "SAVNAMEDETLDATA2",
                                  "SAVNAMETIMETYPE", "SAVFNUM", "SAVFNUMTYPE", "SAVFTPT", 
                                  "SAVFTPT1", "SAVFTPT2", "SAVFTPT3" };

            // pos counts the slots filled in IDeviceDataIndexArray and ends as the number of
            // non-condition device numbers in the map.
            int pos = 0;
            // SortedList enumerates its keys in its comparer's order, so the index array is filled
            // in key order. Example: keys K1 (non-condition, value 3), K2 (condition, value 5) and
            // K3 (non-condition, value 7) give 3 at slot 0 and 7 at slot 1, with pos ending at 2.
            foreach (DeviceNumberInfo deviceNumber in deviceNumberMap.Keys)
            {
                // Condition device numbers are left out here; this method accepts them only as
                // file-name detail data under SAVNAMEDETLDATA1 and SAVNAMEDETLDATA2.
                if (!deviceNumber.IsCondition)
                {
                    // The stored value is the map's integer for the key, which later cases in this
                    // method use as an index into DeviceDataArray. Slots at pos and beyond are not
                    // touched by this loop.
                    loggingSettingData.LoggingDeviceData.IDeviceDataIndexArray[pos++] = deviceNumberMap[deviceNumber];
                }
            }

            // With no non-condition device, the import stops before any tag is read. Since pos is
            // still zero, no field of loggingSettingData has been changed at this point.
            if (pos == 0)
            {
                // The error item names the file and ARRAY_NAME_DAT, with null as the third
                // argument, rather than a single tag, because the problem concerns the device
                // columns as a whole.
                return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_DAT, null) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_DATA_NONE_ERROR);
            }

            // Taken once, so that every tag lookup below reads the same tag-to-text map of this
            // record.
            SortedList<string, string> csvTextMap = csvFileInfo.RecordInfo.CsvTextMap;

            // Each pass handles one tag. The method returns on the first failing tag, so fields
            // set by earlier tags stay written to loggingSettingData even when the result is an
            // error.
            foreach (string tag in itemType)
            {
                // Built before the enabled check, so every error returned for this tag, from the
                // missing-key check or from any case below, carries the file name and the tag.
                CsvImportItemInfo itemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, tag);
                // Tags that IsDataLoggingDataEnabled rejects for this map are skipped without a
                // lookup or an error, and their fields keep whatever value loggingSettingData
                // already held.
                if (IsDataLoggingDataEnabled(csvTextMap, tag))
                {
                    // An enabled tag is required. If the record lacks it, the import stops here
                    // with an item-not-found error and does not fall back to a default.
                    if (!csvTextMap.ContainsKey(tag))
                    {
                        return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                    }
                    // val is the only input the cases below read. Each case checks it before
                    // writing anything, so a failing check leaves that case's field unchanged.
                    string val = GetCsvText(csvTextMap, tag);

                    // Each case follows one pattern: check val with a Check helper, return that
                    // result unless its ReturnCode is OK, then write the converted value. Helpers
                    // are shared by kind: CheckTextValue with two bounds for strings,
                    // CheckEnumValue with a tag-specific map for choice fields, CheckBoolValue for
                    // flags, and CheckNumberValue with explicit bounds for integers.
                    switch (tag)
                    {
                        case "NAME":
                            // The bounds 1 and 32 passed here are the same ones every text tag in
                            // this method uses.
                            result = CheckTextValue(val, itemInfo, 1, 32);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // The name is stored exactly as read; no trimming or conversion
                            // happens here.
                            loggingSettingData.StrLoggingName = val;
                            break;
                        case "TFFLGTP":
                            LoggingType loggingType;
                            // GetLoggingTypeMap supplies the texts accepted for this tag; the out
                            // value is used only after the check returns OK.
                            result = CheckEnumValue<LoggingType>(val, itemInfo, GetLoggingTypeMap(), out loggingType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // The enum value is stored as parsed; unlike TFFFILE, it is not
                            // translated into other flags.
                            loggingSettingData.LoggingTypeData.LoggingType = loggingType;
                            break;
                        case "TFFFILE":
                            FileType fileType;
                            // GetFileTypeMap decides which texts are accepted. The FileType itself
                            // is not stored but is split into two flags below.
                            result = CheckEnumValue<FileType>(val, itemInfo, GetFileTypeMap(), out fileType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // One file type becomes two flags, and at most one of them ends up
                            // true; a FileType other than Csv or Binary would leave both false.
                            loggingSettingData.LoggingTypeData.FileTypeData.BCsv = (fileType == FileType.Csv);
                            loggingSettingData.LoggingTypeData.FileTypeData.BBinary = (fileType == FileType.Binary);
                            break;
                        case "SMPTYPE":
                            LoggingIntervalType loggingIntervalType;
                            // The interval type is stored as the parsed enum in
                            // LoggingIntervalData, which the following SMPHSPD and SMPGNRL tags
                            // also write.
                            result = CheckEnumValue<LoggingIntervalType>(val, itemInfo, GetLoggingIntervalTypeMap(), out loggingIntervalType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingIntervalData.LoggingIntervalType = loggingIntervalType;
                            break;
                        case "SMPHSPDTYPE":
                            LoggingUnitType loggingUnitType;
                            // The unit enum comes from GetLoggingUnitTypeMap and is stored without
                            // translation.
                            result = CheckEnumValue<LoggingUnitType>(val, itemInfo, GetLoggingUnitTypeMap(), out loggingUnitType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingIntervalData.LoggingUnitType = loggingUnitType;
                            break;
                        case "SMPHSPDTIME":
                            int hSpeedInterval;
                            // Bounds 1 and 32767 are passed to CheckNumberValue, and the parsed
                            // number goes to IMilliSecond unchanged, so 500 stays 500.
                            result = CheckNumberValue(val, itemInfo, 1, 32767, out hSpeedInterval);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingIntervalData.IMilliSecond = hSpeedInterval;
                            break;
                        case "SMPHSPDCONT":
                            bool bSpeedContinue;
                            // SMPHSPDCONT writes BContinuous on the same LoggingIntervalData as
                            // the high-speed unit and time.
                            result = CheckBoolValue(val, itemInfo, out bSpeedContinue);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingIntervalData.BContinuous = bSpeedContinue;
                            break;
                        case "SMPGNRLTYPE":
                            LoggingGeneralUnitType loggingGeneralUnitType;
                            // The general sampling settings share LoggingIntervalData with the
                            // high-speed ones, so both sets are written when both sets of tags are
                            // enabled.
                            result = CheckEnumValue<LoggingGeneralUnitType>(val, itemInfo, GetLoggingGeneralUnitTypeMap(), out loggingGeneralUnitType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingIntervalData.LoggingGeneralUnitType = loggingGeneralUnitType;
                            break;
                        case "SMPGNRLTIME":
                            int generalInterval;
                            // The general interval uses its own helper, CheckGeneralIntervalValue,
                            // instead of CheckNumberValue with fixed bounds, and its output goes
                            // to ISecond unchanged.
                            result = CheckGeneralIntervalValue(val, itemInfo, out generalInterval);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingIntervalData.ISecond = generalInterval;
                            break;
                        case "SMPGNRLONHRTIME":
                            TimeValueType timeValueType;
                            result = CheckEnumValue<TimeValueType>(val, itemInfo, GetTimeValueTypeMap(), out timeValueType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // The enum is stored as its underlying integer, so IIntervalTime holds
                            // the number the TimeValueType member is declared with, not the text
                            // from the file.
                            loggingSettingData.LoggingIntervalData.IIntervalTime = (int)timeValueType;
                            break;
                        case "SMPGNRLONHRUNIT":
                            TimeUnitType timeUnitType;
                            result = CheckEnumValue<TimeUnitType>(val, itemInfo, GetTimeUnitTypeMap(), out timeUnitType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // The unit is stored as the enum itself, while SMPGNRLONHRTIME above
                            // is stored as an integer.
                            loggingSettingData.LoggingIntervalData.IntervalTimeUnitType = timeUnitType;
                            break;
                        case "PRD":
                            bool bSampling;
                            // PRD sets BFilter; PRDTYPE and PRDCOMB, which follow, fill the other
                            // two fields of LoggingFilterData that this method writes.
                            result = CheckBoolValue(val, itemInfo, out bSampling);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingFilterData.BFilter = bSampling;
                            break;
                        case "PRDTYPE":
                            ExeType exeType;
                            result = CheckEnumValue<ExeType>(val, itemInfo, GetExeTypeMap(), out exeType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // ExeType is stored as parsed from GetExeTypeMap.
                            loggingSettingData.LoggingFilterData.ExeType = exeType;
                            break;
                        case "PRDCOMB":
                            FilterCombinationType filterCombinationType;
                            result = CheckEnumValue<FilterCombinationType>(val, itemInfo, GetFilterCombinationTypeMap(), out filterCombinationType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // The combination enum is stored directly in LoggingFilterData.
                            loggingSettingData.LoggingFilterData.FilterCombinationType = filterCombinationType;
                            break;
                        case "TRGCONDTYPE":
                            ConditionType conditionType;
                            // Uses the same ConditionType map as SAVSWICTMNCONDTYPE, but here the
                            // value decides the trigger's BComplex.
                            result = CheckEnumValue<ConditionType>(val, itemInfo, GetConditionTypeMap(), out conditionType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // Only ConditionType.Combine sets BComplex; any other mapped value
                            // clears it.
                            loggingSettingData.LoggingTriggerData.BComplex = (conditionType == ConditionType.Combine);
                            break;
                        case "TRGCOMPTYPE":
                            ConditionDataType complexType;
                            // GetComplexTypeMap yields a ConditionDataType. This enum is never
                            // stored directly but is expanded into ComplexType and CombinationType
                            // below.
                            result = CheckEnumValue<ConditionDataType>(val, itemInfo, GetComplexTypeMap(), out complexType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // The parsed value sets two fields. CombineCount gives
                            // ComplexType.Count with CombinationType.And, CombineOrder gives Order
                            // with And, and CombineAnd gives Compare with And. Every other value
                            // falls to default and gives Compare with Or.
                            switch (complexType)
                            {
                                case ConditionDataType.CombineCount:
                                    loggingSettingData.LoggingTriggerData.ComplexType = GalleRex.QD81DL96.HSDLUtil.Data.Common.ComplexType.Count;
                                    loggingSettingData.LoggingTriggerData.CombinationType = GalleRex.QD81DL96.HSDLUtil.Data.Common.CombinationType.And;
                                    break;
                                case ConditionDataType.CombineOrder:
                                    loggingSettingData.LoggingTriggerData.ComplexType = GalleRex.QD81DL96.HSDLUtil.Data.Common.ComplexType.Order;
                                    loggingSettingData.LoggingTriggerData.CombinationType = GalleRex.QD81DL96.HSDLUtil.Data.Common.CombinationType.And;
                                    break;
                                // Although written before the CombineAnd case, default is taken
                                // only when no label matches, because a C# switch picks the
                                // matching label regardless of position; reordering these labels
                                // does not change the result.
                                default:
                                    loggingSettingData.LoggingTriggerData.ComplexType = GalleRex.QD81DL96.HSDLUtil.Data.Common.ComplexType.Compare;
                                    loggingSettingData.LoggingTriggerData.CombinationType = GalleRex.QD81DL96.HSDLUtil.Data.Common.CombinationType.Or;
                                    break;
                                case ConditionDataType.CombineAnd:
                                    loggingSettingData.LoggingTriggerData.ComplexType = GalleRex.QD81DL96.HSDLUtil.Data.Common.ComplexType.Compare;
                                    loggingSettingData.LoggingTriggerData.CombinationType = GalleRex.QD81DL96.HSDLUtil.Data.Common.CombinationType.And;
                                    break;
                            }
                            break;
                        case "TRGCOMPTIMESTYPE":
                            CountType countType;
                            result = CheckEnumValue<CountType>(val, itemInfo, GetCountTypeMap(), out countType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // CountType goes into LoggingTriggerData unchanged, next to the
                            // comparison operator and count that the next two tags import.
                            loggingSettingData.LoggingTriggerData.CountType = countType;
                            break;
                        case "TRGCOMPTIMESNUMOPE":
                            CompareConditionType countConditionType;
                            result = CheckEnumValue<CompareConditionType>(val, itemInfo, GetCompareConditionTypeMap(), out countConditionType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // The comparison operator is stored as parsed; this method does not
                            // combine it with the count.
                            loggingSettingData.LoggingTriggerData.CountConditionType = countConditionType;
                            break;
                        case "TRGCOMPTIMESNUM":
                            int count;
                            // Unlike the interval tags, the lower bound passed here is 0, so a
                            // count of zero passes the check.
                            result = CheckNumberValue(val, itemInfo, 0, 32767, out count);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingTriggerData.ICount = count;
                            break;
                        case "TRGCOMPORDERTYPE":
                            OrderType orderType;
                            result = CheckEnumValue<OrderType>(val, itemInfo, GetOrderTypeMap(), out orderType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // OrderType from GetOrderTypeMap is stored unchanged in
                            // LoggingTriggerData.
                            loggingSettingData.LoggingTriggerData.OrderType = orderType;
                            break;
                        case "TRGCOMPORDERTIMEOUT":
                            bool bTimeout;
                            // A plain flag check like every other bool tag; the result goes to
                            // BTimeout.
                            result = CheckBoolValue(val, itemInfo, out bTimeout);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingTriggerData.BTimeout = bTimeout;
                            break;
                        case "LLNTYPE":
                            LoggingLineType loggingLineType;
                            result = CheckEnumValue<LoggingLineType>(val, itemInfo, GetLoggingLineTypeMap(), out loggingLineType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // Only LoggingLineType.Level sets BAfterCancel; any other line type
                            // clears it.
                            loggingSettingData.LoggingLineData.BAfterCancel = (loggingLineType == LoggingLineType.Level);
                            break;
                        case "LLNBEFOR":
                            int lineBefor;
                            // The bounds differ by tag: LLNBEFOR passes 0 and 65534, while
                            // LLNAFTER and LLNTOTAL pass 1 and 65535.
                            result = CheckNumberValue(val, itemInfo, 0, 65534, out lineBefor);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingLineData.IBeforeTrigger = lineBefor;
                            break;
                        case "LLNAFTER":
                            int lineAfter;
                            result = CheckNumberValue(val, itemInfo, 1, 65535, out lineAfter);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // The same value is written to both IAfterTirgger and IAfterCancel, so
                            // one count from the file fills both fields.
                            loggingSettingData.LoggingLineData.IAfterTirgger = lineAfter;
                            loggingSettingData.LoggingLineData.IAfterCancel = lineAfter;
                            break;
                        case "LLNTOTAL":
                            int lineTotal;
                            result = CheckNumberValue(val, itemInfo, 1, 65535, out lineTotal);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // LLNTOTAL goes to IBufferSize, and this method makes no cross-check
                            // against the LLNBEFOR or LLNAFTER counts.
                            loggingSettingData.LoggingLineData.IBufferSize = lineTotal;
                            break;
                        case "CSVDATE":
                            bool bDateOut;
                            result = CheckBoolValue(val, itemInfo, out bDateOut);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // CSV output flags are written to LoggingCsvData whatever value
                            // TFFFILE produced earlier in the loop.
                            loggingSettingData.LoggingCsvData.BDateOutput = bDateOut;
                            break;
                        case "CSVDATESPFRMT":
                            bool bDateFormat;
                            result = CheckBoolValue(val, itemInfo, out bDateFormat);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingCsvData.BDateFormat = bDateFormat;
                            break;
                        case "CSVDATEDATSTR":
                            // The date column title gets the same 1 to 32 bounds check as the
                            // other text tags and no further check.
                            result = CheckTextValue(val, itemInfo, 1, 32);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingCsvData.StrDateTitle = val;
                            break;
                        case "CSVDATEFRMT":
                            string strDummy;
                            // The format string must pass two checks: the bounds check through
                            // CheckTextValue, then DataManager.CheckDateTimeFormat below.
                            result = CheckTextValue(val, itemInfo, 1, 32);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // The string out value of CheckDateTimeFormat is discarded; only
                            // IsError decides, and an error is reported as an invalid value for
                            // this tag.
                            if (DataManager.CheckDateTimeFormat(val, out strDummy).IsError)
                            {
                                return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
                            }
                            loggingSettingData.LoggingCsvData.StrDateFormat = val;
                            break;
                        case "CSVTRIG":
                            bool bTrigger;
                            result = CheckBoolValue(val, itemInfo, out bTrigger);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingCsvData.BTriggerOutput = bTrigger;
                            break;
                        case "CSVTRIGDATSTR":
                            // The trigger title, occurrence text and cancel text are three
                            // separate text tags, each given bounds 1 and 32 and stored without a
                            // format check.
                            result = CheckTextValue(val, itemInfo, 1, 32);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingCsvData.StrTriggerTitle = val;
                            break;
                        case "CSVTRIGRISE":
                            result = CheckTextValue(val, itemInfo, 1, 32);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingCsvData.StrTriggerOccurrence = val;
                            break;
                        case "CSVTRIGFALL":
                            result = CheckTextValue(val, itemInfo, 1, 32);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingCsvData.StrTriggerCancel = val;
                            break;
                        case "CSVINDX":
                            bool bIndex;
                            // The CSV index flag is kept apart from BININDX below, which writes
                            // LoggingBinaryData instead.
                            result = CheckBoolValue(val, itemInfo, out bIndex);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingCsvData.BIndexOutput = bIndex;
                            break;
                        case "BINDATE":
                            bool bTimeOut;
                            // BINDATE writes LoggingBinaryData.BDateOutput, separate from
                            // CSVDATE's LoggingCsvData.BDateOutput, so each output format keeps
                            // its own setting.
                            result = CheckBoolValue(val, itemInfo, out bTimeOut);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingBinaryData.BDateOutput = bTimeOut;
                            break;
                        case "BINDATETYPE":
                            UnitType unitType;
                            // The UnitType chosen through GetUnitTypeMap is stored in
                            // LoggingBinaryData.
                            result = CheckEnumValue<UnitType>(val, itemInfo, GetUnitTypeMap(), out unitType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingBinaryData.UnitType = unitType;
                            break;
                        case "BININDX":
                            bool bBinIndex;
                            result = CheckBoolValue(val, itemInfo, out bBinIndex);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingBinaryData.BIndexOutput = bBinIndex;
                            break;
                        case "BINTRIG":
                            bool bBinTrigger;
                            result = CheckBoolValue(val, itemInfo, out bBinTrigger);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingBinaryData.BTriggerOutput = bBinTrigger;
                            break;
                        case "SAVDEST":
                            // SAVDEST is stored in StrFileName after the same 1 to 32 bounds check
                            // as the other text tags.
                            result = CheckTextValue(val, itemInfo, 1, 32);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.StrFileName = val;
                            break;
                        case "SAVSWICTMNTYPE":
                            SaveSwitchType saveSwitchType;
                            result = CheckEnumValue<SaveSwitchType>(val, itemInfo, GetSaveSwitchTypeMap(), out saveSwitchType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // Record, FileSize, Condition and Trigger each set exactly one of the
                            // four file-change flags and clear the other three. Multi writes none
                            // of them, leaving the flags to the SAVSWICTMNTYPEREC, FILE, COND and
                            // TRIG tags that follow in the list. Example: Record, with
                            // SAVSWICTMNTYPEFILE also enabled and true, ends with both
                            // BFileChangeLine and BFileChangeFileSize true.
                            switch (saveSwitchType)
                            {
                                // Multi leaves all four flags as they were before this tag.
                                case SaveSwitchType.Multi:
                                    break;
                                case SaveSwitchType.Record:
                                    loggingSettingData.LoggingSaveData.BFileChangeLine = true;
                                    loggingSettingData.LoggingSaveData.BFileChangeFileSize = false;
                                    loggingSettingData.LoggingSaveData.BFileChangeCondition = false;
                                    loggingSettingData.LoggingSaveData.BFileChangeTriggerLogging = false;
                                    break;
                                case SaveSwitchType.FileSize:
                                    loggingSettingData.LoggingSaveData.BFileChangeLine = false;
                                    loggingSettingData.LoggingSaveData.BFileChangeFileSize = true;
                                    loggingSettingData.LoggingSaveData.BFileChangeCondition = false;
                                    loggingSettingData.LoggingSaveData.BFileChangeTriggerLogging = false;
                                    break;
                                case SaveSwitchType.Condition:
                                    loggingSettingData.LoggingSaveData.BFileChangeLine = false;
                                    loggingSettingData.LoggingSaveData.BFileChangeFileSize = false;
                                    loggingSettingData.LoggingSaveData.BFileChangeCondition = true;
                                    loggingSettingData.LoggingSaveData.BFileChangeTriggerLogging = false;
                                    break;
                                case SaveSwitchType.Trigger:
                                    loggingSettingData.LoggingSaveData.BFileChangeLine = false;
                                    loggingSettingData.LoggingSaveData.BFileChangeFileSize = false;
                                    loggingSettingData.LoggingSaveData.BFileChangeCondition = false;
                                    loggingSettingData.LoggingSaveData.BFileChangeTriggerLogging = true;
                                    break;
                            }
                            break;
                        case "SAVSWICTMNTYPEREC":
                            bool bFileChangeSwitchLine;
                            result = CheckBoolValue(val, itemInfo, out bFileChangeSwitchLine);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // This overwrites whatever SAVSWICTMNTYPE set for BFileChangeLine,
                            // because this tag is handled after it.
                            loggingSettingData.LoggingSaveData.BFileChangeLine = bFileChangeSwitchLine;
                            break;
                        case "SAVSWICTMNTYPEFILE":
                            bool bFileChangeSwitchFileSize;
                            result = CheckBoolValue(val, itemInfo, out bFileChangeSwitchFileSize);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // Like the other three flag tags, this one overwrites the value the
                            // switch type chose.
                            loggingSettingData.LoggingSaveData.BFileChangeFileSize = bFileChangeSwitchFileSize;
                            break;
                        case "SAVSWICTMNTYPECOND":
                            bool bFileChangeSwitchCondition;
                            result = CheckBoolValue(val, itemInfo, out bFileChangeSwitchCondition);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.BFileChangeCondition = bFileChangeSwitchCondition;
                            break;
                        case "SAVSWICTMNTYPETRIG":
                            bool bFileChangeSwitchTriggerLogging;
                            result = CheckBoolValue(val, itemInfo, out bFileChangeSwitchTriggerLogging);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.BFileChangeTriggerLogging = bFileChangeSwitchTriggerLogging;
                            break;
                        case "SAVSWICTMNRECNUM":
                            int recordNumber;
                            // Bounds 100 and 100000 are passed to CheckNumberValue, and the record
                            // count is stored in ILineSize.
                            result = CheckNumberValue(val, itemInfo, 100, 100000, out recordNumber);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.ILineSize = recordNumber;
                            break;
                        case "SAVSWICTMNFILESIZE":
                            int fileSizeNumber;
                            // Bounds 10 and 16384 are passed, and the number goes to IFileSize as
                            // read, with no unit conversion here.
                            result = CheckNumberValue(val, itemInfo, 10, 16384, out fileSizeNumber);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.IFileSize = fileSizeNumber;
                            break;
                        case "SAVSWICTMNCONDTYPE":
                            ConditionType conditionTypeSaveSwitch;
                            // Reuses the ConditionType map from TRGCONDTYPE, but writes
                            // LoggingSaveData.BComplex instead of the trigger's flag.
                            result = CheckEnumValue<ConditionType>(val, itemInfo, GetConditionTypeMap(), out conditionTypeSaveSwitch);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.BComplex = (conditionTypeSaveSwitch == ConditionType.Combine);
                            break;
                        case "SAVSWICTMNCOMPTYPE":
                            CombinationType complexTypeSaveSwitch;
                            // The parsed value is a CombinationType stored as it is, unlike
                            // TRGCOMPTYPE, which derives CombinationType from a ConditionDataType.
                            result = CheckEnumValue<CombinationType>(val, itemInfo, GetCombinationTypeMap(), out complexTypeSaveSwitch);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.CombinationType = complexTypeSaveSwitch;
                            break;
                        case "SAVNAMETYPE":
                            SaveFileNameType saveFileNameType;
                            // The naming mode is stored here. The switch does not read it when
                            // handling the simple-name flags or the detail tags that follow, which
                            // are imported whenever they are enabled.
                            result = CheckEnumValue<SaveFileNameType>(val, itemInfo, GetSaveFileNameTypeMap(), out saveFileNameType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.SaveFileNameData.SaveFileNameType = saveFileNameType;
                            break;
                        case "SAVNAMESIMPNAME":
                            bool bDataLoggerName;
                            result = CheckBoolValue(val, itemInfo, out bDataLoggerName);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // The three simple-name flags each go to their own field of
                            // SaveFileNameData.
                            loggingSettingData.LoggingSaveData.SaveFileNameData.BAddName = bDataLoggerName;
                            break;
                        case "SAVNAMESIMPDATE":
                            bool bDate;
                            result = CheckBoolValue(val, itemInfo, out bDate);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.SaveFileNameData.BAddDate = bDate;
                            break;
                        case "SAVNAMESIMPTIME":
                            bool bTime;
                            result = CheckBoolValue(val, itemInfo, out bTime);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.SaveFileNameData.BAddTime = bTime;
                            break;
                        case "SAVNAMEDETLFRMT":
                            result = CheckTextValue(val, itemInfo, 1, 32);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // After the bounds check, DataManager.CheckSaveFileNameFormat must
                            // also pass; otherwise the tag is reported as an invalid value and
                            // StrSaveFileNameFormat keeps its previous content.
                            if (DataManager.CheckSaveFileNameFormat(val).IsError)
                            {
                                return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
                            }
                            loggingSettingData.LoggingSaveData.SaveFileNameData.StrSaveFileNameFormat = val;
                            break;
                        case "SAVNAMEDETLDATA1":
                            DeviceNumberInfo saveDeviceNumberInfo1;
                            // CheckDeviceNumberValue turns the text into a DeviceNumberInfo, with
                            // 1 and CSV_COL_COUNT_MAX passed as bounds.
                            result = CheckDeviceNumberValue(val, itemInfo, 1, CSV_COL_COUNT_MAX, out saveDeviceNumberInfo1);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // A number of zero or less means no device for detail slot 0. The slot
                            // is replaced by a new default SaveFileNameDetailData, which discards
                            // any earlier attachment.
                            if (saveDeviceNumberInfo1.Number <= 0)
                            {
                                loggingSettingData.LoggingSaveData.SaveFileNameData.SaveFileNameDetailDataArray[0] = new SaveFileNameDetailData();
                            }
                            else
                            {
                                // Only condition device numbers are accepted here, the opposite of
                                // the index array filled at the start, which takes only
                                // non-condition ones.
                                if (!saveDeviceNumberInfo1.IsCondition)
                                {
                                    return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
                                }
                                // The device must be a key of deviceNumberMap, that is, one of the
                                // device columns of this import; otherwise a not-found error is
                                // returned.
                                if (!deviceNumberMap.ContainsKey(saveDeviceNumberInfo1))
                                {
                                    return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_NUMBER_NOT_FOUND_ERROR);
                                }
                                // The map value indexes DeviceDataArray to fetch that device's
                                // settings. The data type is checked first, then the size for that
                                // type, and each failure has its own return code.
                                DeviceData deviceData1 = loggingSettingData.DeviceDataArray[deviceNumberMap[saveDeviceNumberInfo1]];
                                AppCheckResult checkResult1;
                                // CheckSaveFileNameDataType and CheckSaveFileNameDataSize return
                                // an AppCheckResult, of which only IsError is read.
                                checkResult1 = CheckSaveFileNameDataType(deviceData1.DataType);
                                if (checkResult1.IsError)
                                {
                                    return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVEFILE_DATA_TYPE_INVALID_ERROR);
                                }
                                checkResult1 = CheckSaveFileNameDataSize(deviceData1.DataType, deviceData1.ISize);
                                if (checkResult1.IsError)
                                {
                                    return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVEFILE_SIZE_INVALID_ERROR);
                                }
                                // A fresh SaveFileNameDetailData replaces the slot before
                                // BAttached and IDeviceDataIndex are set, so no other field
                                // carries over from an earlier value.
                                loggingSettingData.LoggingSaveData.SaveFileNameData.SaveFileNameDetailDataArray[0] = new SaveFileNameDetailData();
                                loggingSettingData.LoggingSaveData.SaveFileNameData.SaveFileNameDetailDataArray[0].BAttached = true;
                                // IDeviceDataIndex holds the map value, the same index used to
                                // read DeviceDataArray above.
                                loggingSettingData.LoggingSaveData.SaveFileNameData.SaveFileNameDetailDataArray[0].IDeviceDataIndex = deviceNumberMap[saveDeviceNumberInfo1];
                            }
                            break;
                        case "SAVNAMEDETLDATA2":
                            DeviceNumberInfo saveDeviceNumberInfo2;
                            // Same steps as SAVNAMEDETLDATA1, but for detail slot 1; the two slots
                            // are filled independently.
                            result = CheckDeviceNumberValue(val, itemInfo, 1, CSV_COL_COUNT_MAX, out saveDeviceNumberInfo2);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // Zero or less resets slot 1 to a default entry, as for slot 0.
                            if (saveDeviceNumberInfo2.Number <= 0)
                            {
                                loggingSettingData.LoggingSaveData.SaveFileNameData.SaveFileNameDetailDataArray[1] = new SaveFileNameDetailData();
                            }
                            else
                            {
                                if (!saveDeviceNumberInfo2.IsCondition)
                                {
                                    return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
                                }
                                if (!deviceNumberMap.ContainsKey(saveDeviceNumberInfo2))
                                {
                                    return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_NUMBER_NOT_FOUND_ERROR);
                                }
                                // The device settings are fetched through the map index and
                                // checked for type and then size, as for slot 0.
                                DeviceData deviceData2 = loggingSettingData.DeviceDataArray[deviceNumberMap[saveDeviceNumberInfo2]];
                                AppCheckResult checkResult2;
                                checkResult2 = CheckSaveFileNameDataType(deviceData2.DataType);
                                if (checkResult2.IsError)
                                {
                                    return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVEFILE_DATA_TYPE_INVALID_ERROR);
                                }
                                checkResult2 = CheckSaveFileNameDataSize(deviceData2.DataType, deviceData2.ISize);
                                if (checkResult2.IsError)
                                {
                                    return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVEFILE_SIZE_INVALID_ERROR);
                                }
                                loggingSettingData.LoggingSaveData.SaveFileNameData.SaveFileNameDetailDataArray[1] = new SaveFileNameDetailData();
                                loggingSettingData.LoggingSaveData.SaveFileNameData.SaveFileNameDetailDataArray[1].BAttached = true;
                                loggingSettingData.LoggingSaveData.SaveFileNameData.SaveFileNameDetailDataArray[1].IDeviceDataIndex = deviceNumberMap[saveDeviceNumberInfo2];
                            }
                            break;
                        case "SAVNAMETIMETYPE":
                            SaveFileNameDateType saveFileNameDateType;
                            // The date type for file names is stored as the parsed
                            // SaveFileNameDateType.
                            result = CheckEnumValue<SaveFileNameDateType>(val, itemInfo, GetSaveFileNameDateTypeMap(), out saveFileNameDateType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.SaveFileNameData.SaveFileNameDateType = saveFileNameDateType;
                            break;
                        case "SAVFNUM":
                            int fileNum;
                            // Bounds 1 and 65535 are passed, and the count goes to IFileCount;
                            // what happens past that count is imported separately under
                            // SAVFNUMTYPE.
                            result = CheckNumberValue(val, itemInfo, 1, 65535, out fileNum);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingSaveData.IFileCount = fileNum;
                            break;
                        case "SAVFNUMTYPE":
                            FileExcessType fileExcessType;
                            result = CheckEnumValue<FileExcessType>(val, itemInfo, GetFileExcessTypeMap(), out fileExcessType);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // FileExcessType is stored unchanged in LoggingSaveData.
                            loggingSettingData.LoggingSaveData.FileExcessType = fileExcessType;
                            break;
                        case "SAVFTPT":
                            bool bFtpTransfer;
                            result = CheckBoolValue(val, itemInfo, out bFtpTransfer);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            // BFtpTransfer is stored independently of the three index tags, which
                            // are imported whenever they are enabled.
                            loggingSettingData.LoggingTransferData.BFtpTransfer = bFtpTransfer;
                            break;
                        case "SAVFTPT1":
                            int ftpPrpx1;
                            // CheckFtpNumberValue is given 1 and 16 as bounds, and the parsed
                            // number is then made zero-based. Example: 1 becomes IFtpDataIndex1 0,
                            // and 16 becomes 15.
                            result = CheckFtpNumberValue(val, itemInfo, 1, 16, out ftpPrpx1);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingTransferData.IFtpDataIndex1 = ftpPrpx1 - 1;
                            break;
                        case "SAVFTPT2":
                            int ftpPrpx2;
                            // Same conversion for the second transfer index: a parsed 5 is stored
                            // as 4.
                            result = CheckFtpNumberValue(val, itemInfo, 1, 16, out ftpPrpx2);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingTransferData.IFtpDataIndex2 = ftpPrpx2 - 1;
                            break;
                        case "SAVFTPT3":
                            int ftpPrpx3;
                            // Same conversion for the third transfer index: a parsed 16 is stored
                            // as 15.
                            result = CheckFtpNumberValue(val, itemInfo, 1, 16, out ftpPrpx3);
                            if (result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            loggingSettingData.LoggingTransferData.IFtpDataIndex3 = ftpPrpx3 - 1;
                            break;
                        // A tag in itemType without its own case lands here and is ignored, after
                        // passing the enabled and presence checks above.
                        default:
                            break;
                    }
                }
            }

            // Reached only when no tag returned early. The parameterless CsvImportResult stands
            // for a finished import, while every error path builds a result with an item list and
            // a return code.
            return new CsvImportResult();
        }
    }
}
