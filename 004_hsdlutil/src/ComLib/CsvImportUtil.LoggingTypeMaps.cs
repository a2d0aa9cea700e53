/*
 * Builds lookup tables that turn CSV keywords into setting enums, splits the rows of one CSV file
 * into plain key/value items and named array regions, and validates single CSV values.
 * GetCsvFileData walks the rows once and keeps the name of the open region in a local. Rows
 * between "[name_START]" and "[name_END]" markers go to that region's header list and records, and
 * every other row becomes one key/value pair. Each Check method returns a CsvImportResult whose
 * ReturnCode is OK on success, or a result naming the failing item, and the typed variants hand
 * back the converted value through an out parameter. The text-shaped checks (IP address, device,
 * external device, directory, scale expression) run CheckTextValue for key and length first, then
 * a DataManager rule.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSV import utility class.
    /// </summary>
    internal static partial class CsvImportUtil
    {
        /// <summary>
        /// Upper bound on rows in one file. GetCsvFileData compares it with the row count before
        /// reading any row, so 120000 rows pass and 120001 rows fail with the row-count error.
        /// </summary>
        private const int CSV_ROW_COUNT_MAX = 120000;
        /// <summary>
        /// Upper bound on cells in any single row, trailing empty cells included. A single row of
        /// 257 cells fails the whole file with the column-count error before any row is read.
        /// </summary>
        private const int CSV_COL_COUNT_MAX = 256;

        #region CSV C3-CSV data acquisition method

        /// <summary>
        /// Creates a comparison target type map. 
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, CompareTargetType> GetCompareTargetTypeMap()
        {
            // Each map method builds a new list on every call, so a caller may change the one it
            // gets without affecting later calls. The keys are the literal CSV keywords, and the
            // lists fit the map parameter of CheckEnumValue, which reports any failed lookup as a
            // value-invalid error.
            return  new SortedList<string, CompareTargetType>()
                    {
                        {"DATA", CompareTargetType.DeviceData},
                        {"CONST", CompareTargetType.Constant},
                    };
        }

        /// <summary>
        /// Creates a logging interval type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, LoggingIntervalType> GetLoggingIntervalTypeMap()
        {
            // HIGHSPEED and GENERAL are the only keys here. GENERAL selects the Normal member, so
            // the CSV keyword and the enum member name differ.
            return new SortedList<string, LoggingIntervalType>()
                   {
                       {"HIGHSPEED", LoggingIntervalType.HighSpeed},
                       {"GENERAL", LoggingIntervalType.Normal},
                   };
        }

        /// <summary>
        /// Creates a logging unit type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, LoggingUnitType> GetLoggingUnitTypeMap()
        {
            // The same keyword means different things in different maps. Here TIME selects
            // MilliSecond, the general-unit map sends TIME to Second, and the trigger map sends it
            // to Time. The caller must pick the map that belongs to the item being read.
            return new SortedList<string, LoggingUnitType>()
                   {
                       {"EACHSCAN", LoggingUnitType.Scan},
                       {"TIME", LoggingUnitType.MilliSecond},
                   };
        }

        /// <summary>
        /// Creates a logging generalunit type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, LoggingGeneralUnitType> GetLoggingGeneralUnitTypeMap()
        {
            // ONHR is a key here and in the trigger condition map, both times giving an Interval
            // member. TIME here selects Second, unlike in the logging unit map.
            return new SortedList<string, LoggingGeneralUnitType>()
                   {
                       {"TIME", LoggingGeneralUnitType.Second},
                       {"ONHR", LoggingGeneralUnitType.Interval},
                   };
        }

        /// <summary>
        /// Creates a time value type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, TimeValueType> GetTimeValueTypeMap()
        {
            // Keys are unpadded decimal strings, and only the fourteen listed values exist, so
            // "7", "9" or "05" have no entry. SortedList orders these keys as strings ("1", "10",
            // "12", ...), which does not affect lookup.
            return new SortedList<string, TimeValueType>()
                   {
                       {"1", TimeValueType.Value01},
                       {"2", TimeValueType.Value02},
                       {"3", TimeValueType.Value03},
                       {"4", TimeValueType.Value04},
                       {"5", TimeValueType.Value05},
                       {"6", TimeValueType.Value06},
                       {"8", TimeValueType.Value08},
                       {"10", TimeValueType.Value10},
                       {"12", TimeValueType.Value12},
                       {"15", TimeValueType.Value15},
                       {"20", TimeValueType.Value20},
                       {"24", TimeValueType.Value24},
                       {"30", TimeValueType.Value30},
                       {"60", TimeValueType.Value60},
                   };
        }

        /// <summary>
        /// Creates a time unit type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, TimeUnitType> GetTimeUnitTypeMap()
        {
            // Three time units. The keyword SEC is also a key in the unit type map, where it
            // yields a different enum type.
            return new SortedList<string, TimeUnitType>()
                   {
                       {"HOUR", TimeUnitType.Hour},
                       {"MIN", TimeUnitType.Minute},
                       {"SEC", TimeUnitType.Second},
                   };
        }

        /// <summary>
        /// Creates a execution type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, ExeType> GetExeTypeMap()
        {
            // CARRYOUT maps to Exe and NOTCARRYOUT maps to NotExe. A key lookup needs the whole
            // string to match, so one keyword is never taken for the other.
            return new SortedList<string, ExeType>()
                   {
                       {"CARRYOUT", ExeType.Exe},
                       {"NOTCARRYOUT", ExeType.NotExe},
                   };
        }

        /// <summary>
        /// Creates a filter combination type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, FilterCombinationType> GetFilterCombinationTypeMap()
        {
            // OR and AND are also keys in the complex type map and the combination type map, each
            // time tied to a different enum. The item being read decides which of these maps
            // applies.
            return new SortedList<string, FilterCombinationType>()
                   {
                       {"OR", FilterCombinationType.Or},
                       {"AND", FilterCombinationType.And},
                   };
        }

        /// <summary>
        /// Creates a complex type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, ConditionDataType> GetComplexTypeMap()
        {
            // Besides OR and AND, this map accepts TIMES and ORDER, so four keywords choose how
            // conditions are combined.
            return new SortedList<string, ConditionDataType>()
                   {
                       {"OR", ConditionDataType.CombineOr},
                       {"AND", ConditionDataType.CombineAnd},
                       {"TIMES", ConditionDataType.CombineCount},
                       {"ORDER", ConditionDataType.CombineOrder},
                   };
        }

        /// <summary>
        /// Creates a count type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, CountType> GetCountTypeMap()
        {
            // TERMINAL selects EndCondition and EXCEED selects CountOver.
            return new SortedList<string, CountType>()
                   {
                       {"TERMINAL", CountType.EndCondition},
                       {"EXCEED", CountType.CountOver},
                   };
        }

        /// <summary>
        /// Creates a order type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, OrderType> GetOrderTypeMap()
        {
            // ABNORMAL selects DifferentOrder and NORMAL selects Complete.
            return new SortedList<string, OrderType>()
                   {
                       {"ABNORMAL", OrderType.DifferentOrder},
                       {"NORMAL", OrderType.Complete},
                   };
        }

        /// <summary>
        /// Creates a logging line type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, LoggingLineType> GetLoggingLineTypeMap()
        {
            // Only these two exact spellings have entries. Any other text finds no key.
            return new SortedList<string, LoggingLineType>()
                   {
                       {"RIBERIAF", LoggingLineType.Edge},
                       {"RIBERISEFLAF", LoggingLineType.Level},
                   };
        }

        /// <summary>
        /// Creates a unit type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, UnitType> GetUnitTypeMap()
        {
            // SEC here yields UnitType.Second, not the TimeUnitType member that the same keyword
            // gives in the time unit map.
            return new SortedList<string, UnitType>()
                   {
                       {"SEC", UnitType.Second},
                       {"NANOSEC", UnitType.NanoSecond},
                   };
        }

        /// <summary>
        /// Creates a save switch type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, SaveSwitchType> GetSaveSwitchTypeMap()
        {
            // Five save switch keywords, one member each. CONDITION is also a key in the save file
            // name date type map.
            return new SortedList<string, SaveSwitchType>()
                   {
                       {"RECORD", SaveSwitchType.Record},
                       {"FILESIZE", SaveSwitchType.FileSize},
                       {"CONDITION", SaveSwitchType.Condition},
                       {"TRIGGER", SaveSwitchType.Trigger},
                       {"MULTI", SaveSwitchType.Multi},
                   };
        }

        /// <summary>
        /// Creates a condition type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, ConditionType> GetConditionTypeMap()
        {
            // SINGLE and COMBINE map one to one onto ConditionType.
            return new SortedList<string, ConditionType>()
                   {
                       {"SINGLE", ConditionType.Single},
                       {"COMBINE", ConditionType.Combine},
                   };
        }

        /// <summary>
        /// Creates a combination type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, CombinationType> GetCombinationTypeMap()
        {
            // Same OR and AND keywords as the filter combination map, but the result is a
            // CombinationType.
            return new SortedList<string, CombinationType>()
                   {
                       {"OR", CombinationType.Or},
                       {"AND", CombinationType.And},
                   };
        }

        /// <summary>
        /// Creates a save file name map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, SaveFileNameType> GetSaveFileNameTypeMap()
        {
            // DETAILED maps to the Detail member, so the keyword and the member name differ.
            return new SortedList<string, SaveFileNameType>()
                   {
                       {"SIMPLE", SaveFileNameType.Simple},
                       {"DETAILED", SaveFileNameType.Detail},
                   };
        }

        /// <summary>
        /// Creates a save file name date type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, SaveFileNameDateType> GetSaveFileNameDateTypeMap()
        {
            // FILECREATE and CONDITION map one to one onto SaveFileNameDateType.
            return new SortedList<string, SaveFileNameDateType>()
                   {
                       {"FILECREATE", SaveFileNameDateType.FileCreate},
                       {"CONDITION", SaveFileNameDateType.Condition},
                   };
        }

        /// <summary>
        /// Creates a file excess type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, FileExcessType> GetFileExcessTypeMap()
        {
            // OVERWRITE and STOP map one to one onto FileExcessType.
            return new SortedList<string, FileExcessType>()
                   {
                       {"OVERWRITE", FileExcessType.Overwrite},
                       {"STOP", FileExcessType.Stop},
                   };
        }

        /// <summary>
        /// Create trigger condition type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, CsvImportTriggerConditionType> GetTriggerConditionTypeMap()
        {
            // Six trigger keywords. DATACOMP and DATACHANGE also appear in the external event map,
            // which maps them onto CompareType instead.
            return new SortedList<string, CsvImportTriggerConditionType>
                   {
                       {"DATACOMP", CsvImportTriggerConditionType.Compare},
                       {"DATACHANGE", CsvImportTriggerConditionType.ValueChanged},
                       {"CYCLE", CsvImportTriggerConditionType.Cycle},
                       {"ONHR", CsvImportTriggerConditionType.Interval},
                       {"TIME", CsvImportTriggerConditionType.Time},
                       {"STARTMODULE", CsvImportTriggerConditionType.Unit},
                   };
        }

        /// <summary>
        /// Create external event  condition type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, CompareType> GetExEventConditionTypeMap()
        {
            // Only the two data keywords have entries for external events, so CYCLE, ONHR, TIME
            // and STARTMODULE find no key here.
            return new SortedList<string, CompareType>
                   {
                       {"DATACOMP", CompareType.Compare},
                       {"DATACHANGE", CompareType.ValueChanged},
                   };
        }

        /// <summary>
        /// Creates a bit value type map
        /// </summary>
        /// <returns></returns>
        private static SortedList<string, BitValueType> GetBitValueTypeMap()
        {
            // ON and OFF map to BitValueType. Yes/no items use the separate map built inside
            // CheckBoolValue.
            return new SortedList<string, BitValueType>()
                   {
                       {"ON", BitValueType.On},
                       {"OFF", BitValueType.Off},
                   };
        }

        /// <summary>
        /// Reads a CSV file.
        /// </summary>
        /// <param name="csvFileName"></param>
        /// <param name="textArray"></param>
        /// <param name="csvFileInfo"></param>
        /// <returns></returns>
        private static CsvImportResult GetCsvFileData(string csvFileName, string[][] textArray, out CsvFileInfo csvFileInfo)
        {
            // Counts the data rows of the current array region. It is reset to zero on each
            // region's header row and increased once per data row.
            int rowCount = 0;

            // The out value is assigned first, so every early error return still gives the caller
            // an info object. That object holds the file name and whatever rows were stored before
            // the failure.
            csvFileInfo = new CsvFileInfo();
            csvFileInfo.CsvFileName = csvFileName;

            Match matchResult;
            // Name of the array region being read, or null outside any region. The loop below is a
            // two-state machine driven by this value.
            string csvArea = null;
            
            // The size limits are checked before any row is parsed, so an oversized file leaves
            // both maps empty.
            if (textArray.Length > CSV_ROW_COUNT_MAX)
            {
                return new CsvImportResult(new List<CsvImportItemInfo>{new CsvImportItemInfo(csvFileName)},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ROW_COUNT_OVER_ERROR);
            }

            // Array.Exists stops at the first row wider than the limit. The error names only the
            // file, not the row.
            if (Array.Exists(textArray, delegate(string[] texts) { return texts.Length > CSV_COL_COUNT_MAX; }))
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {new CsvImportItemInfo(csvFileName)},
                    HSDLCommunicationReturnCode.CSV_IMPORT_COLUMN_COUNT_OVER_ERROR);
            }


            // Each row is classified by its first cell as a start marker, an end marker, a
            // key/value row outside a region, or a header or data row inside one.
            foreach (string[] texts in textArray)
            {
                string item = texts[0];
                CsvImportItemInfo importItemInfo = new CsvImportItemInfo(csvFileName, item);

                // start区域
                matchResult = Regex.Match(item, @"^\[(.+)_START\]$");
                // Example: "[LOGDATA_START]" captures "LOGDATA". The group is greedy, so
                // "[A_START_START]" captures "A_START". The whole cell must match, so leading
                // spaces or text after the closing bracket make it an ordinary row.
                if (matchResult.Success)
                {
                    string temp = matchResult.Groups[1].Value;

                    // 不能嵌套start-end区域。
                    if (csvArea != null)
                    {
                        // A start marker while a region is still open is reported as an invalid
                        // area, naming the new region.
                        return new CsvImportResult(new List<CsvImportItemInfo> {new CsvImportItemInfo(csvFileName, temp, null)},
                            HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_INVALID_ERROR);
                    }

                    // 数组区域同名导致覆盖
                    if (csvFileInfo.ArrayDataInfoMap.ContainsKey(temp))
                    {
                        // Region names must be unique across the file. A second "[X_START]" after
                        // "[X_END]" fails here instead of replacing the first region's data.
                        return new CsvImportResult(new List<CsvImportItemInfo> {new CsvImportItemInfo(csvFileName, temp, null)},
                            HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_DUPLICATE_ERROR);
                    }

                    // The region entry is created empty, and the next row inside it becomes its
                    // header row.
                    csvFileInfo.ArrayDataInfoMap.Add(temp, new CsvFileRecordArrayInfo());

                    csvArea = temp;
                    // Marker rows carry no data, so the rest of the loop body is skipped.
                    continue;
                }

                // end区域
                matchResult = Regex.Match(item, @"^\[(.+)_END\]$");
                if (matchResult.Success)
                {
                    string temp = matchResult.Groups[1].Value;

                    // 不能嵌套start-end区域。
                    if (csvArea != temp)
                    {
                        // Covers an end marker with no open region (csvArea is null) and an end
                        // marker naming a different region than the open one, for example
                        // "[A_START]" followed by "[B_END]".
                        return new CsvImportResult(new List<CsvImportItemInfo> {new CsvImportItemInfo(csvFileName, temp, null)},
                            HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_INVALID_ERROR);
                    }

                    // 数组字段为空
                    if (csvFileInfo.ArrayDataInfoMap[csvArea].HeaderList.Count == 0)
                    {
                        // A region with no row between its markers never got a header row, so
                        // "[X_START]" directly followed by "[X_END]" fails here.
                        return new CsvImportResult(new List<CsvImportItemInfo> {new CsvImportItemInfo(csvFileName, temp, null)},
                            HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_HEADER_NOT_FOUND_ERROR);
                    }

                    // Clearing the name puts the loop back in key/value mode for the following
                    // rows.
                    csvArea = null;
                    continue;
                }

                // csvArea is never empty here because the marker pattern requires at least one
                // character, so this branch is the outside-any-region case.
                if (string.IsNullOrEmpty(csvArea))
                {
                    // A key/value row needs at least two cells. Cells after the second are
                    // ignored.
                    if (texts.Length < 2)
                    {
                        return new CsvImportResult(new List<CsvImportItemInfo> {new CsvImportItemInfo(csvFileName)},
                            HSDLCommunicationReturnCode.CSV_IMPORT_COLUMN_COUNT_LESS_ERROR);
                    }
                    item = texts[0];
                    string value = texts[1];

                    importItemInfo = new CsvImportItemInfo(csvFileName, item);

                    if (csvFileInfo.RecordInfo.CsvTextMap.ContainsKey(item))
                    {
                        // The same key twice outside regions fails the import instead of letting
                        // the later value win. Cells inside array regions go to per-row record
                        // maps and never collide with these keys.
                        return new CsvImportResult(new List<CsvImportItemInfo> {new CsvImportItemInfo(csvFileName, item)},
                            HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_DUPLICATE_ERROR);
                    }

                    // Example: the row "FOLDER,/log,," stores FOLDER with the value "/log".
                    csvFileInfo.RecordInfo.CsvTextMap.Add(item, value);
                }
                // 如果是数组型区域
                else
                {
                    // 如果是第一行数值则设置为数组区域的字段名
                    if (csvFileInfo.ArrayDataInfoMap[csvArea].HeaderList.Count == 0)
                    {
                        // The first row after a start marker is the header row. The headers end at
                        // the last non-empty cell, so trailing empty cells are dropped.
                        rowCount = 0;
                        // Example: ["NAME","DEVICE","",""] gives endIndex 1 and two headers. A row
                        // of only empty cells gives -1, so the copy below has length zero.
                        int endIndex = Array.FindLastIndex(texts, delegate(string temp) { return !string.IsNullOrEmpty(temp); });
                        string[] subTexts = new string[endIndex + 1];

                        if (subTexts.Length == 0)
                        {
                            // An all-empty header row would leave the region without headers, so
                            // it is rejected with the region's name.
                            return new CsvImportResult(new List<CsvImportItemInfo> {new CsvImportItemInfo(csvFileName, csvArea, null)},
                                HSDLCommunicationReturnCode.CSV_IMPORT_COLUMN_COUNT_LESS_ERROR);
                        }

                        Array.Copy(texts, subTexts, subTexts.Length);

                        for (int i = 0; i < subTexts.Length; i++)
                        {
                            string header = subTexts[i];

                            if (csvFileInfo.ArrayDataInfoMap[csvArea].HeaderList.Contains(header))
                            {
                                // Header names must be unique within a region because they become
                                // the keys of every record map. Empty cells between headers count
                                // too, so "A,,,B" fails on the second empty cell.
                                return new CsvImportResult(new List<CsvImportItemInfo> {new CsvImportItemInfo(csvFileName, csvArea, null, header)},
                                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_DUPLICATE_ERROR);
                            }

                            csvFileInfo.ArrayDataInfoMap[csvArea].HeaderList.Add(header);
                        }
                    }
                    else
                    {
                        rowCount++;

                        // Each data row becomes its own record, keyed by the header names in
                        // header order.
                        CsvFileRecordInfo recordInfo = new CsvFileRecordInfo();

                        for (int i = 0; i < texts.Length; i++)
                        {
                            // 如果出现多行数组数据的情况则无视
                            if (i >= csvFileInfo.ArrayDataInfoMap[csvArea].HeaderList.Count)
                            {
                                // Cells beyond the header count are dropped. A row shorter than
                                // the header list gives a record with fewer keys, and no missing
                                // column is filled with a default.
                                break;
                            }

                            // Example: with headers NAME and DEVICE, the row "X1,D100,extra"
                            // yields NAME with X1 and DEVICE with D100, and "extra" is dropped.
                            item = csvFileInfo.ArrayDataInfoMap[csvArea].HeaderList[i];
                            string value = texts[i];

                            // Keys cannot clash here because duplicate headers were rejected when
                            // the header row was read.
                            recordInfo.CsvTextMap.Add(item, value);
                        }

                        csvFileInfo.ArrayDataInfoMap[csvArea].RecordInfoList.Add(recordInfo);
                    }
                }
            }

            // 如果文件没有出现end区域的情况
            if (csvArea != null)
            {
                // A file that ends while a region is still open is invalid, and the error names
                // the unclosed region.
                return new CsvImportResult(new List<CsvImportItemInfo> {new CsvImportItemInfo(csvFileName, csvArea, null)},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_INVALID_ERROR);
            }


            // The parameterless result stands for success. Every path above that finds a problem
            // returns its error code before reaching this line.
            return new CsvImportResult();
        }

        /// <summary>
        /// Get CSV text
        /// </summary>
        /// <param name="csvTextMap"></param>
        /// <param name="colName"></param>
        /// <returns></returns>
        private static string GetCsvText(SortedList<string, string> csvTextMap, string colName)
        {
            // Returns null for a column that is not in the map, so callers can tell a missing item
            // from one present with an empty value. Array records that were shorter than their
            // header lack columns in this way.
            if (csvTextMap.ContainsKey(colName))
            {
                return csvTextMap[colName];
            }

            return null;
        }

        #endregion

        #region CSV item check methods

        /// <summary>
        /// Confirms the contents of the text string.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="minLength"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        private static CsvImportResult CheckTextValue(string text, CsvImportItemInfo itemInfo, int minLength, int maxLength)
        {
            // confirm
            CsvImportResult csvImportResult;

            // CheckKey runs first, and its result is returned unchanged on failure, so a failed
            // key check hides any length problem.
            csvImportResult = CheckKey(text, itemInfo, itemInfo.ItemName);

            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return csvImportResult;
            }

            bool isFullString = false;

            // Only these three item names set the flag. It is passed on to CheckTextLength, which
            // decides how it affects the length check.
            switch (itemInfo.ItemName)
            {
                case "CMPGLABLPATH":
                case "CMPDCMNTPATH":
                case "LBLNAME":
                    isFullString = true;
                    break;
            }

            // Callers in this file pass minimum 0 where empty text is allowed (scale expression,
            // optional IP address) and 1 where it is not.
            csvImportResult = CheckTextLength(text, itemInfo, minLength, maxLength, isFullString);

            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return csvImportResult;
            }
            
            return new CsvImportResult();
        }

        /// <summary>
        /// Confirms the contents of the numerical value.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static CsvImportResult CheckNumberValue(string text, CsvImportItemInfo itemInfo, int min, int max, out int value)
        {
            // read
            value = 0;

            // confirm
            CsvImportResult csvImportResult = CheckNumber(text, itemInfo, min, max, out value);

            // Whatever code CheckNumber reports, the caller receives only a value-invalid error
            // naming itemInfo, so format and range failures look the same.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Confirms the contents of the I /O numbers.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static CsvImportResult CheckIoNumberValue(string text, CsvImportItemInfo itemInfo, int min, int max, out uint value)
        {
            // read
            value = 0;

            // confirm
            CsvImportResult csvImportResult = CheckIoNumber(text, itemInfo, min, max, out value);

            // Any failure becomes a value-invalid error, the same conversion as in
            // CheckNumberValue, but the converted number here is unsigned.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Normal logging Confirm the contents of the interval time value
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static CsvImportResult CheckGeneralIntervalValue(string text, CsvImportItemInfo itemInfo, out int value)
        {
            // read  Keep the value, because you need to be converted in the case of the general logging type, 
            //       DataManager.CheckNumberNormalLogging and CheckNumber Since at the time of confirmation there is a difference of the determination method, CheckNumber is not used.
            value = 0;

            // Null or empty text is rejected here before DataManager sees it.
            if (string.IsNullOrEmpty(text))
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo },
                   HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            // DataManager applies the normal-logging interval rule and supplies the parsed value.
            // Only its IsError flag decides the result.
            AppCheckResult appCheckResult = DataManager.CheckNumberNormalLogging(text, out value);

            if (appCheckResult.IsError)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo },
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }
            return new CsvImportResult();
        }

        /// <summary>
        /// Normal logging Confirm the contents of the extended interval time value
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static CsvImportResult CheckExGeneralIntervalValue(string text, CsvImportItemInfo itemInfo, out int value)
        {
            // read  Keep the value, because you need to be converted in the case of the general logging type, 
            //       DataManager.CheckNumberExNormalLogging and CheckNumber Since at the time of confirmation there is a difference of the determination method, CheckNumber is not used.
            value = 0;

            // Same flow as CheckGeneralIntervalValue, but with the extended interval rule.
            if (string.IsNullOrEmpty(text))
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo },
                   HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            AppCheckResult appCheckResult = DataManager.CheckNumberExNormalLogging(text, out value);

            if (appCheckResult.IsError)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { itemInfo },
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }
            return new CsvImportResult();
        }

        /// <summary>
        /// Confirms the contents of the FTP number.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static CsvImportResult CheckFtpNumberValue(string text, CsvImportItemInfo itemInfo, int min, int max, out int value)
        {
            // read
            value = 0;

            // The keyword NO means zero and skips the range check, so NO is accepted even when min
            // is above zero. Any other text goes through CheckNumberValue.
            if (text == "NO")
            {
                value = 0;
                return new CsvImportResult();
            }

            // confirm
            return CheckNumberValue(text, itemInfo, min, max, out value);
        }

        /// <summary>
        /// Device number value to check the contents of the (for the observation condition trigger)
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static CsvImportResult CheckDeviceNumberValue(string text, CsvImportItemInfo itemInfo, int min, int max, out DeviceNumberInfo value)
        {
            // init
            value = new DeviceNumberInfo();
            // The defaults are no condition and zero, which is also what the keyword NO returns.
            value.IsCondition = false;
            value.Number = 0;

            // read
            if (text == "NO")
            {
                value.IsCondition = false;
                value.Number = 0;
                return new CsvImportResult();
            }

            // Accepts an optional leading asterisk and one to three digits, nothing else. "12" and
            // "*12" match, while "1234", "*", " 12" and "-1" do not.
            Match matchResult = Regex.Match(text, @"^([*])?([0-9]{1,3})$");

            if (!matchResult.Success)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            // The asterisk marks the number as a condition. It is recorded before the range check,
            // so after a failed range check value may already have IsCondition true and should
            // only be used when the result is OK.
            if (matchResult.Groups[1].Value == "*")
            {
                value.IsCondition = true;
            }

            // confirm
            int num;
            // Only the digit group is range-checked. For example, "*300" with a max of 255 matches
            // the pattern but fails here.
            CsvImportResult csvResult = CheckNumberValue(matchResult.Groups[2].Value, itemInfo, min, max, out num);

            if (csvResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }
            // Number is set only after the range check passes.
            value.Number = num;

            return new CsvImportResult();
        }

        /// <summary>
        /// Confirms the IP address contents.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="ipAddressCheckType"></param>
        /// <param name="isRequired"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static CsvImportResult CheckIpAddressValue(string text, CsvImportItemInfo itemInfo,
            IPAddressCheckType ipAddressCheckType, bool isRequired, out Data.Detail.IpAddressData value)
        {
            // init
            value = new Data.Detail.IpAddressData();

            // read
            int minLen = 0;

            // A required address needs at least one character, an optional one may be empty, and
            // 18 is the upper length limit in both cases.
            if (isRequired)
            {
                minLen = 1;
            }

            CsvImportResult csvImportResult = CheckTextValue(text, itemInfo, minLen, 18);

            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return csvImportResult;
            }

            // convert
            uint unsignedInt;
            AppCheckResult appCheckResult;

            // The check type picks which DataManager rule parses the text. Any type not listed
            // falls back to the plain IP address rule.
            switch (ipAddressCheckType)
            {
                case IPAddressCheckType.IPAddress:
                    appCheckResult = DataManager.CheckIpAddress(text, out unsignedInt);
                     break;
                case IPAddressCheckType.SubnetMask:
                    appCheckResult = DataManager.CheckSubnetMask(text, out unsignedInt);
                     break;
                case IPAddressCheckType.DefaultGateway:
                    appCheckResult = DataManager.CheckGateway(text, out unsignedInt);
                     break;
                default:
                     appCheckResult = DataManager.CheckIpAddress(text, out unsignedInt);
                     break;
            }

            if (appCheckResult.IsError)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            // A fresh object is filled only on success. On any error return the caller gets the
            // empty object created at the start.
            value = new Data.Detail.IpAddressData();
            // BEnabled is true only for non-empty text, so an empty optional entry that passes the
            // checks is stored as disabled.
            value.BEnabled = !string.IsNullOrEmpty(text);
            value.UiIpAddress = unsignedInt;

            return new CsvImportResult();
        }

        /// <summary>
        /// Confirms the contents of the device.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        private static CsvImportResult CheckDevice(string text, CsvImportItemInfo itemInfo)
        {
            // Device text must be 1 to 16 characters. Text that fails the key or length check
            // never reaches DataManager.CheckDevice.
            const int minLen = 1;
            const int maxLen = 16;

            // read
            CsvImportResult csvImportResult = CheckTextValue(text, itemInfo, minLen, maxLen);

            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return csvImportResult;
            }

            // confirm
            AppCheckResult appCheckResult = DataManager.CheckDevice(text);

            if (appCheckResult.IsError)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Confirm the contents of the external event device.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="exEventDeviceType"></param>
        /// <returns></returns>
        private static CsvImportResult CheckExDevice(string text, CsvImportItemInfo itemInfo,
                                                     ExEventDeviceType exEventDeviceType)
        {
            const int minLen = 1;
            const int maxLen = 16;

            // read
            CsvImportResult csvImportResult = CheckTextValue(text, itemInfo, minLen,maxLen);
            
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return csvImportResult;
            }

            Data.Detail.ExDeviceInfo exDevice;

            //Unit name and the device code, concatenated is limited to 16-character in the device name
            AppCheckResult appCheckResult = DataManager.CheckExDevice(text, 1, exEventDeviceType, out exDevice);

            // Any failure from DataManager.CheckExDevice for the given event device type becomes a
            // value-invalid error naming itemInfo.
            if (appCheckResult.IsError)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Confirms the contents of the directory.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        private static CsvImportResult CheckDirectory(string text, CsvImportItemInfo itemInfo)
        {
            // Directories must be 1 to 64 characters and start with a forward or back slash.
            // "/log" and "\data" pass, while "log/a" fails the pattern below.
            const int minLen = 1;
            const int maxLen = 64;

            // read
            CsvImportResult csvImportResult = CheckTextValue(text, itemInfo, minLen, maxLen);

            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return csvImportResult;
            }

            // confirm
            if (!Regex.IsMatch(text, @"^[/\\].*$"))
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Confirms the contents of the scale conversion expression.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        private static CsvImportResult CheckScaleTransform(string text, CsvImportItemInfo itemInfo)
        {
            // A minimum of 0 lets empty text pass the length step. DataManager.CheckScaleTransform
            // then decides whether the text, up to 22 characters, is a valid expression.
            const int minLen = 0;
            const int maxLen = 22;

            // read
            CsvImportResult csvImportResult = CheckTextValue(text, itemInfo, minLen, maxLen);
            
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return csvImportResult;
            }

            // confirm
            AppCheckResult appCheckResult = DataManager.CheckScaleTransform(text);

            if (appCheckResult.IsError)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Confirms the contents of the Boolean value.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static CsvImportResult CheckBoolValue(string text, CsvImportItemInfo itemInfo, out bool value)
        {
            //read
            SortedList<string, bool> map = new SortedList<string, bool>
                                           {
                                               {"YES", true},
                                               {"NO", false},
                                           };
            // Only the exact keys YES and NO are in the map. Any lookup failure is reported as
            // value-invalid instead of passing the result of GetMapValue through.
            value = false;
            CsvImportResult csvImportResult = GetMapValue(text, itemInfo, map, out value);

            // confirm
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// Confirms the contents of the enumeration element.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="text"></param>
        /// <param name="itemInfo"></param>
        /// <param name="map"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static CsvImportResult CheckEnumValue<T>(string text, CsvImportItemInfo itemInfo,
            SortedList<string, T> map, out T value)
        {
            // The map passed in, such as one from the map methods above, decides which keywords
            // are accepted and which member of T each one yields.
            value = default(T);

            
            CsvImportResult csvImportResult = GetMapValue(text, itemInfo, map, out value);

            // As in CheckBoolValue, any failed lookup becomes a value-invalid error naming
            // itemInfo.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return new CsvImportResult(new List<CsvImportItemInfo> {itemInfo},
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
            }

            return new CsvImportResult();
        }

        #endregion
    }
}
