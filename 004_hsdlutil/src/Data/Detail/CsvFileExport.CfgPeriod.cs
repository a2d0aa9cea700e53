/*
 * Turns one period filter of a logging, event or report setting into a fixed-width row of CSV
 * cells. ExportCfg_PeriodTable, a private part of the partial CsvFileExport class, walks a fixed
 * sequence of slots and appends exactly one string per slot. It fills only the slots that belong
 * to the filter's FilterType and leaves the rest empty, so every row has 30 cells whatever the
 * type. Enum values become fixed keywords such as EQUAL, JAN, EVERY, LAST, YES and NO, or their
 * integer values. Unexpected values are reported to the DataManager singleton through
 * AddAssertInfo and exported as an empty cell, so the column layout never shifts.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 設定ファイルCSVExportが管理するクラス。
    /// </summary>
    public partial class CsvFileExport
    {

        /// <summary>
        /// 期間情報をCSVデータに変換する
        /// </summary>
        /// <param name="nIndex">取込時設定項目番号</param>
        /// <param name="nIndexsub">1つ=期間のインデックス</param>
        /// <param name="settype">ロギング/イベント/印刷設定の判定</param>
        /// <param name="fdd">期間情報のクラス</param>
        /// <returns>生成したCSVデータ</returns>
        private string[] ExportCfg_PeriodTable(int nIndex, int nIndexsub, GalleRex.QD81DL96.HSDLUtil.Data.Common.SettingType settype, GalleRex.QD81DL96.HSDLUtil.Data.Detail.FilterDetailData fdd)
        {
            // Collects the cells in order. A cell's position in this list is its CSV column, so
            // every branch below must add exactly one entry; a branch that added none or two would
            // shift every later cell of the row.
            List<string> lststrExportCfg_Setting;
            lststrExportCfg_Setting = new List<string>();

            // Cell 1 is the period number, made 1-based from the zero-based nIndexsub. For
            // example, nIndexsub 0 gives "1" and nIndexsub 3 gives "4". fdd is used right after
            // this without a null check, so the caller must pass a filter object.
            lststrExportCfg_Setting.Add((nIndexsub + 1).ToString());

            //1つ=期間 > フィルタ条件(1)=種類
            switch (fdd.FilterType)
            {
                // Cell 2 names the filter kind. The Device kind is written as DATA, the same
                // keyword that cell 5 uses for a device-data compare target, so the two are told
                // apart only by their column.
                case GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Device:
                    lststrExportCfg_Setting.Add("DATA");
                    break;
                case GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Date:
                    lststrExportCfg_Setting.Add("DATE");
                    break;
                case GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Time:
                    lststrExportCfg_Setting.Add("TIME");
                    break;
                case GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week:
                    lststrExportCfg_Setting.Add("WEEK");
                    break;
                default:
                    // A FilterType outside the four handled kinds is recorded as an assertion on
                    // the DataManager singleton instead of throwing, and the export goes on.
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo0;
                    assertInfo0 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "FilterType error.");
                    GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo0);
                    // The empty cell keeps the row's width. Because an unknown kind matches none
                    // of the four kinds tested below, every later type-dependent group also takes
                    // its else branch, giving the period number followed by 29 empty cells.
                    lststrExportCfg_Setting.Add(string.Empty);
                    break;
            }

            //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Device)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] > (1)=対象
                lststrExportCfg_Setting.Add(GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetDeviceDataNoText(settype, nIndex, fdd.ConditionData.IDeviceDataIndex));
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Device)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] > (2)=条件
                switch (fdd.ConditionData.CompareConditionType)
                {
                    // Cell 4 is written only for Device filters. Each of the six comparison
                    // operators maps to a fixed keyword; GreaterThanOrEqual becomes
                    // GREATERTHANEQUAL and LessThanOrEqual becomes LESSTHANEQUAL, with no OR in
                    // the text.
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.CompareConditionType.Equal:
                        lststrExportCfg_Setting.Add("EQUAL");
                        break;
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.CompareConditionType.NotEqual:
                        lststrExportCfg_Setting.Add("NOTEQUAL");
                        break;
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.CompareConditionType.GreaterThanOrEqual:
                        lststrExportCfg_Setting.Add("GREATERTHANEQUAL");
                        break;
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.CompareConditionType.GreaterThan:
                        lststrExportCfg_Setting.Add("GREATERTHAN");
                        break;
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.CompareConditionType.LessThanOrEqual:
                        lststrExportCfg_Setting.Add("LESSTHANEQUAL");
                        break;
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.CompareConditionType.LessThan:
                        lststrExportCfg_Setting.Add("LESSTHAN");
                        break;
                    default:
                        // An operator outside the six handled ones is logged as an assertion and
                        // exported as an empty cell, so cells 5 to 7 that follow stay in place.
                        GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo1;
                        assertInfo1 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "CompareConditionType error.");
                        GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo1);
                        lststrExportCfg_Setting.Add(string.Empty);
                        break;
                }

            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Device)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] > (3)=判定
                switch (fdd.ConditionData.CompareTargetType)
                {
                    // Cell 5 says whether the target is compared against another device data entry
                    // (DATA) or against a constant (CONST). This choice decides which one of cells
                    // 6 and 7 is filled below; the other is always empty.
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.CompareTargetType.DeviceData:
                        lststrExportCfg_Setting.Add("DATA");
                        break;
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.CompareTargetType.Constant:
                        lststrExportCfg_Setting.Add("CONST");
                        break;
                    default:
                        // An unknown compare target is logged and left empty. Since it matches
                        // neither DeviceData nor Constant, cells 6 and 7 are both empty too.
                        GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo2;
                        assertInfo2 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "CompareTargetType error.");
                        GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo2);
                        lststrExportCfg_Setting.Add(string.Empty);
                        break;
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[データ] かつ フィルタ条件(1)>判定=[データ] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Device &&
                fdd.ConditionData.CompareTargetType == GalleRex.QD81DL96.HSDLUtil.Data.Common.CompareTargetType.DeviceData)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] >判定=[データ] > (4)=参照
                lststrExportCfg_Setting.Add(GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetDeviceDataNoText(settype, nIndex, fdd.ConditionData.IDeviceDataTargetIndex));
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] >(3)=判定>[定数] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[データ] かつ フィルタ条件(1)>判定=[定数] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Device &&
                fdd.ConditionData.CompareTargetType == GalleRex.QD81DL96.HSDLUtil.Data.Common.CompareTargetType.Constant)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] > (3)判定>[定数] > (5)<=Exportのデータ型と同じ
                //1つ=期間 > フィルタ条件(1)=種類>[データ] > (1)対象 のデータタイプ

                GalleRex.QD81DL96.HSDLUtil.Data.Common.DataType dataType;
                // Starts as None, so a SettingType other than Logging, Event or Report skips all
                // three lookups and falls through to the non-bit path, which exports StrValue as
                // it is.
                dataType = GalleRex.QD81DL96.HSDLUtil.Data.Common.DataType.None;
                if (settype == GalleRex.QD81DL96.HSDLUtil.Data.Common.SettingType.Logging)
                {
                    // The data type comes from the compared target entry at IDeviceDataIndex, not
                    // from a reference entry. It is read from the setting at nIndex in the shared
                    // DataManager settings, so an nIndex or IDeviceDataIndex outside those
                    // collections throws instead of being logged.
                    dataType = GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().SettingData.LoggingSettingDataArray[nIndex].DeviceDataArray[fdd.ConditionData.IDeviceDataIndex].DataType;
                }
                else if (settype == GalleRex.QD81DL96.HSDLUtil.Data.Common.SettingType.Event)
                {
                    // This is the same lookup on the event settings. The three branches differ
                    // only in which settings collection they index.
                    dataType = GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().SettingData.EventSettingDataArray[nIndex].DeviceDataArray[fdd.ConditionData.IDeviceDataIndex].DataType;
                }
                else if (settype == GalleRex.QD81DL96.HSDLUtil.Data.Common.SettingType.Report)
                {
                    // This is the report settings lookup, with the same index rules as the logging
                    // and event branches.
                    dataType = GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().SettingData.ReportSettingDataArray[nIndex].DeviceDataArray[fdd.ConditionData.IDeviceDataIndex].DataType;
                }

                // A Bit target stores its constant as a BitValueType and is written as ON or OFF.
                // Every other data type exports the condition's StrValue text unchanged; for
                // example, a non-bit target whose StrValue is "100" exports "100".
                if (dataType == GalleRex.QD81DL96.HSDLUtil.Data.Common.DataType.Bit)
                {
                    //ビットの場合

                    if (fdd.ConditionData.BitValueType == Common.BitValueType.On)
                    {
                        // BitValueType.On maps to ON, and the next branch maps Off to OFF.
                        lststrExportCfg_Setting.Add("ON");
                    }
                    else if (fdd.ConditionData.BitValueType == Common.BitValueType.Off)
                    {
                        lststrExportCfg_Setting.Add("OFF");
                    }
                    else
                    {
                        // A BitValueType other than On or Off is exported as an empty cell, and no
                        // assertion is logged, unlike the other invalid-value paths in this
                        // method.
                        lststrExportCfg_Setting.Add(string.Empty);
                    }
                }
                else
                {
                    //ビット以外の場合
                    lststrExportCfg_Setting.Add(fdd.ConditionData.StrValue);
                }

            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] >(3)=判定=[データ]　の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Date)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[日付] > (1)=開始月
                switch (fdd.DateRangeDataArray[0].MonthType)
                {

                    // Cell 8 is written only for Date filters. It holds the start month, read from
                    // element 0 of DateRangeDataArray and written as a three-letter English
                    // abbreviation.
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.January:
                        lststrExportCfg_Setting.Add("JAN");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.February:
                        lststrExportCfg_Setting.Add("FEB");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.March:
                        lststrExportCfg_Setting.Add("MAR");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.April:
                        lststrExportCfg_Setting.Add("APR");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.May:
                        lststrExportCfg_Setting.Add("MAY");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.June:
                        lststrExportCfg_Setting.Add("JUN");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.July:
                        lststrExportCfg_Setting.Add("JUL");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.August:
                        lststrExportCfg_Setting.Add("AUG");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.September:
                        lststrExportCfg_Setting.Add("SEP");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.October:
                        lststrExportCfg_Setting.Add("OCT");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.November:
                        lststrExportCfg_Setting.Add("NOV");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.December:
                        lststrExportCfg_Setting.Add("DEC");
                        break;

                    // A month of Any is written as EVERY and accepted. A day of Any is treated as
                    // an error two cells later.
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.Any:
                        lststrExportCfg_Setting.Add("EVERY");
                        break;
                    default:
                        // A month value outside January to December and Any is logged with the
                        // start-element index in its message, then exported empty.
                        GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo3;
                        assertInfo3 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "DateRangeDataArray[0].MonthType error.");
                        GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo3);
                        lststrExportCfg_Setting.Add(string.Empty);
                        break;
                 }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Date)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[日付] > (1)=開始月 > (1)=日付設定
                if (fdd.DateRangeDataArray[0].DayType == GalleRex.QD81DL96.HSDLUtil.Data.Common.DayType.Any ||
                    fdd.DateRangeDataArray[0].DayType == GalleRex.QD81DL96.HSDLUtil.Data.Common.DayType.None)
                {
                    // Cell 9 is the start day. A DayType of Any or None is rejected and logged, so
                    // a Date filter has to name a specific day or Last. The cell is left empty,
                    // and the later cells are still written.
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo8;
                    assertInfo8 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "DateRangeDataArray[0].DayType error.");
                    GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo8);
                    lststrExportCfg_Setting.Add(string.Empty);
                }
                else if (fdd.DateRangeDataArray[0].DayType == GalleRex.QD81DL96.HSDLUtil.Data.Common.DayType.Last)
                {
                    // Last is written as the keyword LAST, not as a number.
                    lststrExportCfg_Setting.Add("LAST");
                }
                else
                {
                    // Any other DayType is written as its underlying integer. For example, a
                    // member whose value is 15 becomes "15", so the exported number depends on how
                    // DayType's members are numbered.
                    lststrExportCfg_Setting.Add(((int)(fdd.DateRangeDataArray[0].DayType)).ToString());
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Date)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[日付] > (2)=終了月
                switch (fdd.DateRangeDataArray[1].MonthType)
                {

                    // Cell 10 is the end month, taken from element 1 of DateRangeDataArray with
                    // the same keyword table as the start month. Both elements are read for every
                    // Date filter, so the array needs at least two entries.
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.January:
                        lststrExportCfg_Setting.Add("JAN");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.February:
                        lststrExportCfg_Setting.Add("FEB");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.March:
                        lststrExportCfg_Setting.Add("MAR");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.April:
                        lststrExportCfg_Setting.Add("APR");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.May:
                        lststrExportCfg_Setting.Add("MAY");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.June:
                        lststrExportCfg_Setting.Add("JUN");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.July:
                        lststrExportCfg_Setting.Add("JUL");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.August:
                        lststrExportCfg_Setting.Add("AUG");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.September:
                        lststrExportCfg_Setting.Add("SEP");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.October:
                        lststrExportCfg_Setting.Add("OCT");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.November:
                        lststrExportCfg_Setting.Add("NOV");
                        break;

                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.December:
                        lststrExportCfg_Setting.Add("DEC");
                        break;

                    // As with the start month, Any becomes EVERY.
                    case GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType.Any:
                        lststrExportCfg_Setting.Add("EVERY");
                        break;
                    default:
                        // An unhandled end month is logged with index 1 in its message, which
                        // tells it apart from a start-month error, then exported empty.
                        GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo4;
                        assertInfo4 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "DateRangeDataArray[1].MonthType error.");
                        GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo4);
                        lststrExportCfg_Setting.Add(string.Empty);
                        break;

                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Date)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[日付] > (2)=終了月 > (2)=日付設定
                if (fdd.DateRangeDataArray[1].DayType == GalleRex.QD81DL96.HSDLUtil.Data.Common.DayType.Any ||
                    fdd.DateRangeDataArray[1].DayType == GalleRex.QD81DL96.HSDLUtil.Data.Common.DayType.None)
                {
                    // Cell 11 is the end day and follows the start-day rule: Any and None are
                    // logged and left empty, Last becomes LAST, and anything else becomes its
                    // integer.
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo9;
                    assertInfo9 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "DateRangeDataArray[1].DayType error.");
                    GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo9);
                    lststrExportCfg_Setting.Add(string.Empty);
                }
                else if (fdd.DateRangeDataArray[1].DayType == GalleRex.QD81DL96.HSDLUtil.Data.Common.DayType.Last)
                {
                    // The end day uses the same LAST keyword as the start day.
                    lststrExportCfg_Setting.Add("LAST");
                }
                else
                {
                    // For example, an end-day member with value 31 is written as "31".
                    lststrExportCfg_Setting.Add(((int)(fdd.DateRangeDataArray[1].DayType)).ToString());
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Time)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] > (1)=開始時刻 > (1)=時の設定
                if ((int)(fdd.TimeRangeDataArray[0].HourType) == -1)
                {
                    // Cell 12 is written only for Time filters and holds the start hour. A value
                    // whose integer is -1 counts as unset and is logged and exported empty. This
                    // test runs before the Any test and compares the raw number, not a named
                    // member.
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo5;
                    assertInfo5 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "TimeRangeDataArray[0].HourType error.");
                    GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo5);
                    lststrExportCfg_Setting.Add(string.Empty);
                }
                else if (fdd.TimeRangeDataArray[0].HourType == GalleRex.QD81DL96.HSDLUtil.Data.Common.HourType.Any)
                {
                    // An hour of Any is written as EVERY, like a month of Any.
                    lststrExportCfg_Setting.Add("EVERY");
                }
                else
                {
                    // Any other hour is written as its enum integer; for example, a member with
                    // value 8 gives "8".
                    lststrExportCfg_Setting.Add(((int)(fdd.TimeRangeDataArray[0].HourType)).ToString());
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Time)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] > (1)=開始時刻 > (2)=分の設定
                if ((int)(fdd.TimeRangeDataArray[0].MinuteType) == -1)
                {
                    // Cell 13 is the start minute. It follows the same three-way rule as the hour:
                    // -1 is logged and left empty, Any becomes EVERY, and anything else becomes
                    // its integer value.
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo6;
                    assertInfo6 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "TimeRangeDataArray[0].MinuteType error.");
                    GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo6);
                    lststrExportCfg_Setting.Add(string.Empty);
                }
                else if (fdd.TimeRangeDataArray[0].MinuteType == GalleRex.QD81DL96.HSDLUtil.Data.Common.MinuteType.Any)
                {
                    // Any minute is written as EVERY.
                    lststrExportCfg_Setting.Add("EVERY");
                }
                else
                {
                    // For example, a minute member with value 30 is written as "30".
                    lststrExportCfg_Setting.Add(((int)(fdd.TimeRangeDataArray[0].MinuteType)).ToString());
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Time)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] > (1)=開始時刻 > (3)=秒の設定
                if ((int)(fdd.TimeRangeDataArray[0].SecondType) == -1)
                {
                    // Cell 14 is the start second. Unlike hour and minute, it has no EVERY branch,
                    // so every value other than -1, including any member that might mean "any", is
                    // written as its integer.
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo7;
                    assertInfo7 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "TimeRangeDataArray[0].SecondType error.");
                    GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo7);
                    lststrExportCfg_Setting.Add(string.Empty);
                }
                else
                {
                    // For example, a second member with value 0 is written as "0".
                    lststrExportCfg_Setting.Add(((int)(fdd.TimeRangeDataArray[0].SecondType)).ToString());
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Time)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] > (2)=終了時刻 > (1)=時の設定
                if ((int)(fdd.TimeRangeDataArray[1].HourType) == -1)
                {
                    // Cells 15 to 17 repeat the hour, minute and second rules for the end time,
                    // read from element 1 of TimeRangeDataArray. Both elements are read for every
                    // Time filter, so the array needs at least two entries.
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo10;
                    assertInfo10 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "TimeRangeDataArray[1].HourType error.");
                    GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo10);
                    lststrExportCfg_Setting.Add(string.Empty);
                }
                else if (fdd.TimeRangeDataArray[1].HourType == GalleRex.QD81DL96.HSDLUtil.Data.Common.HourType.Any)
                {
                    // An end hour of Any is written as EVERY, as for the start hour.
                    lststrExportCfg_Setting.Add("EVERY");
                }
                else
                {
                    // For example, an end-hour member with value 17 is written as "17".
                    lststrExportCfg_Setting.Add(((int)(fdd.TimeRangeDataArray[1].HourType)).ToString());
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Time)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] > (2)=終了時刻 > (2)=分の設定
                if ((int)(fdd.TimeRangeDataArray[1].MinuteType) == -1)
                {
                    // Cell 16 is the end minute. An unset value of -1 is logged with index 1 in
                    // its message, which tells it apart from the start-minute error.
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo11;
                    assertInfo11 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "TimeRangeDataArray[1].MinuteType error.");
                    GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo11);
                    lststrExportCfg_Setting.Add(string.Empty);
                }
                else if (fdd.TimeRangeDataArray[1].MinuteType == GalleRex.QD81DL96.HSDLUtil.Data.Common.MinuteType.Any)
                {
                    // An end minute of Any is written as EVERY.
                    lststrExportCfg_Setting.Add("EVERY");
                }
                else
                {
                    // Any other end minute is written as its enum integer.
                    lststrExportCfg_Setting.Add(((int)(fdd.TimeRangeDataArray[1].MinuteType)).ToString());
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Time)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] > (2)=終了時刻 > (3)=秒の設定
                if ((int)(fdd.TimeRangeDataArray[1].SecondType) == -1)
                {
                    // Cell 17 is the end second. As with the start second, only -1 is rejected,
                    // and no EVERY keyword exists for seconds.
                    GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo assertInfo12;
                    assertInfo12 = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo("CsvFileExport", "ExportCfg_PeriodTable", "", "TimeRangeDataArray[1].SecondType error.");
                    GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().AddAssertInfo(assertInfo12);
                    lststrExportCfg_Setting.Add(string.Empty);
                }
                else
                {
                    // For example, an end-second member with value 59 is written as "59".
                    lststrExportCfg_Setting.Add(((int)(fdd.TimeRangeDataArray[1].SecondType)).ToString());
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (1)=日曜日
                if (fdd.BSunday == true)
                {
                    // Cells 18 to 24 are written only for Week filters and hold one YES/NO flag
                    // per weekday, in order from Sunday to Saturday. For other filter kinds each
                    // of these cells is empty, so an empty cell and NO mean different things to
                    // whatever reads the file.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)=月曜日
                if (fdd.BMonday == true)
                {
                    // Cell 19 uses the same YES/NO rule as Sunday.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (3)=火曜日
                if (fdd.BTuesday == true)
                {
                    // Cell 20 uses the same YES/NO rule.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (4)=水曜日
                if (fdd.BWednesday == true)
                {
                    // Cell 21 uses the same YES/NO rule.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (5)=木曜日
                if (fdd.BThursday == true)
                {
                    // Cell 22 uses the same YES/NO rule.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (6)=金曜日
                if (fdd.BFriday == true)
                {
                    // Cell 23 uses the same YES/NO rule.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (7)=土曜日
                if (fdd.BSaturday == true)
                {
                    // Cell 24 is the last weekday flag. Its YES/NO rule is the same.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[曜日] の場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件
                if (fdd.BWeek == true)
                {
                    // Cell 25 is the BWeek flag, written for every Week filter. It also gates
                    // cells 26 to 30, which are filled only when this cell is YES.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合

                lststrExportCfg_Setting.Add(string.Empty);
            }
            //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件がYesの場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week && fdd.BWeek == true)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件>(1)
                if (fdd.BWeek1 == true)
                {
                    // Cell 26 holds BWeek1 and is written only when the filter is Week and BWeek
                    // is true. With BWeek false the cell is empty even if BWeek1 itself is true,
                    // so that stored flag is not exported.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件がNoの時

                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件がYesの場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week && fdd.BWeek == true)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件>(2)
                if (fdd.BWeek2 == true)
                {
                    // Cell 27 holds BWeek2, under the same BWeek gate as cell 26.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件がNoの時

                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件がYesの場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week && fdd.BWeek == true)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件>(3)
                if (fdd.BWeek3 == true)
                {
                    // Cell 28 holds BWeek3, under the same BWeek gate.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件がNoの時

                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件がYesの場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week && fdd.BWeek == true)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件>(4)
                if (fdd.BWeek4 == true)
                {
                    // Cell 29 holds BWeek4, under the same BWeek gate.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件がNoの時

                lststrExportCfg_Setting.Add(string.Empty);
            }

            //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件がYesの場合
            if (fdd.FilterType == GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType.Week && fdd.BWeek == true)
            {
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件>(5)
                if (fdd.BWeek5 == true)
                {
                    // Cell 30 holds BWeek5, the last gated flag and the last cell of the row.
                    lststrExportCfg_Setting.Add("YES");
                }
                else
                {
                    lststrExportCfg_Setting.Add("NO");
                }
            }
            else
            {
                //1つ=期間 > フィルタ条件(1)=種類>[データ] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[日付] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[時刻] の場合
                //1つ=期間 > フィルタ条件(1)=種類>[曜日] > (2)指定条件がNoの時

                lststrExportCfg_Setting.Add(string.Empty);
            }

            // Returns the cells in slot order. The array has 30 elements whatever the filter kind
            // and however many values were logged as errors. For example, a Time filter gives the
            // period number, TIME, five empty cells, four empty cells, six time values and
            // thirteen empty cells.
            return lststrExportCfg_Setting.ToArray();
        }

    }
}
