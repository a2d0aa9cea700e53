/*
 * Validates one named array section of a parsed CSV file and turns each of its rows into a
 * DeviceData entry for data logging or extended-event settings. Each row's NO value is parsed into
 * a DeviceNumberInfo key, and duplicate keys are rejected. The row's columns are then checked one
 * by one against the fixed column list, and every accepted value is written onto the row's
 * DeviceData. The first failing check ends the import and returns its result. After all rows pass,
 * the entries are copied into the caller's array in ascending key order, and the out map records
 * the array index given to each key.
 */
using System;
using System.Collections.Generic;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    static partial class CsvImportUtil
    {
        #region ͗
        /// <summary>
        /// CSVt@CīƍsZsāADataLoggingArrayݒΏۃf[^擾B
        /// </summary>
        /// <param name="csvFileInfo">CSVt@C</param>
        /// <param name="arrayName">ev̔zv</param>
        /// <param name="deviceDataArray">O̓f[^zΏ</param>
        /// <param name="deviceNumberMap">O̓ԍ</param>
        /// <param name="settingType">O͐ݒ^Cv</param>
        /// <returns>CSVCvʏ</returns>
        private static CsvImportResult ImportDataLoggingArrayDat(CsvFileInfo csvFileInfo, string arrayName, DeviceData[] deviceDataArray, out SortedList<DeviceNumberInfo, int> deviceNumberMap, SettingType settingType)
        {
            // Holds the result of the latest check; each check's result is tested right after the
            // call so that the first error is returned as it stands.
            CsvImportResult csvImportResult;

            // Fixed set of columns read from every row, in this order; NO is parsed before this
            // list is walked and is skipped in the switch, so its place here only puts it through
            // the enabled and present checks.
            string[] importColumnNames = new string[] { "NO", "NAME", "LBL", "DEVICE", "CPU", "TYPE", "SIZE", "SCAL",
                                                        "OUTWORDCSVTYPE", "OUTWORDCSVDIGIT", "OUTWORDBINTYPE",
                                                        "OUTBITCSVTYPE", "OUTBITCSVON", "OUTBITCSVOFF",
                                                        "OUTSAVETYPE", "OUTSAVEZEROFILL", "OUTSAVEDIGIT", "LBLNAME" };

            // Assigned before any early return, so callers always get a non-null map; it stays
            // empty unless the import succeeds.
            deviceNumberMap = new SortedList<DeviceNumberInfo, int>();

            // ڕsϐɂB
            if (!csvFileInfo.ArrayDataInfoMap.ContainsKey(arrayName))
            {
                // A missing section is reported with no location and no column, since no row can
                // be named.
                CsvImportItemInfo itemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null);

                return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR);
            }

            CsvFileRecordArrayInfo arrayDataInfo = csvFileInfo.ArrayDataInfoMap[arrayName];
            // ڂݒ肳ĂȂB
            if (!arrayDataInfo.HeaderList.Contains("NO"))
            {
                // NO is checked in the header rather than per row, because every row's key and
                // every error location depend on it.
                CsvImportItemInfo itemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null, "NO");

                return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
            }

            // Keys are sorted as rows are added, so the final copy orders entries by device number
            // rather than by row order in the file.
            SortedList<DeviceNumberInfo, DeviceData> deviceDataMap = new SortedList<DeviceNumberInfo, DeviceData>();

            List<CsvFileRecordInfo> csvFileRecordInfoList = arrayDataInfo.RecordInfoList;

            for (int i = 0; i < csvFileRecordInfoList.Count; i++)
            {
                // L̑ݒ肩珈
                string tffFile = GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "TFFFILE");
                List<string> dataNameList = new List<string>();

                // A data name is added only when IsDataLoggingDataEnabled accepts that setting, so
                // the list can hold zero, one or two names.
                if (IsDataLoggingDataEnabled(csvFileInfo.RecordInfo.CsvTextMap, "SAVNAMEDETLDATA1"))
                {
                    string dataName = GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "SAVNAMEDETLDATA1");

                    dataNameList.Add(dataName);
                }

                if (IsDataLoggingDataEnabled(csvFileInfo.RecordInfo.CsvTextMap, "SAVNAMEDETLDATA2"))
                {
                    string dataName = GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "SAVNAMEDETLDATA2");

                    dataNameList.Add(dataName);
                }

                DeviceData data = new DeviceData();
                // From here on, values come from the current row's own column map.
                SortedList<string, string> csvTextMap = csvFileRecordInfoList[i].CsvTextMap;

                // The raw NO text is also used as the location in every error raised for this row,
                // including rows whose NO starts with an asterisk.
                string locationString = GetCsvText(csvTextMap, "NO");
                CsvImportItemInfo importInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, locationString, "NO");

                DeviceNumberInfo deviceNumberInfo;

                // NO must parse into a device number between 1 and CSV_COL_COUNT_MAX, and a row
                // that fails ends the whole import.
                csvImportResult = CheckDeviceNumberValue(locationString, importInfo, 1, CSV_COL_COUNT_MAX, out deviceNumberInfo);

                if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                {
                    return csvImportResult;
                }

                // dlChFꍇ̓G[
                if (deviceDataMap.Keys.Contains(deviceNumberInfo))
                {
                    return new CsvImportResult(new List<CsvImportItemInfo>() { importInfo },
                                               HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_NUMBER_DUPLICATE_ERROR);
                }

                // An asterisk-prefixed NO marks the row as type None, yet the row is still added
                // and all its columns are still validated below. For ExEvent settings without an
                // asterisk, the type stays whatever the DeviceData constructor set.
                if (locationString.StartsWith("*"))
                {
                    data.DeviceDataType = DeviceDataType.None;
                }
                else if (settingType == SettingType.Logging)
                {
                    data.DeviceDataType = DeviceDataType.Logging;
                }

                // The entry is added before its columns are filled; the loop below changes the
                // same object through the map's reference.
                deviceDataMap.Add(deviceNumberInfo, data);

                foreach (string titleText in importColumnNames)
                {
                    CsvImportItemInfo itemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, locationString, titleText);

                    // Columns that the file-level settings turn off for this row are skipped
                    // without checking that they exist.
                    if (!IsDeviceDataEnabled(csvTextMap, titleText, tffFile, dataNameList))
                    {
                        continue;
                    }

                    // An enabled column that the row lacks is an error, reported with this row's
                    // location and the column name.
                    if (!csvTextMap.ContainsKey(titleText))
                    {
                        return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                    }

                    string value = GetCsvText(csvTextMap, titleText);

