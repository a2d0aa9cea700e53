/*
 * Converts one CSV table of extraction-condition rows into FilterDetailData entries, writing each
 * entry into the caller's array at the slot given by the row's No column. The caller passes in the
 * parsed CSV file, the table name, a map from device number to log-item index, and the log-item
 * array. The map resolves the device references in a row, and the array supplies the data type
 * that decides how the comparison constant is read. Each row is checked column by column through
 * the class's shared helpers (CheckNumberValue, CheckEnumValue, CheckBoolValue,
 * CheckDeviceNumberValue, CheckTextValue), and the first failing check ends the import with a
 * result naming the file, table and column. Each row is written to the array as soon as it
 * finishes, so an error in a later row leaves the earlier rows already stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVファイルインポートの処理クラス
    /// </summary>
    internal static partial class CsvImportUtil
    {

        /// <summary>
        /// 抽出条件のCSVデータ変換
        /// </summary>
        /// <param name="csvFileInfo">インポートデータ格納用のリスト</param>
        /// <param name="arrayName">テーブル名</param>
        /// <param name="filterDetailDataArray">抽出条件のインポートデータ格納配列</param>
        /// <param name="deviceNumberMap">ログ項目データマップ</param>
        /// <param name="deviceDataArray">データログ設定詳細データ格納配列</param>
        /// <param name="settingType">通常設定/予約設定</param>
        /// <returns>インポート結果</returns>
        private static CsvImportResult ImportDataLoggingArrayPrdCond(CsvFileInfo csvFileInfo, string arrayName, FilterDetailData[] filterDetailDataArray,
                                                            SortedList<DeviceNumberInfo, int> deviceNumberMap, DeviceData[] deviceDataArray, SettingType settingType)
        {
            // Holds the result of the most recent check. Every check overwrites it, and it is
            // returned as soon as its code is not OK, so only the first problem found in the table
            // is ever reported.
            CsvImportResult csvImportResult;

            // These are the columns read for every row, in this order. The order matters because
            // the data-1 column comes before the data-2 constant column, so the log item's data
            // type is known by the time the constant is parsed. Every entry here has its own case
            // in the switch below, and a new column needs both an entry and a case.
            string[] headerNames = new string[]
            {
                CsvTextConstants.COMMON_COLUMN_TEXT_FILTER_NO,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TYPE,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATA1,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATAOPE,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATA2TYPE,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATA2,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATA2CONST,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATES_MONTH,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATES_DAY,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATEE_MONTH,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATEE_DAY,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMES_HOUR,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMES_MIN,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMES_SEC,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMEE_HOUR,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMEE_MIN,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMEE_SEC,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKSUN,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKMON,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKTUE,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKWED,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKTHU,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKFRI,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKSAT,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKSPECIFY,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEK1ST,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEK2ND,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEK3RD,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEK4TH,
                CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKLAST,
            };

            // A missing table is an error only when the file's record section marks the sampling
            // order type as ARRAY_USE_YES. Otherwise the method returns the same plain result it
            // gives after a full import, and filterDetailDataArray is left untouched.
            if (!csvFileInfo.ArrayDataInfoMap.ContainsKey(arrayName))
            {
                // 取込み先のテーブルが見つからない場合、エラーを格納する

                if (GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, CsvTextConstants.ORDER_TYPE_COLUMN_TEXT_SAMPLING) == CsvTextConstants.ARRAY_USE_YES)
                {
                    // PRDセクションの使用有/使用無が「YES」の場合

                    return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null) },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR);
                }
                else
                {
                    // PRDセクションの使用有/使用無が「NO」の場合

                    return new CsvImportResult();
                }
            }
            else
            {
                // No is required up front because every row needs it to choose its array slot.
                // Other missing columns are reported per row, and only when IsFilterDataEnabled
                // says that column is wanted.
                if (!csvFileInfo.ArrayDataInfoMap[arrayName].HeaderList.Contains(CsvTextConstants.COMMON_COLUMN_TEXT_FILTER_NO))
                {
                    // 項目「No」が見つからない場合

                    return new CsvImportResult(new List<CsvImportItemInfo>() 
                        { 
                            new CsvImportItemInfo(
                                csvFileInfo.CsvFileName,
                                arrayName,
                                null,
                                CsvTextConstants.COMMON_COLUMN_TEXT_FILTER_NO)
                        },
                        HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                }

                // CSVファイル情報からデータ取得
                CsvImportItemInfo csvImportItemInfo;
                // This variable is reused across both loops. It first holds the row's No text,
                // then the value of each header in turn, including any zero-padded rewrite made by
                // the time cases.
                string columnText;

                // Records the zero-based slots already filled from this table. A second row with
                // the same No fails the whole import instead of overwriting the first row.
                List<int> duplicateCheckNoList = new List<int>(); // 番号チェック用
                // Rows are handled in file order. Each row is built into a fresh FilterDetailData
                // and copied into filterDetailDataArray only after all of its enabled columns
                // pass.
                foreach (CsvFileRecordInfo csvFileRecordInfo in csvFileInfo.ArrayDataInfoMap[arrayName].RecordInfoList)
                {
                    // The -1 is never used. CheckNumberValue must assign the out parameter before
                    // anything reads it.
                    int recordIndex = -1;

                    // Starts from whatever the FilterDetailData constructor sets, so any column
                    // that IsFilterDataEnabled skips keeps that value in the stored entry.
                    FilterDetailData filterDetailData = new FilterDetailData();

                    // Holds this row's values keyed by header text. ContainsKey below checks that
                    // a column is present before GetCsvText reads its value.
                    SortedList<string, string> csvTextMap = csvFileRecordInfo.CsvTextMap;

                    // Only the data-1 case sets this value. If that column is skipped for this
                    // row, the data-2 constant case sees default(DataType) here.
                    DataType samplingDataType = default(DataType);

                    // No.
                    columnText = GetCsvText(csvTextMap, CsvTextConstants.COMMON_COLUMN_TEXT_FILTER_NO);
                    // This item info for the No column is also reused by the duplicate-number
                    // error, so that error points at the No value of the offending row.
                    csvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, columnText, CsvTextConstants.COMMON_COLUMN_TEXT_FILTER_NO);
                    // No must be a number from FILTER_NO_MIN to FILTER_NO_MAX, and recordIndex
                    // receives the parsed value.
                    csvImportResult = CheckNumberValue(columnText, csvImportItemInfo, ConstantDefine.FILTER_NO_MIN, ConstantDefine.FILTER_NO_MAX, out recordIndex);
                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        return csvImportResult;
                    }
                    recordIndex -= 1; // 配列インデックスなので、1を減算する。

                    // The check runs after the shift, so a No of 3 is recorded as slot 2, and any
                    // later row that also has No 3 ends up in this branch.
                    if (duplicateCheckNoList.Contains(recordIndex))
                    {
                        //存在した場合はエラーをリターンする
                        return new CsvImportResult(new List<CsvImportItemInfo>() { csvImportItemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_NUMBER_DUPLICATE_ERROR);
                    }
                    duplicateCheckNoList.Add(recordIndex);

                    // Columns are visited in headerNames order, not in the order of the CSV
                    // header. This keeps data 1 ahead of the data-2 constant whatever column order
                    // the file uses.
                    foreach (string headerName in headerNames)
                    {
                        // A fresh item info is made for each header, so a failure in this column
                        // is reported under this header's name.
                        csvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, columnText, headerName);

                        // IsFilterDataEnabled decides, per row and column, whether the value is
                        // read at all. A column it rejects is skipped even when the file contains
                        // it, and a missing column is an error only when it is enabled.
                        if (IsFilterDataEnabled(csvTextMap, headerName))
                        {
                            // 読込みが「対象」の場合

                            if (!csvTextMap.ContainsKey(headerName))
                            {
                                // 取り込みファイルに項目が見つからない場合

                                return new CsvImportResult(new List<CsvImportItemInfo>() { csvImportItemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                            }

                            // ヘッダが見つかった場合
                            // 抽出条件のインポートデータに値を格納する

                            columnText = GetCsvText(csvTextMap, headerName);

                            // Each case checks the text with a helper and copies the parsed value
                            // into the matching field. Any helper failure returns at once, so the
                            // row is never stored and later rows are not read.
                            switch (headerName)
                            {
                                // No was already read and checked before this loop, so nothing is
                                // stored here.
                                case CsvTextConstants.COMMON_COLUMN_TEXT_FILTER_NO:                         //No.
                                    // なにもしない

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TYPE:                     //条件格納データ型
                                    // The filter-type text must match one of the keys of
                                    // GetFilterTypeMap. The matching enum value becomes the
                                    // entry's FilterType.
                                    FilterType filterType;

                                    // CSVから取得した条件格納データ型が正しいかチェックする
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetFilterTypeMap(), out filterType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.FilterType = filterType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATA1:                    //条件格納データ1
                                    // This variable is declared in this section but also used by
                                    // the data-2 case, because all switch sections share one
                                    // scope. The data-2 case assigns it through its own out
                                    // argument before reading it.
                                    DeviceNumberInfo deviceNumberInfo;

                                    // CSVから取得したデバイス番号が正しいかチェックする
                                    csvImportResult = CheckDeviceNumberValue(columnText, csvImportItemInfo, ConstantDefine.DATA_NO_MIN, CSV_COL_COUNT_MAX, out deviceNumberInfo);
                                    // A device number that is malformed or outside DATA_NO_MIN to
                                    // CSV_COL_COUNT_MAX fails here, before the map lookup.
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }

                                    // リストから検索
                                    if (!deviceNumberMap.ContainsKey(deviceNumberInfo))
                                    {
                                        // The device number is well formed, but no log item in
                                        // deviceNumberMap uses it, so the condition would point at
                                        // nothing.
                                        return new CsvImportResult(new List<CsvImportItemInfo>() { csvImportItemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_NUMBER_NOT_FOUND_ERROR);
                                    }
                                    else
                                    {
                                        // The map value is the log item's index into
                                        // deviceDataArray. The condition's own item and its
                                        // value-changed item both take this same index.
                                        filterDetailData.ConditionData.IDeviceDataIndex = deviceNumberMap[deviceNumberInfo];

                                        filterDetailData.ConditionData.IDeviceDataValueChangedIndex = deviceNumberMap[deviceNumberInfo];

                                        // Saves the item's data type so that the data-2 constant
                                        // column, later in this row's header loop, knows whether
                                        // to expect a bit value or text.
                                        samplingDataType = deviceDataArray[deviceNumberMap[deviceNumberInfo]].DataType;
                                    }

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATAOPE:                  //比較条件データ
                                    // CSVから取得した比較条件データが正しいかチェックする
                                    CompareConditionType compareConditionType;
                                    // The comparison-operator text must match a key of
                                    // GetCompareConditionTypeMap.
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetCompareConditionTypeMap(), out compareConditionType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.ConditionData.CompareConditionType = compareConditionType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATA2TYPE:                //属性取得区分
                                    // CSVから取得した属性取得区分が正しいかチェックする
                                    CompareTargetType compareTargetType;
                                    // The attribute-acquisition kind must match a key of
                                    // GetCompareTargetTypeMap. Nothing here ties this choice to
                                    // whether the data-2 or data-2 constant columns are enabled.
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetCompareTargetTypeMap(), out compareTargetType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.ConditionData.CompareTargetType = compareTargetType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATA2:                    //条件格納データ2（属性取得時）

                                    // Uses the same range check and map lookup as data 1, but the
                                    // index is stored only as the comparison target, and this
                                    // item's data type is never consulted.
                                    csvImportResult = CheckDeviceNumberValue(columnText, csvImportItemInfo, ConstantDefine.DATA_NO_MIN, CSV_COL_COUNT_MAX, out deviceNumberInfo);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }

                                    // リストから検索
                                    if (!deviceNumberMap.ContainsKey(deviceNumberInfo))
                                    {
                                        return new CsvImportResult(new List<CsvImportItemInfo>() { csvImportItemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_NUMBER_NOT_FOUND_ERROR);
                                    }
                                    else
                                    {
                                        filterDetailData.ConditionData.IDeviceDataTargetIndex = deviceNumberMap[deviceNumberInfo];
                                    }

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATA2CONST:               //条件格納データ2（属性取得可変時）

                                    // 抽出設定ログ 値: 条件格納データの型がビットの場合
                                    if (samplingDataType == DataType.Bit)
                                    {
                                        // For a bit item, the constant must be one of the keys of
                                        // GetBitValueTypeMap and is stored as BitValueType.
                                        // StrValue keeps its constructed value.
                                        csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetBitValueTypeMap(), out BitValueType bitValueType);
                                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                        {
                                            return csvImportResult;
                                        }
                                        filterDetailData.ConditionData.BitValueType = bitValueType;
                                    }
                                    else
                                    {
                                        // For any other data type, the text is only length-checked
                                        // between CONSTANTS_LENGTH_MIN and CONSTANTS_LENGTH_MAX
                                        // and then kept as raw text. No numeric parsing happens
                                        // here.
                                        csvImportResult = CheckTextValue(columnText, csvImportItemInfo, ConstantDefine.CONSTANTS_LENGTH_MIN, ConstantDefine.CONSTANTS_LENGTH_MAX);
                                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                        {
                                            return csvImportResult;
                                        }
                                        filterDetailData.ConditionData.StrValue = columnText;
                                    }
                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATES_MONTH:              //対象範囲開始月
                                    MonthType dateRangeStart_MonthType;
                                    // Month text goes straight to CheckEnumValue with no
                                    // zero-padding step, so it must already match a key of
                                    // GetMonthTypeMap(true) exactly as written.
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetMonthTypeMap(true), out dateRangeStart_MonthType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    // Slot 0 of DateRangeDataArray holds the start of the range,
                                    // and the end columns write slot 1.
                                    filterDetailData.DateRangeDataArray[0].MonthType = dateRangeStart_MonthType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATES_DAY:                //対象範囲開始日
                                    // A numeric day within DATE_DAY_MIN to DATE_DAY_MAX is
                                    // rewritten with zero-padding to DATA_TEXT_INT_DAY_LENGTH
                                    // digits. If that length were 2, a day of 5 would become "05"
                                    // and match the padded key.
                                    csvImportResult = CheckNumberValue(columnText, csvImportItemInfo, ConstantDefine.DATE_DAY_MIN, ConstantDefine.DATE_DAY_MAX, out int intDateS_DAY);
                                    if (csvImportResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                    {
                                        columnText = String.Format("{0:D" + ConstantDefine.DATA_TEXT_INT_DAY_LENGTH + "}", intDateS_DAY);
                                    }

                                    DayType dateRangeStart_DayType;
                                    // A failed number check is not reported on its own. Its result
                                    // is overwritten here, so text that is not an in-range day
                                    // number is judged only by whether it is a key of
                                    // GetDayTypeMap(true, false).
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetDayTypeMap(true, false), out dateRangeStart_DayType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.DateRangeDataArray[0].DayType = dateRangeStart_DayType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATEE_MONTH:              //対象範囲終了月
                                    MonthType dateRangeEnd_MonthType;
                                    // The end month follows the same unpadded lookup as the start
                                    // month, but writes slot 1.
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetMonthTypeMap(true), out dateRangeEnd_MonthType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.DateRangeDataArray[1].MonthType = dateRangeEnd_MonthType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_DATEE_DAY:                //対象範囲終了日
                                    // Uses the same pad-then-match steps as the start day, writing
                                    // the result into the end slot.
                                    csvImportResult = CheckNumberValue(columnText, csvImportItemInfo, ConstantDefine.DATE_DAY_MIN, ConstantDefine.DATE_DAY_MAX, out int intDateE_DAY);
                                    if (csvImportResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                    {
                                        columnText = String.Format("{0:D" + ConstantDefine.DATA_TEXT_INT_DAY_LENGTH + "}", intDateE_DAY);
                                    }

                                    DayType dateRangeEnd_DayType;
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetDayTypeMap(true, false), out dateRangeEnd_DayType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.DateRangeDataArray[1].DayType = dateRangeEnd_DayType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMES_HOUR:               //対象範囲開始時刻(時)
                                    // Hours that are non-numeric or outside TIME_HOUR_MIN to
                                    // TIME_HOUR_MAX skip the padding and are judged by the map
                                    // lookup alone.
                                    csvImportResult = CheckNumberValue(columnText, csvImportItemInfo, ConstantDefine.TIME_HOUR_MIN, ConstantDefine.TIME_HOUR_MAX, out int intTimeS_HOUR);
                                    if (csvImportResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                    {
                                        // 時刻はゼロパディングが必須。
                                        // ゼロパディングがないと、CheckEnumValue処理で同一データにならずエラーになるため、編集する。
                                        columnText = String.Format("{0:D" + ConstantDefine.DATA_TEXT_INT_TIME_HOUR_LENGTH + "}", intTimeS_HOUR);
                                    }

                                    HourType timeRangeStart_HourType;
                                    // The hour-map result replaces the number-check result, so
                                    // only this lookup decides whether the column is accepted.
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetHourTypeMap(true), out timeRangeStart_HourType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    // Slot 0 of TimeRangeDataArray holds the start time, and the
                                    // end-time columns write slot 1.
                                    filterDetailData.TimeRangeDataArray[0].HourType = timeRangeStart_HourType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMES_MIN:                //対象範囲開始時刻(分)
                                    // Minutes follow the same steps as hours, with bounds
                                    // TIME_MINUTE_MIN to TIME_MINUTE_MAX and padding to
                                    // DATA_TEXT_INT_TIME_MINUTE_LENGTH.
                                    csvImportResult = CheckNumberValue(columnText, csvImportItemInfo, ConstantDefine.TIME_MINUTE_MIN, ConstantDefine.TIME_MINUTE_MAX, out int intTimeS_MINUTE);
                                    if (csvImportResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                    {
                                        // 時刻はゼロパディングが必須。
                                        // ゼロパディングがないと、CheckEnumValue処理で同一データにならずエラーになるため、編集する。
                                        columnText = String.Format("{0:D" + ConstantDefine.DATA_TEXT_INT_TIME_MINUTE_LENGTH + "}", intTimeS_MINUTE);
                                    }

                                    MinuteType timeRangeStart_MinuteType;
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetMinuteTypeMap(true), out timeRangeStart_MinuteType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.TimeRangeDataArray[0].MinuteType = timeRangeStart_MinuteType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMES_SEC:                //対象範囲開始時刻(秒)
                                    // Seconds use bounds TIME_SECOND_MIN to TIME_SECOND_MAX and
                                    // padding to DATA_TEXT_INT_TIME_SECOND_LENGTH.
                                    csvImportResult = CheckNumberValue(columnText, csvImportItemInfo, ConstantDefine.TIME_SECOND_MIN, ConstantDefine.TIME_SECOND_MAX, out int intTimeS_SECOND);
                                    if (csvImportResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                    {
                                        // 時刻はゼロパディングが必須。
                                        // ゼロパディングがないと、CheckEnumValue処理で同一データにならずエラーになるため、編集する。
                                        columnText = String.Format("{0:D" + ConstantDefine.DATA_TEXT_INT_TIME_SECOND_LENGTH + "}", intTimeS_SECOND);
                                    }

                                    SecondType timeRangeStart_SecondType;
                                    // Unlike the hour and minute maps, GetSecondTypeMap takes no
                                    // argument here.
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetSecondTypeMap(), out timeRangeStart_SecondType);

                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.TimeRangeDataArray[0].SecondType = timeRangeStart_SecondType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMEE_HOUR:               //対象範囲終了時刻(時)
                                    // The end-hour column repeats the start-hour steps and writes
                                    // slot 1 of TimeRangeDataArray.
                                    csvImportResult = CheckNumberValue(columnText, csvImportItemInfo, ConstantDefine.TIME_HOUR_MIN, ConstantDefine.TIME_HOUR_MAX, out int intTimeE_HOUR);
                                    if (csvImportResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                    {
                                        // 時刻はゼロパディングが必須。
                                        // ゼロパディングがないと、CheckEnumValue処理で同一データにならずエラーになるため、編集する。
                                        columnText = String.Format("{0:D" + ConstantDefine.DATA_TEXT_INT_TIME_HOUR_LENGTH + "}", intTimeE_HOUR);
                                    }

                                    HourType timeRangeEnd_HourType;
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetHourTypeMap(true), out timeRangeEnd_HourType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.TimeRangeDataArray[1].HourType = timeRangeEnd_HourType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMEE_MIN:                //対象範囲終了時刻(分)
                                    // The end-minute column repeats the start-minute steps and
                                    // writes slot 1.
                                    csvImportResult = CheckNumberValue(columnText, csvImportItemInfo, ConstantDefine.TIME_MINUTE_MIN, ConstantDefine.TIME_MINUTE_MAX, out int intTimeE_MINUTE);
                                    if (csvImportResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                    {
                                        // 時刻はゼロパディングが必須。
                                        // ゼロパディングがないと、CheckEnumValue処理で同一データにならずエラーになるため、編集する。
                                        columnText = String.Format("{0:D" + ConstantDefine.DATA_TEXT_INT_TIME_MINUTE_LENGTH + "}", intTimeE_MINUTE);
                                    }

                                    MinuteType timeRangeEnd_MinuteType;
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetMinuteTypeMap(true), out timeRangeEnd_MinuteType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.TimeRangeDataArray[1].MinuteType = timeRangeEnd_MinuteType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_TIMEE_SEC:                //対象範囲終了時刻(秒)
                                    // The end-second column repeats the start-second steps and
                                    // writes slot 1.
                                    csvImportResult = CheckNumberValue(columnText, csvImportItemInfo, ConstantDefine.TIME_SECOND_MIN, ConstantDefine.TIME_SECOND_MAX, out int intTimeE_SECOND);
                                    if (csvImportResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                                    {
                                        // 時刻はゼロパディングが必須。
                                        // ゼロパディングがないと、CheckEnumValue処理で同一データにならずエラーになるため、編集する。
                                        columnText = String.Format("{0:D" + ConstantDefine.DATA_TEXT_INT_TIME_SECOND_LENGTH + "}", intTimeE_SECOND);
                                    }

                                    SecondType timeRangeEnd_SecondType;
                                    csvImportResult = CheckEnumValue(columnText, csvImportItemInfo, GetSecondTypeMap(), out timeRangeEnd_SecondType);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.TimeRangeDataArray[1].SecondType = timeRangeEnd_SecondType;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKSUN:                  //取得対象_日曜
                                    // Each weekday column is a separate flag parsed by
                                    // CheckBoolValue, which decides which text forms count as true
                                    // or false.
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BSunday);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BSunday = BSunday;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKMON:                  //取得対象_月曜
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BMonday);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BMonday = BMonday;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKTUE:                  //取得対象_火曜
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BTuesday);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BTuesday = BTuesday;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKWED:                  //取得対象_水曜
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BWednesday);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BWednesday = BWednesday;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKTHU:                  //取得対象_木曜
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BThursday);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BThursday = BThursday;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKFRI:                  //取得対象_金曜
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BFriday);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BFriday = BFriday;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKSAT:                  //取得対象_土曜
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BSaturday);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BSaturday = BSaturday;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKSPECIFY:              //取得対象_指定
                                    // This flag is read independently of the week-of-month flags
                                    // that follow; nothing here checks that the two agree.
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BWeek);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BWeek = BWeek;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEK1ST:                  //週間周期設定条件_1週目
                                    // The five week-of-month columns fill BWeek1 through BWeek4,
                                    // and the last-week column fills BWeek5.
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BWeek1);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BWeek1 = BWeek1;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEK2ND:                  //週間周期設定条件_2週目
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BWeek2);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BWeek2 = BWeek2;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEK3RD:                  //週間周期設定条件_3週目
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BWeek3);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BWeek3 = BWeek3;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEK4TH:                  //週間周期設定条件_4週目
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BWeek4);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BWeek4 = BWeek4;

                                    break;

                                case CsvTextConstants.SAMPLING_COLUMN_TEXT_FILTER_WEEKLAST:                 //週間周期設定条件_最終週
                                    // The last-week column is stored in BWeek5, not in a field
                                    // named for the last week.
                                    csvImportResult = CheckBoolValue(columnText, csvImportItemInfo, out bool BWeek5);
                                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                    {
                                        return csvImportResult;
                                    }
                                    filterDetailData.BWeek5 = BWeek5;

                                    break;

                                // Every entry in headerNames has its own case, so this branch is
                                // not reached. If it were, continue would move on to the next
                                // header without storing anything.
                                default:                                                                    //それ以外
                                                                                                            // 本パスには入らない

                                    continue;

                            }
                        }
                    }

                    // ここから抽出条件設定セクション書込み用データ取得

                    filterDetailDataArray[recordIndex] = filterDetailData;

                }

            }


            // その他
            return new CsvImportResult();
        }
    }
}
