/*
 * Builds the rows written for one logging or event setting into a settings export, as lists of
 * string arrays: a two-element array holds a key and its value, and a one-element array is a
 * section marker. CreateLog_Line, CreateLog_Csv, CreateLog_Binary and CreateLog_Save each turn one
 * part of a LoggingSettingData into rows. CreateLog_Save also appends the rows from
 * Create_SaveFile and CreateLog_Transfer, and the rows from the ExportCfg_ table helpers, in a
 * fixed order. CreateEvtSingle reads one entry of target.EventSettingDataArray and concatenates
 * the rows from the CreateEvt_ helpers. An enum value that no branch expects is recorded as an
 * AssertInfo through DataManager, and its row is still written with an empty value.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// CSVファイルエクスポートクラス
    /// </summary>
    public partial class CsvFileExport
    {
        /// <summary>
        ///     Log設定の保存します。
        /// </summary>
        /// <param name="nIndex">Log番号</param>
        /// <param name="sd">Log設定</param>
        private List<string[]> CreateLog_Line(int nIndex, LoggingSettingData sd)
        {
            // 作成データー一時保存リスト（戻り値）
            List<string[]> list = new List<string[]>();


            // Each row is a string array with the key in element 0 and the value in element 1. The
            // list keeps the array references it is given, which is why every row below gets its
            // own new array.
            string[] strData = null;

            // ltypedata is dereferenced on every call, so sd.LoggingTypeData must not be null.
            // llinedata is read only inside the trigger branch.
            LoggingTypeData ltypedata = sd.LoggingTypeData;
            LoggingLineData llinedata = sd.LoggingLineData;

            // ロギングタイプがライントリガーの場合のみ必要
            if (ltypedata.LoggingType == LoggingType.Trigger)
            {
                // A fresh array is needed here and before each later row. Refilling the array
                // already added would overwrite that row in the list, because the list holds the
                // reference and not a copy.
                strData = new String[2];
                strData[0] = "LLNTYPE";
                if (ltypedata.LoggingType == LoggingType.Trigger)
                {
                    // BAfterCancel alone decides which of the two literal LLNTYPE values is
                    // written.
                    if (llinedata.BAfterCancel)
                        // トリガー取消後
                        strData[1] = "RIBERISEFLAF";
                    else
                        // トリガー後
                        strData[1] = "RIBERIAF";
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);

                strData = new String[2];
                strData[0] = "LLNBEFOR";
                if (ltypedata.LoggingType == LoggingType.Trigger)
                {
                    // The before, after and total counts are written in that order as the ToString
                    // text of IBeforeTrigger, IAfterTirgger and IBufferSize.
                    strData[1] = llinedata.IBeforeTrigger.ToString();
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);

                strData = new String[2];
                strData[0] = "LLNAFTER";
                if (ltypedata.LoggingType == LoggingType.Trigger)
                {
                    strData[1] = llinedata.IAfterTirgger.ToString();
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);

                strData = new String[2];
                strData[0] = "LLNTOTAL";
                if (ltypedata.LoggingType == LoggingType.Trigger)
                {
                    strData[1] = llinedata.IBufferSize.ToString();
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);
            }

            // When the logging type is not Trigger, the list comes back empty and the caller's
            // append adds no line-trigger rows.
            return list;
        }

        /// <summary>
        /// Writes the CSV output rows only when FileTypeData.BCsv is set; otherwise the list is
        /// empty. The date, trigger and header rows nest by their flags. For example, with BCsv
        /// true, BDateOutput true, BDateFormat false, a non-trigger type and headers disabled for
        /// the application, the rows are CSVDATE YES, CSVDATESPFRMT NO and CSVINDX with YES or NO.
        /// </summary>
        private List<string[]> CreateLog_Csv(int nIndex, LoggingSettingData sd)
        {
            // 作成データー一時保存リスト（戻り値）
            List<string[]> list = new List<string[]>();
            
            
            string[] strData = null;

            LoggingTypeData ltypedata = sd.LoggingTypeData;
            LoggingCsvData lcsvdata = sd.LoggingCsvData;

            // CSV形式場合のみ必要
            if (ltypedata.FileTypeData.BCsv == true)
            {
                // CSVDATE is always the first CSV row, with YES or NO from BDateOutput.
                strData = new String[2];
                strData[0] = "CSVDATE";
                
                if (ltypedata.FileTypeData.BCsv)
                {
                    if (lcsvdata.BDateOutput)
                    {
                        strData[1] = "YES";
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);

                // The date-format flag row appears only when date output is on. When date output
                // is off, none of the three date-format rows are written.
                if (lcsvdata.BDateOutput)
                {
                    strData = new String[2];
                    strData[0] = "CSVDATESPFRMT";
                    
                    if (ltypedata.FileTypeData.BCsv && lcsvdata.BDateOutput)
                    {
                        if (lcsvdata.BDateFormat)
                        {
                            strData[1] = "YES";
                        }
                        else
                        {
                            strData[1] = "NO";
                        }
                    }
                    else
                    {
                        strData[1] = "";
                    }
                    list.Add(strData);

                    // When a custom date format is chosen, the title text and the format string
                    // follow the flag row, copied from StrDateTitle and StrDateFormat.
                    if (lcsvdata.BDateFormat)
                    {
                        strData = new String[2];
                        strData[0] = "CSVDATEDATSTR";
                        if (ltypedata.FileTypeData.BCsv && lcsvdata.BDateOutput && lcsvdata.BDateFormat)
                        {
                            strData[1] = lcsvdata.StrDateTitle;
                        }
                        else
                        {
                            strData[1] = "";
                        }
                        
                        list.Add(strData);

                        strData = new String[2];
                        strData[0] = "CSVDATEFRMT";
                        if (ltypedata.FileTypeData.BCsv && lcsvdata.BDateOutput && lcsvdata.BDateFormat)
                        {
                            strData[1] = lcsvdata.StrDateFormat;
                        }
                        else
                        {
                            strData[1] = "";
                        }
                        
                        list.Add(strData);
                    }
                }

                // ロギングタイプがライントリガーの時のみ必要
                if (ltypedata.LoggingType == LoggingType.Trigger)
                {
                    // Trigger rows exist only for the Trigger logging type. CSVTRIG carries
                    // BTriggerOutput as YES or NO.
                    strData = new String[2];
                    strData[0] = "CSVTRIG";
                    if (ltypedata.LoggingType == LoggingType.Trigger && ltypedata.FileTypeData.BCsv)
                    {
                        if (lcsvdata.BTriggerOutput)
                        {
                            strData[1] = "YES";
                        }
                        else
                        {
                            strData[1] = "NO";
                        }
                    }
                    else
                    {
                        strData[1] = "";
                    }
                    list.Add(strData);

                    // With trigger output on, three text rows follow in a fixed order: the title,
                    // the text for occurrence (CSVTRIGRISE) and the text for cancel (CSVTRIGFALL).
                    if (lcsvdata.BTriggerOutput)
                    {
                        strData = new String[2];
                        strData[0] = "CSVTRIGDATSTR";
                        if (ltypedata.LoggingType == LoggingType.Trigger && ltypedata.FileTypeData.BCsv &&
                            lcsvdata.BTriggerOutput)
                        {
                            strData[1] = lcsvdata.StrTriggerTitle;
                        }
                        else
                        {
                            strData[1] = "";
                        }
                        
                        list.Add(strData);

                        strData = new String[2];
                        strData[0] = "CSVTRIGRISE";
                        if (ltypedata.LoggingType == LoggingType.Trigger && ltypedata.FileTypeData.BCsv &&
                            lcsvdata.BTriggerOutput)
                        {
                            strData[1] = lcsvdata.StrTriggerOccurrence;
                        }
                        else
                        {
                            strData[1] = "";
                        }
                        
                        list.Add(strData);

                        strData = new String[2];
                        strData[0] = "CSVTRIGFALL";
                        if (ltypedata.LoggingType == LoggingType.Trigger && ltypedata.FileTypeData.BCsv &&
                            lcsvdata.BTriggerOutput)
                        {
                            strData[1] = lcsvdata.StrTriggerCancel;
                        }
                        else
                        {
                            strData[1] = "";
                        }
                        
                        list.Add(strData);
                    }
                }

                // CSVINDX is written whenever CSV output is on, whatever the date and trigger
                // flags are.
                strData = new String[2];
                strData[0] = "CSVINDX";
                if (ltypedata.FileTypeData.BCsv)
                {
                    if (lcsvdata.BIndexOutput)
                    {
                        strData[1] = "YES";
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);
                
                // CSVヘッダーが有効なら必要
                if (AppBaseManager.GetInstance().IsCsvHeaderEnabled)
                {
                    // This block depends on AppBaseManager's application-wide IsCsvHeaderEnabled,
                    // not on this setting. When that flag is off, no CSVHEADER row is written even
                    // if BCsvHeader is true.
                    strData = new String[2];
                    strData[0] = "CSVHEADER";
                    if (lcsvdata.CsvHeaderData.BCsvHeader)
                    {
                        strData[1] = "YES";
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                    list.Add(strData);
    
                    if (lcsvdata.CsvHeaderData.BCsvHeader)
                    {
                        // The two header texts are written only when BCsvHeader is true, always as
                        // the pair TEXT1 then TEXT2.
                        strData = new String[2];
                        strData[0] = "CSVHEADERTEXT1";
                        strData[1] = lcsvdata.CsvHeaderData.StrHeader1;
                        list.Add(strData);
    
                        strData = new String[2];
                        strData[0] = "CSVHEADERTEXT2";
                        strData[1] = lcsvdata.CsvHeaderData.StrHeader2;
                        list.Add(strData);
                    }
                }
            }

            // The list is empty when BCsv is false.
            return list;
        }

        /// <summary>
        /// Writes the binary output rows only when FileTypeData.BBinary is set: BINDATE,
        /// BINDATETYPE when date output is on, BININDX, and BINTRIG for the Trigger type. Unlike
        /// the CSV rows, there are no title or text rows for triggers here.
        /// </summary>
        private List<string[]> CreateLog_Binary(int nIndex, LoggingSettingData sd)
        {
            // 作成データー一時保存リスト（戻り値）
            List<string[]> list = new List<string[]>();

            string[] strData = null;

            LoggingTypeData ltypedata = sd.LoggingTypeData;
            LoggingBinaryData lbindata = sd.LoggingBinaryData;

            // バイナリ形式場合のみ必要
            if (ltypedata.FileTypeData.BBinary)
            {
                strData = new String[2];
                strData[0] = "BINDATE";
                if (ltypedata.FileTypeData.BBinary)
                {
                    if (lbindata.BDateOutput)
                    {
                        strData[1] = "YES";
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);

                // The time-unit row is written only when date output is on. It follows BINDATE so
                // that the flag comes before its detail.
                if (lbindata.BDateOutput)
                {
                    strData = new String[2];
                    strData[0] = "BINDATETYPE";
                    
                    if (ltypedata.FileTypeData.BBinary && lbindata.BDateOutput)
                    {
                        // Second maps to SEC and NanoSecond maps to NANOSEC.
                        if (lbindata.UnitType == UnitType.Second)
                        {
                            strData[1] = "SEC";
                        }
                        else if (lbindata.UnitType == UnitType.NanoSecond)
                        {
                            strData[1] = "NANOSEC";
                        }
                        else
                        {
                            // Any other UnitType is recorded as an AssertInfo on the DataManager
                            // singleton. The BINDATETYPE row is still added, with an empty value,
                            // so the key order stays the same.
                            AssertInfo asinfo = new AssertInfo("CsvFileExport", "CreateLog_Binary", "", "UnitType error.");
                            DataManager.GetInstance().AddAssertInfo(asinfo);
                            strData[1] = "";
                        }
                    }
                    else
                    {
                        strData[1] = "";
                    }
                    list.Add(strData);
                }

                // BININDX is written whenever binary output is on, after the date rows.
                strData = new String[2];
                strData[0] = "BININDX";
                if (ltypedata.FileTypeData.BBinary)
                {
                    if (lbindata.BIndexOutput)
                    {
                        strData[1] = "YES";
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);

                // ロギングタイプがライントリガーの場合のみ必要
                if (ltypedata.LoggingType == LoggingType.Trigger)
                {
                    // BINTRIG appears only for the Trigger logging type and carries BTriggerOutput
                    // as YES or NO.
                    strData = new String[2];
                    strData[0] = "BINTRIG";
                    if (ltypedata.LoggingType == LoggingType.Trigger && ltypedata.FileTypeData.BBinary)
                    {
                        if (lbindata.BTriggerOutput)
                        {
                            strData[1] = "YES";
                        }
                        else
                        {
                            strData[1] = "NO";
                        }
                    }
                    else
                    {
                        strData[1] = "";
                    }
                    list.Add(strData); 
                }

                
            }

            // The list is empty when BBinary is false.
            return list;
        }

        /// <summary>
        /// Writes the save rows in a fixed order. First come the destination and the switching
        /// type. Then come the per-type YES/NO flags when more than one type is on, and the
        /// record-count and file-size limits. Next come the condition tables, the save file name
        /// rows, the file count and the overflow action, and last the transfer rows. Unlike the CSV
        /// and binary helpers, this method always returns at least the SAVDEST, SAVSWICTMNTYPE,
        /// SAVFNUM and SAVFNUMTYPE rows.
        /// </summary>
        private List<string[]> CreateLog_Save(int nIndex, LoggingSettingData sd)
        {
            // 作成データー一時保存リスト（戻り値）
            List<string[]> list = new List<string[]>();
            
            
            string[] strData = null;

            LoggingSaveData lsavedata = sd.LoggingSaveData;

            // SAVDEST is always the first save row and copies StrFileName as it is.
            strData = new String[2];
            strData[0] = "SAVDEST";
            strData[1] = lsavedata.StrFileName;
            list.Add(strData);
            
            strData = new String[2];
            strData[0] = "SAVSWICTMNTYPE";
            
            // nCount is the number of file-switching conditions that are on. The trigger condition
            // counts only when the logging type is Trigger, so a trigger flag left on under
            // another type is ignored.
            int nCount = 0;
            if (lsavedata.BFileChangeLine)
            {
                nCount++;
            }
            if (lsavedata.BFileChangeFileSize)
            {
                nCount++;
            }
            if (lsavedata.BFileChangeCondition)
            {
                nCount++;
            }
            // ロギングタイプがライントリガーの場合は必要
            if (sd.LoggingTypeData.LoggingType == LoggingType.Trigger && lsavedata.BFileChangeTriggerLogging)
            {
                // The trigger condition needs both the Trigger logging type and
                // BFileChangeTriggerLogging, which is the same test used in the single-type chain
                // below.
                nCount++;
            }
            
            // For example, BFileChangeLine and BFileChangeFileSize both true gives nCount 2 and
            // "MULTI". Only BFileChangeCondition true gives 1, and the chain below picks
            // "CONDITION".
            if (nCount > 1)
            {
                strData[1] = "MULTI"; 
            }
            else if (lsavedata.BFileChangeLine)
            {
                strData[1] = "RECORD"; 
            }
            else if (lsavedata.BFileChangeFileSize)
            {
                strData[1] = "FILESIZE";
            }
            else if (lsavedata.BFileChangeCondition)
            {
                strData[1] = "CONDITION";
            }
            // ロギングタイプがライントリガーの場合は必要
            else if (sd.LoggingTypeData.LoggingType == LoggingType.Trigger && lsavedata.BFileChangeTriggerLogging)
            {
                strData[1] = "TRIGGER";
            }
            else
            {
                // nCount 0 lands here, including the case of only the trigger flag set under a
                // non-Trigger type. The case is recorded as an AssertInfo and SAVSWICTMNTYPE is
                // written with an empty value.
                AssertInfo asinfo = new AssertInfo("CsvFileExport", "CreateLog_Save", "", "FileChangeType error.");
                DataManager.GetInstance().AddAssertInfo(asinfo);
                strData[1] = "";
            }
            
            list.Add(strData);

            // スイッチング種別が複数選択の項目が必要
            if (nCount > 1)
            {
                // With several switching types, each one gets its own YES/NO row in the order
                // record, file size, condition and then trigger. This lets a reader rebuild the
                // set that "MULTI" stands for.
                strData = new String[2];
                strData[0] = "SAVSWICTMNTYPEREC";
                
                if (lsavedata.BFileChangeLine)
                {
                    strData[1] = "YES";
                }
                else
                {
                    strData[1] = "NO";
                }
                
                list.Add(strData); 

                strData = new String[2];
                strData[0] = "SAVSWICTMNTYPEFILE";
                if (lsavedata.BFileChangeFileSize)
                {
                    strData[1] = "YES";
                }
                else
                {
                    strData[1] = "NO";
                }
                list.Add(strData);

                strData = new String[2];
                strData[0] = "SAVSWICTMNTYPECOND";
                if (lsavedata.BFileChangeCondition)
                {
                    strData[1] = "YES";
                }
                else
                {
                    strData[1] = "NO";
                }
                list.Add(strData);

                // ロギングタイプがライントリガーの場合のみ必要
                if (sd.LoggingTypeData.LoggingType == LoggingType.Trigger)
                {
                    // The trigger flag row is written only for the Trigger type, matching the way
                    // nCount counted it.
                    strData = new String[2];
                    strData[0] = "SAVSWICTMNTYPETRIG";
                    if (lsavedata.BFileChangeTriggerLogging)
                    {
                        strData[1] = "YES";
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                    list.Add(strData);
                }
            }

            // レコード数で保存ファイルを生成するが有効なら必要
            if (lsavedata.BFileChangeLine)
            {
                // The record-count limit row is written whenever BFileChangeLine is on, whether
                // the type is single or MULTI. Its value is ILineSize as text.
                strData = new String[2];
                strData[0] = "SAVSWICTMNRECNUM";

                if (lsavedata.BFileChangeLine)
                {
                    strData[1] = lsavedata.ILineSize.ToString();
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);    
            }
            
            // ファイルサイズで保存ファイルを制御するが有効なら必要
            if (lsavedata.BFileChangeFileSize)
            {
                // The file-size limit row is written whenever BFileChangeFileSize is on, with
                // IFileSize as text.
                strData = new String[2];
                strData[0] = "SAVSWICTMNFILESIZE";
                if (lsavedata.BFileChangeFileSize)
                {
                    strData[1] = lsavedata.IFileSize.ToString();
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData); 
            }
            
            // その他デバイス条件で保存ファイルを制御するが有効なら必要
            if (lsavedata.BFileChangeCondition)
            {
                // The condition block order is fixed: the save table rows, then the start marker,
                // the title row, the condition rows and the end marker. The ExportCfg_ helpers
                // receive the same nIndex and LoggingSaveData.
                list.AddRange(this.ExportCfg_LoggingSaveTable(nIndex, sd.LoggingSaveData));
                
                // One-element arrays mark the start and end of the condition section rather than
                // holding a key and value.
                strData = new String[1];
                strData[0] = "[SAVSWICTMNCOND_START]";
                list.Add(strData); 
                
                // ExportCfg_TrigCondTableTitle returns a single row that is added as one entry,
                // unlike the AddRange calls around it.
                list.Add(this.ExportCfg_TrigCondTableTitle());
                
                if (lsavedata.BFileChangeCondition)
                {
                    list.AddRange(this.ExportCfg_LoggingSaveCondTable(nIndex,sd.LoggingSaveData));                
                }
                
                strData = new String[1];
                strData[0] = "[SAVSWICTMNCOND_END]";
                list.Add(strData); 
            }

            // ログデータ保存先ファイル名
            list.AddRange(this.Create_SaveFile(nIndex, sd.LoggingSaveData.SaveFileNameData, SettingType.Logging));

            // SAVFNUM writes IFileCount as text, unconditionally.
            strData = new String[2];
            strData[0] = "SAVFNUM";
            strData[1] = lsavedata.IFileCount.ToString();
            list.Add(strData);
            
            strData = new String[2];
            strData[0] = "SAVFNUMTYPE";

            // Overwrite maps to OVERWRITE and Stop maps to STOP. Any other FileExcessType is
            // recorded as an AssertInfo, and the row is written with an empty value.
            if (lsavedata.FileExcessType == FileExcessType.Overwrite)
            {
                strData[1] = "OVERWRITE";
            }
            else if (lsavedata.FileExcessType == FileExcessType.Stop)
            {
                strData[1] = "STOP";
            }
            else
            {
                AssertInfo asinfo = new AssertInfo("CsvFileExport", "CreateLog_Save", "", "FileExcessType error.");
                DataManager.GetInstance().AddAssertInfo(asinfo);
                strData[1] = "";
            }
            list.Add(strData);
            
            // 転送先が変更になる可能性があるのでログデータファイルの後に配置
            list.AddRange(this.CreateLog_Transfer(nIndex, sd.LoggingTransferData, SettingType.Logging));

            // The rows from CreateLog_Transfer are the last ones in the returned list.
            return list;
        }

        /// <summary>
        /// 保存ファイル設定（ログ・イベント）を作成します。
        /// </summary>
        /// <param name="nIndex">インデックス</param>
        /// <param name="fn">SaveFileNameData</param>
        /// <param name="type">SettingType</param>
        /// <returns></returns>
        private List<string[]> Create_SaveFile(int nIndex, SaveFileNameData fn, SettingType type)
        {
            // 作成データー一時保存リスト（戻り値）
            List<string[]> list = new List<string[]>();
            
            
            // Writes the save file name rows. SAVNAMETYPE comes first. Simple adds three YES/NO
            // rows for name, date and time, and Detail adds the format string and two
            // attached-data rows. A time-type row follows for the Logging, Event and Report
            // setting types.
            string[] strData = null;

            strData = new String[2];
            strData[0] = "SAVNAMETYPE";
            if (fn.SaveFileNameType == SaveFileNameType.Simple)
            {
                strData[1] = "SIMPLE";
            }
            else if (fn.SaveFileNameType == SaveFileNameType.Detail)
            {
                strData[1] = "DETAILED";
            }
            list.Add(strData);

            // The Simple rows are always the trio NAME, DATE, TIME, each taken from its own BAdd
            // flag.
            if (fn.SaveFileNameType == SaveFileNameType.Simple)
            {
                strData = new String[2];
                strData[0] = "SAVNAMESIMPNAME";
                if (fn.SaveFileNameType == SaveFileNameType.Simple)
                {
                    if (fn.BAddName == true)
                    {
                        strData[1] = "YES";
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                }
                else
                {
                    strData[1] = "";
                }
                
                list.Add(strData);

                strData = new String[2];
                strData[0] = "SAVNAMESIMPDATE";
                if (fn.SaveFileNameType == SaveFileNameType.Simple)
                {
                    if (fn.BAddDate == true)
                    {
                        strData[1] = "YES";
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                }
                else
                {
                    strData[1] = "";
                }    
                
                list.Add(strData);

                strData = new String[2];
                strData[0] = "SAVNAMESIMPTIME";
                if (fn.SaveFileNameType == SaveFileNameType.Simple)
                {
                    if (fn.BAddTime == true)
                    {
                        strData[1] = "YES";
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);
            }

            // Detail reads SaveFileNameDetailDataArray[0] and [1], so that collection must hold at
            // least two entries or the indexing fails.
            if (fn.SaveFileNameType == SaveFileNameType.Detail)
            {
                strData = new String[2];
                strData[0] = "SAVNAMEDETLFRMT";
                if (fn.SaveFileNameType == SaveFileNameType.Detail)
                {
                    strData[1] = fn.StrSaveFileNameFormat;
                }
                else
                {
                    strData[1] = "";
                }
                
                list.Add(strData);

                strData = new String[2];
                strData[0] = "SAVNAMEDETLDATA1";
                if (fn.SaveFileNameType == SaveFileNameType.Detail)
                {
                    // An attached item is written as the text DataManager.GetDeviceDataNoText
                    // returns for the setting type, this nIndex and the item's IDeviceDataIndex.
                    // An item that is not attached is written as "NO".
                    if (fn.SaveFileNameDetailDataArray[0].BAttached == true)
                    {
                        strData[1] = DataManager.GetDeviceDataNoText(type, nIndex,
                        fn.SaveFileNameDetailDataArray[0].IDeviceDataIndex);
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                }
                else
                {
                    strData[1] = "";
                }
                
                list.Add(strData);

                strData = new String[2];
                strData[0] = "SAVNAMEDETLDATA2";
                if (fn.SaveFileNameType == SaveFileNameType.Detail)
                {
                    if (fn.SaveFileNameDetailDataArray[1].BAttached == true)
                    {
                        strData[1] = DataManager.GetDeviceDataNoText(type, nIndex,
                        fn.SaveFileNameDetailDataArray[1].IDeviceDataIndex);
                    }
                    else
                    {
                        strData[1] = "NO";
                    }
                }
                else
                {
                    strData[1] = "";
                }
                
                list.Add(strData);
            }
            
            // 自動作成を行わない設定以外の場合は必要
            if ((type == SettingType.Logging) || (type == SettingType.Event) || (type == SettingType.Report))
            {
                // The time-type row depends both on the setting type and on
                // DataManager.GetSaveFileNameDateTypeEnabled(fn). When either check fails, no
                // SAVNAMETIMETYPE row is written.
                if (DataManager.GetSaveFileNameDateTypeEnabled(fn))
                {
                    strData = new String[2];
                    strData[0] = "SAVNAMETIMETYPE";
                    // FileCreate maps to FILECREATE. Every other SaveFileNameDateType value is
                    // written as CONDITION, with no assert.
                    if (fn.SaveFileNameDateType == SaveFileNameDateType.FileCreate)
                    {
                        strData[1] = "FILECREATE";
                    }
                    else
                    {
                        strData[1] = "CONDITION";
                    }
                    
                    list.Add(strData); 
                }
            }

            return list;
        }

        /// <summary>
        ///     取り込みファイル転送機能を保存します。
        /// </summary>
        /// <param name="nIndex">Log番号</param>
        /// <param name="tra">転送機能設定</param>
        /// <param name="type">SettingType</param>
        private List<string[]> CreateLog_Transfer(int nIndex, LoggingTransferData tra, SettingType type)
        {
            // Writes the FTP rows and then the mail rows. Each section starts with a YES/NO flag
            // row that is always written, and its detail rows follow only when that flag is on.
            // Unlike the other save helpers, this list is never empty: SAVFTPT and SAVMAIL are
            // always present.
            List<string[]> list = new List<string[]>();

            string[] strData = null;

            // Ftp転送ON
            strData = new String[2];
            strData[0] = "SAVFTPT";
            if (tra.BFtpTransfer)
            {
                strData[1] = "YES";
            }
            else
            {
                strData[1] = "NO";
            }
            list.Add(strData);
            
            // 転送条件1~3が必要
            if (tra.BFtpTransfer)
            {
                strData = new String[2];
                strData[0] = "SAVFTPT1";
                if (tra.BFtpTransfer)
                {
                    // A stored index of -1 means no entry was chosen and is written as "NO". Any
                    // other index is written one-based, so 0 becomes "1" and 4 becomes "5".
                    if (tra.IFtpDataIndex1 == -1)
                    {
                        strData[1] = "NO";
                    }
                    else
                    {
                        strData[1] = (tra.IFtpDataIndex1 + 1).ToString();
                    }
                }
                else
                {
                    strData[1] = "";
                }          
                list.Add(strData);

                strData = new String[2];
                strData[0] = "SAVFTPT2";
                if (tra.BFtpTransfer)
                {
                    // The second FTP condition follows the same rule: -1 becomes "NO", and
                    // otherwise the index plus one.
                    if (tra.IFtpDataIndex2 == -1)
                    {
                        strData[1] = "NO";
                    }
                    else
                    {
                        strData[1] = (tra.IFtpDataIndex2 + 1).ToString();
                    }
                }
                else
                {
                    strData[1] = "";
                }         
                list.Add(strData);
                
                strData = new String[2];
                strData[0] = "SAVFTPT3";
                if (tra.BFtpTransfer)
                {
                    // The third FTP condition follows the same rule, which keeps the three rows in
                    // the fixed order 1, 2, 3.
                    if (tra.IFtpDataIndex3 == -1)
                    {
                        strData[1] = "NO";
                    }
                    else
                    {
                        strData[1] = (tra.IFtpDataIndex3 + 1).ToString();
                    }
                }
                else
                {
                    strData[1] = "";
                } 
                list.Add(strData);
            }

            // メール送信ON
            strData = new String[2];
            // SAVMAIL is always written, even when FTP transfer is off, so the two sections do not
            // depend on each other.
            strData[0] = "SAVMAIL";
            if (tra.BMailSend)
            {
                strData[1] = "YES";
            }
            else
            {
                strData[1] = "NO";
            }
            list.Add(strData);

            // メール条件1~3が必要
            if (tra.BMailSend)
            {
                strData = new String[2];
                strData[0] = "SAVMAIL1";
                if (tra.BMailSend)
                {
                    // The mail detail indexes use the same rule as FTP: -1 becomes "NO", and
                    // otherwise the one-based number, so index 2 is written as "3".
                    if (tra.IMailDetailDataIndex1 == -1)
                    {
                        strData[1] = "NO";
                    }
                    else
                    {
                        strData[1] = (tra.IMailDetailDataIndex1 + 1).ToString();
                    }
                }
                else
                {
                    strData[1] = "";
                }          
                list.Add(strData);

                strData = new String[2];
                strData[0] = "SAVMAIL2";
                if (tra.BMailSend)
                {
                    if (tra.IMailDetailDataIndex2 == -1)
                    {
                        strData[1] = "NO";
                    }
                    else
                    {
                        strData[1] = (tra.IMailDetailDataIndex2 + 1).ToString();
                    }
                }
                else
                {
                    strData[1] = "";
                }          
                list.Add(strData);

                strData = new String[2];
                strData[0] = "SAVMAIL3";
                if (tra.BMailSend)
                {
                    if (tra.IMailDetailDataIndex3 == -1)
                    {
                        strData[1] = "NO";
                    }
                    else
                    {
                        strData[1] = (tra.IMailDetailDataIndex3 + 1).ToString();
                    }
                }
                else
                {
                    strData[1] = "";
                }         
                list.Add(strData);


                // SAVMAILTYPE maps MailContentType Simple to SIMPLE and Detail to DETAILED.
                strData = new String[2];
                strData[0] = "SAVMAILTYPE";
                if (tra.BMailSend)
                {
                    if (tra.MailContentData.MailContentType == MailContentType.Simple)
                    {
                        strData[1] = "SIMPLE";
                    }
                    else if (tra.MailContentData.MailContentType == MailContentType.Detail)
                    {
                        strData[1] = "DETAILED";
                    }
                }
                else
                {
                    strData[1] = "";
                }
                list.Add(strData);

                // メール内容詳細のみ必要
                if (tra.MailContentData.MailContentType == MailContentType.Detail)
                {
                    // The subject, body and tag-use rows are written only for the Detail content
                    // type, in that order. The subject and body strings are copied as they are.
                    strData = new String[2];
                    strData[0] = "SAVMAILSUB";
                    if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
                    {
                        strData[1] = tra.MailContentData.StrTitle;
                    }
                    else
                    {
                        strData[1] = "";
                    }
        
                    list.Add(strData);

                    strData = new String[2];
                    strData[0] = "SAVMAILBODY";
                    if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
                    {
                        strData[1] = tra.MailContentData.StrBody;
                    }
                    else
                    {
                        strData[1] = "";
                    }
                    list.Add(strData);

                    // SAVMAILTAGUSE carries BTag, which also decides whether the two mail data
                    // rows follow.
                    strData = new String[2];
                    strData[0] = "SAVMAILTAGUSE";
                    if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
                    {
                        if (tra.MailContentData.BTag)
                        {
                            strData[1] = "YES";
                        }
                        else
                        {
                            strData[1] = "NO";
                        }
                    }
                    else
                    {
                        strData[1] = "";
                    }    
                           
                    list.Add(strData);
                
                    // メール内容詳細のうち付加データを使用する場合のみ必要
                    if (tra.MailContentData.BTag)
                    {
                        // The mail data rows read MailContentDetailDataArray[0] and [1] the same
                        // way the detail file name rows do. An attached item becomes its
                        // device-data text from DataManager, and an unattached item is written as
                        // "NO".
                        strData = new String[2];
                        strData[0] = "SAVMAILDATA1";
                        if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
                        {
                            if (tra.MailContentData.MailContentDetailDataArray[0].BAttached == true)
                            {
                                strData[1] = DataManager.GetDeviceDataNoText(type, nIndex, 
                                tra.MailContentData.MailContentDetailDataArray[0].IDeviceDataIndex);
                            }
                            else
                            {
                                strData[1] = "NO";
                            }
                        }
                        else
                        {
                            strData[1] = "";
                        }
                        list.Add(strData);

                        strData = new String[2];
                        strData[0] = "SAVMAILDATA2";
                        if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
                        {
                            if (tra.MailContentData.MailContentDetailDataArray[1].BAttached == true)
                            {
                                strData[1] = DataManager.GetDeviceDataNoText(type, nIndex, 
                                tra.MailContentData.MailContentDetailDataArray[1].IDeviceDataIndex);
                            }
                            else
                            {
                                strData[1] = "NO";
                            }
                        }
                        else
                        {
                            strData[1] = "";
                        }
                        list.Add(strData);
                    }
                }
            }

            // The list holds FTP rows before mail rows, with each flag row ahead of its details.
            return list;
        }

        /// <summary>
        ///     単体Event設定の保存します。
        /// </summary>
        /// <param name="nIndex">Event番号</param>
        private string[][] CreateEvtSingle(int nIndex)
        {
            // 作成データー一時保存リスト（戻り値）
            List<string[]> list = new List<string[]>();

            // 文字列データー一時保存リスト
            string[] strData = null;

            // nIndex picks the event from the class's target data. It must be a valid position in
            // EventSettingDataArray, because the value is dereferenced right away for the name.
            EventSettingData s;
            s = target.EventSettingDataArray[nIndex];

            // NAME is always the first row of an event, before any helper rows.
            strData = new String[2];
            strData[0] = "NAME";
            strData[1] = s.StrEventName;
            list.Add(strData);

            // Each helper's rows are appended in the order file, interval, data, event, filter,
            // CSV, binary, save and mail. This call order sets the row order of the exported
            // event. A null return from a helper is skipped rather than appended.
            List<string[]> tempList = null;

            tempList = CreateEvt_File(nIndex, s);
            if (tempList != null)
            {
                list.AddRange(tempList);
            }

            tempList = CreateEvt_Interval(nIndex, s);
            if (tempList != null)
            {
                list.AddRange(tempList);
            }

            tempList = CreateEvt_Data(nIndex, s);
            if (tempList != null)
            {
                list.AddRange(tempList);
            }

            tempList = CreateEvt_Event(nIndex, s);
            if (tempList != null)
            {
                list.AddRange(tempList);
            }

            tempList = CreateEvt_Filter(nIndex, s);
            if (tempList != null)
            {
                list.AddRange(tempList);
            }

            tempList = CreateEvt_Csv(nIndex, s);
            if (tempList != null)
            {
                list.AddRange(tempList);
            }

            tempList = CreateEvt_Binary(nIndex, s);
            if (tempList != null)
            {
                list.AddRange(tempList);
            }

            tempList = CreateEvt_Save(nIndex, s);
            if (tempList != null)
            {
                list.AddRange(tempList);
            }

            tempList = CreateEvt_EventMail(nIndex, s);
            if (tempList != null)
            {
                list.AddRange(tempList);
            }

            // The combined rows come back as a jagged array. A marker row keeps its single
            // element.
            return list.ToArray();
        }

        /// <summary>
        ///     Event設定（ファイル情報）の保存します。
        /// </summary>
        /// <param name="nIndex">Event番号</param>
        /// <param name="sd">Event設定</param>
        private List<string[]> CreateEvt_File(int nIndex, EventSettingData sd)
        {
            // 作成データー一時保存リスト（戻り値）
            List<string[]> list = new List<string[]>();

            // 文字列データー一時保存リスト
            string[] strData = null;

            // TFFFILE records the event's file type. CSV wins when both BCsv and BBinary are set.
            // When neither is set, the case is recorded as an AssertInfo and the value is written
            // empty.
            strData = new String[2];
            strData[0] = "TFFFILE";
            if (sd.FileTypeData.BCsv)
            {
                strData[1] = "CSV";
            }
            else if (sd.FileTypeData.BBinary)
            {
                strData[1] = "BINARY";
            }
            else
            {
                AssertInfo asinfo = new AssertInfo("CsvFileExport", "CreateEvt_File", "", "BCsv error.");
                DataManager.GetInstance().AddAssertInfo(asinfo);
                strData[1] = "";
            }
            
            list.Add(strData);
            
            // The list returned here always holds exactly this one row.
            return list;
        }
    }
}
