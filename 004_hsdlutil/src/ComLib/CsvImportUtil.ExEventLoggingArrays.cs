/*
 * Loads extended-event logging settings from two array sections of a parsed CSV file into an
 * ExEventConditionData array, where each event sits at index NO minus one.
 * ImportExEventLoggingArrayExEvt checks each event record, which holds a name and up to two
 * monitoring conditions, and stores a new condition object in that event's slot.
 * ImportExEventLoggingArrayExEvtDat checks current-value device records keyed "event-monitor". It
 * stores each one inside the CurrentValueDataArray of an event that is listed in the EXEVT
 * section. Both methods stop at the first failed check and return a CsvImportResult naming the
 * file, array, record NO and item, and records written before that failure stay in the caller's
 * array. The second method writes into the event objects the first one stores, so the EXEVT import
 * runs first on the same array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    internal static partial class CsvImportUtil
    {
        /// <summary>
        /// Checks every record of the named array section as one event definition and stores it at
        /// exEventConditionDataArray[NO - 1], so NO 5 fills index 4. Each record goes through two
        /// passes: the item loop checks and copies each column on its own, then the code after the
        /// loop applies rules that depend on whether a condition is enabled and on its DATATYPE.
        /// The array needs at least as many elements as the largest NO, or the final assignment
        /// throws IndexOutOfRangeException.
        /// </summary>
        private static CsvImportResult ImportExEventLoggingArrayExEvt(CsvFileInfo csvFileInfo, string arrayName, ExEventConditionData[] exEventConditionDataArray)
        {
            CsvImportResult aCsvImportResult;
            // Columns checked for each record, in this order; the switch below handles exactly
            // these names, and the enabled flags set by the TYPE columns are read only after the
            // whole list has been walked.
            string[] bDefineCsvItemNameArray = new string[]
            {
                "NO",
                "NAME",
                "TYPE_CND1",
                "DEVICE_CND1",
                "DATATYPE_CND1",
                "DATAOPE_CND1",
                "DATAVALUE_CND1",
                "CMNT_CND1",
                "TYPE_CND2",
                "DEVICE_CND2",
                "DATATYPE_CND2",
                "DATAOPE_CND2",
                "DATAVALUE_CND2",
                "CMNT_CND2",
            };
            // Working variables reused across records and columns; cCsvImportItemInfo is
            // reassigned for each column, so any error result names the column that failed, and
            // each condition has its own set of out targets.
            CsvImportItemInfo cCsvImportItemInfo;
            string dCsvText;
            CompareType fExEventConditionType;
            DataType gDataType;
            CompareConditionType hCompareConditionType;
            BitValueType iBitValueType;
            int jWordValue;
            CompareType kExEventConditionType;
            DataType lDataType;
            CompareConditionType mCompareConditionType;
            BitValueType nBitValueType;
            int oWordValue;
            CsvImportItemInfo peCsvImportItemInfo;
            BitValueType qBitValueType;
            int rWordValue;
            int sWordValue;
            CsvImportItemInfo teCsvImportItemInfo;
            BitValueType uBitValueType;
            int vWordValue;
            int wWordValue;

            // A missing section is reported with no NO value and no item name, because no record
            // could be read.
            if (!csvFileInfo.ArrayDataInfoMap.ContainsKey(arrayName))
            {
                // [CSV読込異常終了(CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR)] CSV読込処理中に、配列領域が見つからない場合にCSV読込異常終了する
                return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null) },
                    HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR);
            }

            // Only the NO column is required up front; other missing columns are caught per
            // record, and only for columns the enablement check does not skip.
            if (!csvFileInfo.ArrayDataInfoMap[arrayName].HeaderList.Contains("NO"))
            {
                // [CSV読込異常終了(CSV_IMPORT_ITEM_NOT_FOUND_ERROR)] CSV読込処理中に、CSV項目が見つからない場合にCSV読込異常終了する
                return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null, "NO") },
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
            }

            // Zero-based indexes of records already imported, used to reject a second record with
            // the same NO; it lives for the whole call, so duplicates are found anywhere in the
            // section.
            List<int> aExEventArrayNoList = new List<int>();

            List<CsvFileRecordInfo> bCsvFileRecordInfoList = csvFileInfo.ArrayDataInfoMap[arrayName].RecordInfoList;
            for (int iRecordIndex = 0; iRecordIndex < bCsvFileRecordInfoList.Count; iRecordIndex++)
            {
                int cArrayIndex = -1;
                // A fresh condition object for each record; only the fields set below and the
                // defaults written after the loop reach the array.
                ExEventConditionData dExEventConditionData = new ExEventConditionData();

                SortedList<string, string> fCsvTextMap = bCsvFileRecordInfoList[iRecordIndex].CsvTextMap;

                // 条件が有効であるかどうか
                bool cCnd1Enabled = false;
                // Both flags stay false unless the TYPE column is read and maps to
                // CompareType.Compare, so a skipped TYPE or one that is not a compare leaves the
                // condition disabled.
                bool cCnd2Enabled = false;

                // Raw DATAVALUE text kept for the stricter, type-dependent check after the item
                // loop; it stays empty when that column was skipped.
                string dCnd1CsvText = string.Empty;
                string dCnd2CsvText = string.Empty;

                // 項目チェック結果保存用変数(NO)
                string fNoCsvText = GetCsvText(fCsvTextMap, "NO");
                cCsvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "NO");
                // NO must be an integer from 1 to 10000, and the parsed value becomes the slot
                // index below.
                aCsvImportResult = CheckNumberValue(fNoCsvText, cCsvImportItemInfo, 1, 10000, out int dNo);
                if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                {
                    return aCsvImportResult;
                }

                // For example NO 1 maps to slot 0 and NO 10000 maps to slot 9999.
                cArrayIndex = dNo - 1;

                // Contains is a linear search, so each record costs time in proportion to the
                // records before it; the error names the NO column of the second occurrence.
                if (aExEventArrayNoList.Contains(cArrayIndex))
                {
                    // [CSV読込異常終了(CSV_IMPORT_ARRAY_NUMBER_DUPLICATE_ERROR)] CSV読込処理中に、設定データの配列インデックスの番号が重複していた場合にCSV読込異常終了する
                    return new CsvImportResult(new List<CsvImportItemInfo>() { cCsvImportItemInfo },
                        HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_NUMBER_DUPLICATE_ERROR);
                }
                aExEventArrayNoList.Add(cArrayIndex);

                // 項目チェック結果保存用変数(項目全般)
                foreach (string dItemName in bDefineCsvItemNameArray)
                {
                    // Rebuilt for each column so the item name in any returned error matches the
                    // column being checked.
                    cCsvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, dItemName);

                    // IsExEventConditonEnabled decides for each column whether it is checked at
                    // all; a skipped column leaves its field at the default of the new object, and
                    // for a TYPE column it keeps the condition disabled.
                    if (!IsExEventConditonEnabled(fCsvTextMap, dItemName))
                    {
                        // falseの場合、入力検査を行わずにスキップさせる
                        continue;
                    }

                    // A column that should be checked but is absent from this record's map is an
                    // error, even though the section header contained NO.
                    if (!fCsvTextMap.ContainsKey(dItemName))
                    {
                        // [CSV読込異常終了(CSV_IMPORT_ITEM_NOT_FOUND_ERROR)] CSV読込処理中に、CSV項目が見つからない場合にCSV読込異常終了する
                        return new CsvImportResult(new List<CsvImportItemInfo>() { cCsvImportItemInfo },
                            HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                    }

                    dCsvText = GetCsvText(fCsvTextMap, dItemName);

                    switch (dItemName)
                    {
                        // Already parsed before the loop; continue moves on to the next column
                        // name.
                        case "NO":
                            // 処理済みのため、この時点では何も処理を行わない
                            continue;

                        // NAME is length-checked between 1 and 32 by CheckTextValue and stored
                        // unchanged.
                        case "NAME":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckTextValue(dCsvText, cCsvImportItemInfo, 1, 32);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            dExEventConditionData.EventName = dCsvText;
                            continue;

                        case "TYPE_CND1":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckEnumValue<CompareType>(dCsvText, cCsvImportItemInfo, GetExEventConditionTypeMap(), out fExEventConditionType);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            // Any condition type other than Compare leaves the condition disabled,
                            // and its operator is then forced to None after the loop.
                            cCnd1Enabled = (fExEventConditionType == CompareType.Compare);
                            continue;

                        case "DEVICE_CND1":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckExDevice(dCsvText, cCsvImportItemInfo, ExEventDeviceType.Monitoring);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            // Only the device text is stored; CheckExDevice checks it as a
                            // monitoring device and the string itself is kept as read.
                            dExEventConditionData.MonitoringData1.DeviceData.StrDeviceStart = dCsvText;
                            continue;

                        case "DATATYPE_CND1":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckEnumValue<DataType>(dCsvText, cCsvImportItemInfo, GetDataTypeMap(), out gDataType);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            // The data type stored here later picks which value check applies to
                            // DATAVALUE_CND1.
                            dExEventConditionData.MonitoringData1.DeviceData.DataType = gDataType;
                            continue;

                        case "DATAOPE_CND1":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckEnumValue<CompareConditionType>(dCsvText, cCsvImportItemInfo, GetCompareConditionTypeMap(), out hCompareConditionType);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            // A parsed operator of None also makes the code after the loop treat
                            // condition 1 as not in effect.
                            dExEventConditionData.MonitoringData1.CompareConditionType = hCompareConditionType;
                            continue;

                        case "DATAVALUE_CND1":

                            // The first pass accepts either a bit label from GetBitValueTypeMap
                            // or, if that fails, an integer from -99999 to 999999, because the
                            // data type is only enforced after the loop. For example "100" fails
                            // the label lookup, passes the number check and sets WordValue to 100.
                            aCsvImportResult = CheckEnumValue<BitValueType>(dCsvText, cCsvImportItemInfo, GetBitValueTypeMap(), out iBitValueType);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                                aCsvImportResult = CheckNumberValue(dCsvText, cCsvImportItemInfo, -99999, 999999, out jWordValue);
                                if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return aCsvImportResult;
                                }

                                dExEventConditionData.MonitoringData1.WordValue = jWordValue;
                            }

                            // BitValueType is assigned from the label lookup whether or not it
                            // matched; after the loop, whichever of the bit or word fields does
                            // not fit the data type is overwritten.
                            dExEventConditionData.MonitoringData1.BitValueType = iBitValueType;
                            // Saved for the type-specific recheck after the loop.
                            dCnd1CsvText = dCsvText;
                            continue;

                        // CMNT_CND1 is length-checked from 1 to 32 like NAME and becomes the
                        // comment of the first monitoring condition.
                        case "CMNT_CND1":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckTextValue(dCsvText, cCsvImportItemInfo, 1, 32);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            dExEventConditionData.MonitoringData1.Comment = dCsvText;
                            continue;

                        // The CND2 columns repeat the CND1 rules for MonitoringData2 and
                        // cCnd2Enabled.
                        case "TYPE_CND2":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckEnumValue<CompareType>(dCsvText, cCsvImportItemInfo, GetExEventConditionTypeMap(), out kExEventConditionType);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            cCnd2Enabled = (kExEventConditionType == CompareType.Compare);
                            continue;

                        case "DEVICE_CND2":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckExDevice(dCsvText, cCsvImportItemInfo, ExEventDeviceType.Monitoring);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            dExEventConditionData.MonitoringData2.DeviceData.StrDeviceStart = dCsvText;
                            continue;

                        case "DATATYPE_CND2":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckEnumValue<DataType>(dCsvText, cCsvImportItemInfo, GetDataTypeMap(), out lDataType);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            dExEventConditionData.MonitoringData2.DeviceData.DataType = lDataType;
                            continue;

                        case "DATAOPE_CND2":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckEnumValue<CompareConditionType>(dCsvText, cCsvImportItemInfo, GetCompareConditionTypeMap(), out mCompareConditionType);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            dExEventConditionData.MonitoringData2.CompareConditionType = mCompareConditionType;
                            continue;

                        case "DATAVALUE_CND2":

                            // Same two-step acceptance as DATAVALUE_CND1; the saved text is
                            // checked again after the loop.
                            aCsvImportResult = CheckEnumValue<BitValueType>(dCsvText, cCsvImportItemInfo, GetBitValueTypeMap(), out nBitValueType);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                                aCsvImportResult = CheckNumberValue(dCsvText, cCsvImportItemInfo, -99999, 999999, out oWordValue);
                                if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    return aCsvImportResult;
                                }

                                dExEventConditionData.MonitoringData2.WordValue = oWordValue;
                            }

                            dExEventConditionData.MonitoringData2.BitValueType = nBitValueType;
                            dCnd2CsvText = dCsvText;
                            continue;

                        case "CMNT_CND2":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckTextValue(dCsvText, cCsvImportItemInfo, 1, 32);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            dExEventConditionData.MonitoringData2.Comment = dCsvText;
                            continue;
                    }
                }

                // Forcing the operator to None is how a disabled condition is marked; the checks
                // that follow test the operator, not the flag.
                if (!cCnd1Enabled)
                {
                    dExEventConditionData.MonitoringData1.CompareConditionType = CompareConditionType.None;
                }
                if (!cCnd2Enabled)
                {
                    dExEventConditionData.MonitoringData2.CompareConditionType = CompareConditionType.None;
                }

                // Runs only when the condition is enabled and has a real operator. The saved
                // DATAVALUE text is checked again against the declared DATATYPE, and any mismatch
                // is reported against both DATATYPE_CND1 and DATAVALUE_CND1 with a code specific
                // to condition 1.
                if (dExEventConditionData.MonitoringData1.CompareConditionType != CompareConditionType.None)
                {
                    // Points the results of the checks below at DATAVALUE_CND1, while the mismatch
                    // returns build their own two-item list.
                    peCsvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATAVALUE_CND1");
                    // A DataType other than Bit, Word or DWord skips this recheck and keeps both
                    // values from the first pass.
                    if (dExEventConditionData.MonitoringData1.DeviceData.DataType == DataType.Bit)
                    {
                        // For a Bit device the value must be one of the bit labels; a number such
                        // as "100" that passed the first pass fails here.
                        aCsvImportResult = CheckEnumValue<BitValueType>(dCnd1CsvText, peCsvImportItemInfo, GetBitValueTypeMap(), out qBitValueType);
                        if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // [CSV読込異常終了(CSV_IMPORT_EXEVT_DATAVALUE_CND1_ERROR)] CSV読込中に、TYPE_CND1が"効"の場合、かつDEVICE_CND1設定デバイスのデバイスタイプ(DATATYPE_CND1)に不一致がある場合に、CSV読込異常終了する
                            return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATATYPE_CND1"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATAVALUE_CND1") },
                                HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DATAVALUE_CND1_ERROR);
                        }

                        // **備考**
                        // bit指定の場合はword項目に初期値を入れる。
                        dExEventConditionData.MonitoringData1.WordValue = new ExEventConditionMonitoringData().WordValue;
                    }
                    else if (dExEventConditionData.MonitoringData1.DeviceData.DataType == DataType.Word)
                    {
                        // The Word range is short.MinValue to short.MaxValue, which is -32768 to
                        // 32767; for example "40000" passed the first pass but fails here.
                        aCsvImportResult = CheckNumberValue(dCnd1CsvText, peCsvImportItemInfo, short.MinValue, short.MaxValue, out rWordValue);
                        if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // [CSV読込異常終了(CSV_IMPORT_EXEVT_DATAVALUE_CND1_ERROR)] CSV読込中に、TYPE_CND1が"効"の場合、かつDEVICE_CND1設定デバイスのデバイスタイプ(DATATYPE_CND1)に不一致がある場合に、CSV読込異常終了する
                            return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATATYPE_CND1"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATAVALUE_CND1") },
                                HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DATAVALUE_CND1_ERROR);
                        }

                        // **備考**
                        // word指定の場合はbit項目に初期値を入れる。
                        dExEventConditionData.MonitoringData1.BitValueType = new ExEventConditionMonitoringData().BitValueType;
                    }
                    else if (dExEventConditionData.MonitoringData1.DeviceData.DataType == DataType.DWord)
                    {
                        // For DWord the accepted range is ushort.MinValue to ushort.MaxValue,
                        // which is 0 to 65535, so "-1" is rejected and "65535" is accepted.
                        aCsvImportResult = CheckNumberValue(dCnd1CsvText, peCsvImportItemInfo, ushort.MinValue, ushort.MaxValue, out sWordValue);
                        if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // [CSV読込異常終了(CSV_IMPORT_EXEVT_DATAVALUE_CND1_ERROR)] CSV読込中に、TYPE_CND1が"効"の場合、かつDEVICE_CND1設定デバイスのデバイスタイプ(DATATYPE_CND1)に不一致がある場合に、CSV読込異常終了する
                            return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATATYPE_CND1"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATAVALUE_CND1") },
                                HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DATAVALUE_CND1_ERROR);
                        }

                        // **備考**
                        // word指定の場合はbit項目に初期値を入れる。
                        dExEventConditionData.MonitoringData1.BitValueType = new ExEventConditionMonitoringData().BitValueType;
                    }
                }

                // **備考**
                // 上記チェックにより、CSVのTYPE_CND1が"効"であり、DEVICE_CND1と設定デバイスのデバイスタイプの不一致があれば
                // CSV読込異常終了させるため、上記の処理を通った時点で"効"かつデバイスタイプが一致であることが保証される。
                // そのため、以下の後処理はMonitoringData1.CompareConditionTypeが"効"にならない場合の後処理となる。
                else
                {
                    // 条件1が効でない場合には、bit項目とword項目に初期値を設定する。
                    dExEventConditionData.MonitoringData1.BitValueType = new ExEventConditionMonitoringData().BitValueType;
                    // Resetting both fields from a fresh ExEventConditionMonitoringData gives
                    // every disabled condition the same bit and word values, whatever the CSV
                    // held.
                    dExEventConditionData.MonitoringData1.WordValue = new ExEventConditionMonitoringData().WordValue;
                }

                // Condition 2 follows the same rules, using the CND2 item names and error code.
                if (dExEventConditionData.MonitoringData2.CompareConditionType != CompareConditionType.None)
                {
                    teCsvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATAVALUE_CND2");
                    if (dExEventConditionData.MonitoringData2.DeviceData.DataType == DataType.Bit)
                    {
                        aCsvImportResult = CheckEnumValue<BitValueType>(dCnd2CsvText, teCsvImportItemInfo, GetBitValueTypeMap(), out uBitValueType);
                        if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // [CSV読込異常終了(CSV_IMPORT_EXEVT_DATAVALUE_CND2_ERROR)] CSV読込中に、TYPE_CND2が"効"の場合、かつDEVICE_CND2設定デバイスのデバイスタイプ(DATATYPE_CND2)に不一致がある場合に、CSV読込異常終了する
                            return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATATYPE_CND2"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATAVALUE_CND2") },
                                HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DATAVALUE_CND2_ERROR);
                        }

                        // **備考**
                        // bit指定の場合はword項目に初期値を入れる。
                        dExEventConditionData.MonitoringData2.WordValue = new ExEventConditionMonitoringData().WordValue;
                    }
                    else if (dExEventConditionData.MonitoringData2.DeviceData.DataType == DataType.Word)
                    {
                        aCsvImportResult = CheckNumberValue(dCnd2CsvText, teCsvImportItemInfo, short.MinValue, short.MaxValue, out vWordValue);
                        if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // [CSV読込異常終了(CSV_IMPORT_EXEVT_DATAVALUE_CND2_ERROR)] CSV読込中に、TYPE_CND2が"効"の場合、かつDEVICE_CND2設定デバイスのデバイスタイプ(DATATYPE_CND2)に不一致がある場合に、CSV読込異常終了する
                            return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATATYPE_CND2"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATAVALUE_CND2") },
                                HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DATAVALUE_CND2_ERROR);
                        }

                        // **備考**
                        // word指定の場合はbit項目に初期値を入れる。
                        dExEventConditionData.MonitoringData2.BitValueType = new ExEventConditionMonitoringData().BitValueType;
                    }
                    else if (dExEventConditionData.MonitoringData2.DeviceData.DataType == DataType.DWord)
                    {
                        aCsvImportResult = CheckNumberValue(dCnd2CsvText, teCsvImportItemInfo, ushort.MinValue, ushort.MaxValue, out wWordValue);
                        if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // [CSV読込異常終了(CSV_IMPORT_EXEVT_DATAVALUE_CND2_ERROR)] CSV読込中に、TYPE_CND2が"効"の場合、かつDEVICE_CND2設定デバイスのデバイスタイプ(DATATYPE_CND2)に不一致がある場合に、CSV読込異常終了する
                            return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATATYPE_CND2"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, fNoCsvText, "DATAVALUE_CND2") },
                                HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DATAVALUE_CND2_ERROR);
                        }

                        // As with Word, a DWord value leaves the bit field at its default.
                        dExEventConditionData.MonitoringData2.BitValueType = new ExEventConditionMonitoringData().BitValueType;
                    }
                }
                else
                {
                    // 条件2が効でない場合には、bit項目とword項目に初期値を設定する。
                    dExEventConditionData.MonitoringData2.BitValueType = new ExEventConditionMonitoringData().BitValueType;
                    dExEventConditionData.MonitoringData2.WordValue = new ExEventConditionMonitoringData().WordValue;
                }

                // Stored only after both passes succeed, so a failing record never replaces its
                // slot; slots whose NO is absent from the section are left as they were.
                exEventConditionDataArray[cArrayIndex] = dExEventConditionData;
            }

            // Returned only when every record in the section passed both passes.
            return new CsvImportResult();
        }

        /// <summary>
        /// Checks each record of the named array section as a current-value device for one
        /// monitoring slot of an event and stores it at exEventConditionDataArray[event -
        /// 1].CurrentValueDataArray[monitor - 1]. The NO column has the form event-monitor, so
        /// "12-3" writes slot 2 of event index 11. Event numbers must also appear in the EXEVT
        /// section, and the same event-monitor pair may not appear twice.
        /// </summary>
        private static CsvImportResult ImportExEventLoggingArrayExEvtDat(CsvFileInfo csvFileInfo, string arrayName, ExEventConditionData[] exEventConditionDataArray)
        {
            CsvImportResult aCsvImportResult;
            // Columns checked for each record; unlike the EXEVT import, NO is parsed with a
            // pattern instead of as a plain number.
            string[] bDefineCsvItemNameArray = new string[]
            {
                "NO",
                "DEVICE",
                "TYPE",
                "SIZE",
                "OUTWORDCSVTYPE",
                "OUTWORDCSVDIGIT",
            };

            // Both lookup maps are fetched once and reused for every record.
            SortedList<string, DataType> cCsvDataTypeMap = GetDataTypeMap();
            SortedList<string, NumberCsvOutputType> dCsvNumberOutputTypeMap = GetNumberCsvOutputTypeMap();

            if (!csvFileInfo.ArrayDataInfoMap.ContainsKey(arrayName))
            {
                // [CSV読込異常終了(CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR)] CSV読込処理中に、配列領域が見つからない場合にCSV読込異常終了する
                return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null) },
                    HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR);
            }

            if (!csvFileInfo.ArrayDataInfoMap[arrayName].HeaderList.Contains("NO"))
            {
                // [CSV読込異常終了(CSV_IMPORT_ITEM_NOT_FOUND_ERROR)] CSV読込処理中に、CSV項目が見つからない場合にCSV読込異常終了する
                return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null, "NO") },
                    HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
            }

            // Collects the zero-based indexes of events defined in the EXEVT section so that
            // references below can be checked against it. Records there whose NO is not an integer
            // from 1 to 10000 are skipped without error, and the result is used here only for its
            // ReturnCode.
            List<int> dExEventArrayNoList = new List<int>();
            // Reads ARRAY_NAME_EXEVT whatever arrayName is, so that section has to be present in
            // the same CsvFileInfo.
            for (int iCsvRecordIndex = 0; iCsvRecordIndex < csvFileInfo.ArrayDataInfoMap[ARRAY_NAME_EXEVT].RecordInfoList.Count; iCsvRecordIndex++)
            {
                string eNoCsvText = GetCsvText(csvFileInfo.ArrayDataInfoMap[ARRAY_NAME_EXEVT].RecordInfoList[iCsvRecordIndex].CsvTextMap, "NO");
                CsvImportItemInfo eCsvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName);
                aCsvImportResult = CheckNumberValue(eNoCsvText, eCsvImportItemInfo, 1, 10000, out int fNo);
                if (aCsvImportResult.ReturnCode == HSDLCommunicationReturnCode.OK)
                {
                    int eArrayIndex = fNo - 1;
                    dExEventArrayNoList.Add(eArrayIndex);
                }
            }

            // Normalized event-monitor keys of every accepted record, checked for duplicates once
            // all records are stored.
            List<string> fExEventMonitoringNoList = new List<string>();

            List<CsvFileRecordInfo> gCsvFileRecordInfoList = csvFileInfo.ArrayDataInfoMap[arrayName].RecordInfoList;
            for (int hRecordIndex = 0; hRecordIndex < gCsvFileRecordInfoList.Count; hRecordIndex++)
            {
                int iExEventArrayIndex = -1;
                int jExEventMonitoringArrayIndex = -1;

                ExEventConditionCurrentValueData kExEventConditionCurrentValueData = new ExEventConditionCurrentValueData();

                SortedList<string, string> lCsvTextMap = gCsvFileRecordInfoList[hRecordIndex].CsvTextMap;

                // 項目チェック結果保存用変数(NO)
                string mNoCsvText = GetCsvText(lCsvTextMap, "NO");
                CsvImportItemInfo oCsvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, mNoCsvText, "NO");
                // Accepts one to five digits, a hyphen, then one or two digits with nothing else
                // around them; "12-3" matches, while "12", "12-" and "12 - 3" do not.
                Match pNoMatch = Regex.Match(mNoCsvText, "^([0-9]{1,5})-([0-9]{1,2})$");
                if (!pNoMatch.Success)
                {
                    // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                    return new CsvImportResult(new List<CsvImportItemInfo>() { oCsvImportItemInfo },
                        HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_VALUE_INVALID_ERROR);
                }
                // The event part must be 1 to 10000, so "0-1" or "99999-1" fails here even though
                // the pattern matched.
                aCsvImportResult = CheckNumberValue(pNoMatch.Groups[1].Value, oCsvImportItemInfo, 1, 10000, out int qNo);
                if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                {
                    return aCsvImportResult;
                }

                // The monitor part must be 1 to 10, which selects one of up to ten current-value
                // slots of the event.
                aCsvImportResult = CheckNumberValue(pNoMatch.Groups[2].Value, oCsvImportItemInfo, 1, 10, out int rNo);
                if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                {
                    return aCsvImportResult;
                }

                iExEventArrayIndex = qNo - 1;
                jExEventMonitoringArrayIndex = rNo - 1;

                // Rebuilt from the parsed numbers, so "012-03" and "12-3" both give the key "12-3"
                // and are caught as duplicates.
                string sExEventMonitoringNo = string.Format("{0}-{1}", qNo, rNo);

                // An event number that is in range but not defined in EXEVT is rejected before any
                // other column is read.
                if (!dExEventArrayNoList.Contains(iExEventArrayIndex))
                {
                    // [CSV読込異常終了(CSV_IMPORT_EXEVT_EXEVTDAT_EXEVT_NOT_FOUND_ERROR)]CSV読込中で、EXEVT.CSVに存在しないEVENTNOを、EXEVTDAT.CSVに使用している場合に、CSV読込異常終了する
                    return new CsvImportResult(new List<CsvImportItemInfo>() { oCsvImportItemInfo },
                        HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_EXEVTDAT_EXEVT_NOT_FOUND_ERROR);
                }

                fExEventMonitoringNoList.Add(sExEventMonitoringNo);

                // 項目チェック結果保存用変数(項目全般)

                foreach (string dItemName in bDefineCsvItemNameArray)
                {
                    CsvImportItemInfo uCsvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, mNoCsvText, dItemName);

                    // IsExEventConditonDataEnabled decides for each column whether it is checked;
                    // skipped columns keep the defaults of the new
                    // ExEventConditionCurrentValueData.
                    if (!IsExEventConditonDataEnabled(lCsvTextMap, dItemName))
                    {
                        continue;
                    }

                    if (!lCsvTextMap.ContainsKey(dItemName))
                    {
                        // [CSV読込異常終了(CSV_IMPORT_ITEM_NOT_FOUND_ERROR)] CSV読込処理中に、CSV項目が見つからない場合にCSV読込異常終了する
                        return new CsvImportResult(new List<CsvImportItemInfo>() { uCsvImportItemInfo },
                            HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                    }

                    string jCsvText = GetCsvText(lCsvTextMap, dItemName);

                    switch (dItemName)
                    {
                        case "NO":
                            // 処理済みのため、この時点では何も処理を行わない
                            continue;

                        case "DEVICE":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckExDevice(jCsvText, uCsvImportItemInfo, ExEventDeviceType.Monitoring);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            kExEventConditionCurrentValueData.DeviceData.StrDeviceStart = jCsvText;
                            continue;

                        case "TYPE":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckEnumValue<DataType>(jCsvText, uCsvImportItemInfo, cCsvDataTypeMap, out DataType wDataType);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            kExEventConditionCurrentValueData.DeviceData.DataType = wDataType;
                            continue;

                        case "SIZE":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckNumberValue(jCsvText, uCsvImportItemInfo, 1, 20, out int yISize);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            kExEventConditionCurrentValueData.DeviceData.ISize = yISize;
                            continue;

                        case "OUTWORDCSVTYPE":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckEnumValue<NumberCsvOutputType>(jCsvText, uCsvImportItemInfo, dCsvNumberOutputTypeMap, out NumberCsvOutputType aNumberCsvOutputType);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            kExEventConditionCurrentValueData.DeviceData.OutputTypeData.NumberCsvOutputType = aNumberCsvOutputType;
                            continue;

                        case "OUTWORDCSVDIGIT":

                            // [CSV読込異常終了(CSV_IMPORT_ITEM_VALUE_INVALID_ERROR)] CSV読込処理中に、CSV項目の値が範囲外または不正であった場合にCSV読込異常終了する
                            aCsvImportResult = CheckNumberValue(jCsvText, uCsvImportItemInfo, 0, 14, out int bIDigit);
                            if (aCsvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return aCsvImportResult;
                            }

                            kExEventConditionCurrentValueData.DeviceData.OutputTypeData.IDigit = bIDigit;
                            continue;
                    }
                }

                // The target event element is the one the EXEVT import stored at this index, and
                // the monitor index has to fall inside its CurrentValueDataArray. This write
                // happens before the duplicate check below, so a later duplicate has already
                // overwritten the earlier record's slot when the error is returned.
                exEventConditionDataArray[iExEventArrayIndex].CurrentValueDataArray[jExEventMonitoringArrayIndex] = kExEventConditionCurrentValueData;
            }

            // Sorting places equal keys next to each other, so one pass over neighbouring pairs
            // finds any repeat.
            fExEventMonitoringNoList.Sort();

            // Stops at Count - 1 so that index + 1 stays in range; with zero or one key the loop
            // body never runs.
            for (int tMonitoringNoIndex = 0; tMonitoringNoIndex < fExEventMonitoringNoList.Count - 1; tMonitoringNoIndex++)
            {
                if (fExEventMonitoringNoList[tMonitoringNoIndex] == fExEventMonitoringNoList[tMonitoringNoIndex + 1])
                {
                    string duplicateData = fExEventMonitoringNoList[tMonitoringNoIndex];
                    // The error reports the duplicated normalized key as the NO value rather than
                    // the raw text of either record.
                    return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, duplicateData, "NO") },
                        HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_NUMBER_DUPLICATE_ERROR);
                }
            }

            // Returned only when every record passed and no event-monitor key repeats.
            return new CsvImportResult();
        }
    }
}
