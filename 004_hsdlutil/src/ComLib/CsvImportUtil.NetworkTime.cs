/*
 * Reads network settings, time-synchronisation settings and access-CPU settings from CSV records
 * into the project's setting objects, checking each item and stopping at the first failure.
 * ImportTime and ImportAccessCpu each check that a fixed file exists in the given directory, open
 * it with OpenCsvFile, and turn its rows into a CsvFileInfo with GetCsvFileData. Each then fills a
 * freshly made data object, runs a consistency check, and only then stores that object in
 * projectFileData.SettingData.SystemSettingData. ImportNetworkData and ImportTimeData share one
 * pattern: walk a fixed list of item names, skip those the enable check rejects, require the rest
 * to be in the record's text map, convert each text with a Check helper and copy the value across.
 * Every step reports through a CsvImportResult, and each caller compares its ReturnCode with OK
 * before going on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

// //////////////////////////////////////////////////////////////////////////////
// *
// * ファイル名：CsvImportUtil.cs
// *
// * 機能：CSVインポート
// *
// //////////////////////////////////////////////////////////////////////////////
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVインポートユーティリティ
    /// </summary>
    internal static partial class CsvImportUtil
    {
        /// <summary>
        /// CSVインポートネットワークデータ
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="networkData">ネットワークデータ</param>
        /// <returns>CSVインポート結果</returns>
        private static CsvImportResult ImportNetworkData(CsvFileInfo csvFileInfo, NetworkData networkData)
        {
            // Holds the outcome of the latest check call. Each outcome is tested at once and
            // returned unchanged on failure, so its item info names the item that failed.
            CsvImportResult result;

            // ネットワークデータ項目チェック
            string[] itemNames = new string[] {
                "IPADTYPE",
                "IPADADRS",
                "IPADSUBNET",
                "IPADGATEWAY",
                "DNSSTYPE",
                "DNSSPRI",
                "DNSSSEC",
                "HOSTNAME",
                "DIAGNOSIS",
                "DIAGINTV",
                "DIAGDEST",
                "DIAGDEVICE"
            };

            // Item values come from the record's text map, keyed by item name. The enable check,
            // the presence check and GetCsvText all read this same map.
            SortedList<string, string> csvTextMap = csvFileInfo.RecordInfo.CsvTextMap;
            // Items are handled in array order, so the first failing item in this order is the one
            // reported. Fields set by earlier items stay set in networkData when a later item
            // fails.
            foreach(string itemName in itemNames)
            {
                // Built for every item, even skipped ones, so any error returned below carries
                // both the CSV file name and the item name.
                CsvImportItemInfo csvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, itemName);
                // Items rejected by IsNetworkEnabled are neither required nor read. Their fields
                // in networkData keep whatever values they had before this call.
                if(IsNetworkEnabled(csvTextMap, itemName))
                {
                    // An enabled item that is absent from the map gets no default value. The
                    // import stops with CSV_IMPORT_ITEM_NOT_FOUND_ERROR, and the error list holds
                    // only this one item.
                    if(!csvTextMap.ContainsKey(itemName))
                    {
                        return new CsvImportResult(new List<CsvImportItemInfo> { csvImportItemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                    }
                    // The text is fetched only after the presence check, so on this path
                    // GetCsvText is only asked for keys that the map contains.
                    string csvText = GetCsvText(csvTextMap, itemName);
                    // Each case checks the text with the helper that fits the field's type. It
                    // writes to networkData only when that helper returns OK, so a failing item
                    // leaves its own field untouched.
                    switch(itemName)
                    {
                        case "IPADTYPE":
                            IpAddressType type;
                            // The map from GetIpAddressTypeMap turns the CSV text into an
                            // IpAddressType. Text that the map cannot convert fails here.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetIpAddressTypeMap(), out type);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.IpAddressType = type;
                            break;
                        case "IPADADRS":
                            IpAddressData ipAddress;
                            // The address and the subnet mask pass true as the last argument,
                            // while the gateway and both DNS servers pass false. The check type
                            // argument selects which address rule CheckIpAddressValue applies.
                            result = CheckIpAddressValue(csvText, csvImportItemInfo, IPAddressCheckType.IPAddress, true, out ipAddress);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.IpAddress = ipAddress;
                            break;
                        case "IPADSUBNET":
                            IpAddressData subnetMask;
                            result = CheckIpAddressValue(csvText, csvImportItemInfo, IPAddressCheckType.SubnetMask, true, out subnetMask);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.SubnetMask = subnetMask;
                            break;
                        case "IPADGATEWAY":
                            IpAddressData defaultGateway;
                            // The gateway has its own DefaultGateway check type and passes false,
                            // unlike the address and subnet mask above.
                            result = CheckIpAddressValue(csvText, csvImportItemInfo, IPAddressCheckType.DefaultGateway, false, out defaultGateway);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.DefaultGateway = defaultGateway;
                            break;
                        case "DNSSTYPE":
                            DnsServerType dnsServerType;
                            // The DNS server type is converted through the map from
                            // GetDnsServerTypeMap, in the same way as the address type.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetDnsServerTypeMap(), out dnsServerType);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.DnsServerType = dnsServerType;
                            break;
                        case "DNSSPRI":
                            IpAddressData primaryServer;
                            // Both DNS servers are checked as plain IP addresses with the flag
                            // false, so the primary and secondary server follow the same rule.
                            result = CheckIpAddressValue(csvText, csvImportItemInfo, IPAddressCheckType.IPAddress, false, out primaryServer);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.PrimaryServer = primaryServer;
                            break;
                        case "DNSSSEC":
                            IpAddressData secondaryServer;
                            result = CheckIpAddressValue(csvText, csvImportItemInfo, IPAddressCheckType.IPAddress, false, out secondaryServer);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.SecondaryServer = secondaryServer;
                            break;
                        case "HOSTNAME":
                            // The host name text must pass CheckTextValue with the bounds 1 and
                            // 32. The raw CSV text is stored as it is, not a converted value.
                            result = CheckTextValue(csvText, csvImportItemInfo, 1, 32);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.StrHostName = csvText;
                            break;
                        case "DIAGNOSIS":
                            bool diag;
                            // CheckBoolValue turns the CSV text into the on/off flag for network
                            // diagnosis.
                            result = CheckBoolValue(csvText, csvImportItemInfo, out diag);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.BNetworkDiagnosis = diag;
                            break;
                        case "DIAGINTV":
                            int intv;
                            // The diagnosis interval must be a number from 10 to 3600 inclusive.
                            // For example, 5 or 4000 fails, and 60 is stored as 60.
                            result = CheckNumberValue(csvText, csvImportItemInfo, 10, 3600, out intv);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.IInterval = intv;
                            break;
                        case "DIAGDEST":
                            TargetType target;
                            // The diagnosis destination kind is converted through the map from
                            // GetTargetTypeMap.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetTargetTypeMap(), out target);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.TargetType = target;
                            break;
                        case "DIAGDEVICE":
                            // Uses the same bounds as the host name, and the raw text is stored as
                            // the target unit.
                            result = CheckTextValue(csvText, csvImportItemInfo, 1, 32);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            networkData.StrTargetUnit = csvText;
                            break;
                    }
                }
            }
            // Reached only after every enabled item has passed. The no-argument result is the
            // normal-end value that callers treat as success.
            return new CsvImportResult();
        }
        /// <summary>
        /// CSV時刻情報データ取得
        /// </summary>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="projectFileData">プロジェクトファイルデータ</param>
        /// <returns>CSVインポート結果</returns>
        private static CsvImportResult ImportTime(string dirPath, ProjectFileData projectFileData)
        {
            // Reused for every step below. Each failing result is passed back as it is.
            CsvImportResult result;

            // 時刻情報ファイルパスチェック
            TimeData timeData = new TimeData();
            // The fixed file name is joined by plain string concatenation with a forward slash.
            // For example, a dirPath of C:\in gives C:\in/TIME.csv.
            string csvFileName = dirPath + "/TIME.csv";
            if(!File.Exists(csvFileName))
            {
                // A missing file is reported with only the file name, not the full path, and
                // projectFileData is left unchanged.
                return new CsvImportResult(new List<CsvImportItemInfo> { new CsvImportItemInfo(Path.GetFileName(csvFileName)) }, HSDLCommunicationReturnCode.CSV_IMPORT_FILE_NOT_FOUND_ERROR);
            }

            // その他ファイルCSVオープン要求
            string[][] csvData;
            // OpenCsvFile reads the file into rows of fields. If it fails, its result is returned
            // at once and nothing is parsed.
            result = OpenCsvFile(csvFileName, out csvData);
            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return result;
            }

            // CSVファイルデータ取得
            CsvFileInfo csvFileInfo;
            // GetCsvFileData receives the bare file name for error reports and builds the
            // CsvFileInfo whose record text map the item import reads.
            result = GetCsvFileData(Path.GetFileName(csvFileName), csvData, out csvFileInfo);
            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return result;
            }

            // 時刻情報データインポート
            result = ImportTimeData(csvFileInfo, timeData);
            // ImportTimeData fills the fresh local TimeData. A failure partway through leaves only
            // that local object partly filled, never the project's data.
            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return result;
            }

            // 時刻情報整合性チェック
            result = CheckTimeConsistency(csvFileInfo, timeData);
            // CheckTimeConsistency runs after the item import because it is given the fully
            // populated timeData together with the CSV info.
            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return result;
            }

            // プロジェクトファイルデータ更新
            projectFileData.SettingData.SystemSettingData.TimeData = timeData;

            // 正常終了
            return new CsvImportResult();
        }
        /// <summary>
        /// CSVインポート時刻情報データ
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="timeData">時刻情報データ</param>
        /// <returns>CSVインポート結果</returns>
        private static CsvImportResult ImportTimeData(CsvFileInfo csvFileInfo, TimeData timeData)
        {
            // Reused by every check in the loop. Each failing result is returned at once.
            CsvImportResult result;

            // 時刻情報データ項目取得
            string[] itemNames = new string[] {
                "SYNCTYPE",
                "SNTPADRS",
                "SNTPTIMEZONE",
                "SNTPDST",
                "SNTPS_MONTH",
                "SNTPS_TYPE",
                "SNTPS_WEEKNUM",
                "SNTPS_DAYWEEK",
                "SNTPS_DAY",
                "SNTPS_HOUR",
                "SNTPE_MONTH",
                "SNTPE_TYPE",
                "SNTPE_WEEKNUM",
                "SNTPE_DAYWEEK",
                "SNTPE_DAY",
                "SNTPE_HOUR",
                "SNTPTIMING",
                "SNTPINTERVAL",
                "SNTPTIME",
                "SNTPDAYWEEK_SUN",
                "SNTPDAYWEEK_MON",
                "SNTPDAYWEEK_TUE",
                "SNTPDAYWEEK_WED",
                "SNTPDAYWEEK_THU",
                "SNTPDAYWEEK_FRI",
                "SNTPDAYWEEK_SAT"
            };

            // 時刻情報データ項目チェック
            SortedList<string, string> csvTextMap = csvFileInfo.RecordInfo.CsvTextMap;
            // Order matters here. SNTPS_TYPE and SNTPE_TYPE both write SummerTimeType, so when
            // both are enabled the end value is the one that remains. Every start and end item is
            // also read before the array clean-up after the loop.
            foreach(string itemName in itemNames)
            {
                // Built for every item so that any error carries both the file name and the item
                // name.
                CsvImportItemInfo csvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, itemName);
                // IsTimeEnabled decides for each item, using the same text map, whether the item
                // must be present and read. Skipped items keep the values timeData already had.
                if(IsTimeEnabled(csvTextMap, itemName))
                {
                    if(!csvTextMap.ContainsKey(itemName))
                    {
                        // An enabled item that is missing stops the import with
                        // CSV_IMPORT_ITEM_NOT_FOUND_ERROR for that item alone.
                        return new CsvImportResult(new List<CsvImportItemInfo> { csvImportItemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                    }
                    string csvText = GetCsvText(csvTextMap, itemName);
                    // Summer-time start items write index 0 and end items write index 1. Month and
                    // hour go into both the week-based and the date-based arrays. Week number and
                    // weekday go only to the week array, and day only to the date array.
                    switch(itemName)
                    {
                        case "SYNCTYPE":
                            SynchronousType type;
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetSynchronousTypeMap(), out type);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.SynchronousType = type;
                            break;
                        case "SNTPADRS":
                            IpAddressData address;
                            // The SNTP server address is checked as an IP address with the flag
                            // true, the same as the network IP address item.
                            result = CheckIpAddressValue(csvText, csvImportItemInfo, IPAddressCheckType.IPAddress, true, out address);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.SntpAddress = address;
                            break;
                        case "SNTPTIMEZONE":
                            TimeZoneType timeZone;
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetTimeZoneTypeMap(), out timeZone);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.TimeZoneType = timeZone;
                            break;
                        case "SNTPDST":
                            bool dst;
                            // The summer-time flag read here later controls both the type-match
                            // check and the array clean-up after the loop.
                            result = CheckBoolValue(csvText, csvImportItemInfo, out dst);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.BSummerTime = dst;
                            break;
                        case "SNTPS_MONTH":
                            MonthType month;
                            // SNTPS_TYPE is handled after this item, so the month goes into index
                            // 0 of both rule arrays. The array that the final type does not use is
                            // reset after the loop.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetMonthTypeMap(false), out month);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.WeekSpecifyDataArray[0].MonthType = month;
                            timeData.DateSpecifyDataArray[0].MonthType = month;
                            break;
                        case "SNTPS_TYPE":
                            SummerTimeType summerTime;
                            // The start type is stored, but it is overwritten if SNTPE_TYPE is
                            // also enabled, because that item comes later in the loop.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetSummerTimeTypeMap(), out summerTime);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.SummerTimeType = summerTime;
                            break;
                        case "SNTPS_WEEKNUM":
                            WeekType week;
                            // The week number goes only into the week-based start rule at index 0.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetWeekTypeMap(), out week);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.WeekSpecifyDataArray[0].WeekType = week;
                            break;
                        case "SNTPS_DAYWEEK":
                            WeekdayType weekday;
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetWeekdayTypeMap(), out weekday);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.WeekSpecifyDataArray[0].WeekdayType = weekday;
                            break;
                        case "SNTPS_DAY":
                            int start;
                            // The day is first tried as a number from 1 to 31. If that works, it
                            // is rewritten as two digits, so both "5" and "05" reach the lookup
                            // below as "05". If the number check fails, the original text is kept
                            // and the failing result is discarded.
                            result = CheckNumberValue(csvText, csvImportItemInfo, 1, 31, out start);
                            if(result.ReturnCode == HSDLCommunicationReturnCode.OK)
                            {
                                csvText = string.Format("{0:D02}", start);
                            }
                            DayType startDayType;
                            // Only this map lookup decides success. Text that failed the number
                            // check can still be accepted if the map from GetDayTypeMap(true,
                            // false) converts it.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetDayTypeMap(true, false), out startDayType);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.DateSpecifyDataArray[0].DayType = startDayType;
                            break;
                        case "SNTPS_HOUR":
                            TimeType startTimeType;
                            // The start hour goes into index 0 of both arrays, like the start
                            // month.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetTimeTypeMap(), out startTimeType);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.WeekSpecifyDataArray[0].TimeType = startTimeType;
                            timeData.DateSpecifyDataArray[0].TimeType = startTimeType;
                            break;
                        case "SNTPE_MONTH":
                            MonthType endMonth;
                            // The end month goes into index 1 of both arrays, for the same reason
                            // as the start month.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetMonthTypeMap(false), out endMonth);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.WeekSpecifyDataArray[1].MonthType = endMonth;
                            timeData.DateSpecifyDataArray[1].MonthType = endMonth;
                            break;
                        case "SNTPE_TYPE":
                            SummerTimeType summerTime2;
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetSummerTimeTypeMap(), out summerTime2);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.SummerTimeType = summerTime2;
                            break;
                        case "SNTPE_WEEKNUM":
                            WeekType week2;
                            // The week number goes only into the week-based end rule at index 1.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetWeekTypeMap(), out week2);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.WeekSpecifyDataArray[1].WeekType = week2;
                            break;
                        case "SNTPE_DAYWEEK":
                            WeekdayType weekday2;
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetWeekdayTypeMap(), out weekday2);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.WeekSpecifyDataArray[1].WeekdayType = weekday2;
                            break;
                        case "SNTPE_DAY":
                            int end;
                            // Same two-step handling as the start day: a value from 1 to 31 is
                            // rewritten as two digits, then the day map lookup decides.
                            result = CheckNumberValue(csvText, csvImportItemInfo, 1, 31, out end);
                            if(result.ReturnCode == HSDLCommunicationReturnCode.OK)
                            {
                                csvText = string.Format("{0:D02}", end);
                            }
                            DayType endDayType;
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetDayTypeMap(true, false), out endDayType);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.DateSpecifyDataArray[1].DayType = endDayType;
                            break;
                        case "SNTPE_HOUR":
                            TimeType endTimeType;
                            // The end hour goes into index 1 of both arrays.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetTimeTypeMap(), out endTimeType);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.WeekSpecifyDataArray[1].TimeType = endTimeType;
                            timeData.DateSpecifyDataArray[1].TimeType = endTimeType;
                            break;
                        case "SNTPTIMING":
                            SynchronousTimingType sntpTimingType;
                            // The synchronisation timing choice is converted through the map from
                            // GetSynchronousTimingTypeMap.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetSynchronousTimingTypeMap(), out sntpTimingType);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.SynchronousTimingType = sntpTimingType;
                            break;
                        case "SNTPINTERVAL":
                            int sntpInterval;
                            // The interval must be a number from 1 to 1440 inclusive. For example,
                            // 0 or 1441 is rejected.
                            result = CheckNumberValue(csvText, csvImportItemInfo, 1, 1440, out sntpInterval);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.IInterval = sntpInterval;
                            break;
                        case "SNTPTIME":
                            // Accepts H:MM or HH:MM, such as "7:05" or "23:59". A one-digit minute
                            // like "7:5", a seconds part, or any leading or trailing text fails
                            // the pattern.
                            Match timeMatch = Regex.Match(csvText, "^([0-9]{1,2}):([0-9]{2})$");
                            if(!timeMatch.Success)
                            {
                                // A pattern mismatch is reported as an invalid value for SNTPTIME,
                                // without calling the number or map checks.
                                return new CsvImportResult(new List<CsvImportItemInfo> { csvImportItemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
                            }
                            // Group 1 holds the hour digits, so "7:05" gives "7".
                            csvText = timeMatch.Groups[1].Value;
                            int hour;
                            // An hour from 0 to 23 is rewritten as two digits, so "7" becomes
                            // "07". A value such as "24" fails here, keeps its text, and is left
                            // to the hour map to accept or reject.
                            result = CheckNumberValue(csvText, csvImportItemInfo, 0, 23, out hour);
                            if(result.ReturnCode == HSDLCommunicationReturnCode.OK)
                            {
                                csvText = string.Format("{0:D02}", hour);
                            }
                            HourType hourType;
                            // Only the hour map result decides. The hour is stored before the
                            // minute is checked, so a bad minute still leaves HourType already
                            // set.
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetHourTypeMap(false), out hourType);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.HourType = hourType;
                            // Group 2 always has exactly two digits because of the pattern; for
                            // example, "7:05" gives "05".
                            csvText = timeMatch.Groups[2].Value;
                            int minute;
                            // A minute from 0 to 59 is rewritten as two digits, which gives back
                            // the same text because the pattern already required two digits. A
                            // value from "60" to "99" reaches the map unchanged.
                            result = CheckNumberValue(csvText, csvImportItemInfo, 0, 59, out minute);
                            if(result.ReturnCode == HSDLCommunicationReturnCode.OK)
                            {
                                csvText = string.Format("{0:D02}", minute);
                            }
                            MinuteType minuteType;
                            result = CheckEnumValue(csvText, csvImportItemInfo, GetMinuteTypeMap(false), out minuteType);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.MinuteType = minuteType;
                            break;
                        case "SNTPDAYWEEK_SUN":
                            bool sun;
                            // Each weekday flag is read on its own. Any combination of the seven
                            // flags, including all false, passes at this stage.
                            result = CheckBoolValue(csvText, csvImportItemInfo, out sun);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.BSunday = sun;
                            break;
                        case "SNTPDAYWEEK_MON":
                            bool mon;
                            result = CheckBoolValue(csvText, csvImportItemInfo, out mon);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.BMonday = mon;
                            break;
                        case "SNTPDAYWEEK_TUE":
                            bool tue;
                            result = CheckBoolValue(csvText, csvImportItemInfo, out tue);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.BTuesday = tue;
                            break;
                        case "SNTPDAYWEEK_WED":
                            bool wed;
                            result = CheckBoolValue(csvText, csvImportItemInfo, out wed);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.BWednesday = wed;
                            break;
                        case "SNTPDAYWEEK_THU":
                            bool thu;
                            result = CheckBoolValue(csvText, csvImportItemInfo, out thu);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.BThursday = thu;
                            break;
                        case "SNTPDAYWEEK_FRI":
                            bool fri;
                            result = CheckBoolValue(csvText, csvImportItemInfo, out fri);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.BFriday = fri;
                            break;
                        case "SNTPDAYWEEK_SAT":
                            bool sat;
                            result = CheckBoolValue(csvText, csvImportItemInfo, out sat);
                            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return result;
                            }
                            timeData.BSaturday = sat;
                            break;
                    }
                }
            }
            // 時刻情報SNTPサマータイム方式の整合性チェック
            if(timeData.SynchronousType == SynchronousType.Sntp)
            {
                // Applies only to SNTP synchronisation with summer time on. It compares the start
                // and end type texts returned by GetCsvText using ordinary string inequality, so
                // any difference fails the file with CSV_IMPORT_TIME_SNTP_TYPE_ERROR.
                if((timeData.BSummerTime == true) && (GetCsvText(csvTextMap, "SNTPS_TYPE") != GetCsvText(csvTextMap, "SNTPE_TYPE")))
                {
                    return new CsvImportResult(new List<CsvImportItemInfo> { new CsvImportItemInfo(csvFileInfo.CsvFileName) }, HSDLCommunicationReturnCode.CSV_IMPORT_TIME_SNTP_TYPE_ERROR);
                }
            }
            // 時刻情報サマータイム方式再設定
            if(timeData.SynchronousType == SynchronousType.Sntp && timeData.BSummerTime == true)
            {
                // The start and end items were written to both rule arrays, so the array the
                // chosen type does not use is replaced here. The Date type drops the parsed
                // week-based entries.
                if(timeData.SummerTimeType == SummerTimeType.Date)
                {
                    // A separate TimeData supplies the default entries, which are copied into a
                    // new two-element array in place of the parsed week values.
                    TimeData defaultTimeData = new TimeData();
                    timeData.WeekSpecifyDataArray = new WeekSpecifyData[2];
                    Array.Copy(defaultTimeData.WeekSpecifyDataArray, timeData.WeekSpecifyDataArray, defaultTimeData.WeekSpecifyDataArray.Length);
                }
                else if(timeData.SummerTimeType == SummerTimeType.Week)
                {
                    // The Week type drops the parsed date-based entries in the same way and keeps
                    // the week array as parsed.
                    TimeData defaultTimeData = new TimeData();
                    timeData.DateSpecifyDataArray = new DateSpecifyData[2];
                    Array.Copy(defaultTimeData.DateSpecifyDataArray, timeData.DateSpecifyDataArray, defaultTimeData.DateSpecifyDataArray.Length);
                }
            }
            // 正常終了
            return new CsvImportResult();
        }

        /// <summary>
        /// CSVインポートアクセスCPUデータ
        /// </summary>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="projectFileData">プロジェクトファイルデータ</param>
        /// <returns>CSVインポート結果</returns>
        private static CsvImportResult ImportAccessCpu(string dirPath, ProjectFileData projectFileData)
        {
            // Reused for each step below. Each failing result is passed back as it is.
            CsvImportResult result;

            // アクセスCPU情報ファイルパスチェック
            AccessCpuData[] accessCpuDataArray = new AccessCpuData[64];
            // The file name is fixed and joined to dirPath in the same way as for TIME.csv.
            string csvFileName = dirPath + "/ACCESSCPU.csv";
            if(!File.Exists(csvFileName))
            {
                // A missing file is reported with only its file name, and the project data is left
                // unchanged.
                return new CsvImportResult(new List<CsvImportItemInfo> { new CsvImportItemInfo(Path.GetFileName(csvFileName)) }, HSDLCommunicationReturnCode.CSV_IMPORT_FILE_NOT_FOUND_ERROR);
            }

            // その他ファイルCSVオープン要求
            string[][] csvData;
            // OpenCsvFile reads the file into rows of fields. On failure its result is returned
            // unchanged.
            result = OpenCsvFile(csvFileName, out csvData);
            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return result;
            }

            // CSVファイルデータ取得
            CsvFileInfo csvFileInfo;
            // Builds the CsvFileInfo that the array import reads, with the bare file name used in
            // error reports.
            result = GetCsvFileData(Path.GetFileName(csvFileName), csvData, out csvFileInfo);
            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return result;
            }

            // アクセスCPU情報配列データインポート
            bool exEventMode = projectFileData.SettingData.SystemSettingData.OperationModeData.BExEventMode;
            // Fills the 64-slot local array under ARRAY_NAME_ACCESSCPU. The extended-event mode
            // flag passed in is whatever the project's operation mode data holds when this method
            // runs.
            result = ImportAccessCpuArrayAccessCpu(csvFileInfo, ARRAY_NAME_ACCESSCPU, accessCpuDataArray, exEventMode);
            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return result;
            }

            // アクセスCPU情報整合性チェック
            result = CheckAccessCpuConsistency(csvFileInfo, accessCpuDataArray);
            if(result.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return result;
            }

            // プロジェクトファイルデータ更新
            projectFileData.SettingData.SystemSettingData.AccessCpuDataArray = accessCpuDataArray;

            // 正常終了
            return new CsvImportResult();
        }
    }
}
