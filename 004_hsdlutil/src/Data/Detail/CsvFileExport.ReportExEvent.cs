/*
 * Turns report and extended-event settings into CSV rows, where each row is a string array:
 * one-element rows are section markers such as "[DAT_START]", two-element rows are key/value
 * pairs, and wider rows are table lines. Each section builder returns its own list of rows.
 * CreateExEvtSingle reads one entry of the shared target.ExEventSettingDataArray and appends its
 * name, interval, data, condition, CSV and save sections in a fixed order. Keys are written only
 * when the settings that enable them are on, so the set of rows varies with the data. An
 * unexpected enum value is recorded as an AssertInfo through the DataManager singleton and written
 * as an empty value, so the export goes on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    public partial class CsvFileExport
    {
        #region CSV出力用データ設定部

        //==================レポートのCSV書き出し時データ生成部==================

        #region  "[INTERVAL_START]" ～ "[INTERVAL_END]"

        private List<string[]> CreateRep_Interval(int nIndex, ReportSettingData sd)
        {
            // Builds the sampling-interval rows of a report. SMPTYPE is always written, and the
            // rest depend on the type. High speed adds SMPHSPDTYPE, then SMPHSPDTIME only for
            // millisecond units, then SMPHSPDCONT. Normal adds SMPGNRLTYPE, then either
            // SMPGNRLTIME for the Second unit or SMPGNRLONHRTIME and SMPGNRLONHRUNIT for the
            // Interval unit. Example: Normal with Second and ISecond 2000 yields SMPTYPE=GENERAL,
            // SMPGNRLTYPE=TIME and SMPGNRLTIME=2.
            List<string[]> tb = new List<string[]>();
            // Each key/value pair gets a fresh array before it is added. The list keeps a
            // reference to every added array, so writing into an array that is already in the list
            // would change that earlier row.
            string[] row = null;

            ReportIntervalData item = sd.ReportIntervalData;

            row = new string[2];
            row[0] = "SMPTYPE";
            if (item.CollectionIntervalType == CollectionIntervalType.HighSpeed)
            {
                row[1] = "HIGHSPEED";
            }
            else if (item.CollectionIntervalType == CollectionIntervalType.Normal)
            {
                row[1] = "GENERAL";
            }
            else
            {
                // An interval type that is neither high speed nor normal is logged and exported as
                // an empty SMPTYPE value. No further interval rows follow, because both later
                // blocks test for one specific type.
                AssertInfo info = new AssertInfo(
                    "CsvFileExport", "CreateRep_Interval", "",
                    "CollectionIntervalType error.");
                // The AssertInfo carries the class name, the method name, an empty third argument
                // and the message. The row still receives a value right afterwards, so the key
                // stays in the output.
                DataManager.GetInstance().AddAssertInfo(info);
                row[1] = "";
            }
            tb.Add(row);

            // Everything in this block is written only for high-speed sampling, so a normal-mode
            // export carries no SMPHSPD keys at all.
            if (item.CollectionIntervalType == CollectionIntervalType.HighSpeed)
            {
                row = new string[2];
                row[0] = "SMPHSPDTYPE";
                if (item.CollectionIntervalType == CollectionIntervalType.HighSpeed)
                {
                    if (item.CollectionUnitType == CollectionUnitType.Scan)
                    {
                        row[1] = "EACHSCAN";
                    }
                    else if (item.CollectionUnitType == CollectionUnitType.MilliSecond)
                    {
                        row[1] = "TIME";
                    }
                    else
                    {
                        AssertInfo info = new AssertInfo(
                            "CsvFileExport", "CreateRep_Interval", "",
                            "CollectionUnitType error.");
                        DataManager.GetInstance().AddAssertInfo(info);
                        row[1] = "";
                    }
                }
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                // The time value belongs only to millisecond mode. In per-scan mode the row is
                // left out rather than written empty.
                if (item.CollectionUnitType == CollectionUnitType.MilliSecond)
                {
                    row = new string[2];
                    row[0] = "SMPHSPDTIME";
                    if (item.CollectionIntervalType == CollectionIntervalType.HighSpeed
                     && item.CollectionUnitType == CollectionUnitType.MilliSecond)
                    {
                        if (item.CollectionUnitType == CollectionUnitType.MilliSecond)
                        {
                            // IMilliSecond is written as a bare integer with no unit, so 10
                            // becomes "10".
                            row[1] = item.IMilliSecond.ToString();
                        }
                        else
                        {
                            AssertInfo info = new AssertInfo(
                                "CsvFileExport", "CreateRep_Interval", "",
                                "CollectionUnitType error.");
                            DataManager.GetInstance().AddAssertInfo(info);
                            row[1] = "";
                        }
                    }
                    else
                    {
                        row[1] = "";
                    }
                    tb.Add(row);
                }

                // SMPHSPDCONT is written for every high-speed setting, per-scan mode included, as
                // YES or NO straight from BContinuous.
                row = new string[2];
                row[0] = "SMPHSPDCONT";
                if (item.CollectionIntervalType == CollectionIntervalType.HighSpeed)
                {
                    if (item.BContinuous)
                    {
                        row[1] = "YES";
                    }
                    else
                    {
                        row[1] = "NO";
                    }
                }
                else
                {
                    row[1] = "";
                }
                tb.Add(row);
            }

            // Normal sampling adds its own keys, and CollectionUnitType and the high-speed fields
            // are ignored here.
            if (item.CollectionIntervalType == CollectionIntervalType.Normal)
            {
                row = new string[2];
                row[0] = "SMPGNRLTYPE";
                if (item.CollectionIntervalType == CollectionIntervalType.Normal)
                {
                    // Second maps to "TIME" and Interval to "ONHR". The same unit value then
                    // decides which of the two following blocks writes rows.
                    if (item.CollectionGeneralUnitType == CollectionGeneralUnitType.Second)
                    {
                        row[1] = "TIME";
                    }
                    else if (item.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval)
                    {
                        row[1] = "ONHR";
                    }
                    else
                    {
                        AssertInfo info = new AssertInfo(
                            "CsvFileExport", "CreateRep_Interval", "",
                            "CollectionGeneralUnitType error.");
                        DataManager.GetInstance().AddAssertInfo(info);
                        row[1] = "";
                    }
                }
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                if (item.CollectionGeneralUnitType == CollectionGeneralUnitType.Second)
                {
                    row = new string[2];
                    row[0] = "SMPGNRLTIME";
                    // ISecond is handled as milliseconds. Below 1000 it is written with one
                    // decimal taken from whole hundreds: 500 gives "0.5", and 50 gives "0.0".
                    if (item.CollectionIntervalType == CollectionIntervalType.Normal
                     && item.CollectionGeneralUnitType == CollectionGeneralUnitType.Second)
                    {
                        //===（V3.4追加 START）小数点以下1桁の秒に対応===
                        if (item.ISecond < 1000)
                        {
                            //== 1秒未満については小数点以下1桁で表示する。
                            row[1] = string.Format("0.{0}", item.ISecond / 100);
                        }
                        else
                        {
                            // From 1000 upward, integer division keeps only whole seconds: 1000
                            // gives "1" and 2500 gives "2".
                            row[1] = string.Format("{0}", item.ISecond / 1000);
                        }
                        //===（V3.4追加 END）================================
                    }
                    else
                    {
                        row[1] = "";
                    }
                    tb.Add(row);
                }

                // The Interval unit is written as a value row and a unit row. For example,
                // IIntervalTime 5 with Minute gives SMPGNRLONHRTIME=5 and SMPGNRLONHRUNIT=MIN.
                if (item.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval)
                {
                    row = new string[2];
                    row[0] = "SMPGNRLONHRTIME";
                    if (item.CollectionIntervalType == CollectionIntervalType.Normal
                     && item.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval)
                    {
                        // IIntervalTime is written as a bare integer, and its unit goes into the
                        // next row.
                        row[1] = item.IIntervalTime.ToString();
                    }
                    else
                    {
                        row[1] = "";
                    }
                    tb.Add(row);

                    row = new string[2];
                    row[0] = "SMPGNRLONHRUNIT";
                    if (item.CollectionIntervalType == CollectionIntervalType.Normal
                     && item.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval)
                    {
                        // Hour, Minute and Second map to HOUR, MIN and SEC. Any other unit is
                        // logged and left empty, but the row itself is still added.
                        if (item.IntervalTimeUnitType == TimeUnitType.Hour)
                        {
                            row[1] = "HOUR";
                        }
                        else if (item.IntervalTimeUnitType == TimeUnitType.Minute)
                        {
                            row[1] = "MIN";
                        }
                        else if (item.IntervalTimeUnitType == TimeUnitType.Second)
                        {
                            row[1] = "SEC";
                        }
                        else
                        {
                            AssertInfo info = new AssertInfo(
                                "CsvFileExport", "CreateRep_Interval", "",
                                "IntervalTimeUnitType error.");
                            DataManager.GetInstance().AddAssertInfo(info);
                            row[1] = "";
                        }
                    }
                    else
                    {
                        row[1] = "";
                    }
                    tb.Add(row);
                }
            }

            // The rows go back to the caller without any marker rows, because this method adds
            // none of its own.
            return tb;
        }

        #endregion

        #region "[DAT_START]" 〜 "[DAT_END]"

        private List<string[]> CreateRep_Data(int nIndex, ReportSettingData sd)
        {
            // Wraps the report's device data table in DAT_START/DAT_END markers; the table rows
            // themselves come from ExportCfg_DataTable. That helper is called with
            // SettingType.Report and a null file-type argument, whereas the extended-event variant
            // passes its FileTypeData.
            List<string[]> tb = new List<string[]>();
            string[] row = null;

            row = new string[1];
            row[0] = "[DAT_START]";
            tb.Add(row);

            tb.AddRange(ExportCfg_DataTable(SettingType.Report, nIndex, sd.DeviceDataArray, null));

            row = new string[1];
            row[0] = "[DAT_END]";
            tb.Add(row);

            return tb;
        }

        #endregion

        #region "[LAYOUT_START]"〜"[LAYOUT_END]"

        private List<string[]> CreateRep_Layout(int nIndex, ReportSettingData sd)
        {
            // Wraps the rows from ExportCfg_LayoutTable in LAYOUT_START/LAYOUT_END markers. The
            // marker rows are one-element arrays, so each holds a single CSV cell.
            List<string[]> tb = new List<string[]>();
            string[] row = null;

            row = new string[1];
            row[0] = "[LAYOUT_START]";
            tb.Add(row);

            tb.AddRange(ExportCfg_LayoutTable(nIndex, sd.ReportLayoutDataArray));

            row = new string[1];
            row[0] = "[LAYOUT_END]";
            tb.Add(row);

            return tb;
        }

        #endregion

        #region "[TRIGGER_START]"〜"[TRIGGER_END]"

        private List<string[]> CreateRep_Trigger(int nIndex, ReportSettingData sd)
        {
            // Builds the trigger rows in three parts: the TRGSYNC flag, then the trigger table
            // from ExportCfg_ReportTriggerTable without markers, then the condition table between
            // TRGCOND_START and TRGCOND_END. Both helpers read the same ReportTriggerData object.
            List<string[]> tb = new List<string[]>();
            string[] row = null;

            row = new string[2];
            row[0] = "TRGSYNC";
            if (sd.ReportTriggerData.BSynchronous)
            {
                row[1] = "YES";
            }
            else
            {
                row[1] = "NO";
            }
            tb.Add(row);

            tb.AddRange(ExportCfg_ReportTriggerTable(nIndex, sd.ReportTriggerData));

            // The condition markers enclose only the condition table; the trigger table above sits
            // outside them.
            row = new string[1];
            row[0] = "[TRGCOND_START]";
            tb.Add(row);

            //==============変更部分START==============
            tb.AddRange(ExportCfg_ReportTrigCondTable(nIndex, sd.ReportTriggerData));
            //==============変更部分END==============

            row = new string[1];
            row[0] = "[TRGCOND_END]";
            tb.Add(row);

            return tb;
        }

        #endregion

        #region "[PRD_START]"〜"[PRD_END]"

        private List<string[]> CreateRep_Filter(int nIndex, ReportSettingData sd)
        {
            // Builds the filter (PRD) rows. PRD is always written as YES or NO. PRDTYPE, PRDCOMB
            // and the PRDCOND block follow only when BFilter is true, so a disabled filter exports
            // a single row.
            List<string[]> tb = new List<string[]>();
            string[] row = null;
            ReportFilterData item = sd.ReportFilterData;

            row = new string[2];
            row[0] = "PRD";
            if (item.BFilter)
            {
                row[1] = "YES";
            }
            else
            {
                row[1] = "NO";
            }
            tb.Add(row);

            if (item.BFilter)
            {
                row = new string[2];
                row[0] = "PRDTYPE";
                if (item.BFilter)
                {
                    // Exe maps to CARRYOUT and NotExe to NOTCARRYOUT; any other value is logged
                    // and exported empty.
                    if (item.ExeType == ExeType.Exe)
                    {
                        row[1] = "CARRYOUT";
                    }
                    else if (item.ExeType == ExeType.NotExe )
                    {
                        row[1] = "NOTCARRYOUT";
                    }
                    else
                    {
                        AssertInfo info = new AssertInfo(
                            "CsvFileExport", "CreateRep_Filter", "", 
                            "ExeType error.");
                        DataManager.GetInstance().AddAssertInfo(info);
                        row[1] = "";
                    }
                }
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                row = new string[2];
                row[0] = "PRDCOMB";
                if (item.BFilter)
                {
                    // And and Or are written as AND and OR; any other combination type is logged
                    // and exported empty.
                    if (item.FilterCombinationType == FilterCombinationType.And)
                    {
                        row[1] = "AND";
                    }
                    else if (item.FilterCombinationType == FilterCombinationType.Or)
                    {
                        row[1] = "OR";
                    }
                    else
                    {
                        AssertInfo info = new AssertInfo(
                            "CsvFileExport", "CreateRep_Filter", "", 
                            "FilterCombinationType error.");
                        DataManager.GetInstance().AddAssertInfo(info);
                        row[1] = "";
                    }
                }
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                row = new string[1];
                row[0] = "[PRDCOND_START]";
                tb.Add(row);

                // The row from ExportCfg_PeriodTableTitle goes between the markers before any
                // condition rows. The block therefore holds that line even when the period table
                // adds nothing.
                tb.Add(ExportCfg_PeriodTableTitle());

                if (item.BFilter)
                {
                    // ExportCfg_ReportPeriodTable receives the whole ReportSettingData, not only
                    // the filter part.
                    tb.AddRange(ExportCfg_ReportPeriodTable(nIndex, sd));
                }

                row = new string[1];
                row[0] = "[PRDCOND_END]";
                tb.Add(row);
            }

            return tb;
        }

        #endregion

        #region  "[SAVE_START]" 〜 "[SAVE_END]"

        private List<string[]> CreateRep_Save(int nIndex, ReportSettingData sd)
        {
            // Writes the save rows in a fixed order: SAVDEST, the file-name rows from
            // Create_SaveFile, SAVFNUM, SAVFNUMTYPE, then the transfer rows from
            // CreateRep_Transfer. Each of these parts is always written; only the transfer builder
            // skips keys by flag.
            List<string[]> tb = new List<string[]>();
            string[] row = null;
            ReportSaveData item = sd.ReportSaveData;

            row = new string[2];
            row[0] = "SAVDEST";
            // StrFileName goes into the cell as it is, with no quoting or escaping here.
            row[1] = item.StrFileName;
            tb.Add(row);

            //=================== 変更部分START (ファイル名管理) =================
            tb.AddRange(Create_SaveFile(nIndex, sd.ReportSaveData.SaveFileNameData, SettingType.Report));
            //=================== 変更部分END (ファイル名管理) =================

            row = new string[2];
            row[0] = "SAVFNUM";
            // IFileCount is written as a plain integer.
            row[1] = item.IFileCount.ToString();
            tb.Add(row);

            row = new string[2];
            row[0] = "SAVFNUMTYPE";
            // Overwrite and Stop map to OVERWRITE and STOP; any other excess type is logged and
            // exported empty.
            if (item.FileExcessType == FileExcessType.Overwrite)
            {
                row[1] = "OVERWRITE";
            }
            else if (item.FileExcessType == FileExcessType.Stop)
            {
                row[1] = "STOP";
            }
            else
            {
                AssertInfo info = new AssertInfo(
                    "CsvFileExport", "CreateRep_Save", "",
                    "FileExcessType error.");
                DataManager.GetInstance().AddAssertInfo(info);
                row[1] = "";
            }
            tb.Add(row);

            //=================== 変更部分START（送信機能） =================
            tb.AddRange(CreateRep_Transfer(nIndex, sd.ReportTransferData, SettingType.Report));
            //===================(送信機能）変更部分END =================

            return tb;
        }
        #endregion

        #region CSVエクスポート製品連携対応  送信機能

        #region CreateRep_Transfer
        private List<string[]> CreateRep_Transfer(int nIndex, ReportTransferData tra, SettingType type)
        {
            // Builds the FTP and mail rows. The type argument only passes through to the
            // device-number lookup. SAVFTPT and SAVMAIL are always written, and the numbered
            // destination rows appear only when the matching flag is on.
            List<string[]> tb = new List<string[]>();
            string[] row = null;

            row = new string[2];
            row[0] = "SAVFTPT";
            if (tra.BFtpTransfer)
            {
                row[1] = "YES";
            }
            else
            {
                row[1] = "NO";
            }
            tb.Add(row);

            if (tra.BFtpTransfer)
            {
                row = new string[2];
                row[0] = "SAVFTPT1";
                if (tra.BFtpTransfer )
                {
                     // Destination indexes are zero-based, and -1 is written as "NO". Any other
                     // value is written as the index plus one, so index 0 becomes "1" and index 2
                     // becomes "3". The same rule holds for all three FTP and all three mail
                     // slots.
                     if (tra.IFtpDataIndex1 == -1)
                    {
                        row[1] = "NO";
                    }
                    else
                    {
                        row[1] = (tra.IFtpDataIndex1 + 1).ToString();
                    }
                } 
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                row = new string[2];
                row[0] = "SAVFTPT2";
                if (tra.BFtpTransfer )
                {
                    if (tra.IFtpDataIndex2 == -1)
                    {
                        row[1] = "NO";
                    }
                    else
                    {
                        row[1] = (tra.IFtpDataIndex2 + 1).ToString();
                    }
                }
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                row = new string[2];
                row[0] = "SAVFTPT3";
                if (tra.BFtpTransfer)
                {
                    if (tra.IFtpDataIndex3 == -1)
                    {
                        row[1] = "NO";
                    }
                    else
                    {
                        row[1] = (tra.IFtpDataIndex3 + 1).ToString();
                    }
                } 
                else
                {
                    row[1] = "";
                }
                tb.Add(row);
            }

            // The mail section follows whether or not FTP is on, because the two flags are read
            // separately.
            row = new string[2];
            row[0] = "SAVMAIL";
            if (tra.BMailSend )
            {
                row[1] = "YES";
            }
            else
            {
                row[1] = "NO";
            }
            tb.Add(row);

            if (tra.BMailSend )
            {
                row = new string[2];
                row[0] = "SAVMAIL1";
                if (tra.BMailSend)
                {
                    if (tra.IMailDetailDataIndex1 == -1)
                    {
                        row[1] = "NO";
                    }
                    else
                    {
                        row[1] = (tra.IMailDetailDataIndex1 + 1).ToString();
                    }
                } 
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                row = new string[2];
                row[0] = "SAVMAIL2";
                if (tra.BMailSend )
                {
                    if (tra.IMailDetailDataIndex2 == -1)
                    {
                        row[1] = "NO";
                    }
                    else
                    {
                        row[1] = (tra.IMailDetailDataIndex2 + 1).ToString();
                    }
                }
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                row = new string[2];
                row[0] = "SAVMAIL3";
                if (tra.BMailSend)
                {
                    if (tra.IMailDetailDataIndex3 == -1)
                    {
                        row[1] = "NO";
                    }
                    else
                    {
                        row[1] = (tra.IMailDetailDataIndex3 + 1).ToString();
                    }
                } 
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                row = new string[2];
                row[0] = "SAVMAILTYPE";
                if (tra.BMailSend)
                {
                    // Simple and Detail map to SIMPLE and DETAILED. For any other content type no
                    // assert is recorded, and row[1] keeps the array's default null.
                    if (tra.MailContentData.MailContentType == MailContentType.Simple)
                    {
                        row[1] = "SIMPLE";
                    }
                    else if (tra.MailContentData.MailContentType == MailContentType.Detail)
                    {
                        row[1] = "DETAILED";
                    }
                }
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                // Subject, body and tag rows are written only for detailed mail, so a simple mail
                // ends at SAVMAILTYPE.
                if (tra.MailContentData.MailContentType == MailContentType.Detail)
                {
                    row = new string[2];
                    row[0] = "SAVMAILSUB";
                    if (tra.BMailSend  && tra.MailContentData.MailContentType == MailContentType.Detail)
                    {
                        // Title and body strings pass through unchanged, so any commas or line
                        // breaks in them reach the CSV writer as they are.
                        row[1] = tra.MailContentData.StrTitle;
                    }
                    else
                    {
                        row[1] = "";
                    }
                    tb.Add(row);

                    row = new string[2];
                    row[0] = "SAVMAILBODY";
                    if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
                    {
                        row[1] = tra.MailContentData.StrBody;
                    }
                    else
                    {
                        row[1] = "";
                    }
                    tb.Add(row);

                    row = new string[2];
                    row[0] = "SAVMAILTAGUSE";
                    if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
                    {
                        if (tra.MailContentData.BTag)
                        {
                            row[1] = "YES";
                        }
                        else
                        {
                            row[1] = "NO";
                        }
                    }
                    else
                    {
                        row[1] = "";
                    }
                    tb.Add(row);

                    // The tag rows read entries 0 and 1 of MailContentDetailDataArray, so that
                    // array must hold at least two elements whenever BTag is set.
                    if (tra.MailContentData.BTag)
                    {
                        row = new string[2];
                        row[0] = "SAVMAILDATA1";
                        if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
                        {
                            if (tra.MailContentData.MailContentDetailDataArray[0].BAttached)
                            {
                                // An attached entry is written as the device-number text that
                                // DataManager.GetDeviceDataNoText builds from the setting type,
                                // the setting index and the entry's IDeviceDataIndex. A detached
                                // entry is written as "NO".
                                row[1] = DataManager.GetDeviceDataNoText(type, nIndex, tra.MailContentData.MailContentDetailDataArray[0].IDeviceDataIndex);
                            } 
                            else
                            {
                                row[1] = "NO";
                            }
                        }
                        else
                        {
                            row[1] = "";
                        }
                        tb.Add(row);

                        row = new string[2];
                        row[0] = "SAVMAILDATA2";
                        if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
                        {
                            if (tra.MailContentData.MailContentDetailDataArray[1].BAttached)
                            {
                                row[1] = DataManager.GetDeviceDataNoText(type, nIndex, tra.MailContentData.MailContentDetailDataArray[1].IDeviceDataIndex);
                            }
                            else
                            {
                                row[1] = "NO";
                            }
                        }
                        else
                        {
                            row[1] = "";
                        }
                        tb.Add(row);
                    }
                }
            }

            return tb;
        }
        #endregion

        #endregion

        //================== イベントのCSV書き出し時データ生成部 ==================

        private string[][] CreateExEvtSingle(int nIndex)
        {
            // Builds the whole CSV block for the extended event at nIndex of
            // target.ExEventSettingDataArray and returns it as an array. The name row comes first,
            // then the interval, data, condition, CSV and save sections. That order is the file
            // layout, so reordering these calls changes the exported format. Most builders receive
            // the inner EventSettingData, but the condition section needs the outer
            // ExEventSettingData for its condition array.
            List<string[]> tb = new List<string[]>();
            string[] row = null;
            ExEventSettingData esd = target.ExEventSettingDataArray[nIndex];
            EventSettingData sd = esd.EventSettingData;

            row = new string[2];
            row[0] = "NAME";
            // The NAME row carries StrEventName as stored and is always the first row of the
            // block.
            row[1] = sd.StrEventName;
            tb.Add(row);

            List<string[]> tb_excmdtn = null;

            tb_excmdtn = CreateExEvt_Interval(nIndex, sd);
            // A null section result is skipped, because AddRange with null would throw
            // ArgumentNullException.
            if (tb_excmdtn != null)
            {
                tb.AddRange(tb_excmdtn);
            }

            tb_excmdtn = CreateExEvt_Data(nIndex, sd);
            if (tb_excmdtn != null)
            {
                tb.AddRange(tb_excmdtn);
            }

            tb_excmdtn = CreateExEvt_ExEvent(nIndex, esd);
            if (tb_excmdtn != null)
            {
                tb.AddRange(tb_excmdtn);
            }

            tb_excmdtn = CreateExEvt_Csv(nIndex, sd);
            if (tb_excmdtn != null)
            {
                tb.AddRange(tb_excmdtn);
            }

            tb_excmdtn = CreateExEvt_Save(nIndex, sd);
            if (tb_excmdtn != null)
            {
                tb.AddRange(tb_excmdtn);
            }

            // ToArray copies the list into a new outer array; the row arrays themselves are the
            // same objects the list holds.
            return tb.ToArray();
        }

        #region "[INTERVAL_START]" 〜 "[INTERVAL_END]"
        private List<string[]> CreateExEvt_Interval(int nIndex, EventSettingData sd)
        {
            // Writes the extended-event interval as a single SMPGNRLTIME row. ISecond is divided
            // as a decimal by 1000 and formatted with one decimal place in the current culture, so
            // 1500 gives "1.5" and 2000 gives "2.0". There is no type row here and no separate
            // sub-second rule, unlike the report version.
            List<string[]> tb = new List<string[]>();
            string[] row = null;
            EventIntervalData item = sd.EventIntervalData;

            row = new string[2];
            row[0] = "SMPGNRLTIME";
            row[1] = string.Format("{0:f1}", (decimal)item.ISecond / 1000);
            tb.Add(row);
            return tb;

        }
        #endregion

        #region  "[DAT_START]"〜"[DAT_END]"

        private List<string[]> CreateExEvt_Data(int nIndex , EventSettingData sd)
        {
            // Uses the same DAT_START/DAT_END wrapping as the report data section, but passes
            // SettingType.ExEvent and the event's FileTypeData to ExportCfg_DataTable.
            List<string[]> tb = new List<string[]>();
            string[] row = null;

            row = new string[1];
            row[0] = "[DAT_START]";
            tb.Add(row);

            tb.AddRange(ExportCfg_DataTable(SettingType.ExEvent, nIndex, sd.DeviceDataArray, sd.FileTypeData));

            row = new string[1];
            row[0] = "[DAT_END]";
            tb.Add(row);

            return tb;
        }

        #endregion

        #region "[EXEVT_START]" 〜 "[EXEVT_END]"

        private List<string[]> CreateExEvt_ExEvent(int nIndex, ExEventSettingData sd)
        {
            // Writes two tables from the same condition array: the condition table between
            // EXEVT_START and EXEVT_END, then the extracted-value table between EXEVTDAT_START and
            // EXEVTDAT_END.
            List<string[]> tb = new List<string[]>();
            string[] row = null;

            row = new string[1];
            row[0] = "[EXEVT_START]";
            tb.Add(row);

            tb.AddRange(ExportCfg_ExEventTable(nIndex, sd.ExEventConditionDataArray));

            row = new string[1];
            row[0] = "[EXEVT_END]";
            tb.Add(row);

            row = new string[1];
            row[0] = "[EXEVTDAT_START]";
            tb.Add(row);

            tb.AddRange(ExportCfg_ExEventDataTable(nIndex , sd.ExEventConditionDataArray));

            row = new string[1];
            row[0] = "[EXEVTDAT_END]";
            tb.Add(row);

            return tb;
        }

        private List<string[]> ExportCfg_ExEventTable(int nIndex ,
                                                          ExEventConditionData[] ecdArray)                                                          
        {
            //        "No","EventName",   "AND/OR",   ＋  ＋
           // "DATACOMP/DATACHANGE",  "DevName1",  "DataType1",  "CompareType1",  "Value/Bit1",  "Comment1",  
           // "DATACOMP/DATACHANGE",  "DevName2",  "DataType2",  "CompareType2",  "Value/Bit2",  "Comment2"
            List<string[]> outputarraylist = new List<string[]>();

            // The row from ExportCfg_ExEventTableTitle comes ahead of every condition row.
            outputarraylist.Add(ExportCfg_ExEventTableTitle());

            // Each non-null condition yields one row of 14 cells: number, event name, then six
            // cells per monitoring entry (kind, start device, data type, compare type, value,
            // comment). Null entries are skipped, but numbering follows the array position, so
            // with entry 2 null the rows are numbered 1 and 3.
            for (int i = 0; i < ecdArray.Length; i++)
            {
                ExEventConditionData exeventcondition = ecdArray[i];
                if (exeventcondition != null)
                {
                    List<string> arraylist = new List<string>();
                    arraylist.Add(string.Format("{0}", i + 1));
                    arraylist.Add(exeventcondition.EventName);
                    // ValueChanged writes DATACHANGE, and every other compare type writes
                    // DATACOMP.
                    if (exeventcondition.MonitoringData1.CompareConditionType != CompareConditionType.ValueChanged)
                    {
                        arraylist.Add("DATACOMP");
                    }
                    else
                    {
                        arraylist.Add("DATACHANGE");
                    }
                    arraylist.Add(exeventcondition.MonitoringData1.DeviceData.StrDeviceStart);
                    arraylist.Add(GetDataTypeString(exeventcondition.MonitoringData1.DeviceData.DataType));
                    // For DATACHANGE the compare-type and value cells are written empty, so the
                    // column count stays the same in every row.
                    if (exeventcondition.MonitoringData1.CompareConditionType != CompareConditionType.ValueChanged)
                    {
                        arraylist.Add(GetCompareConditionTypeString(exeventcondition.MonitoringData1.CompareConditionType));
                    }
                    else
                    {
                        arraylist.Add(string.Empty);
                    }
                    if (exeventcondition.MonitoringData1.CompareConditionType != CompareConditionType.ValueChanged)
                    {
                        // Bit devices export the bit state through GetBitValueTypeString; every
                        // other data type exports WordValue as a number.
                        if (exeventcondition.MonitoringData1.DeviceData.DataType == DataType.Bit)
                        {
                            arraylist.Add(GetBitValueTypeString(exeventcondition.MonitoringData1.BitValueType));
                        }
                        else
                        {
                            arraylist.Add(exeventcondition.MonitoringData1.WordValue.ToString());
                        }
                    }
                    else
                    {
                        arraylist.Add(string.Empty);
                    }
                    arraylist.Add(exeventcondition.MonitoringData1.Comment);
                    // The second monitoring entry follows the same six-cell rules as the first.
                    // Both MonitoringData1 and MonitoringData2 are dereferenced, so both must be
                    // non-null.
                    if (exeventcondition.MonitoringData2.CompareConditionType != CompareConditionType.ValueChanged)
                    {
                        arraylist.Add("DATACOMP");
                    }
                    else
                    {
                        arraylist.Add("DATACHANGE");
                    }
                    arraylist.Add(exeventcondition.MonitoringData2.DeviceData.StrDeviceStart);
                    arraylist.Add(GetDataTypeString(exeventcondition.MonitoringData2.DeviceData.DataType));
                    if (exeventcondition.MonitoringData2.CompareConditionType != CompareConditionType.ValueChanged)
                    {
                        arraylist.Add(GetCompareConditionTypeString(exeventcondition.MonitoringData2.CompareConditionType));
                    }
                    else
                    {
                        arraylist.Add(string.Empty);
                    }
                    if (exeventcondition.MonitoringData2.CompareConditionType != CompareConditionType.ValueChanged)
                    {
                        if (exeventcondition.MonitoringData2.DeviceData.DataType == DataType.Bit)
                        {
                            arraylist.Add(GetBitValueTypeString(exeventcondition.MonitoringData2.BitValueType));
                        }
                        else
                        {
                            arraylist.Add(exeventcondition.MonitoringData2.WordValue.ToString());
                        }
                    }
                    else
                    {
                        arraylist.Add(string.Empty);
                    }
                    arraylist.Add(exeventcondition.MonitoringData2.Comment);

  
                    outputarraylist.Add(arraylist.ToArray());
                }
            }
            return outputarraylist;
        }

        private List<string[]> ExportCfg_ExEventDataTable(int nIndex , 
                                                          ExEventConditionData[] ecdArray)
        {
            // "No," , "ExtractDev","DataType", "Digit", "CsvType",  "Sign",
            List<string[]> outputarraylist = new List<string[]>();
            // The CSV flag comes from the event at nIndex in target, not from the array argument.
            // The columns match the conditions only when ecdArray belongs to that same event.
            FileTypeData  ftd = target.ExEventSettingDataArray[nIndex].EventSettingData.FileTypeData;

            // A parameterless overload of the same name supplies the first row, ahead of all value
            // rows.
            outputarraylist.Add(ExportCfg_ExEventDataTable());

            for (int i = 0; i < ecdArray.Length; i++)
            {
                ExEventConditionData exeventcondition = ecdArray[i];
                if (exeventcondition != null)
                {
                    // Writes one row per non-null current-value entry. The number cell joins both
                    // one-based positions, so condition 2, value 3 gives "2-3".
                    for (int j = 0; j < exeventcondition.CurrentValueDataArray.Length; j++)
                    {
                        ExEventConditionCurrentValueData excurrentvalue = exeventcondition.CurrentValueDataArray[j];

                        if (excurrentvalue != null)
                        {
                            List<string> arraylist = new List<string>();

                            arraylist.Add(string.Format("{0}-{1}", i + 1, j + 1));

                            arraylist.Add(excurrentvalue.DeviceData.StrDeviceStart);

                            arraylist.Add(GetDataTypeString(excurrentvalue.DeviceData.DataType));

                            // The fourth cell carries ISize only for String devices and is empty
                            // otherwise.
                            if (excurrentvalue.DeviceData.DataType == DataType.String)
                            {
                                arraylist.Add(excurrentvalue.DeviceData.ISize.ToString());
                            }
                            else
                            {
                                arraylist.Add(string.Empty);
                            }

                            // The fifth and sixth cells, the number output type and IDigit, are
                            // filled only when CSV output is on and the device is DWord, Word, Int
                            // or DInt. Otherwise both stay empty, so every row has six cells.
                            if (ftd.BCsv)
                            {
                                if (excurrentvalue.DeviceData.DataType == DataType.DWord
                                 || excurrentvalue.DeviceData.DataType == DataType.Word
                                 || excurrentvalue.DeviceData.DataType == DataType.Int
                                 || excurrentvalue.DeviceData.DataType == DataType.DInt)
                                {
                                    arraylist.Add(GetNumberCsvOutputTypeString(excurrentvalue.DeviceData.OutputTypeData.NumberCsvOutputType));
                                }
                                else
                                {
                                    arraylist.Add(string.Empty);
                                }
                            }
                            else
                            {
                                arraylist.Add(string.Empty);
                            }

                            if (ftd.BCsv)
                            {
                                if (excurrentvalue.DeviceData.DataType == DataType.DWord
                                 || excurrentvalue.DeviceData.DataType == DataType.Word
                                 || excurrentvalue.DeviceData.DataType == DataType.Int
                                 || excurrentvalue.DeviceData.DataType == DataType.DInt)
                                {
                                    arraylist.Add(excurrentvalue.DeviceData.OutputTypeData.IDigit.ToString());
                                }
                                else
                                {
                                    arraylist.Add(string.Empty);
                                }
                            }
                            else
                            {
                                arraylist.Add(string.Empty);
                            }

                            outputarraylist.Add(arraylist.ToArray());
                            
                        }

                    }
                }
            }
            return outputarraylist;
        }

        #endregion

        #region "[CSVCND_START]"〜"[CSVCND_END]"

        private List<string[]> CreateExEvt_Csv(int nIndex, EventSettingData sd)
        {
            // CSV date rows exist only when BCsv is set. CSVDATESPFRMT comes first as YES or NO;
            // then, if BDateFormat is true, the title string goes into CSVDATEDATSTR and the
            // format string into CSVDATEFRMT. With CSV off the method returns an empty list, not
            // null.
            List<string[]> tb = new List<string[]>();
            string[] row = null;

            FileTypeData ftd = sd.FileTypeData;
            EventCsvData item = sd.EventCsvData;

            if (ftd.BCsv)
            {
                row = new string[2];
                row[0] = "CSVDATESPFRMT";
                if (ftd.BCsv)
                {
                    if (item.BDateFormat)
                    {
                        row[1] = "YES";
                    }
                    else
                    {
                        row[1] = "NO";
                    }
                }
                else
                {
                    row[1] = "";
                }
                tb.Add(row);

                if (item.BDateFormat)
                {
                    row = new string[2];
                    row[0] = "CSVDATEDATSTR";
                    if (ftd.BCsv && item.BDateFormat)
                    {
                        // Both strings are copied as stored, and the format string is not checked
                        // here.
                        row[1] = item.StrDateTitle;
                    }
                    else
                    {
                        row[1] = "";
                    }
                    tb.Add(row);

                    row = new string[2];
                    row[0] = "CSVDATEFRMT";
                    if (ftd.BCsv && item.BDateFormat)
                    {
                        row[1] = item.StrDateFormat;
                    }
                    else
                    {
                        row[1] = "";
                    }
                    tb.Add(row);
                }
            }
            return tb;
        }

        #endregion

        #endregion
    }
}
