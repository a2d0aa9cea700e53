/*
 * Turns the settings held in target into CSV files under strExportFolder: account rows,
 * auto-logging, high-speed sampling, free-space, operation mode and one file per logging, event,
 * report or extended-event slot. Each table is a list of string arrays. A two-cell row is a
 * keyword and its value. A one-cell row is a bracketed section marker. Each ExportX method asks
 * its CreateX partner for the table, writes it with CtrlUtil.SaveCsvFile in code page nCodePage,
 * and on failure shows a message over owner and throws. The extended-event mode flag decides which
 * files exist: when it is on, HIGHSPEEDSAMP and the LOG/EVT/REP files are skipped and only
 * CFG_EXEVT01 is written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    #region CsvFileExport class

       /// <summary>
       /// CsvFileExport class
       /// </summary>
       public partial class CsvFileExport
       {
           #region privateメソッド


           #region CreateAccount

           /// <summary>
           /// テーブルデータを作成
           /// </summary>
           /// <returns>テーブルデータ配列</returns>
           private string[][] CreateAccount()
           {
               // Rows are collected in output order; each string array becomes one CSV line.
               List<string[]> list = new List<string[]>();
               string[] strData = null;

               // Account details come from target, so the table reflects whatever settings object
               // this exporter was given.
               AccountData accountData          = target.SystemSettingData.AccountData;
               AccountDetailData[] adDataArray  = accountData.AccountDetailDataArray;

               // The AUTH row is always written, so a file with authentication off still has
               // exactly this one line.
               strData    = new string[2];
               strData[0] = "AUTH";
               if (accountData.BAuthentication)
                   strData[1] = "YES";
               else
                   strData[1] = "NO";
               list.Add(strData);

               // With authentication off, no section markers, header or account rows are emitted
               // at all.
               if (accountData.BAuthentication)
               {
                   // A one-cell row acts as a section marker; the account table sits between
                   // ACCOUNT_START and ACCOUNT_END, with the header row from
                   // ExportAccount_TableTitle first.
                   strData = new string[1];
                   strData[0] = "[ACCOUNT_START]";
                   list.Add(strData);
                   list.Add(ExportAccount_TableTitle());

                   if (accountData.BAuthentication)
                   {
                       // Null slots are skipped, but the number column still uses the slot
                       // position, so numbering keeps gaps: slots 0 and 2 filled give rows
                       // numbered 1 and 3.
                       for (int i = 0; i < adDataArray.Length; i++)
                           if (adDataArray[i] != null)
                           {
                               List<string> strData1 = new List<string>();

                               AssertInfo ass;
                               // The first column is the 1-based slot number, not a running count
                               // of written rows.
                               strData1.Add((1 + i).ToString());
                               strData1.Add(adDataArray[i].StrUserName);
                               // Maps the authority to its CSV code; an unknown value records an
                               // AssertInfo with DataManager and writes an empty cell, so the row
                               // still has the same number of columns.
                               switch (adDataArray[i].AuthorityType)
                               {
                                   case AuthorityType.Administrator:
                                       strData1.Add("ADMIN");
                                       break;
                                   case AuthorityType.ReadWrite:
                                       strData1.Add("MAINTE");
                                       break;
                                   case AuthorityType.ReadOnly:
                                       strData1.Add("NORMAL");
                                       break;
                                   default :
                                       ass = new AssertInfo("CsvFileExport", "CreateAccount", "", "AuthorityType error.");
                                       DataManager.GetInstance().AddAssertInfo(ass);
                                       strData1.Add("");
                                       break;
                               }
                               // The four permission flags are only meaningful for the ReadWrite
                               // authority; for Administrator and ReadOnly each flag cell is left
                               // empty instead of YES/NO.
                               if (adDataArray[i].AuthorityType == AuthorityType.ReadWrite)
                               {
                                   if (adDataArray[i].BLogging)
                                       strData1.Add("YES");
                                   else
                                       strData1.Add("NO");
                               }
                               else
                                   strData1.Add("");

                               if (adDataArray[i].AuthorityType == AuthorityType.ReadWrite)
                               {
                                   if (adDataArray[i].BEvent)
                                       strData1.Add("YES");
                                   else
                                       strData1.Add("NO");
                               }
                               else
                                   strData1.Add("");

                               if (adDataArray[i].AuthorityType == AuthorityType.ReadWrite)
                               {
                                   if (adDataArray[i].BReport)
                                       strData1.Add("YES");
                                   else
                                       strData1.Add("NO");
                               }
                               else
                                   strData1.Add("");

                               if (adDataArray[i].AuthorityType == AuthorityType.ReadWrite)
                               {
                                   if (adDataArray[i].BRecipe)
                                       strData1.Add("YES");
                                   else
                                       strData1.Add("NO");
                               }
                               else
                                   strData1.Add("");

                               // The extended-event permission column exists only when the
                               // application has extended events enabled, so rows have one more
                               // cell in that case; the header from ExportAccount_TableTitle must
                               // match this column count.
                               if( AppBaseManager.GetInstance().IsExEventEnabled )
                               {
                                   if (adDataArray[i].AuthorityType == AuthorityType.ReadWrite)
                                   {
                                       if (adDataArray[i].BExEvent)
                                           strData1.Add("YES");
                                       else
                                           strData1.Add("NO");
                                   }
                                   else
                                       strData1.Add("");
                               }

                               // The per-row list is converted to an array so rows of different
                               // widths can sit in the same table.
                               list.Add(strData1.ToArray());
                           }
                   }

                   // The closing marker is written even when every account slot was null, so the
                   // section is always properly bracketed.
                   strData = new string[1];
                   strData[0] = "[ACCOUNT_END]";
                   list.Add(strData);
               }

               return list.ToArray();
           }
           #endregion

           #region　AutoLogging

           /// <summary>
           /// AutoLogging CSVの生成
           /// </summary>
           private void ExportAutoLogging()
           {
               // Builds the whole table before touching the file, so a conversion problem never
               // leaves a partly written file.
               string[][] strData = CreateAutoLogging();

               // The file name is fixed; a second export to the same folder writes to the same
               // path again.
               string strFileName = strExportFolder + @"/AUTOLOGGING.csv";


               // SaveCsvFile reports failure through the returned AppCheckResult instead of
               // throwing; the error must be checked here.
               AppCheckResult ret = CtrlUtil.SaveCsvFile(strFileName, nCodePage, strData);

               if(ret.IsError)
               {
                   // The user sees the message box first; the exception then aborts the rest of
                   // the export sequence, with the failing file name as its message.
                   ret.ShowMessageBox((IWin32Window)owner, 769, 0);
                   throw new Exception(strFileName);
               }

           }

           /// <summary>
           /// テーブルデータを作成
           /// </summary>
           /// <returns>テーブルデータ配列</returns>
           private string[][] CreateAutoLogging()
           {
               // Rows appear in a fixed order: ATLG, then, only when auto start is on,
               // STOPFILEMAX, an optional STOPFILEMAXTYPE, STOPTIMER and an optional
               // STOPTIMERTIME.
               List<string[]>  list = new List<string[]>();
               string[]        strData = null;

               AutoStartData autoLoggingData    = target.SystemSettingData.AutoStartData;

               // ATLG is the only row written when auto start is off.
               strData    = new string[2];
               strData[0] = "ATLG";
               if (autoLoggingData.BAutoStart)
                   strData[1] = "YES";
               else
                   strData[1] = "NO";
               list.Add(strData);


               if (autoLoggingData.BAutoStart)
               {
                   strData = new string[2];
                   strData[0] = "STOPFILEMAX";
                   // Inside this block BAutoStart is already true, so STOPFILEMAX always gets YES
                   // or NO here.
                   if (autoLoggingData.BAutoStart)
                   {
                       if (autoLoggingData.BLoggingStop)
                           strData[1] = "YES";
                       else
                           strData[1] = "NO";
                   }
                   else
                       strData[1] = "";
                   list.Add(strData);

                   // The mode flag is read from the global DataManager settings rather than from
                   // target, so this row depends on the currently loaded settings, not only on the
                   // object being exported.
                   if (!DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode )
                   {
                       // STOPFILEMAXTYPE is only written when stop-on-file-max is enabled; its
                       // value is ALL or ANY.
                       if (autoLoggingData.BLoggingStop)
                       {
                           strData = new string[2];
                           strData[0] = "STOPFILEMAXTYPE";
                           if (autoLoggingData.BAutoStart && autoLoggingData.BLoggingStop)
                           {
                               // An unexpected StopType records an AssertInfo and leaves the value
                               // empty, keeping the two-cell row.
                               switch (autoLoggingData.StopType)
                               {
                                   case StopType.AllStop:
                                       strData[1] = "ALL";
                                       break;
                                   case StopType.AnyStop:
                                       strData[1] = "ANY";
                                       break;
                                   default:
                                       AssertInfo ass = new AssertInfo("CsvFileExport", "CreateAutoLogging", "", "StopType error.");
                                       DataManager.GetInstance().AddAssertInfo(ass);
                                       strData[1] = "";
                                       break;
                               }
                           }
                           else
                               strData[1] = "";
                           list.Add(strData);
                       }
                   }

                   // STOPTIMER is written whenever auto start is on, regardless of the timer flag.
                   strData = new string[2];
                   strData[0] = "STOPTIMER";
                   if (autoLoggingData.BAutoStart)
                   {
                       if (autoLoggingData.BTimerStop)
                           strData[1] = "YES";
                       else
                           strData[1] = "NO";
                   }
                   else
                       strData[1] = "";
                   list.Add(strData);

                   // The timer value row appears only when timer stop is on; ITime is written as
                   // its plain integer text, e.g. 30 becomes "30".
                   if (autoLoggingData.BTimerStop)
                   {
                       strData = new string[2];
                       strData[0] = "STOPTIMERTIME";
                       if (autoLoggingData.BAutoStart && autoLoggingData.BTimerStop)
                           strData[1] = autoLoggingData.ITime.ToString();
                       else
                           strData[1] = "";
                       list.Add(strData);
                   }
               }

               return list.ToArray();
           }
           #endregion

           #region ExportHighSpeedSampSetting

           /// <summary>
           /// HighSpeedSampLogging CSVの生成
           /// </summary>
           private void ExportHighSpeedSamp()
           {
               // High-speed sampling settings are not exported in extended-event mode, so no
               // HIGHSPEEDSAMP.csv is produced then.
               if( target.SystemSettingData.OperationModeData.BExEventMode )
               {
                   return;
               }

               // The table is built only after the mode check, so nothing is created when the file
               // is skipped.
               string[][] strData = CreateHighSpeedSamp();

               string strFileName = strExportFolder + @"/HIGHSPEEDSAMP.csv";


               // Same save-and-report pattern as the other files: failure shows the message and
               // throws.
               AppCheckResult ret = CtrlUtil.SaveCsvFile(strFileName, nCodePage, strData);

               if(ret.IsError)
               {
                   ret.ShowMessageBox((IWin32Window)owner, 769, 0);
                   throw new Exception(strFileName);
               }

           }

           /// <summary>
           /// テーブルデータを作成
           /// </summary>
           /// <returns>テーブルデータ配列</returns>
           private string[][] CreateHighSpeedSamp()
           {
               // This table holds a single row; there are no section markers.
               List<string[]> list         = new List<string[]>();
               string[]       strData      = null;


               strData    = new string[2];
               strData[0] = "HSTYPE";

               // Scan type All is written as BATCH and One as SPLIT; any other value records an
               // AssertInfo and writes an empty value.
               switch (target.SystemSettingData.ScanData.ScanType)
               {
                   case ScanType.All :
                       strData[1] = "BATCH";
                       break;
                   case ScanType.One:
                       strData[1] = "SPLIT";
                       break;
                   default:
                       AssertInfo ass = new AssertInfo("CsvFileExport", "CreateHighSpeedSamp", "", "ScanType error.");
                       DataManager.GetInstance().AddAssertInfo(ass);
                       strData[1] = "";
                       break;
               }
               // The table always has exactly one row, even when the scan type was not recognized.
               list.Add(strData);

               return list.ToArray();
           }
           #endregion

           #region ExportCompactFlash

           /// <summary>
           /// Writes COMPACTFLASH.csv unconditionally; unlike the other system files it has no mode
           /// check.
           /// </summary>
           private void ExportCompactFlash()
           {
               // The free-space table is built in full before the save is attempted.
               string[][] strData = CreateCompactFlash();

               string strFileName = strExportFolder + @"/COMPACTFLASH.csv";


               // Failure is reported through the result object and handled just below, not by an
               // exception from the save call.
               AppCheckResult ret = CtrlUtil.SaveCsvFile(strFileName, nCodePage, strData);

               if(ret.IsError)
               {
                   // Showing the message before throwing ensures the user learns which save failed
                   // before the export stops.
                   ret.ShowMessageBox((IWin32Window)owner, 769, 0);
                   throw new Exception(strFileName);
               }

           }

           /// <summary>
           /// テーブルデータを作成
           /// </summary>
           /// <returns>テーブルデータ配列</returns>
           private string[][] CreateCompactFlash()
           {
               // Row order: FRCP, then, only when the free-space check is on, TYPE and one
               // matching PERCENT or SIZE row.
               List<string[]> list         = new List<string[]>();
               string[]       strData      = null;

               CompactFlashData compactFlashData    = target.SystemSettingData.CompactFlashData;

               // FRCP is always written; with it off the file has just this row.
               strData = new string[2];
               strData[0] = "FRCP";
               if (compactFlashData.BFreeSpace)
                   strData[1] = "YES";
               else
                   strData[1] = "NO";
               list.Add(strData);

               if (compactFlashData.BFreeSpace)
               {
                   strData = new string[2];
                   strData[0] = "TYPE";
                   if (compactFlashData.BFreeSpace)
                   {
                       // Percent maps to PERCENT and Size to SIZE; an unknown type records an
                       // AssertInfo and writes an empty TYPE value.
                       switch (compactFlashData.FreeSpaceType)
                       {
                           case FreeSpaceType.Percent:
                               strData[1] = "PERCENT";
                               break;
                           case FreeSpaceType.Size:
                               strData[1] = "SIZE";
                               break;
                           default:
                               AssertInfo ass = new AssertInfo("CsvFileExport", "CreateCompactFlash", "", "FreeSpaceType error.");
                               DataManager.GetInstance().AddAssertInfo(ass);
                               strData[1] = "";
                               break;
                       }
                   }
                   else
                       strData[1] = "";
                   list.Add(strData);
                   // Exactly one of the PERCENT/SIZE rows follows TYPE when the type is
                   // recognized; for an unknown type neither row is written.
                   if (compactFlashData.FreeSpaceType == FreeSpaceType.Percent)
                   {
                       strData = new string[2];
                       strData[0] = "PERCENT";
                       if (compactFlashData.BFreeSpace && compactFlashData.FreeSpaceType == FreeSpaceType.Percent)
                           strData[1] = compactFlashData.IPercent.ToString();
                       else
                           strData[1] = "";
                       list.Add(strData);
                   }

                   if (compactFlashData.FreeSpaceType == FreeSpaceType.Size)
                   {
                       strData = new string[2];
                       strData[0] = "SIZE";
                       if (compactFlashData.BFreeSpace && compactFlashData.FreeSpaceType == FreeSpaceType.Size)
                           strData[1] = compactFlashData.ISize.ToString();
                       else
                           strData[1] = "";
                       list.Add(strData);
                   }

               }


               return list.ToArray();
           }
           #endregion

           #region　ExportOperationModeSetting

           /// <summary>
           /// OperationMode CSVの生成
           /// </summary>
           private void ExportOperationMode()
           {
               // OPERATIONMODE.csv exists only when the application has extended events enabled;
               // the check is on the application, not on the mode value in target.
               if( !AppBaseManager.GetInstance().IsExEventEnabled )
               {
                   return;
               }

               // The table is created only after the availability check passes.
               string[][] strData = CreateOperationMode();

               string strFileName = strExportFolder + @"/OPERATIONMODE.csv";


               // A failed save is reported through the result object, so it is checked explicitly
               // below.
               AppCheckResult ret = CtrlUtil.SaveCsvFile(strFileName, nCodePage, strData);

               if(ret.IsError)
               {
                   // The message is shown over owner, then the exception stops the remaining
                   // exports.
                   ret.ShowMessageBox((IWin32Window)owner, 769, 0);
                   throw new Exception(strFileName);
               }

           }

           /// <summary>
           /// テーブルデータを作成
           /// </summary>
           /// <returns>テーブルデータ配列</returns>
           private string[][] CreateOperationMode()
           {
               // The operation-mode table is a single EXEVENTMODE row carrying YES or NO.
               List<string[]>  list         = new List<string[]>();
               string[]        strData      = null;

               OperationModeData operationModeData    = target.SystemSettingData.OperationModeData;

               strData = new string[2];
               strData[0] = "EXEVENTMODE";
               // The same flag chosen here is the one that switches the other export methods
               // between the normal and extended-event file sets.
               if (operationModeData.BExEventMode)
                   strData[1] = "YES";
               else
                   strData[1] = "NO";
               list.Add(strData);

               // Exactly one row is returned regardless of the flag's value.
               return list.ToArray();
           }

           #endregion

           #region ExportCfg_LOGnn

           /// <summary>
           /// LOGnn CSVの生成
           /// </summary>
           private void ExportCfg_LOGnn()
           {
               // Per-slot logging files are only written outside extended-event mode.
               if( target.SystemSettingData.OperationModeData.BExEventMode )
               {
                   return;
               }

               // Walks the first 64 slots, so LoggingSettingDataArray must hold at least 64
               // entries; empty (null) slots produce no file.
               for (int i = 0; i < 64; i++)
               {
                   if (target.LoggingSettingDataArray[i] != null)
                   {
                       string[][] strData = CreateLogSingle(i);

                       // The file number is the 1-based slot with two digits: slot index 0 gives
                       // CFG_LOG01.csv, index 63 gives CFG_LOG64.csv.
                       string strFileName = strExportFolder + String.Format(@"/CFG_LOG{0:d2}.csv", i + 1);


                       AppCheckResult ret = CtrlUtil.SaveCsvFile(strFileName, nCodePage, strData);

                       // A failure throws out of the loop, so later slots are not written while
                       // files saved earlier stay on disk.
                       if(ret.IsError)
                       {
                           ret.ShowMessageBox((IWin32Window)owner, 769, 0);
                           throw new Exception(strFileName);
                       }
                   }
               }
           }



           #endregion

           #region ExportCfg_EVTnn

           /// <summary>
           /// EVTnn CSVの生成
           /// </summary>
           private void ExportCfg_EVTnn()
           {
               // Per-slot event files are only written outside extended-event mode.
               if( target.SystemSettingData.OperationModeData.BExEventMode )
               {
                   return;
               }

               // Same 64-slot walk as the logging files; EventSettingDataArray needs at least 64
               // entries and null slots are skipped.
               for (int i = 0; i < 64; i++)
               {
                   if (target.EventSettingDataArray[i] != null)
                   {
                       string[][] strData = CreateEvtSingle(i);

                       // Index 9 becomes CFG_EVT10.csv; numbering follows the slot, so gaps remain
                       // where slots are null.
                       string strFileName = strExportFolder + String.Format(@"/CFG_EVT{0:d2}.csv", i + 1);


                       AppCheckResult ret = CtrlUtil.SaveCsvFile(strFileName, nCodePage, strData);

                       // The first failing slot stops the loop via the exception.
                       if(ret.IsError)
                       {
                           ret.ShowMessageBox((IWin32Window)owner, 769, 0);
                           throw new Exception(strFileName);
                       }
                   }
               }
           }

           #endregion

           #region ExportCfg_REPnn

           /// <summary>
           /// REPnn CSVの生成
           /// </summary>
           private void ExportCfg_REPnn()
           {
               // Per-slot report files are only written outside extended-event mode.
               if( target.SystemSettingData.OperationModeData.BExEventMode )
               {
                   return;
               }

               // Same 64-slot walk; ReportSettingDataArray must hold at least 64 entries and null
               // slots produce no file.
               for (int i = 0; i < 64; i++)
               {
                   if (target.ReportSettingDataArray[i] != null)
                   {
                       string[][] strData = CreateRepSingle(i);

                       // Slot index 0 is written as CFG_REP01.csv.
                       string strFileName = strExportFolder + String.Format(@"/CFG_REP{0:d2}.csv", i + 1);


                       AppCheckResult  ret = CtrlUtil.SaveCsvFile(strFileName, nCodePage, strData);

                       // A failed save throws, so later report slots are not written.
                       if(ret.IsError)
                       {
                           ret.ShowMessageBox((IWin32Window)owner, 769, 0);
                           throw new Exception(strFileName);
                       }
                   }
               }
           }

           #endregion

           #region ExportCfg_EXEVTnn

           /// <summary>
           /// EXEVTnn CSVの生成
           /// </summary>
           private void ExportCfg_EXEVTnn()
           {
               // This is the only per-slot export that runs in extended-event mode, and it runs
               // only in that mode.
               if( !target.SystemSettingData.OperationModeData.BExEventMode )
               {
                   return;
               }

               // Only slot 0 is examined, so at most one file, CFG_EXEVT01.csv, is written.
               for (int i = 0; i < 1; i++)
               {
                   if (target.ExEventSettingDataArray[i] != null)
                   {
                       // CreateExEvtSingle builds the table for this slot before the save.
                       string[][] strData = CreateExEvtSingle(i);

                       string strFileName = strExportFolder + String.Format(@"/CFG_EXEVT{0:d2}.csv", i + 1);


                       // Saved with the same code page as every other file of the export.
                       AppCheckResult ret = CtrlUtil.SaveCsvFile(strFileName, nCodePage, strData);

                       if(ret.IsError)
                       {
                           // The message box and exception follow the same pattern as the other
                           // exports.
                           ret.ShowMessageBox((IWin32Window)owner, 769, 0);
                           throw new Exception(strFileName);
                       }
                   }
               }
           }

           #endregion

           #region CreateLogSingle

           /// <summary>
           /// ロギング設定(ログレベルn)データテーブルを作成
           /// </summary>
           /// <param name="nIndex">ロギング設定(ログレベルn)のインデックス値</param>
           /// <returns>テーブルデータ配列</returns>
           private string[][] CreateLogSingle(int nIndex)
           {
               // The table begins with the NAME row, then appends each section in a fixed order:
               // log/file type, interval, data table, filter, trigger, then the line, CSV, binary
               // and save sections; changing the call order changes the row order in the file.
               List<string[]>  list = new List<string[]>();
               string[]        strData = null;

               // nIndex must name a non-null slot; ExportCfg_LOGnn only calls this for filled
               // slots.
               LoggingSettingData logSettingData    = target.LoggingSettingDataArray[nIndex];

               strData    = new string[2];
               strData[0] = "NAME";
               // The logging name is written as is; an empty name gives an empty value cell.
               strData[1] = logSettingData.StrLoggingName;
               list.Add(strData);

               List<string[]> strDataList = null;
               // Each section builder returns its own row list; a null result would simply
               // contribute no rows.
               strDataList = CreateLog_LogAndFile(nIndex, logSettingData);
               if (strDataList != null)
                   list.AddRange(strDataList);


               strDataList = CreateLog_Interval(nIndex, logSettingData);
               if (strDataList != null)
                   list.AddRange(strDataList);


               // The data section is wrapped in DAT_START/DAT_END markers by its builder.
               strDataList = CreateLog_Data(nIndex, logSettingData);
               if (strDataList != null)
                   list.AddRange(strDataList);

               strDataList = CreateLog_Filter(nIndex, logSettingData);
               if (strDataList != null)
                   list.AddRange(strDataList);

               // The trigger section is empty for continuous logging, so those files go straight
               // from the filter section to the line section.
               strDataList = CreateLog_Trigger(nIndex, logSettingData);
               if (strDataList != null)
                   list.AddRange(strDataList);

               strDataList = CreateLog_Line(nIndex, logSettingData);
               if (strDataList != null)
                   list.AddRange(strDataList);

               strDataList = CreateLog_Csv(nIndex, logSettingData);
               if (strDataList != null)
                   list.AddRange(strDataList);

               strDataList = CreateLog_Binary(nIndex, logSettingData);
               if (strDataList != null)
                   list.AddRange(strDataList);

               strDataList = CreateLog_Save(nIndex, logSettingData);
               if (strDataList != null)
                   list.AddRange(strDataList);

               return list.ToArray();
           }

           /// <summary>
           /// Always returns exactly two rows, TFFLGTP and TFFFILE, each falling back to an empty
           /// value with an AssertInfo when unrecognized.
           /// </summary>
           private List<string[]> CreateLog_LogAndFile(int nIndex, LoggingSettingData sd)
           {
               List<string[]> list = new List<string[]>();
               string[] strData = null;

               strData = new string[2];
               strData[0] = "TFFLGTP";
               // Always maps to CONT and Trigger to TRIGGER; the same trigger value later decides
               // whether the trigger section is written.
               if (sd.LoggingTypeData.LoggingType == LoggingType.Always)
                   strData[1] = "CONT";
               else if (sd.LoggingTypeData.LoggingType == LoggingType.Trigger)
                   strData[1] = "TRIGGER";
               else
               {
                   AssertInfo ass = new AssertInfo("CsvFileExport", "CreateLog_LogAndFile", "", "LoggingType error.");
                   DataManager.GetInstance().AddAssertInfo(ass);
                   strData[1] = "";
               }
               list.Add(strData);

               strData = new string[2];
               strData[0] = "TFFFILE";
               // BCsv is tested first, so if both CSV and binary flags are set the file type is
               // CSV; with neither set the value is empty and an AssertInfo is recorded.
               if (sd.LoggingTypeData.FileTypeData.BCsv)
                   strData[1] = "CSV";
               else if (sd.LoggingTypeData.FileTypeData.BBinary)
                   strData[1] = "BINARY";
               else
               {
                   AssertInfo ass = new AssertInfo("CsvFileExport", "CreateLog_LogAndFile", "", "BCsv error.");
                   DataManager.GetInstance().AddAssertInfo(ass);
                   strData[1] = "";
               }
               list.Add(strData);

               return list;
           }

           /// <summary>
           /// Writes SMPTYPE, then either the high-speed rows or the general-interval rows,
           /// depending on the interval type; an unrecognized type yields SMPTYPE alone.
           /// </summary>
           private List<string[]> CreateLog_Interval(int nIndex, LoggingSettingData sd)
           {
               List<string[]> list = new List<string[]>();
               string[] strData;



               LoggingIntervalData loggingIntervalData    = sd.LoggingIntervalData;
               #region
               strData = new string[2];
               strData[0] = "SMPTYPE";
               // HighSpeed is written as HIGHSPEED and Normal as GENERAL.
               if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed)
                   strData[1] = "HIGHSPEED";
               else if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal)
                   strData[1] = "GENERAL";
               else
               {
                   AssertInfo ass = new AssertInfo("CsvFileExport", "CreateLog_Interval", "", "LoggingIntervalType error.");
                   DataManager.GetInstance().AddAssertInfo(ass);
                   strData[1] = "";
               }
               list.Add(strData);

               // High-speed block order: SMPHSPDTYPE, SMPHSPDTIME only for millisecond units, then
               // SMPHSPDCONT.
               if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed)
               {
                   strData = new string[2];
                   strData[0] = "SMPHSPDTYPE";
                   if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed)
                   {
                       // Scan units map to EACHSCAN and millisecond units to TIME.
                       if(loggingIntervalData.LoggingUnitType == LoggingUnitType.Scan )
                           strData[1] = "EACHSCAN";
                       else if(loggingIntervalData.LoggingUnitType == LoggingUnitType.MilliSecond )
                           strData[1] = "TIME";
                       else
                       {
                           AssertInfo ass = new AssertInfo("CsvFileExport", "CreateLog_Interval", "", "LoggingUnitType error.");
                           DataManager.GetInstance().AddAssertInfo(ass);
                           strData[1] = "";
                       }
                   }
                   else
                       strData[1] = "";
                   list.Add(strData);

                   // For per-scan sampling no time row is written, since there is no millisecond
                   // value to give.
                   if (loggingIntervalData.LoggingUnitType == LoggingUnitType.MilliSecond)
                   {
                       strData = new string[2];
                       strData[0] = "SMPHSPDTIME";
                       if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed && loggingIntervalData.LoggingUnitType == LoggingUnitType.MilliSecond)
                           strData[1] = loggingIntervalData.IMilliSecond.ToString();
                       else
                           strData[1] = "";
                       list.Add(strData);
                   }

                   // SMPHSPDCONT is always written in the high-speed block and carries the
                   // continuous flag as YES/NO.
                   strData = new string[2];
                   strData[0] = "SMPHSPDCONT";
                   if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed)
                   {
                       if (loggingIntervalData.BContinuous)
                           strData[1] = "YES";
                       else
                           strData[1] = "NO";
                   }
                   else
                       strData[1] = "";
                   list.Add(strData);
               }

               // General block order: SMPGNRLTYPE, then SMPGNRLTIME for time-based sampling, or
               // SMPGNRLONHRTIME and SMPGNRLONHRUNIT for interval-based sampling.
               if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal)
               {
                   strData     = new string[2];
                   strData[0]  = "SMPGNRLTYPE";
                   if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal)
                   {
                       // Second units map to TIME and Interval units to ONHR.
                       if (loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Second)
                           strData[1] = "TIME";
                       else if (loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval)
                           strData[1] = "ONHR";
                       else
                       {
                           AssertInfo ass = new AssertInfo("CsvFileExport", "CreateLog_Interval", "", "LoggingGeneralUnitType error.");
                           DataManager.GetInstance().AddAssertInfo(ass);
                           strData[1] = "";
                       }
                   }
                   else
                       strData[1] = "";
                   list.Add(strData);

                   if (loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Second)
                   {
                       strData = new string[2];
                       strData[0] = "SMPGNRLTIME";
                       if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal && loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Second)
                       {
                           // ISecond is scaled by 1000: values under 1000 are written as a tenth,
                           // so 500 gives "0.5" and 100 gives "0.1"; values of 1000 or more are
                           // written in whole units with integer division, so 2000 gives "2" and
                           // 1500 gives "1".
                           if (loggingIntervalData.ISecond < 1000)
                               strData[1] = "0." + (loggingIntervalData.ISecond / 100).ToString();
                           else
                               strData[1] = (loggingIntervalData.ISecond / 1000).ToString();
                       }
                       else
                           strData[1] = "";
                       list.Add(strData);
                   }

                   if (loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval)
                   {
                       // The interval count is written as its integer text, followed by the unit
                       // row.
                       strData = new string[2];
                       strData[0] = "SMPGNRLONHRTIME";
                       if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal && loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval)
                           strData[1] = loggingIntervalData.IIntervalTime.ToString();
                       else
                           strData[1] = "";
                       list.Add(strData);

                       strData = new string[2];
                       strData[0] = "SMPGNRLONHRUNIT";
                       if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal && loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval)
                       {
                           // Hour, Minute and Second units map to HOUR, MIN and SEC; anything else
                           // records an AssertInfo and leaves the unit empty.
                           if (loggingIntervalData.IntervalTimeUnitType == TimeUnitType.Hour)
                               strData[1] = "HOUR";
                           else if (loggingIntervalData.IntervalTimeUnitType == TimeUnitType.Minute)
                               strData[1] = "MIN";
                           else if (loggingIntervalData.IntervalTimeUnitType == TimeUnitType.Second)
                               strData[1] = "SEC";
                           else
                           {
                               AssertInfo ass = new AssertInfo("CsvFileExport", "CreateLog_Interval", "", "IntervalTimeUnitType error.");
                               DataManager.GetInstance().AddAssertInfo(ass);
                               strData[1] = "";
                           }
                       }
                       else
                           strData[1] = "";
                       list.Add(strData);
                   }
               }
               #endregion

               return list;
           }

           /// <summary>
           /// The device table is always written, between DAT_START and DAT_END markers, even for
           /// an empty device list.
           /// </summary>
           private List<string[]> CreateLog_Data(int nIndex, LoggingSettingData sd)
           {
               List<string[]> list = new List<string[]>();
               string[] strData = null;

               strData = new string[1];
               strData[0] = "[DAT_START]";
               list.Add(strData);

               // ExportCfg_DataTable receives the file type settings too, since the logging file
               // format (CSV or binary) is passed along with the devices.
               list.AddRange(ExportCfg_DataTable(SettingType.Logging, nIndex, sd.DeviceDataArray, sd.LoggingTypeData.FileTypeData));

               strData = new string[1];
               strData[0] = "[DAT_END]";
               list.Add(strData);

               return list;
           }

           /// <summary>
           /// Writes PRD; only when filtering is on, follows it with PRDTYPE, PRDCOMB and the
           /// period-condition table.
           /// </summary>
           private List<string[]> CreateLog_Filter(int nIndex, LoggingSettingData sd)
           {
               List<string[]> list = new List<string[]>();
               string[] strData = null;

               #region
               LoggingFilterData loggingFilterData    = sd.LoggingFilterData;
               strData    = new string[2];
               strData[0] = "PRD";
               // PRD is always present, so a file with filtering off has just this row for the
               // section.
               if (loggingFilterData.BFilter)
                   strData[1] = "YES";
               else
                   strData[1] = "NO";
               list.Add(strData);

               if (loggingFilterData.BFilter)
               {
                   strData = new string[2];
                   strData[0] = "PRDTYPE";
                   if (loggingFilterData.BFilter)
                   {
                       // Exe maps to CARRYOUT and NotExe to NOTCARRYOUT.
                       if (loggingFilterData.ExeType == ExeType.Exe)
                           strData[1] = "CARRYOUT";
                       else if (loggingFilterData.ExeType == ExeType.NotExe)
                           strData[1] = "NOTCARRYOUT";
                       else
                       {
                           AssertInfo ass = new AssertInfo("CsvFileExport", "CreateLog_Filter", "", "ExeType error.");
                           DataManager.GetInstance().AddAssertInfo(ass);
                           strData[1] = "";
                       }
                   }
                   else
                       strData[1] = "";
                   list.Add(strData);

                   strData = new string[2];
                   strData[0] = "PRDCOMB";
                   if (loggingFilterData.BFilter)
                   {
                       // And and Or map to AND and OR, telling how the period conditions combine.
                       if (loggingFilterData.FilterCombinationType == FilterCombinationType.And)
                           strData[1] = "AND";
                       else if (loggingFilterData.FilterCombinationType == FilterCombinationType.Or)
                           strData[1] = "OR";
                       else
                       {
                           AssertInfo ass = new AssertInfo("CsvFileExport", "CreateLog_Filter", "", "FilterCombinationType error.");
                           DataManager.GetInstance().AddAssertInfo(ass);
                           strData[1] = "";
                       }
                   }
                   else
                       strData[1] = "";
                   list.Add(strData);

                   // The period conditions sit between PRDCOND_START and PRDCOND_END, with the
                   // header row from ExportCfg_PeriodTableTitle first.
                   strData     = new string[1];
                   strData[0]  = "[PRDCOND_START]";
                   list.Add(strData);
                   list.Add(ExportCfg_PeriodTableTitle());
                   if( sd.LoggingFilterData.BFilter )
                   {
                       // The period rows come from the whole setting object, not only the filter
                       // data, and are written by ExportCfg_LoggingPeriodTable.
                       list.AddRange(ExportCfg_LoggingPeriodTable(nIndex,sd));
                   }

                   strData     = new string[1];
                   strData[0]  = "[PRDCOND_END]";
                   list.Add(strData);
               }
               #endregion

               return list;
           }

           /// <summary>
           /// The trigger section exists only for trigger logging; continuous logging returns an
           /// empty list.
           /// </summary>
           private List<string[]> CreateLog_Trigger(int nIndex, LoggingSettingData sd)
           {
               List<string[]> list = new List<string[]>();
               string[] strData = null;

               if (sd.LoggingTypeData.LoggingType == LoggingType.Trigger)
               {
                   // The trigger settings rows come before the condition table; the condition rows
                   // follow between TRGCOND_START and TRGCOND_END, with the header from
                   // ExportCfg_TrigCondTableTitle first.
                   list.AddRange(ExportCfg_LoggingTriggerTable(nIndex,sd.LoggingTriggerData));

                   strData     = new string[1];
                   strData[0]  = "[TRGCOND_START]";
                   list.Add(strData);
                   list.Add(ExportCfg_TrigCondTableTitle());
                   if( sd.LoggingTypeData.LoggingType == LoggingType.Trigger )
                   {
                       list.AddRange(ExportCfg_LoggingTrigCondTable(nIndex,sd.LoggingTriggerData));
                   }
                   // The closing marker is always written once the section has started, even if no
                   // condition rows were produced.
                   strData     = new string[1];
                   strData[0]  = "[TRGCOND_END]";
                   list.Add(strData);
               }

               return list;
           }

           #endregion

           #endregion
       }
       #endregion
   }
