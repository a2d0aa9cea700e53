/*
 * Builds the rows of a configuration CSV export, one array of string cells per trigger or event
 * condition, with every cell appended in a fixed column order. The three trigger builders take
 * their five comparison cells from ExportCfg_SingleTrigCondCompSub, while the two event builders
 * write their own. An unexpected enum value does not throw: it records an AssertInfo with the
 * DataManager singleton and writes an empty cell. Device addresses come from
 * DataManager.GetDeviceDataNoText, and each constant is formatted by the DataType of its device,
 * read from the DataManager setting arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    public partial class CsvFileExport
    {
        /// <summary>
        /// Builds one row for a trigger condition of any kind. The type cell is chosen from
        /// TriggerConditionType, and for Device conditions from the compare type as well. Each
        /// later column is filled only when it belongs to that type and is left empty otherwise, so
        /// every row has 17 cells whatever the type. nIndex selects the setting within settype and
        /// is passed on for device lookups. nIndexsub is the zero-based position of the condition.
        /// ctyp is the grouping the condition sits in, and it decides which non-device types are
        /// accepted.
        /// </summary>
        private String[] ExportCfg_SingleTrigCond(int nIndex,
                                                  int nIndexsub,
                                                  SettingType settype,
                                                  TriggerConditionCompareData tccd,
                                                  CsvExportConditionType ctyp)
        {

            // Each Add fills the next column, so the order of the Add calls is the column order:
            // skipping or reordering one shifts every later column out of place.
            List<String> cfgList = new List<String>();

            /*index*/
            cfgList.Add((nIndexsub + 1).ToString());

            /*type*/
            if (tccd.TriggerConditionType == TriggerConditionType.Device)
            {
                // For a Device condition the type cell reflects how the device value is judged: a
                // comparison gives DATACOMP and a watch for any change gives DATACHANGE.
                if (tccd.ConditionData.CompareType == CompareType.Compare)
                {
                    cfgList.Add("DATACOMP");
                }
                else if (tccd.ConditionData.CompareType == CompareType.ValueChanged)
                {
                    cfgList.Add("DATACHANGE");
                }
                else
                {
                    // An unknown compare type is recorded as an assert instead of thrown, and an
                    // empty cell is still added so the following columns keep their positions.
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "CompareType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else if (tccd.TriggerConditionType == TriggerConditionType.Cycle)
            {
                // Cycle is accepted only for a single condition or an Or group. Under any other
                // CsvExportConditionType the assert is logged and the type cell is left empty, but
                // the cycle count below is still written, because that column checks only
                // TriggerConditionType.
                if (ctyp == CsvExportConditionType.Single || ctyp == CsvExportConditionType.Or)
                {
                    cfgList.Add("CYCLE");
                }
                else
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "Cycle CsvExportConditionType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else if (tccd.TriggerConditionType == TriggerConditionType.Interval)
            {
                if (ctyp == CsvExportConditionType.Single || ctyp == CsvExportConditionType.Or)
                {
                    cfgList.Add("ONHR");
                }
                else
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "Interval CsvExportConditionType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else if (tccd.TriggerConditionType == TriggerConditionType.Time)
            {
                if (ctyp == CsvExportConditionType.Single || ctyp == CsvExportConditionType.Or)
                {
                    cfgList.Add("TIME");
                }
                else
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "Time CsvExportConditionType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else if (tccd.TriggerConditionType == TriggerConditionType.Unit)
            {
                // Unit conditions have no column of their own, so apart from the index and type
                // cells their whole row stays blank.
                if (ctyp == CsvExportConditionType.Single || ctyp == CsvExportConditionType.Or)
                {
                    cfgList.Add("STARTMODULE");
                }
                else
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "Unit CsvExportConditionType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else if (tccd.TriggerConditionType == TriggerConditionType.Logging)
            {
                // For a Logging condition the referenced logging setting is written in the last
                // column of the row.
                if (ctyp == CsvExportConditionType.Single || ctyp == CsvExportConditionType.Or)
                {
                    cfgList.Add("DATALOGCHANGE");
                }
                else
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "Logging CsvExportConditionType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else
            {
                // A TriggerConditionType outside the six handled kinds leaves the type cell empty.
                // Because every later column is tied to a specific type, such a row is blank
                // except for its index.
                AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "TriggerConditionType error.");
                DataManager.GetInstance().AddAssertInfo(assertinfo);
                cfgList.Add(string.Empty);
            }

            // Only Device conditions compare data, so every other type gets five blank cells.
            // These match the five cells ExportCfg_SingleTrigCondCompSub returns: device address,
            // operator, compare target, target device address and constant.
            if (tccd.TriggerConditionType != TriggerConditionType.Device)
            {
                /*devaddr*/
                cfgList.Add(string.Empty);
                /*op*/
                cfgList.Add(string.Empty);
                /*cmptype*/
                cfgList.Add(string.Empty);
                /*val_devaddr*/
                cfgList.Add(string.Empty);
                /*val_const*/
                cfgList.Add(string.Empty);
            }
            else
            {
                // nIndex and settype are passed through so that the device indexes inside
                // ConditionData are resolved against the same setting this row belongs to.
                cfgList.AddRange(ExportCfg_SingleTrigCondCompSub(nIndex, nIndexsub, settype, tccd.ConditionData));
            }


            /*cycle_count*/
            if (tccd.TriggerConditionType == TriggerConditionType.Cycle)
            {
                // The cycle count is written as the plain integer text of IConstantInterval.
                cfgList.Add(tccd.IConstantInterval.ToString());
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*interval_count*/
            if (tccd.TriggerConditionType == TriggerConditionType.Interval)
            {
                // The interval is split across two cells, a count here and a unit in the next
                // column. For example, a 30-second interval gives "30" and then "SEC".
                cfgList.Add(tccd.IIntervalTime.ToString());
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*interval_unit*/
            if (tccd.TriggerConditionType == TriggerConditionType.Interval)
            {
                // Hour, Minute and Second map to HOUR, MIN and SEC. Any other unit logs an assert
                // and leaves the unit cell empty, while the count cell above is still filled.
                if (tccd.IntervalTimeUnitType == TimeUnitType.Hour)
                {
                    cfgList.Add("HOUR");
                }
                else if (tccd.IntervalTimeUnitType == TimeUnitType.Minute)
                {
                    cfgList.Add("MIN");
                }
                else if (tccd.IntervalTimeUnitType == TimeUnitType.Second)
                {
                    cfgList.Add("SEC");
                }
                else
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "IntervalTimeUnitType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*month*/
            if (tccd.TriggerConditionType == TriggerConditionType.Time)
            {
                // Each of the twelve months maps to its three-letter upper-case abbreviation, and
                // MonthType.Any maps to EVERY.
                if (tccd.MonthType == MonthType.January)
                {
                    cfgList.Add("JAN");
                }
                else if (tccd.MonthType == MonthType.February)
                {
                    cfgList.Add("FEB");
                }
                else if (tccd.MonthType == MonthType.March)
                {
                    cfgList.Add("MAR");
                }
                else if (tccd.MonthType == MonthType.April)
                {
                    cfgList.Add("APR");
                }
                else if (tccd.MonthType == MonthType.May)
                {
                    cfgList.Add("MAY");
                }
                else if (tccd.MonthType == MonthType.June)
                {
                    cfgList.Add("JUN");
                }
                else if (tccd.MonthType == MonthType.July)
                {
                    cfgList.Add("JUL");
                }
                else if (tccd.MonthType == MonthType.August)
                {
                    cfgList.Add("AUG");
                }
                else if (tccd.MonthType == MonthType.September)
                {
                    cfgList.Add("SEP");
                }
                else if (tccd.MonthType == MonthType.October)
                {
                    cfgList.Add("OCT");
                }
                else if (tccd.MonthType == MonthType.November)
                {
                    cfgList.Add("NOV");
                }
                else if (tccd.MonthType == MonthType.December)
                {
                    cfgList.Add("DEC");
                }
                else if (tccd.MonthType == MonthType.Any)
                {
                    cfgList.Add("EVERY");
                }
                else
                {
                    // Any month value outside these thirteen cases logs an assert and writes an
                    // empty month cell.
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "MonthType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*day*/
            if (tccd.TriggerConditionType == TriggerConditionType.Time)
            {
                // The day cell takes EVERY for Any and LAST for Last. None counts as unset and is
                // rejected with an assert.
                if (tccd.DayType == DayType.Any)
                {
                    cfgList.Add("EVERY");
                }
                else if (tccd.DayType == DayType.Last)
                {
                    cfgList.Add("LAST");
                }
                else if (tccd.DayType == DayType.None)
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "DayType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
                else
                {
                    // Any other DayType is written as its underlying integer value, not as its
                    // name.
                    cfgList.Add(((int)(tccd.DayType)).ToString());
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*hour*/
            if (tccd.TriggerConditionType == TriggerConditionType.Time)
            {
                // Hour follows the same rules as day, without a LAST case: Any becomes EVERY, None
                // is rejected, and any other value is written as its integer.
                if (tccd.HourType == HourType.Any)
                {
                    cfgList.Add("EVERY");
                }
                else if (tccd.HourType == HourType.None)
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "HourType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
                else
                {
                    cfgList.Add(((int)(tccd.HourType)).ToString());
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*min*/
            if (tccd.TriggerConditionType == TriggerConditionType.Time)
            {
                // Minute uses the same three-way rule as hour.
                if (tccd.MinuteType == MinuteType.Any)
                {
                    cfgList.Add("EVERY");
                }
                else if (tccd.MinuteType == MinuteType.None)
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "MinuteType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
                else
                {
                    cfgList.Add(((int)(tccd.MinuteType)).ToString());
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*sec*/
            if (tccd.TriggerConditionType == TriggerConditionType.Time)
            {
                // Seconds have no EVERY case. Only None is rejected, and every other SecondType
                // value is written as its integer.
                if (tccd.SecondType == SecondType.None)
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCond", "", "SecondType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
                else
                {
                    cfgList.Add(((int)(tccd.SecondType)).ToString());
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*logging*/
            cfgList.Add(string.Empty);

            // This cell and the blank cell just above it together form the logging columns. A
            // Logging condition writes its logging setting index 1-based, so index 0 becomes "1".
            if (tccd.TriggerConditionType == TriggerConditionType.Logging)
            {
                cfgList.Add((tccd.ILoggingSettingDataIndex + 1).ToString());
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            // The row always has 17 cells, the same count ExportCfg_SingleTrigCondCount produces,
            // so rows from both builders line up in one table.
            return cfgList.ToArray();
        }


        /// <summary>
        /// Builds a trigger row from a plain ConditionData, so the condition is always treated as a
        /// device condition. The type cell comes straight from cd.CompareType, and the five
        /// comparison cells come from ExportCfg_SingleTrigCondCompSub. The cycle, interval and time
        /// columns are always blank here, because ConditionData carries none of those settings.
        /// </summary>
        private String[] ExportCfg_SingleTrigCondCount(int nIndex,
                                                       int nIndexsub,
                                                       SettingType settype,
                                                       ConditionData cd)
        {

            List<String> cfgList = new List<String>();

            /*index*/
            cfgList.Add((nIndexsub + 1).ToString());

            /*type*/
            if (cd.CompareType == CompareType.Compare)
            {
                cfgList.Add("DATACOMP");
            }
            else if (cd.CompareType == CompareType.ValueChanged)
            {
                cfgList.Add("DATACHANGE");
            }
            else
            {
                // An unknown compare type logs an assert and leaves the type cell empty.
                // ExportCfg_SingleTrigCondCompSub still runs, and for any non-Compare type it
                // writes the value-changed device address followed by four blanks.
                AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCondCount", "", "CompareType error.");
                DataManager.GetInstance().AddAssertInfo(assertinfo);
                cfgList.Add(string.Empty);
            }

            cfgList.AddRange(ExportCfg_SingleTrigCondCompSub(nIndex, nIndexsub, settype, cd));


            /*cycle_count*/
            cfgList.Add(string.Empty);

            /*interval_count*/
            cfgList.Add(string.Empty);

            /*interval_unit*/
            cfgList.Add(string.Empty);

            /*month*/
            cfgList.Add(string.Empty);

            /*day*/
            cfgList.Add(string.Empty);

            /*hour*/
            cfgList.Add(string.Empty);

            /*min*/
            cfgList.Add(string.Empty);

            /*sec*/
            cfgList.Add(string.Empty);

            /*logging*/
            cfgList.Add(string.Empty);
            // This second blank cell pairs with the logging cell above to match the two trailing
            // logging cells of ExportCfg_SingleTrigCond, which brings the row to 17 cells.
            cfgList.Add(string.Empty);

            return cfgList.ToArray();

        }


        /// <summary>
        /// Builds a row for one entry of an ordered sequence of conditions. The type and comparison
        /// cells are built as in ExportCfg_SingleTrigCondCount, followed by eight blank cycle,
        /// interval and time columns. The row then ends with an order timeout and a blank EventEnd
        /// cell instead of the logging columns.
        /// </summary>
        private String[] ExportCfg_SingleTrigCondOrder(int nIndex,
                                                       int nIndexsub,
                                                       SettingType settype,
                                                       ConditionOrderData cod)
        {

            List<String> cfgList = new List<String>();


            /*index*/
            cfgList.Add((nIndexsub + 1).ToString());

            /*type*/
            if (cod.ConditionData.CompareType == CompareType.Compare)
            {
                cfgList.Add("DATACOMP");
            }
            else if (cod.ConditionData.CompareType == CompareType.ValueChanged)
            {
                cfgList.Add("DATACHANGE");
            }
            else
            {
                AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCondOrder", "", "CompareType error.");
                DataManager.GetInstance().AddAssertInfo(assertinfo);
                cfgList.Add(string.Empty);
            }

            cfgList.AddRange(ExportCfg_SingleTrigCondCompSub(nIndex, nIndexsub, settype, cod.ConditionData));


            /*cycle_count*/
            cfgList.Add(string.Empty);

            /*interval_count*/
            cfgList.Add(string.Empty);

            /*interval_unit*/
            cfgList.Add(string.Empty);

            /*month*/
            cfgList.Add(string.Empty);

            /*day*/
            cfgList.Add(string.Empty);

            /*hour*/
            cfgList.Add(string.Empty);

            /*min*/
            cfgList.Add(string.Empty);

            /*sec*/
            cfgList.Add(string.Empty);

            /*order_timeout*/
            if (nIndexsub != 0)
            {
                // The timeout cell is added only for entries after the first one. For nIndexsub 0
                // no cell is added at all, so the first entry's row has 16 cells and later entries
                // have 17.
                int iTimeOut = cod.ITimeout;

                // Values below 1000 are written as "0." followed by the hundreds digit: 500 gives
                // "0.5" and 50 gives "0.0". Values of 1000 or more are divided by 1000 with
                // integer division: 3000 gives "3" and 2500 gives "2".
                if (iTimeOut < 1000)
                {
                    cfgList.Add(string.Format("0.{0}", iTimeOut / 100));
                }
                else
                {
                    cfgList.Add(string.Format("{0}", iTimeOut / 1000));
                }
            }

            /*EventEnd*/
            cfgList.Add(string.Empty);

            return cfgList.ToArray();
        }

        /// <summary>
        /// Produces the five comparison cells shared by all three trigger builders: device address,
        /// operator, compare target, target device address and constant value. Each step adds
        /// exactly one cell whatever the input, so the list always has five entries. Only
        /// CompareType.Compare fills more than the first cell.
        /// </summary>
        private List<String> ExportCfg_SingleTrigCondCompSub(int nIndex,
                                                             int nIndexsub,
                                                             SettingType settype,
                                                             ConditionData cd)
        {
            List<String> cfgList = new List<String>();

            // ConditionData keeps the compared device and the device watched for a value change in
            // separate indexes. The address is read from the one that matches the compare type,
            // and any non-Compare type uses the value-changed index.
            if (cd.CompareType == CompareType.Compare)
            {
                cfgList.Add(DataManager.GetDeviceDataNoText(settype, nIndex, cd.IDeviceDataIndex));
            }
            else
            {
                cfgList.Add(DataManager.GetDeviceDataNoText(settype, nIndex, cd.IDeviceDataValueChangedIndex));
            }

            /*op*/
            if (cd.CompareType == CompareType.Compare)
            {
                if (cd.CompareConditionType == CompareConditionType.Equal)
                {
                    cfgList.Add("EQUAL");
                }
                else if (cd.CompareConditionType == CompareConditionType.NotEqual)
                {
                    cfgList.Add("NOTEQUAL");
                }
                else if (cd.CompareConditionType == CompareConditionType.GreaterThanOrEqual)
                {
                    cfgList.Add("GREATERTHANEQUAL");
                }
                else if (cd.CompareConditionType == CompareConditionType.GreaterThan)
                {
                    cfgList.Add("GREATERTHAN");
                }
                else if (cd.CompareConditionType == CompareConditionType.LessThanOrEqual)
                {
                    cfgList.Add("LESSTHANEQUAL");
                }
                else if (cd.CompareConditionType == CompareConditionType.LessThan)
                {
                    cfgList.Add("LESSTHAN");
                }
                else
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCondCompSub", "", "CompareConditionType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*cmptype*/
            if (cd.CompareType == CompareType.Compare)
            {
                // The compare target is DATA for another device and CONST for a fixed value.
                // Exactly one of the next two cells is then filled: the target device address for
                // DATA, or the constant for CONST.
                if (cd.CompareTargetType == CompareTargetType.DeviceData)
                {
                    cfgList.Add("DATA");
                }
                else if (cd.CompareTargetType == CompareTargetType.Constant)
                {
                    cfgList.Add("CONST");
                }
                else
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleTrigCondCompSub", "", "CompareTargetType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*val_devaddr*/
            if (cd.CompareType == CompareType.Compare)
            {
                if (cd.CompareTargetType == CompareTargetType.DeviceData)
                {
                    cfgList.Add(DataManager.GetDeviceDataNoText(settype, nIndex, cd.IDeviceDataTargetIndex));
                }
                else
                {
                    cfgList.Add(string.Empty);
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*val_const*/
            if (cd.CompareType == CompareType.Compare)
            {
                if (cd.CompareTargetType == CompareTargetType.Constant)
                {
                    // How the constant is written depends on the data type of the compared device
                    // at cd.IDeviceDataIndex, read from the settings array selected by settype.
                    // nIndex and that index must be valid for the arrays, or the access throws. If
                    // settype is not Logging, Event or Report, type keeps default(DataType).
                    DataType type = default(DataType);

                    if (settype == SettingType.Logging)
                    {
                        type = DataManager.GetInstance().SettingData.LoggingSettingDataArray[nIndex].DeviceDataArray[cd.IDeviceDataIndex].DataType;
                    }
                    else if (settype == SettingType.Event)
                    {
                        type = DataManager.GetInstance().SettingData.EventSettingDataArray[nIndex].DeviceDataArray[cd.IDeviceDataIndex].DataType;
                    }
                    else if (settype == SettingType.Report)
                    {
                        type = DataManager.GetInstance().SettingData.ReportSettingDataArray[nIndex].DeviceDataArray[cd.IDeviceDataIndex].DataType;
                    }

                    // For Bit devices the constant is held as a BitValueType and written as ON or
                    // OFF, with an empty cell for any other value. All other data types write
                    // StrValue as it is.
                    if (type == DataType.Bit)
                    {
                        if (cd.BitValueType == BitValueType.On)
                        {
                            cfgList.Add("ON");
                        }
                        else if (cd.BitValueType == BitValueType.Off)
                        {
                            cfgList.Add("OFF");
                        }
                        else
                        {
                            cfgList.Add(string.Empty);
                        }
                    }
                    else
                    {
                        cfgList.Add(cd.StrValue);
                    }
                }
                else
                {
                    cfgList.Add(string.Empty);
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            return cfgList;

        }

        /// <summary>
        /// Builds one event-condition row from EventConditionCompareData. The index cell joins the
        /// 1-based group and entry positions: nIndexsub 1 and nIndexsub2 2 give "2-3". Device
        /// addresses are resolved against SettingType.Event, whatever settype is. The val_type and
        /// val_devaddr columns are always blank here, and the restore columns are filled only for
        /// ordering comparisons.
        /// </summary>
        private String[] ExportCfg_SingleEvtCond(int nIndex,
                                                 int nIndexsub,
                                                 int nIndexsub2,
                                                 SettingType settype,
                                                 EventConditionCompareData eccd,
                                                 CsvExportConditionType ctyp)
        {
            List<String> cfgList = new List<String>();

            // bData marks a DATACOMP row. It decides whether the operator, constant and restore
            // cells below are filled or left blank.
            Boolean bData = false;

            /*index*/
            cfgList.Add(string.Format("{0}-{1}", nIndexsub + 1, nIndexsub2 + 1));

            /*type*/
            if (ctyp == CsvExportConditionType.Single && eccd.CompareConditionType == CompareConditionType.ValueChanged)
            {
                // DATACHANGE is chosen only for a single condition whose compare type is
                // ValueChanged. In any other grouping, a ValueChanged entry is written as DATACOMP
                // and bData is set.
                cfgList.Add("DATACHANGE");
            }
            else
            {
                cfgList.Add("DATACOMP");
                bData = true;
            }

            /*dev_dev_addr*/
            cfgList.Add(DataManager.GetDeviceDataNoText(SettingType.Event, nIndex, eccd.IDeviceDataIndex));

            /*op*/
            if (bData)
            {
                if (eccd.CompareConditionType == CompareConditionType.Equal)
                {
                    cfgList.Add("EQUAL");
                }
                else if (eccd.CompareConditionType == CompareConditionType.NotEqual)
                {
                    cfgList.Add("NOTEQUAL");
                }
                else if (eccd.CompareConditionType == CompareConditionType.GreaterThanOrEqual)
                {
                    cfgList.Add("GREATERTHANEQUAL");
                }
                else if (eccd.CompareConditionType == CompareConditionType.GreaterThan)
                {
                    cfgList.Add("GREATERTHAN");
                }
                else if (eccd.CompareConditionType == CompareConditionType.LessThanOrEqual)
                {
                    cfgList.Add("LESSTHANEQUAL");
                }
                else if (eccd.CompareConditionType == CompareConditionType.LessThan)
                {
                    cfgList.Add("LESSTHAN");
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*val_type*/
            cfgList.Add(string.Empty);

            /*val_devaddr*/
            cfgList.Add(string.Empty);

            /*val_const*/
            if (bData)
            {
                // The observed value is formatted by the data type of the watched device. The
                // lookup runs only when settype is Event; for any other settype, type keeps
                // default(DataType).
                DataType type = default(DataType);

                if (settype == SettingType.Event)
                {
                    type = DataManager.GetInstance().SettingData.EventSettingDataArray[nIndex].DeviceDataArray[eccd.IDeviceDataIndex].DataType;
                }

                // A Bit device's observed value comes from BitObservedValueType as ON or OFF, or
                // an empty cell for any other value. Other data types write StrObservedValue
                // unchanged.
                if (type == DataType.Bit)
                {
                    if (eccd.BitObservedValueType == BitValueType.On)
                    {
                        cfgList.Add("ON");
                    }
                    else if (eccd.BitObservedValueType == BitValueType.Off)
                    {
                        cfgList.Add("OFF");
                    }
                    else
                    {
                        cfgList.Add(string.Empty);
                    }
                }
                else
                {
                    cfgList.Add(eccd.StrObservedValue);
                }

            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*RestoreReq*/
            if (bData
                && eccd.CompareConditionType != CompareConditionType.Equal
                && eccd.CompareConditionType != CompareConditionType.NotEqual)
            {
                // The restore settings apply only to comparisons of greater or less, with or
                // without equal. For EQUAL, NOTEQUAL and DATACHANGE rows both restore cells stay
                // blank. Here BRestore is written as YES or NO.
                if (eccd.BRestore)
                {
                    cfgList.Add("YES");
                }
                else
                {
                    cfgList.Add("NO");
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*RestoredValue*/
            if (bData 
                && eccd.CompareConditionType != CompareConditionType.Equal
                && eccd.CompareConditionType != CompareConditionType.NotEqual 
                && eccd.BRestore)
            {
                // The restored value is written only when a restore is requested. For example,
                // GREATERTHAN with BRestore false gives "NO" and an empty restored-value cell.
                cfgList.Add(eccd.StrRestoredValue);
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*EONbit*/
            cfgList.Add(string.Empty);

            // The row ends with a blank EONbit cell, giving the same ten-column layout as
            // ExportCfg_SingleEvtCondCount.
            return cfgList.ToArray();
        }

        /// <summary>
        /// Builds an event row from a plain ConditionData. The type comes from cd.CompareType
        /// regardless of grouping, unlike in ExportCfg_SingleEvtCond. The compare target is written
        /// as DATA or CONST, with either a target device address or a constant, and the three
        /// trailing columns are always blank. Each step adds exactly one cell, so the row always
        /// has ten cells.
        /// </summary>
        private String[] ExportCfg_SingleEvtCondCount(int nIndex,
                                                      int nIndexsub,
                                                      int nIndexsub2,
                                                      SettingType settype,
                                                      ConditionData cd)
        {
            List<String> cfgList = new List<String>();

            Boolean bData = false;

            /*index*/
            cfgList.Add(string.Format("{0}-{1}", nIndexsub + 1, nIndexsub2 + 1));

            /*type*/
            if (cd.CompareType == CompareType.Compare)
            {
                cfgList.Add("DATACOMP");
                // bData is set only for Compare. DATACHANGE rows and rows with an unknown compare
                // type get blank operator, target and constant cells.
                bData = true;
            }
            else if (cd.CompareType == CompareType.ValueChanged)
            {
                cfgList.Add("DATACHANGE");
            }
            else
            {
                AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleEvtCondCount", "", "CompareType error.");
                DataManager.GetInstance().AddAssertInfo(assertinfo);
                cfgList.Add(string.Empty);
            }

            /*dev_dev_addr*/
            if (cd.CompareType == CompareType.Compare)
            {
                // As in the trigger builders, a non-Compare type, including an unknown one, reads
                // the address from the value-changed index.
                cfgList.Add(DataManager.GetDeviceDataNoText(SettingType.Event, nIndex, cd.IDeviceDataIndex));
            }
            else
            {
                cfgList.Add(DataManager.GetDeviceDataNoText(SettingType.Event, nIndex, cd.IDeviceDataValueChangedIndex));
            }

            /*op*/
            if (bData)
            {
                if (cd.CompareConditionType == CompareConditionType.Equal)
                {
                    cfgList.Add("EQUAL");
                }
                else if (cd.CompareConditionType == CompareConditionType.NotEqual)
                {
                    cfgList.Add("NOTEQUAL");
                }
                else if (cd.CompareConditionType == CompareConditionType.GreaterThanOrEqual)
                {
                    cfgList.Add("GREATERTHANEQUAL");
                }
                else if (cd.CompareConditionType == CompareConditionType.GreaterThan)
                {
                    cfgList.Add("GREATERTHAN");
                }
                else if (cd.CompareConditionType == CompareConditionType.LessThanOrEqual)
                {
                    cfgList.Add("LESSTHANEQUAL");
                }
                else if (cd.CompareConditionType == CompareConditionType.LessThan)
                {
                    cfgList.Add("LESSTHAN");
                }
                else
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleEvtCondCount", "", "CompareConditionType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*val_type*/
            if (bData)
            {
                if (cd.CompareTargetType == CompareTargetType.DeviceData)
                {
                    cfgList.Add("DATA");
                }
                else if (cd.CompareTargetType == CompareTargetType.Constant)
                {
                    cfgList.Add("CONST");
                }
                else
                {
                    AssertInfo assertinfo = new AssertInfo("CsvFileExport", "ExportCfg_SingleEvtCondCount", "", "CompareTargetType error.");
                    DataManager.GetInstance().AddAssertInfo(assertinfo);
                    cfgList.Add(string.Empty);
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*val_devaddr*/
            if (bData && cd.CompareTargetType == CompareTargetType.DeviceData)
            {
                cfgList.Add(DataManager.GetDeviceDataNoText(SettingType.Event, nIndex, cd.IDeviceDataTargetIndex));
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*val_const*/
            if (bData && cd.CompareTargetType == CompareTargetType.Constant)
            {
                // As in ExportCfg_SingleEvtCond, the data type is looked up only for the Event
                // setting type, from the entry of the compared device at cd.IDeviceDataIndex.
                DataType type = default(DataType);

                if (settype == SettingType.Event)
                {
                    type = DataManager.GetInstance().SettingData.EventSettingDataArray[nIndex].DeviceDataArray[cd.IDeviceDataIndex].DataType;
                }

                if (type == DataType.Bit)
                {
                    if (cd.BitValueType == BitValueType.On)
                    {
                        cfgList.Add("ON");
                    }
                    else if (cd.BitValueType == BitValueType.Off)
                    {
                        cfgList.Add("OFF");
                    }
                    else
                    {
                        cfgList.Add(string.Empty);
                    }
                }
                else
                {
                    cfgList.Add(cd.StrValue);
                }
            }
            else
            {
                cfgList.Add(string.Empty);
            }

            /*RestoreReq*/
            cfgList.Add(string.Empty);

            /*RestoredValue*/
            cfgList.Add(string.Empty);

            /*EONbit*/
            cfgList.Add(string.Empty);

            return cfgList.ToArray();
        }



    }
}
