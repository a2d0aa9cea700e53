/*
 * Builds the string columns of a CSV configuration export: one method turns a single event
 * condition-order entry into a fixed-width row, and small helpers map enum values to the keywords
 * written to the file and tidy dotted address text. The row builder looks up device data numbers
 * and data types through DataManager. It reports an unexpected enum value by adding an AssertInfo
 * to the DataManager instance, yet still emits an empty column, so every row keeps the same width.
 * The lookup helpers rebuild their tables on each call and return an empty string for any value
 * not in the table.
 */
using System;
using System.Security.AccessControl;
using System.Windows;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    public partial class CsvFileExport
    {
        /// <summary>
        /// Returns ten columns in fixed order: entry label, comparison kind, compared device
        /// number, operator, target kind, target device number, constant, two blank columns, and
        /// timeout. nIndex selects the event whose device data is read; nIndexsub and nIndexsub2
        /// only shape the label and decide whether a timeout is written.
        /// </summary>
        private string[] ExportCfg_SingleEvtCondOrder(int nIndex,int nIndexsub,int nIndexsub2,SettingType settype,ConditionOrderData cod)
        {
            List<string> lstRet = new List<string>();
            bool numberCompare = false;

            // Label is one-based, e.g. nIndexsub 0 and nIndexsub2 2 give "1-3".
            lstRet.Add(string.Format("{0}-{1}", nIndexsub + 1, nIndexsub2 + 1));
            // numberCompare gates the operator, target and constant columns; for a value-changed
            // condition those four columns are written empty.
            if (cod.ConditionData.CompareType == CompareType.Compare)
            {
                lstRet.Add("DATACOMP");
                numberCompare = true;
            }
            else if (cod.ConditionData.CompareType == CompareType.ValueChanged)
            {
                lstRet.Add("DATACHANGE");
            }
            else
            {
                // Column count is kept by adding an empty string after the assert is recorded, so
                // later columns do not shift.
                AssertInfo asrt = new AssertInfo("CsvFileExport", "ExportCfg_SingleEvtCondOrder", "", "CompareType error.");
                DataManager.GetInstance().AddAssertInfo(asrt);
                lstRet.Add("");
            }

            // Every type other than Compare, including the invalid one logged above, reads the
            // device number from IDeviceDataValueChangedIndex.
            if (cod.ConditionData.CompareType == CompareType.Compare)
            {
                lstRet.Add(DataManager.GetDeviceDataNoText(SettingType.Event, nIndex, cod.ConditionData.IDeviceDataIndex));
            }
            else
            {
                lstRet.Add(DataManager.GetDeviceDataNoText(SettingType.Event, nIndex, cod.ConditionData.IDeviceDataValueChangedIndex));
            }

            if (numberCompare)
            {
                // Emits the same keywords as GetCompareConditionTypeString, but an unknown
                // operator here also records an assert.
                switch (cod.ConditionData.CompareConditionType)
                {
                    case CompareConditionType.Equal:
                        lstRet.Add("EQUAL");
                        break;
                    case CompareConditionType.NotEqual:
                        lstRet.Add("NOTEQUAL");
                        break;
                    case CompareConditionType.GreaterThanOrEqual:
                        lstRet.Add("GREATERTHANEQUAL");
                        break;
                    case CompareConditionType.GreaterThan:
                        lstRet.Add("GREATERTHAN");
                        break;
                    case CompareConditionType.LessThanOrEqual:
                        lstRet.Add("LESSTHANEQUAL");
                        break;
                    case CompareConditionType.LessThan:
                        lstRet.Add("LESSTHAN");
                        break;
                    default:
                        AssertInfo asrt = new AssertInfo("CsvFileExport", "ExportCfg_SingleEvtCondOrder", "", "CompareConditionType error.");
                        DataManager.GetInstance().AddAssertInfo(asrt);
                        lstRet.Add("");
                        break;
                }
            }
            else
            {
                lstRet.Add("");
            }

            //比較対象
            if (numberCompare)
            {
                if (cod.ConditionData.CompareTargetType == CompareTargetType.DeviceData)
                {
                    lstRet.Add("DATA");
                }
                else if (cod.ConditionData.CompareTargetType == CompareTargetType.Constant)
                {
                    lstRet.Add("CONST");
                }
                else
                {
                    AssertInfo asrt = new AssertInfo("CsvFileExport", "ExportCfg_SingleEvtCondOrder", "", "CompareTargetType error.");
                    DataManager.GetInstance().AddAssertInfo(asrt);
                    lstRet.Add("");
                }
            }
            else
            {
                lstRet.Add("");
            }

            //比較対象デバイス番号/定数
            if (numberCompare && cod.ConditionData.CompareTargetType == CompareTargetType.DeviceData)
            {
                lstRet.Add(DataManager.GetDeviceDataNoText(SettingType.Event, nIndex, cod.ConditionData.IDeviceDataTargetIndex));
            }
            else
            {
                lstRet.Add("");
            }

            if (numberCompare && cod.ConditionData.CompareTargetType == CompareTargetType.Constant)
            {
                // The type stays None unless settype is Event, so for other setting types a
                // constant is always written from StrValue. The type comes from the compared
                // device (IDeviceDataIndex), not the target.
                DataType dataType = DataType.None;
                if (settype == SettingType.Event)
                {
                    dataType = DataManager.GetInstance().SettingData.EventSettingDataArray[nIndex].DeviceDataArray[cod.ConditionData.IDeviceDataIndex].DataType;
                }

                // A bit constant is written as ON or OFF; any other BitValueType yields an empty
                // column with no assert.
                if (dataType == DataType.Bit)
                {
                    if (cod.ConditionData.BitValueType == BitValueType.On)
                    {
                        lstRet.Add("ON");
                    }
                    else if (cod.ConditionData.BitValueType == BitValueType.Off)
                    {
                        lstRet.Add("OFF");
                    }
                    else
                    {
                        lstRet.Add(string.Empty);
                    }
                }
                else
                {
                    lstRet.Add(cod.ConditionData.StrValue);
                }
            }
            else
            {

                lstRet.Add("");
            }

            // These two columns are always blank in this row.
            lstRet.Add("");
            lstRet.Add("");
            // The first entry (nIndexsub2 of 0) has no timeout. Integer division sets the text:
            // below 1000 it is "0." plus ITimeout/100, so 500 gives "0.5" and 50 gives "0.0"; from
            // 1000 up it is whole thousands, so 2500 gives "2" and the remainder is dropped.
            if (nIndexsub2 != 0)
            {
                if (cod.ITimeout < 1000)
                {
                    lstRet.Add(string.Format("0.{0}", cod.ITimeout / 100));
                }
                else
                {
                    lstRet.Add(string.Format("{0}", cod.ITimeout / 1000));
                }
            }
            else
            {
                lstRet.Add("");
            }

            return lstRet.ToArray();
        }

        /// <summary>
        /// Empty input returns empty. Otherwise the text is split on dots, and the first four parts
        /// are trimmed of surrounding whitespace and rejoined with dots. Input with fewer than four
        /// parts throws an index exception, and parts after the fourth are dropped.
        /// </summary>
        private string TrimIpAddress(string strSrc)
        {
            if (strSrc == "")
            {
                return "";
            }
            string[] tokenSplit = strSrc.Split('.');
            for (int o = 0; o < 4; o++)
            {
                tokenSplit[o] = tokenSplit[o].Trim();
            }
            return string.Format("{0}.{1}.{2}.{3}", tokenSplit[0], tokenSplit[1], tokenSplit[2], tokenSplit[3]);
        }

        /// <summary>
        /// Maps a data type to its export keyword, e.g. Int to SWORD and Word to UWORD. None and
        /// any other unlisted value return an empty string.
        /// </summary>
        private string GetDataTypeString(DataType dataType)
        {
            SortedList<DataType, string> lstDataType = new SortedList<DataType, string>();
            lstDataType.Add(DataType.Bit, "BIT");
            lstDataType.Add(DataType.Int, "SWORD");
            lstDataType.Add(DataType.DInt, "SDWORD");
            lstDataType.Add(DataType.Word, "UWORD");
            lstDataType.Add(DataType.DWord, "UDWORD");
            lstDataType.Add(DataType.Real, "FLOAT");
            lstDataType.Add(DataType.DReal, "DFLOAT");
            lstDataType.Add(DataType.Bcd16, "16BCD");
            lstDataType.Add(DataType.Bcd32, "32BCD");
            lstDataType.Add(DataType.String, "STRING");
            lstDataType.Add(DataType.Binary, "RAW");
            if (lstDataType.ContainsKey(dataType))
                return lstDataType[dataType];
            return string.Empty;
        }

        /// <summary>
        /// Same keyword set as the operator switch in ExportCfg_SingleEvtCondOrder; an unlisted
        /// value returns an empty string with no assert.
        /// </summary>
        private string GetCompareConditionTypeString(CompareConditionType compareConditionType)
        {
            SortedList<CompareConditionType, string> lstCompareConditionType = new SortedList<CompareConditionType, string>();
            lstCompareConditionType.Add(CompareConditionType.Equal, "EQUAL");
            lstCompareConditionType.Add(CompareConditionType.NotEqual, "NOTEQUAL");
            lstCompareConditionType.Add(CompareConditionType.GreaterThanOrEqual, "GREATERTHANEQUAL");
            lstCompareConditionType.Add(CompareConditionType.GreaterThan, "GREATERTHAN");
            lstCompareConditionType.Add(CompareConditionType.LessThanOrEqual, "LESSTHANEQUAL");
            lstCompareConditionType.Add(CompareConditionType.LessThan, "LESSTHAN");
            if (lstCompareConditionType.ContainsKey(compareConditionType))
                return lstCompareConditionType[compareConditionType];
            return string.Empty;
        }

        /// <summary>
        /// Only On and Off have keywords; every other value returns an empty string.
        /// </summary>
        private string GetBitValueTypeString(BitValueType bitValueType)
        {
            SortedList<BitValueType, string> lstBitValueType = new SortedList<BitValueType, string>();
            lstBitValueType.Add(BitValueType.On, "ON");
            lstBitValueType.Add(BitValueType.Off, "OFF");
            if (lstBitValueType.ContainsKey(bitValueType))
                return lstBitValueType[bitValueType];
            return string.Empty;
        }

        /// <summary>
        /// Index is written as EXPONENTIAL.
        /// </summary>
        private string GetNumberCsvOutputTypeString(NumberCsvOutputType numberCsvOutputType)
        {
            SortedList<NumberCsvOutputType, string> lstNumberCsvOutputType = new SortedList<NumberCsvOutputType, string>();
            lstNumberCsvOutputType.Add(NumberCsvOutputType.Decimal, "DECIMAL");
            lstNumberCsvOutputType.Add(NumberCsvOutputType.Index, "EXPONENTIAL");
            lstNumberCsvOutputType.Add(NumberCsvOutputType.Hex, "HEXADECIMAL");
            if (lstNumberCsvOutputType.ContainsKey(numberCsvOutputType))
                return lstNumberCsvOutputType[numberCsvOutputType];
            return string.Empty;
        }

        /// <summary>
        /// A nested enum with no access modifier is private, so it is visible only inside
        /// CsvFileExport.
        /// </summary>
        enum CsvExportConditionType
        {
            None,
            Single,
            Or,
            And,
            Times,
            Order
        }
    }
}