#region f[^
                    switch (titleText)
                    {
                        // e͕KvȂ̂ŁAȍŃXL[vB
                        case "NO":
                            break;

                        case "LBLNAME":
                            // Label name text must be 1 to 400 characters and is stored on the
                            // label relation data, next to the type set by LBL.
                            csvImportResult = CheckTextValue(value, itemInfo, 1, 400);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.LabelRelationData.StrLabelName = value;
                            break;

                        // [OǓ
                        case "NAME":
                            // Data name text is limited to 1 to 32 characters.
                            csvImportResult = CheckTextValue(value, itemInfo, 1, 32);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.StrDataName = value;
                            break;

                        // xϐ֘A
                        case "LBL":
                            LabelRelationType labelRelationType;

                            // The text is mapped to an enum value through the lookup table from
                            // GetLabelRelationTypeMap; text not in the table fails the check.
                            csvImportResult = CheckEnumValue<LabelRelationType>(value, itemInfo, GetLabelRelationTypeMap(), out labelRelationType);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.LabelRelationData.LabelRelationType = labelRelationType;
                            break;

                        // ܔz
                        case "DEVICE":
                            // The device text is checked by the rule for the setting type:
                            // CheckDevice for logging, and CheckExDevice in monitoring mode for
                            // extended events.
                            if (settingType == SettingType.Logging)
                            {
                                csvImportResult = CheckDevice(value, itemInfo);
                            }
                            else if (settingType == SettingType.ExEvent)
                            {
                                csvImportResult = CheckExDevice(value, itemInfo, ExEventDeviceType.Monitoring);
                            }

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            // Only the device text is stored; it is not split or converted here.
                            data.StrDeviceStart = value;
                            break;

                        // CPU
                        case "CPU":
                            int iCpuNumber;

                            // CPU numbers from 1 to 64 are accepted in general.
                            csvImportResult = CheckNumberValue(value, itemInfo, 1, 64, out iCpuNumber);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            // Extended-event settings allow only CPU 1, so a value of 2 or more is
                            // rejected even though it passed the range check.
                            if (settingType == SettingType.ExEvent && iCpuNumber > 1)
                            {
                                return new CsvImportResult(new List<CsvImportItemInfo>() { itemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DAT_CPU_ERROR);
                            }

                            // Stored zero-based: a CSV value of 3 gives IAccessCpuIndex 2, and 1
                            // gives 0.
                            data.IAccessCpuIndex = iCpuNumber - 1;
                            break;

                        // Ǎݏݎz
                        case "TYPE":
                            DataType dataType;

                            csvImportResult = CheckEnumValue<DataType>(value, itemInfo, GetDataTypeMap(), out dataType);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.DataType = dataType;
                            break;

                        // TCY
                        case "SIZE":
                            int iDataSize;

                            // Data size must be between 1 and 8192.
                            csvImportResult = CheckNumberValue(value, itemInfo, 1, 8192, out iDataSize);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.ISize = iDataSize;
                            break;

                        // ϊ
                        case "SCAL":
                            // The scale transform text is validated as a whole and then stored as
                            // the original string, not in a parsed form.
                            csvImportResult = CheckScaleTransform(value, itemInfo);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.StrScaleTransform = value;
                            break;

                        case "OUTWORDCSVTYPE":
                            NumberCsvOutputType numberCsvOutputType;

                            csvImportResult = CheckEnumValue<NumberCsvOutputType>(value, itemInfo, GetNumberCsvOutputTypeMap(), out numberCsvOutputType);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.OutputTypeData.NumberCsvOutputType = numberCsvOutputType;
                            break;

                        case "OUTWORDCSVDIGIT":
                            int iDigit;

                            // The CSV digit count allows 0 to 14.
                            csvImportResult = CheckNumberValue(value, itemInfo, 0, 14, out iDigit);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.OutputTypeData.IDigit = iDigit;
                            break;

                        case "OUTWORDBINTYPE":
                            NumberBinaryOutputType numberBinaryOutputType;

                            csvImportResult = CheckEnumValue<NumberBinaryOutputType>(value, itemInfo, GetNumberBinaryOutputTypeMap(), out numberBinaryOutputType);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.OutputTypeData.NumberBinaryOutputType = numberBinaryOutputType;
                            break;

                        case "OUTBITCSVTYPE":
                            BitOutputType bitOutputType;

                            csvImportResult = CheckEnumValue<BitOutputType>(value, itemInfo, GetBitOutputTypeMap(), out bitOutputType);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.OutputTypeData.BitOutputType = bitOutputType;
                            break;

                        case "OUTBITCSVON":
                            // ON and OFF display texts must each be 1 to 16 characters.
                            csvImportResult = CheckTextValue(value, itemInfo, 1, 16);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.OutputTypeData.StrOn = value;
                            break;

                        case "OUTBITCSVOFF":
                            csvImportResult = CheckTextValue(value, itemInfo, 1, 16);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.OutputTypeData.StrOff = value;
                            break;

                        case "OUTSAVETYPE":
                            SaveFileOutputType saveFileOutputType;

                            csvImportResult = CheckEnumValue<SaveFileOutputType>(value, itemInfo, GetSaveFileOutputTypeMap(), out saveFileOutputType);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.OutputTypeData.SaveFileOutputType = saveFileOutputType;
                            break;

                        case "OUTSAVEZEROFILL":
                            bool bValue;

                            // The zero-fill flag is parsed from text by CheckBoolValue and stored
                            // as a bool.
                            csvImportResult = CheckBoolValue(value, itemInfo, out bValue);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.OutputTypeData.BZeroPadding = bValue;
                            break;

                        case "OUTSAVEDIGIT":
                            int iDigit2;

                            // The zero-padding digit count must be between 2 and 10; unlike the
                            // CSV digit count, it cannot be 0 or 1.
                            csvImportResult = CheckNumberValue(value, itemInfo, 2, 10, out iDigit2);

                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                return csvImportResult;
                            }

                            data.OutputTypeData.IZeroPaddingDigit = iDigit2;
                            break;

                        default:
                            break;
                    }
#endregion
                }
            }

            // The total number of distinct entries is checked against the same CSV_COL_COUNT_MAX
            // that limits each NO value.
            if (deviceDataMap.Keys.Count > CSV_COL_COUNT_MAX)
            {
                return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null) },
                                           HSDLCommunicationReturnCode.CSV_IMPORT_LOG_DATA_COUNT_OVER_ERROR);
            }

            // Runs only after every row has passed, so the caller's array and the out map are
            // written only on success.
            int iIndex = 0;

            // SortedList keys come out in ascending order, so the rows NO 3 then NO 1 give key 1
            // index 0 and key 3 index 1, whatever their order in the file. The caller's array must
            // hold at least as many slots as there are entries.
            foreach (DeviceNumberInfo deviceNumberInfo in deviceDataMap.Keys)
            {
                deviceNumberMap.Add(deviceNumberInfo, iIndex);

                deviceDataArray[iIndex] = deviceDataMap[deviceNumberInfo];

                iIndex++;
            }

            // Success is reported with the parameterless result, not with any result from the
            // checks above.
            return new CsvImportResult();
        }
        #endregion
    }
}
