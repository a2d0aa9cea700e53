/*
 * Builds the string-array rows that the CSV exporter writes for configuration tables: condition
 * tables for report triggers, logging saves and event saves, and fixed header rows of column names
 * for the other tables. The three condition-table methods first check whether the setting is
 * simple or complex. For a complex setting they walk its condition array, skip null slots, and
 * pass each slot's index along, so every row keeps its array position. Each row comes from
 * ExportCfg_SingleTrigCond or its Count and Order variants. Only the report table starts with a
 * title row; the logging and event tables return data rows alone.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// CSVファイル出力クラスです。
    /// </summary>
    public partial class CsvFileExport
    {
        /// <summary>
        /// Returns the report trigger table as a title row followed by one row per condition.
        /// Example: a complex Compare setting whose array has four slots, with only slots 0 and 2
        /// filled, gives three rows: the title, then rows built with indices 0 and 2. If
        /// ComplexType is none of Compare, Count or Order, only the title row is returned.
        /// </summary>
        List<string[]> ExportCfg_ReportTrigCondTable(int nIndex, ReportTriggerData rtd)
        {
            List<string[]> lst = new List<string[]>();
            // The header from ExportCfg_TrigCondTableTitle goes first, so the list always holds
            // one more entry than the number of condition rows.
            lst.Add(ExportCfg_TrigCondTableTitle());

            //トリガー条件の出力
            if (!rtd.BComplex)
            {
                // A simple setting gives exactly one row, with index 0 and condition type Single,
                // built from SimpleConditionData.
                string[] trigCond = ExportCfg_SingleTrigCond(nIndex, 0, SettingType.Report, rtd.SimpleConditionData, CsvExportConditionType.Single);
                lst.Add(trigCond);
            }
            else if (rtd.ComplexType == ComplexType.Compare)
            {
                // The loop runs over the whole array rather than stopping at the first null, so
                // filled slots that come after an empty one are still exported.
                for (int i = 0; i < rtd.ConditionCompareDataArray.Length; i++)
                {
                    // Empty slots produce no row, but the index i is not renumbered, so the rows
                    // can show gaps such as 0, 2, 3.
                    if (rtd.ConditionCompareDataArray[i] != null)
                    {
                        CsvExportConditionType conditionType;
                        // The combination type is checked again for each element, yet it comes
                        // from the setting and not from the element, so every row of one table
                        // gets the same And or Or type.
                        if (rtd.CombinationType == CombinationType.And)
                        {
                            conditionType = CsvExportConditionType.And;
                        }
                        else if (rtd.CombinationType == CombinationType.Or)
                        {
                            conditionType = CsvExportConditionType.Or;
                        }
                        else
                        {
                            // An unexpected combination type does not stop the export. It is
                            // recorded as an assert entry in the DataManager, and the row is still
                            // written with condition type None.
                            AssertInfo assertInfo = new AssertInfo("CsvFileExport", "ExportCfg_ReportTrigCondTable", "", "CombinationType error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            conditionType = CsvExportConditionType.None;
                        }

                        // The slot index and the mapped combination type go to the shared row
                        // builder, tagged as a Report setting.
                        string[] trigCond = ExportCfg_SingleTrigCond(nIndex, i, SettingType.Report, rtd.ConditionCompareDataArray[i], conditionType);
                        lst.Add(trigCond);
                    }
                }
            }
            else if (rtd.ComplexType == ComplexType.Count)
            {
                // Count conditions are exported without any combination type; the Count row
                // builder takes only the index, setting type and element.
                for (int i = 0; i < rtd.ConditionCountDataArray.Length; i++)
                {
                    if (rtd.ConditionCountDataArray[i] != null)
                    {
                        // Null slots are skipped here as in the Compare branch, and the original
                        // slot index is kept.
                        string[] trigCond = ExportCfg_SingleTrigCondCount(nIndex, i,
                                    SettingType.Report,
                                 rtd.ConditionCountDataArray[i]);
                        lst.Add(trigCond);
                    }
                }
            }
            else if (rtd.ComplexType == ComplexType.Order)
            {
                // Order conditions follow the same pattern as Count, with their own row builder.
                for (int i = 0; i < rtd.ConditionOrderDataArray.Length; i++)
                {
                    if (rtd.ConditionOrderDataArray[i] != null)
                    {
                        string[] trigCond = ExportCfg_SingleTrigCondOrder(nIndex, i,
                                    SettingType.Report,
                                 rtd.ConditionOrderDataArray[i]);

                        lst.Add(trigCond);
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// Builds the logging save condition rows. Unlike the report table, no title row is added
        /// here. Any complex setting is read only from ConditionCompareDataArray, with no check of
        /// a complex subtype.
        /// </summary>
        List<string[]> ExportCfg_LoggingSaveCondTable(int nIndex, LoggingSaveData sav)
        {
            List<string[]> lst = new List<string[]>();

            //トリガー条件の出力
            if (!sav.BComplex)
            {
                // A simple logging setting gives one Single row with index 0.
                string[] trigCond = ExportCfg_SingleTrigCond(nIndex, 0, SettingType.Logging, sav.SimpleConditionData, CsvExportConditionType.Single);
                lst.Add(trigCond);
            }
            else
            {
                // Filled slots become rows that keep their array index, and null slots are
                // skipped.
                for (int i = 0; i < sav.ConditionCompareDataArray.Length; i++)
                {
                    if (sav.ConditionCompareDataArray[i] != null)
                    {
                        CsvExportConditionType conditionType;
                        if (sav.CombinationType == CombinationType.And)
                        {
                            conditionType = CsvExportConditionType.And;
                        }
                        else if (sav.CombinationType == CombinationType.Or)
                        {
                            conditionType = CsvExportConditionType.Or;
                        }
                        else
                        {
                            // As in the report table, an unknown combination type is logged as an
                            // assert naming this method, and the row is written with type None.
                            AssertInfo assertInfo = new AssertInfo("CsvFileExport", "ExportCfg_LoggingSaveCondTable", "", "CombinationType error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            conditionType = CsvExportConditionType.None;
                        }

                        string[] trigCond = ExportCfg_SingleTrigCond(nIndex, i, SettingType.Logging, sav.ConditionCompareDataArray[i], conditionType);
                        lst.Add(trigCond);
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// Builds the event save condition rows the same way as the logging table, but tagged with
        /// SettingType.Event. There is no title row here, and complex settings always use the
        /// compare array.
        /// </summary>
        List<string[]> ExportCfg_EventSaveCondTable(int nIndex, EventSaveData sav)
        {
            List<string[]> lst = new List<string[]>();

            //トリガー条件の出力
            if (!sav.BComplex)
            {
                // A simple event setting yields a single row with index 0 and condition type
                // Single.
                string[] trigCond = ExportCfg_SingleTrigCond(nIndex, 0, SettingType.Event, sav.SimpleConditionData, CsvExportConditionType.Single);
                lst.Add(trigCond);
            }
            else
            {
                // Rows keep their array index, and null slots produce no row.
                for (int i = 0; i < sav.ConditionCompareDataArray.Length; i++)
                {
                    if (sav.ConditionCompareDataArray[i] != null)
                    {
                        CsvExportConditionType conditionType;
                        if (sav.CombinationType == CombinationType.And)
                        {
                            conditionType = CsvExportConditionType.And;
                        }
                        else if (sav.CombinationType == CombinationType.Or)
                        {
                            conditionType = CsvExportConditionType.Or;
                        }
                        else
                        {
                            // The assert entry names this method, so a bad combination type can be
                            // traced to the event table.
                            AssertInfo assertInfo = new AssertInfo("CsvFileExport", "ExportCfg_EventSaveCondTable", "", "CombinationType error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            conditionType = CsvExportConditionType.None;
                        }

                        string[] trigCond = ExportCfg_SingleTrigCond(nIndex, i, SettingType.Event, sav.ConditionCompareDataArray[i], conditionType);
                        lst.Add(trigCond);
                    }
                }
            }

            return lst;
        }


        /// <summary>
        /// Header row for the access CPU table, 21 names. Each name's position in the array is its
        /// column position in the CSV.
        /// </summary>
        string[] ExportAccessCpu_TableTitle()
        {
            // A fresh list is built and copied to an array on each call, so each caller gets its
            // own array.
            return new List<string>(){
                                        "NO",
                                        "NAME",
                                        "OTHETYPE",
                                        "NT1MOD1",
                                        "NT1MOD1IO",
                                        "NT1MOD1STNO",
                                        "NT1MOD2",
                                        "NT1MOD2ADRS",
                                        "NT1MOD2NETNO",
                                        "NT1MOD2STNO",
                                        "NT1USECO",
                                        "NT2MOD1",
                                        "NT2MOD1IO",
                                        "NT2MOD1NETNO",
                                        "NT2MOD1STNO",
                                        "MLTCPU",
                                        "CMPGLABL",
                                        "CMPGLABLPATH",
                                        "CMPDCMNT",
                                        "CMPDCMNTIMPTYPE",
                                        "CMPDCMNTPATH"
                              }.ToArray();
        }

        /// <summary>
        /// Header row for the FTP table, five columns.
        /// </summary>
        string[] ExportFtp_TableTitle()
        {
            return new List<string>(){
                                        "NO",
                                        "SRVNAME",
                                        "USRNAME",
                                        "DIRPASS",
                                        "TRNMODE"
                              }.ToArray();
        }

        /// <summary>
        /// Header row for the e-mail table, three columns.
        /// </summary>
        string[] ExportEMail_TableTitle()
        {
            return new List<string>(){
                                        "NO",
                                        "NAME",
                                        "EMAIL"
                              }.ToArray();
        }

        /// <summary>
        /// Header row for the account table. Its length depends on a setting: 8 columns when
        /// IsExEventEnabled is true, 7 otherwise.
        /// </summary>
        string[] ExportAccount_TableTitle()
        {
            List<string> list = new List<string>();

            list.Add("NO");
            list.Add("USRNAME");
            list.Add("AUTH");
            list.Add("DELLOG");
            list.Add("DELEVT");
            list.Add("DELRPT");
            list.Add("DELRCP");
            // The flag is read on every call, so the header reflects the AppBaseManager setting at
            // the time of export, not at construction.
            if (AppBaseManager.GetInstance().IsExEventEnabled)
            {
                // The extra column is appended last, so the first seven column positions are the
                // same whether or not the flag is set.
                list.Add("DELEXEVT");
            }

            return list.ToArray();
        }

        /// <summary>
        /// Header row for the data table, 18 columns in a fixed order.
        /// </summary>
        string[] ExportCfg_DataTableTitle()
        {
            return new List<string>(){
                                        "NO",
                                        "NAME",
                                        "LBL",
                                        "DEVICE",
                                        "CPU",
                                        "TYPE",
                                        "SIZE",
                                        "SCAL",
                                        "OUTWORDCSVTYPE",
                                        "OUTWORDCSVDIGIT",
                                        "OUTWORDBINTYPE",
                                        "OUTBITCSVTYPE",
                                        "OUTBITCSVON",
                                        "OUTBITCSVOFF",
                                        "OUTSAVETYPE",
                                        "OUTSAVEZEROFILL",
                                        "OUTSAVEDIGIT",
                                        "LBLNAME"
                              }.ToArray();
        }

        /// <summary>
        /// Header row for the period table, 30 columns. The first seven names match the first seven
        /// of the trigger condition header. They are followed by four date columns, six time
        /// columns, seven weekday columns, and six week-selection columns.
        /// </summary>
        string[] ExportCfg_PeriodTableTitle()
        {
            return new List<string>(){
                                        "NO",
                                        "TYPE",
                                        "DATA1",
                                        "DATAOPE",
                                        "DATA2TYPE",
                                        "DATA2",
                                        "DATA2CONST",
                                        "DATES_MONTH",
                                        "DATES_DAY",
                                        "DATEE_MONTH",
                                        "DATEE_DAY",
                                        "TIMES_HOUR",
                                        "TIMES_MIN",
                                        "TIMES_SEC",
                                        "TIMEE_HOUR",
                                        "TIMEE_MIN",
                                        "TIMEE_SEC",
                                        "WEEKSUN",
                                        "WEEKMON",
                                        "WEEKTUE",
                                        "WEEKWED",
                                        "WEEKTHU",
                                        "WEEKFRI",
                                        "WEEKSAT",
                                        "WEEKSPECIFY",
                                        "WEEK1ST",
                                        "WEEK2ND",
                                        "WEEK3RD",
                                        "WEEK4TH",
                                        "WEEKLAST"
                              }.ToArray();
        }

        /// <summary>
        /// Header row for the event table, 12 columns.
        /// </summary>
        string[] ExportCfg_EventTableTitle()
        {
            return new List<string>(){
                                        "NO",
                                        "NAME",
                                        "CMNTOCCUR",
                                        "CMNTRESTOR",
                                        "OUTD",
                                        "CONDTYPE",
                                        "COMPTYPE",
                                        "COMPTIMESTYPE",
                                        "COMPTIMESNUMOPE",
                                        "COMPTIMESNUM",
                                        "COMPORDERTYPE",
                                        "COMPORDERTIMEOUT"
                              }.ToArray();
        }

        /// <summary>
        /// Header row for the event condition table, 10 columns. It shares its first seven names
        /// with the trigger and period headers.
        /// </summary>
        string[] ExportCfg_EventCondTableTitle()
        {
            return new List<string>(){
                                        "NO",
                                        "TYPE",
                                        "DATA1",
                                        "DATAOPE",
                                        "DATA2TYPE",
                                        "DATA2",
                                        "DATA2CONST",
                                        "DATA2REST",
                                        "DATA2RESTVALUE",
                                        "ORDDTIMEOUT"
                              }.ToArray();
        }

        /// <summary>
        /// Header row with 17 columns, placed by ExportCfg_ReportTrigCondTable as the first row of
        /// the report trigger table. Every condition row added after it sits under these columns.
        /// </summary>
        string[] ExportCfg_TrigCondTableTitle()
        {
            return new List<string>(){
                                        "NO",
                                        "TYPE",
                                        "DATA1",
                                        "DATAOPE",
                                        "DATA2TYPE",
                                        "DATA2",
                                        "DATA2CONST",
                                        "CYCL",
                                        "ONHRTIME",
                                        "ONHRUNIT",
                                        "TIMEMONTH",
                                        "TIMEDAY",
                                        "TIMEHOUR",
                                        "TIMEMINUTE",
                                        "TIMESECOND",
                                        "ORDDTIMEOUT",
                                        "DATALOG"
                              }.ToArray();
        }

        /// <summary>
        /// Header row for the layout table, 13 columns.
        /// </summary>
        string[] ExportCfg_LayoutTableTitle()
        {
            return new List<string>(){
                                        "NO",
                                        "NAME",
                                        "TYPE",
                                        "CELLRNG",
                                        "RECNUM",
                                        "DATALOG",
                                        "SRCFILE",
                                        "DIRC",
                                        "ORDER",
                                        "DATALIST",
                                        "OUTTITLE",
                                        "DATANUM",
                                        "CURRENTDATA"
                              }.ToArray();
        }

        /// <summary>
        /// Header row for the extended event table, 14 columns: NO and NAME, then the same six
        /// columns repeated for the first and the second condition, with suffixes that tell the two
        /// apart.
        /// </summary>
        string[] ExportCfg_ExEventTableTitle()
        {
            return new List<string>(){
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
                                        "CMNT_CND2"
                              }.ToArray();
        }

        /// <summary>
        /// Despite lacking the TableTitle suffix, this also returns only a header row of six column
        /// names, not data.
        /// </summary>
        string[] ExportCfg_ExEventDataTable()
        {
            return new List<string>(){
                                        "NO",
                                        "DEVICE",
                                        "TYPE",
                                        "SIZE",
                                        "OUTWORDCSVTYPE",
                                        "OUTWORDCSVDIGIT"
                              }.ToArray();
        }

    }
}
