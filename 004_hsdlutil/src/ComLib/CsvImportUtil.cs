/*
 * Builds a project's settings from a directory of CSV files and checks them before handing them
 * back. Import runs a fixed list of per-file import steps in order and stops at the first result
 * whose ReturnCode is not OK. It then loads the assembled settings into the shared DataManager
 * twice, rolling the manager back after each pass: once to run a consistency check, and once to
 * optimize each non-null logging and extra-event entry. Between those passes it rejects settings
 * whose overall version exceeds 6. The private field helpers check characters, lengths, numbers
 * and map lookups, and return either a parameterless CsvImportResult, which the flow treats as
 * success, or an error naming the offending item.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using NetworkData = GalleRex.QD81DL96.HSDLUtil.Data.Detail.NetworkData;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVインポートクラス
    /// </summary>
    internal static partial class CsvImportUtil
    {
        /// <summary>
        /// Picks a set of forbidden characters from the column name, then tests each character of
        /// text in order and returns an error naming itemInfo at the first bad one. Each character
        /// is encoded alone in code page ICodePage; it must encode, produce exactly one byte, fall
        /// in an allowed byte range and not be in the forbidden set. An empty string has no
        /// characters, so it passes.
        /// </summary>
        private static CsvImportResult CheckKey(string text, CsvImportItemInfo itemInfo, string colName)
        {
            // Columns not listed fall to the default branch, which uses the same set as the first
            // group. Every set includes CR and LF, so line breaks are rejected in all columns.
            char[] invalidChars1;
            switch (colName)
            {
                case "DIAGDEVICE":
                case "SRVNAME":
                case "SENDPOPSRV":
                case "CSVTRIGDATSTR":
                case "DATA2CONST":
                case "NAME":
                case "CSVTRIGRISE":
                case "CSVTRIGFALL":
                case "OUTBITCSVON":
                case "OUTBITCSVOFF":
                case "CMNTOCCUR":
                case "CMNTRESTOR":
                    invalidChars1 = new[] { '"', ',', ';', '\r', '\n' };
                    break;
                case "CSVDATEDATSTR":
                case "CSVDATEFRMT":
                    invalidChars1 = new[] { '"', ';', '\r', '\n' };
                    break;
                // DIRPASS, SAVDEST and SAVNAMEDETLFRMT also forbid the space and several path
                // punctuation marks. The sets differ: SAVDEST is the only one that bans both slash
                // and backslash together with the double quote.
                case "DIRPASS":
                    invalidChars1 = new[] { ' ', '"', '*', ',', '.', ':', ';', '<', '>', '?', '|', '\r', '\n' };
                    break;
                case "SAVDEST":
                    invalidChars1 = new[] { ' ', '"', '*', ',', '.', '/', ':', ';', '<', '>', '?', '\\', '|', '\r', '\n' };
                    break;
                case "SAVNAMEDETLFRMT":
                    invalidChars1 = new[] { ' ', '*', ',', '.', '/', ':', ';', '?', '\\', '|', '\r', '\n' };
                    break;
                case "HOSTNAME":
                    invalidChars1 = new[] { '"', ',', ';', '\\', '\r', '\n' };
                    break;
                // Only CR and LF are forbidden here, so punctuation such as quotes and commas is
                // accepted. The byte-range test below still applies.
                case "PSWD":
                case "SENDPSWD":
                    invalidChars1 = new[] { '\r', '\n' };
                    break;
                case "USRNAME":
                case "SENDUSRNAME":
                    invalidChars1 = new[] { '"', ',', ':', ';', '\r', '\n' };
                    break;
                case "CMPGLABLPATH":
                case "CMPDCMNTPATH":
                case "LBLNAME":
                    invalidChars1 = new[] { '\r', '\n' };
                    break;
                default:
                    invalidChars1 = new[] { '"', ',', ';', '\r', '\n' };
                    break;
            }

            var invalidChars2 = invalidChars1;
            foreach (var c in text.ToCharArray())
            {
                byte[] b;
                // Encodes a single character at a time, so the length of b tells whether that
                // character needs more than one byte in the code page.
                var result = AppUtil.GetTextBytes(c.ToString(), ICodePage, out b);
                // A character that cannot be encoded, or that encodes to two or more bytes, fails
                // here before any range test.
                if (!result || b.Length > 1) return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_CHAR_INVALID_ERROR);
                var value = b[0];
                // Allowed bytes are CR (13), LF (10), 32 to 126 and 161 to 223, all inclusive. For
                // example, 'A' (65) and 200 pass, while 127 and 160 fail. CR and LF pass this test
                // but are then caught by the forbidden set on the next line.
                if (value != 13 && value != 10 && (32 > value || value > 126) && (161 > value || value > 223)) return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_CHAR_INVALID_ERROR);
                // Compares each forbidden char with the byte value numerically. This works because
                // every forbidden character is a single-byte ASCII code.
                if (Array.Exists(invalidChars2, ch => ch == value)) return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_CHAR_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Measures text either in UTF-16 chars when isUnicode is set, or with
        /// AppUtil.GetTextBytesLength otherwise, and checks that measure against an inclusive
        /// range.
        /// </summary>
        private static CsvImportResult CheckTextLength(string text, CsvImportItemInfo itemInfo, int minLength, int maxLength, bool isUnicode)
        {
            var length = 0;
            if (isUnicode)
            {
                length = text.Length;
            }
            else
            {
                length = AppUtil.GetTextBytesLength(text);
            }

            // The blank test comes before the minimum-length test, so an empty value in a required
            // item reports VALUE_BLANK rather than LENGTH_LESS. For example, with min 1 and max 8,
            // "" gives BLANK and a 9-unit value gives LENGTH_OVER. When minLength is 0, an empty
            // value passes.
            if (string.IsNullOrEmpty(text) && minLength > 0)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_BLANK_ERROR);
            }
            if (length < minLength)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_LENGTH_LESS_ERROR);
            }
            if (length > maxLength)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_LENGTH_OVER_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Parses a decimal Int32 with Int32.Parse and checks it against an inclusive range. Any
        /// parse failure, including empty text or overflow, is caught and reported as
        /// VALUE_INVALID. On a range failure, value still holds the parsed number. For example,
        /// "64" with a range of 0 to 63 fails with value set to 64.
        /// </summary>
        private static CsvImportResult CheckNumber(string text, CsvImportItemInfo itemInfo, int min, int max, out int value)
        {
            value = 0;
            try
            {
                value = Int32.Parse(text);
            }
            catch (Exception)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            if (value < min || value > max)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Parses text as hexadecimal with NumberStyles.HexNumber, which accepts no "0x" prefix and
        /// no sign. The value must lie in the inclusive range and also be a multiple of 16. For
        /// example, "1F0" is 496, and 496 % 16 = 0, so it passes if in range; "1F5" is 501 and
        /// fails.
        /// </summary>
        private static CsvImportResult CheckIoNumber(string text, CsvImportItemInfo itemInfo, int min, int max, out uint value)
        {
            value = 0;
            try
            {
                value = UInt32.Parse(text, NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            if (value < min || value > max)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }
            if (value % 16 != 0)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Looks up text as an exact key in map. On a miss it leaves value at default(T) and
        /// returns VALUE_INVALID for itemInfo.
        /// </summary>
        private static CsvImportResult GetMapValue<T>(string text, CsvImportItemInfo itemInfo, SortedList<string, T> map, out T value)
        {
            value = default(T);
            if (map.ContainsKey(text))
            {
                value = map[text];
                return new CsvImportResult();
            }

            return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
        }

        /// <summary>
        /// Combines two CSV words into one ConditionDataType. SINGLE ignores compTypeText. COMBINE
        /// maps AND, OR, TIMES and ORDER; TIMES becomes CombineCount. Any other word in either
        /// argument yields None.
        /// </summary>
        private static ConditionDataType GetConditionDataType(string condTypeText, string compTypeText)
        {
            if (condTypeText == "SINGLE")
            {
                return ConditionDataType.Single;
            }

            if (condTypeText == "COMBINE")
            {
                switch (compTypeText)
                {
                    case "AND":
                        return ConditionDataType.CombineAnd;
                    case "OR":
                        return ConditionDataType.CombineOr;
                    case "TIMES":
                        return ConditionDataType.CombineCount;
                    case "ORDER":
                        return ConditionDataType.CombineOrder;
                    default:
                        return ConditionDataType.None;
                }
            }

            return ConditionDataType.None;
        }

        /// <summary>
        /// Accepts station numbers 0 to 63 for Cclink and 0 to 120 for every other own-unit type,
        /// both inclusive. The error carries a default AppErrorCode and an empty message.
        /// </summary>
        internal static AppCheckResult CheckStationNumber(OwnUnitType ownUnitType, int stationNumber)
        {
            int max;
            int min;
            switch (ownUnitType)
            {
                case OwnUnitType.Cclink:
                    max = 63;
                    min = 0;
                    break;
                default:
                    max = 120;
                    min = 0;
                    break;
            }

            return stationNumber < min || stationNumber > max ? new AppCheckResult(new AppError(new AppErrorCode(), string.Empty)) : new AppCheckResult();
        }

        /// <summary>
        /// Applies the same range rule as the OwnUnitType overload, but to
        /// DifferentNetworkUnitType.
        /// </summary>
        internal static AppCheckResult CheckStationNumber(DifferentNetworkUnitType ownUnitType, int stationNumber)
        {
            int max;
            int min;
            switch (ownUnitType)
            {
                case DifferentNetworkUnitType.Cclink:
                    max = 63;
                    min = 0;
                    break;
                default:
                    max = 120;
                    min = 0;
                    break;
            }

            return stationNumber < min || stationNumber > max ? new AppCheckResult(new AppError(new AppErrorCode(), string.Empty)) : new AppCheckResult();
        }

        /// <summary>
        /// Maps each unit type to a group and rejects a pairing whose own and different-network
        /// units fall in the same Cclink group or the same Melsecnet group. Cpu is counted as
        /// Melsecnet, so Cpu paired with Melsecnet fails. InternalEthernet as the own unit passes
        /// with any partner. A type absent from a map makes the SortedList indexer throw
        /// KeyNotFoundException.
        /// </summary>
        internal static AppCheckResult CheckAccessCpuUnitType(OwnUnitType unitType1, DifferentNetworkUnitType unitType2)
        {
            var ownUnitTypeMap = new SortedList<OwnUnitType, UnitGroupType>();
            // Repeated assignments to the same key overwrite it. The map ends with four entries:
            // Melsecnet, Cclink, InternalEthernet and Cpu.
            ownUnitTypeMap[OwnUnitType.Melsecnet] = UnitGroupType.Melsecnet;
            ownUnitTypeMap[OwnUnitType.Melsecnet] = UnitGroupType.Melsecnet;
            ownUnitTypeMap[OwnUnitType.Cclink] = UnitGroupType.Cclink;
            ownUnitTypeMap[OwnUnitType.Melsecnet] = UnitGroupType.Melsecnet;
            ownUnitTypeMap[OwnUnitType.Cclink] = UnitGroupType.Cclink;
            ownUnitTypeMap[OwnUnitType.InternalEthernet] = UnitGroupType.InternalEthernet;
            ownUnitTypeMap[OwnUnitType.Cpu] = UnitGroupType.Melsecnet;
            
            // This map ends with three entries: Melsecnet, Cclink and Cpu.
            var differentNetworkUnitTypeMap = new SortedList<DifferentNetworkUnitType, UnitGroupType>();
            differentNetworkUnitTypeMap[DifferentNetworkUnitType.Melsecnet] = UnitGroupType.Melsecnet;
            differentNetworkUnitTypeMap[DifferentNetworkUnitType.Melsecnet] = UnitGroupType.Melsecnet;
            differentNetworkUnitTypeMap[DifferentNetworkUnitType.Cclink] = UnitGroupType.Cclink;
            differentNetworkUnitTypeMap[DifferentNetworkUnitType.Melsecnet] = UnitGroupType.Melsecnet;
            differentNetworkUnitTypeMap[DifferentNetworkUnitType.Cclink] = UnitGroupType.Cclink;
            differentNetworkUnitTypeMap[DifferentNetworkUnitType.Cpu] = UnitGroupType.Melsecnet;
            
            if (ownUnitTypeMap[unitType1] == UnitGroupType.Cclink && differentNetworkUnitTypeMap[unitType2] == UnitGroupType.Cclink)
            {
                return new AppCheckResult(new AppError(new AppErrorCode(), string.Empty));
            }

            if (ownUnitTypeMap[unitType1] == UnitGroupType.Melsecnet && differentNetworkUnitTypeMap[unitType2] == UnitGroupType.Melsecnet)
            {
                return new AppCheckResult(new AppError(new AppErrorCode(), string.Empty));
            }

            return new AppCheckResult();
        }

        /// <summary>
        /// Only the keys of this list are consulted. The allowed data types are Word, DWord, Bcd16,
        /// Bcd32 and String, and the resource texts play no part in the result.
        /// </summary>
        internal static AppCheckResult CheckSaveFileNameDataType(DataType dataType)
        {
            if (!new SortedList<DataType, string> { { DataType.Word, Resources.DataTypeWordText }, { DataType.DWord, Resources.DataTypeDWordText }, { DataType.Bcd16, Resources.DataTypeBcd16Text }, { DataType.Bcd32, Resources.DataTypeBcd32Text }, { DataType.String, Resources.DataTypeStringText } }.Keys.Contains(dataType))
            {
                return new AppCheckResult(new AppError(new AppErrorCode(), string.Empty));
            }

            return new AppCheckResult();
        }

        /// <summary>
        /// Applies only when the logging type is Trigger and the complex type is Compare. It counts
        /// the non-null compare entries, and more than 4 is an error.
        /// </summary>
        internal static AppCheckResult CheckHighSpeedLoggingTriggerCondition(LoggingSettingData loggingSettingData)
        {
            if (loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger)
            {
                var loggingTriggerData = loggingSettingData.LoggingTriggerData;
                if (loggingTriggerData.ComplexType == ComplexType.Compare)
                {
                    var count = Array.FindAll(loggingTriggerData.ConditionCompareDataArray, delegate(TriggerConditionCompareData triggerConditionCompareData) { return triggerConditionCompareData != null; }).Length;
                    if (count > 4)
                    {
                        return new AppCheckResult(new AppError(new AppErrorCode(), string.Empty));
                    }
                }
            }

            return new AppCheckResult();
        }

        /// <summary>
        /// When the filter flag is set, counts the non-null filter detail entries and fails if
        /// there are more than 4.
        /// </summary>
        internal static AppCheckResult CheckHighSpeedLoggingPeriodCondition(LoggingSettingData loggingSettingData)
        {
            if (loggingSettingData.LoggingFilterData.BFilter)
            {
                var count = Array.FindAll(loggingSettingData.LoggingFilterData.FilterDetailDataArray, delegate(FilterDetailData filterDetailData) { return filterDetailData != null; }).Length;
                if (count > 4)
                {
                    return new AppCheckResult(new AppError(new AppErrorCode(), string.Empty));
                }
            }

            return new AppCheckResult();
        }

        /// <summary>
        /// Counts non-null compare entries only when both the file-change-condition flag and the
        /// complex flag are set. A count above 4 fails.
        /// </summary>
        internal static AppCheckResult CheckHighSpeedLoggingSaveCondition(LoggingSettingData loggingSettingData)
        {
            if (loggingSettingData.LoggingSaveData.BFileChangeCondition && loggingSettingData.LoggingSaveData.BComplex)
            {
                var count = Array.FindAll(loggingSettingData.LoggingSaveData.ConditionCompareDataArray, delegate(TriggerConditionCompareData triggerConditionCompareData) { return triggerConditionCompareData != null; }).Length;
                if (count > 4)
                {
                    return new AppCheckResult(new AppError(new AppErrorCode(), string.Empty));
                }
            }

            return new AppCheckResult();
        }

        /// <summary>
        /// Caps only the String type, at 16. Other data types pass at any size.
        /// </summary>
        internal static AppCheckResult CheckSaveFileNameDataSize(DataType dataType, int size)
        {
            if (dataType == DataType.String && size > 16)
            {
                return new AppCheckResult(new AppError(new AppErrorCode(), string.Empty));
            }

            return new AppCheckResult();
        }

        /// <summary>
        /// Fails when the total from AppUtil.GetTriggerBufferSize exceeds 8,388,608 (8 × 1024 ×
        /// 1024). A value exactly equal to the limit passes.
        /// </summary>
        private static AppCheckResult CheckTriggerBuffer(SettingData settingData)
        {
            var triggerBufferSize = AppUtil.GetTriggerBufferSize(settingData);
            if (triggerBufferSize > 8388608L)
            {
                return new AppCheckResult(new AppError(new AppErrorCode(), string.Empty));
            }

            return new AppCheckResult();
        }

        /// <summary>
        /// Sets projectFileData only when every stage succeeds; otherwise it stays null. An
        /// exception from any stage is caught and reported as ERROR with an empty item info.
        /// </summary>
        internal static CsvImportResult Import(string dirPath, out ProjectFileData projectFileData)
        {
            projectFileData = null;
            var data = new ProjectFileData();
            try
            {
                var result = new CsvImportResult();

                // Runs in this order, and the first failing step ends the import, so the files of
                // later steps are not read.
                var methodList = new ImportProc[]
                    {
                        ImportOperationMode,
                        ImportNetwork,
                        ImportTime,
                        ImportAccessCpu,
                        ImportFtp,
                        ImportAccount,
                        ImportAutoLogging,
                        ImportHighSpeedSampling,
                        ImportCompactFlash,
                        ImportDataLogging,
                        ImportExEventLogging
                    };
                foreach (var method in methodList)
                {
                    result = method(dirPath, data);
                    if (result.ReturnCode != HSDLCommunicationReturnCode.OK) return result;
                }

                // CheckConsistency takes no arguments and works on the manager, so the imported
                // settings are placed there first. The Rollback in finally runs even on the early
                // return.
                var manager = DataManager.GetInstance();
                manager.StartChange();
                try
                {
                    manager.SettingData = data.SettingData;
                    result = CheckConsistency();
                    if (result.ReturnCode != HSDLCommunicationReturnCode.OK) return result;
                }
                finally
                {
                    manager.Rollback();
                }

                // The version check runs only after consistency passes. A setting version over 6
                // is rejected with CSV_IMPORT_VERSION_ERROR.
                var settingVersionInformation = new SettingVersionInformation(data.SettingData, ICodePage);
                if (settingVersionInformation.GetSettingVersionOfAllOfDlp() > 6)
                {
                    return new CsvImportResult(new List<CsvImportItemInfo> { new CsvImportItemInfo() }, HSDLCommunicationReturnCode.CSV_IMPORT_VERSION_ERROR);
                }

                // OptimizeSettingData is addressed by setting type and index against the manager,
                // so the settings are loaded again. Only non-null slots of each array are
                // optimized.
                manager.StartChange();
                try
                {
                    manager.SettingData = data.SettingData;
                    for (var i = 0; i < manager.SettingData.LoggingSettingDataArray.Length; i++)
                    {
                        var loggingSettingData = manager.SettingData.LoggingSettingDataArray[i];
                        if (loggingSettingData != null)
                        {
                            DataManager.OptimizeSettingData(SettingType.Logging, i);
                        }
                    }

                    for (var i = 0; i < manager.SettingData.ExEventSettingDataArray.Length; i++)
                    {
                        var exEventSettingData = manager.SettingData.ExEventSettingDataArray[i];
                        if (exEventSettingData != null)
                        {
                            DataManager.OptimizeSettingData(SettingType.ExEvent, i);
                        }
                    }

                    // Reads the optimized settings back into data before the finally block rolls
                    // the manager back.
                    data.SettingData = manager.SettingData;
                }
                finally
                {
                    manager.Rollback();
                }

                projectFileData = data;

                return new CsvImportResult();
            }
            catch (Exception)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { new CsvImportItemInfo() }, HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// OPERATIONMODE.csv is optional. When it is absent, the step succeeds and leaves the
        /// existing OperationModeData untouched.
        /// </summary>
        private static CsvImportResult ImportOperationMode(string dirPath, ProjectFileData projectFileData)
        {
            CsvImportResult result;
            var operationModeData = new OperationModeData();

            string[][] csvTextList;
            var path = dirPath + "/OPERATIONMODE.csv";
            if (!File.Exists(path))
            {
                return new CsvImportResult();
            }

            result = OpenCsvFile(path, out csvTextList);
            if (result.ReturnCode != HSDLCommunicationReturnCode.OK) return result;
            CsvFileInfo csvFileInfo;
            // Passes only the file name, which later becomes the CsvFileName in each
            // CsvImportItemInfo for error reports.
            result = GetCsvFileData(Path.GetFileName(path), csvTextList, out csvFileInfo);
            if (result.ReturnCode != HSDLCommunicationReturnCode.OK) return result;
            result = ImportOperationModeData(csvFileInfo, operationModeData);
            if (result.ReturnCode != HSDLCommunicationReturnCode.OK) return result;

            // Assigned only after opening, parsing and item import all succeed, so a failure
            // leaves projectFileData unchanged.
            projectFileData.SettingData.SystemSettingData.OperationModeData = operationModeData;

            return new CsvImportResult();
        }

        /// <summary>
        /// Walks the known keys of the file's record map and stores each parsed value on
        /// operationModeData. Each key is first gated by IsOperationModeEnabled.
        /// </summary>
        private static CsvImportResult ImportOperationModeData(CsvFileInfo csvFileInfo, OperationModeData operationModeData)
        {
            CsvImportResult result;
            var keys = new[]
            {
                "EXEVENTMODE"
            };

            var text = csvFileInfo.RecordInfo.CsvTextMap;
            foreach (var key in keys)
            {
                var itemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, key);
                // A key that IsOperationModeEnabled rejects is skipped, so it does not have to
                // appear in the file. An enabled key that is missing gives ITEM_NOT_FOUND.
                if (!IsOperationModeEnabled(text, key)) continue;
                if (!text.ContainsKey(key)) return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                var csvString = GetCsvText(text, key);
                switch (key)
                {
                    case "EXEVENTMODE":
                        bool boolValue;
                        // A value that CheckBoolValue rejects ends the import with its result.
                        result = CheckBoolValue(csvString, itemInfo, out boolValue);
                        if (result.ReturnCode != HSDLCommunicationReturnCode.OK) return result;
                        operationModeData.BExEventMode = boolValue;
                        break;
                }
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// NETWORK.csv is required. When it is absent, the import fails with FILE_NOT_FOUND naming
        /// the file.
        /// </summary>
        private static CsvImportResult ImportNetwork(string dirPath, ProjectFileData projectFileData)
        {
            CsvImportResult result;
            var networkData = new NetworkData();

            string[][] csvTextList;
            var path = dirPath + "/NETWORK.csv";
            if (!File.Exists(path))
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { new CsvImportItemInfo(Path.GetFileName(path)) }, HSDLCommunicationReturnCode.CSV_IMPORT_FILE_NOT_FOUND_ERROR);
            }

            result = OpenCsvFile(path, out csvTextList);
            if (result.ReturnCode != HSDLCommunicationReturnCode.OK) return result;
            CsvFileInfo csvFileInfo;
            result = GetCsvFileData(Path.GetFileName(path), csvTextList, out csvFileInfo);
            if (result.ReturnCode != HSDLCommunicationReturnCode.OK) return result;
            result = ImportNetworkData(csvFileInfo, networkData);
            if (result.ReturnCode != HSDLCommunicationReturnCode.OK) return result;
            // CheckNetworkConsistency runs only after every item has parsed, and it checks the
            // filled networkData together with the file info.
            result = CheckNetworkConsistency(csvFileInfo, networkData);
            if (result.ReturnCode != HSDLCommunicationReturnCode.OK) return result;

            // Replaces the network settings only after both the item import and the consistency
            // check pass.
            projectFileData.SettingData.SystemSettingData.NetworkData = networkData;

            return new CsvImportResult();
        }
    }
}
