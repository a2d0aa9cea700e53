/*
 * Converts logging, event, extended-event and report setting objects into lists of string arrays
 * for the configuration CSV export. Each array is one CSV row. CreateExEvt_Save writes key/value
 * rows for an extended event's save destination, file-switch conditions and file count, then
 * appends the FTP target rows built by CreateExEvt_Transfer. ExportCfg_DataTable and
 * ExportCfg_EventTable each build a title row followed by one row per device entry or condition
 * entry. The three period-table methods wrap ExportCfg_PeriodTable over a filter array. Null array
 * slots are skipped, and most unexpected enum values are queued through DataManager as AssertInfo
 * entries and written as empty cells.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /**
    * @brief csvファイル出力
    * @details
    */
    public partial class CsvFileExport
    {
        #region QD81DL96で32CH以上のCPUからアクセスできるようになった機能の追加対応
        /// <summary>
        /// Builds the save-section rows for an extended event at index nIndex. Each row is a string
        /// array whose first element is the key and whose second is the value. Row order is fixed:
        /// destination, switch type and its details, the optional condition block, save-file-name
        /// rows, file count, excess handling, then the transfer rows.
        /// </summary>
        private List<string[]> CreateExEvt_Save(int nIndex, EventSettingData sd)
        {
            List<string[]> allList = new List<string[]>();
            string[] strAry = null;

            EventSaveData data = sd.EventSaveData;

            // The destination file name is copied into the row as the event save data holds it,
            // without any reformatting.
            strAry = new string[] { "SAVDEST", data.StrFileName };
            allList.Add(strAry);

            strAry = new string[2];
            strAry[0] = "SAVSWICTMNTYPE";
            // Counts how many of the three switch conditions are selected. A count above one
            // selects MULTI; otherwise the if/else chain below names the single selected flag. For
            // example, line and condition selected gives nSaveCnt 2, so the value is MULTI.
            int nSaveCnt = 0;
            if (data.BFileChangeLine) nSaveCnt++;
            if (data.BFileChangeFileSize) nSaveCnt++;
            if (data.BFileChangeCondition) nSaveCnt++;
            if (nSaveCnt > 1)
            {
                strAry[1] = "MULTI";
            }
            else if (data.BFileChangeLine)
            {
                strAry[1] = "RECORD";
            }
            else if (data.BFileChangeFileSize)
            {
                strAry[1] = "FILESIZE";
            }
            else if (data.BFileChangeCondition)
            {
                strAry[1] = "CONDITION";
            }
            else
            {
                // Having no switch flag set is treated as invalid data. An AssertInfo is queued
                // through the DataManager singleton and the value is left empty, but the remaining
                // rows are still produced.
                AssertInfo ai = new AssertInfo("CsvFileExport", "CreateEvt_Save", "", "FileChangeType error.");
                DataManager.GetInstance().AddAssertInfo(ai);
                strAry[1] = "";
            }
            allList.Add(strAry);

            //保存先の切替条件に複数の条件が選択されていた場合のみ、表示する情報
            if (nSaveCnt > 1)
            {
                // Under MULTI, one YES/NO row is written for each of the three flags, set or not.
                // Continuing the example of line plus condition, this gives REC YES, FILE NO, COND
                // YES.
                strAry = new string[2];
                strAry[0] = "SAVSWICTMNTYPEREC";
                if (data.BFileChangeLine) strAry[1] = "YES";
                else strAry[1] = "NO";
                allList.Add(strAry);
                strAry = new string[2];
                strAry[0] = "SAVSWICTMNTYPEFILE";
                if (data.BFileChangeFileSize) strAry[1] = "YES";
                else strAry[1] = "NO";
                allList.Add(strAry);
                strAry = new string[2];
                strAry[0] = "SAVSWICTMNTYPECOND";
                if (data.BFileChangeCondition) strAry[1] = "YES";
                else strAry[1] = "NO";
                allList.Add(strAry);
            }

            //データ件数
            if (data.BFileChangeLine)
            {
                // The record-count row appears only when switching by line count is selected, so
                // the set of rows varies with the flags. ILineSize is written as a plain integer
                // string.
                strAry = new string[2];
                strAry[0] = "SAVSWICTMNRECNUM";
                if (data.BFileChangeLine) strAry[1] = data.ILineSize.ToString();
                else strAry[1] = "";
                allList.Add(strAry);
            }
            //ファイルサイズ
            if (data.BFileChangeFileSize)
            {
                // Likewise, the file-size row appears only when switching by file size is
                // selected, and IFileSize is written as an integer string.
                strAry = new string[2];
                strAry[0] = "SAVSWICTMNFILESIZE";
                if (data.BFileChangeFileSize) strAry[1] = data.IFileSize.ToString();
                else strAry[1] = "";
                allList.Add(strAry);
            }

            //条件一致の場合
            if (data.BFileChangeCondition)
            {
                // For condition switching, the save table rows come first, followed by a start
                // marker, the trigger-condition title row, the save-condition rows and an end
                // marker. The markers enclose the title and condition rows, so the title must stay
                // immediately after the start marker.
                allList.AddRange(ExportCfg_EventSaveTable(nIndex, sd.EventSaveData));
                strAry = new string[] { "[SAVSWICTMNCOND_START]" };
                allList.Add(strAry);
                allList.Add(ExportCfg_TrigCondTableTitle());

                //条件保存タグ
                if (data.BFileChangeCondition)
                {
                    allList.AddRange(ExportCfg_EventSaveCondTable(nIndex, sd.EventSaveData));
                }

                strAry = new string[] { "[SAVSWICTMNCOND_END]" };
                allList.Add(strAry);
            }

            //保存ファイル名条件用タグ
            allList.AddRange(Create_SaveFile(nIndex, sd.EventSaveData.SaveFileNameData, SettingType.ExEvent));

            //ファイル数をセット
            strAry = new string[] { "SAVFNUM", data.IFileCount.ToString() };
            // The file count is written as an integer string and always precedes the
            // excess-handling row.
            allList.Add(strAry);
            // FileExcessType maps to OVERWRITE or STOP. Any other value leaves the cell empty, and
            // unlike the switch-type row, no AssertInfo is recorded here.
            strAry = new string[] { "SAVFNUMTYPE", "" };
            if (data.FileExcessType == FileExcessType.Overwrite) strAry[1] = "OVERWRITE";
            else if (data.FileExcessType == FileExcessType.Stop) strAry[1] = "STOP";
            else strAry[1] = "";
            allList.Add(strAry);

            //転送関連
            allList.AddRange(CreateExEvt_Transfer(nIndex, sd.EventTransferData, SettingType.ExEvent));

            // The caller receives a newly built list; nothing in the event save data is changed by
            // building it.
            return allList;
        }

        /// <summary>
        /// Emits the FTP transfer rows for an event's transfer data. A SAVFTPT YES/NO row is always
        /// written, and the three target rows follow only when FTP transfer is on. Each target
        /// index is held zero-based, with -1 meaning no target, and is written one-based. For
        /// example, index 0 becomes "1", index 2 becomes "3", and -1 becomes "NO".
        /// </summary>
        private List<string[]> CreateExEvt_Transfer(int nIndex, EventTransferData tra, SettingType type)
        {
            List<string[]> allList = new List<string[]>();
            string[] strAry = null;

            strAry = new string[] { "SAVFTPT", "" };
            if (tra.BFtpTransfer) strAry[1] = "YES";
            else strAry[1] = "NO";
            allList.Add(strAry);
            if (tra.BFtpTransfer)
            {
                strAry = new string[2];
                strAry[0] = "SAVFTPT1";
                if (tra.BFtpTransfer)
                {
                    // The -1 sentinel is tested before adding one; otherwise an unassigned slot
                    // would be written as "0" instead of "NO".
                    if (tra.IFtpDataIndex1 == -1)
                    {
                        strAry[1] = "NO";
                    }
                    else
                    {
                        strAry[1] = (tra.IFtpDataIndex1 + 1).ToString();
                    }
                }
                else
                {
                    strAry[1] = "";
                }
                allList.Add(strAry);

                // The second target slot uses the same -1 and plus-one mapping as the first.
                strAry = new string[2];
                strAry[0] = "SAVFTPT2";
                if (tra.BFtpTransfer)
                {
                    if (tra.IFtpDataIndex2 == -1)
                    {
                        strAry[1] = "NO";
                    }
                    else
                    {
                        strAry[1] = (tra.IFtpDataIndex2 + 1).ToString();
                    }
                }
                else
                {
                    strAry[1] = "";
                }
                allList.Add(strAry);

                // The third row starts with an empty value, which the branches below then
                // overwrite using the same mapping as the first two slots.
                strAry = new string[] { "SAVFTPT3", "" };
                if (tra.BFtpTransfer)
                {
                    if (tra.IFtpDataIndex3 == -1)
                    {
                        strAry[1] = "NO";
                    }
                    else
                    {
                        strAry[1] = (tra.IFtpDataIndex3 + 1).ToString();
                    }
                }
                else
                {
                    strAry[1] = "";
                }
                allList.Add(strAry);
            }

            return allList;
        }

        /**
        * @brief デバイスデータ情報をstringList形式でエクスポート
        * @details 変換結果をstringListで返す
        */
        private List<string[]> ExportCfg_DataTable(
            SettingType settype, int nIndex, DeviceData[] ddArray, FileTypeData filetype)
        {
            // Builds the device data table: a title row, then one row per non-null device entry.
            // Cells are, in order: number, name, label flag, start device, one-based CPU number,
            // data type, size, scale, CSV number format, digits, binary format, bit format, ON
            // text, OFF text, file-name format, zero-padding flag, padding digits and label name.
            // Where a cell does not apply, an empty string is added in its place so later cells
            // keep their positions.
            List<string[]> allList = new List<string[]>();

            //先頭行追加
            allList.Add(ExportCfg_DataTableTitle());

            for (int j = 0; j < ddArray.Length; ++j)
            {
                // Null slots are skipped, but j still advances. Row numbering and the mail and
                // file-name index comparisons below therefore use the array position, not the
                // count of rows written.
                if (ddArray[j] == null) continue;

                List<string> strList = new List<string>();

                //No
                string strNo = DataManager.GetDeviceDataNoText(settype, nIndex, j);
                // GetDeviceDataNoText derives the displayed number from the setting type, the
                // setting index and the array position j.
                strList.Add(strNo);
                //データ名
                strList.Add(ddArray[j].StrDataName);
                //行持ち
                if (ddArray[j].LabelRelationData.LabelRelationType == LabelRelationType.Label)
                {
                    strList.Add("YES");
                }
                else
                {
                    strList.Add("NO");
                }
                //デバイス先頭（内部形式）
                strList.Add(ddArray[j].StrDeviceStart);
                //CPU番号
                strList.Add((ddArray[j].IAccessCpuIndex + 1).ToString());
                //データ種別
                switch (ddArray[j].DataType)
                {
                    // Data types map to CSV keywords. The same keywords are reused for the binary
                    // output format further down, which has no Bit, STRING or RAW counterpart.
                    case DataType.Bit:
                        strList.Add("BIT");
                        break;
                    case DataType.Int:
                        strList.Add("SWORD");
                        break;
                    case DataType.DInt:
                        strList.Add("SDWORD");
                        break;
                    case DataType.Word:
                        strList.Add("UWORD");
                        break;
                    case DataType.DWord:
                        strList.Add("UDWORD");
                        break;
                    case DataType.Real:
                        strList.Add("FLOAT");
                        break;
                    case DataType.DReal:
                        strList.Add("DFLOAT");
                        break;
                    case DataType.Bcd16:
                        strList.Add("16BCD");
                        break;
                    case DataType.Bcd32:
                        strList.Add("32BCD");
                        break;
                    case DataType.String:
                        strList.Add("STRING");
                        break;
                    case DataType.Binary:
                        strList.Add("RAW");
                        break;
                    default:
                        AssertInfo ai = new AssertInfo(
                            "CsvFileExport", "ExportCfg_DataTable", "",
                            "DataType error.");
                        DataManager.GetInstance().AddAssertInfo(ai);
                        strList.Add("");
                        break;
                }
                //文字列デバイス点数or生データデバイス点数
                if (ddArray[j].DataType == DataType.String ||
                    ddArray[j].DataType == DataType.Binary)
                {
                    // A device count is written only for String and Binary data; those two types
                    // in turn get an empty scale-transform cell.
                    strList.Add(ddArray[j].ISize.ToString());
                }
                else
                {
                    strList.Add("");
                }
                //指示器
                if (ddArray[j].DataType == DataType.String ||
                    ddArray[j].DataType == DataType.Binary)
                {
                    strList.Add("");
                }
                else
                {
                    strList.Add(ddArray[j].StrScaleTransform);
                }

                //添付ファイルデータにメール件名データを指定しているか
                bool bMailSubject = false;
                bool bMailTag = false;
                MailContentData mcd = null;
                // The mail content source depends on the setting type, and each branch reads the
                // target setting array at nIndex. For a setting type outside these four, mcd stays
                // null and bMailTag stays false, so the short-circuit below never touches mcd.
                if (settype == SettingType.Logging)
                {
                    LoggingTransferData ltfd =
                        target.LoggingSettingDataArray[nIndex].LoggingTransferData;
                    mcd = ltfd.MailContentData;
                    bMailTag = ltfd.BMailSend && mcd.BTag;
                }
                else if (settype == SettingType.Event)
                {
                    EventTransferData etfd =
                        target.EventSettingDataArray[nIndex].EventTransferData;
                    mcd = etfd.MailContentData;
                    bMailTag = etfd.BMailSend && mcd.BTag;
                }
                else if (settype == SettingType.Report)
                {
                    ReportTransferData rtfd =
                        target.ReportSettingDataArray[nIndex].ReportTransferData;
                    mcd = rtfd.MailContentData;
                    bMailTag = rtfd.BMailSend && mcd.BTag;
                }
                else if (settype == SettingType.ExEvent)
                {
                    EventTransferData etfd =
                        target.ExEventSettingDataArray[nIndex].EventSettingData.EventTransferData;
                    mcd = etfd.MailContentData;
                    bMailTag = etfd.BMailSend && mcd.BTag;
                }
                // Only the first two detail entries of the mail content are examined. A match
                // needs the entry to be attached and its device index to equal the array position
                // j.
                if (bMailTag
                    && (
                            (mcd.MailContentDetailDataArray[0].BAttached
                                && mcd.MailContentDetailDataArray[0].IDeviceDataIndex == j)
                            ||
                            (mcd.MailContentDetailDataArray[1].BAttached
                                && mcd.MailContentDetailDataArray[1].IDeviceDataIndex == j)
                        )
                    )
                {
                    bMailSubject = true;
                }

                //条件一致条件にメール件名データを指定しているか
                if (settype == SettingType.Event && !bMailSubject)
                {
                    EventMailData emd = target.EventSettingDataArray[nIndex].EventMailData;
                    if (emd.BMailSend
                        && emd.BTag
                        && (
                                (emd.MailContentDetailDataArray[0].BAttached
                                && emd.MailContentDetailDataArray[0].IDeviceDataIndex == j)
                                ||
                                (emd.MailContentDetailDataArray[1].BAttached
                                    && emd.MailContentDetailDataArray[1].IDeviceDataIndex == j)
                            )
                        )
                    {
                        bMailSubject = true;
                    }
                }

                //データ通知以外かつfiletypeがCsv、又は、添付ファイルデータにメール件名データを指定している場合のみ
                if (settype != SettingType.Report && (filetype.BCsv || bMailSubject))
                {
                    if (ddArray[j].DataType != DataType.String
                        && ddArray[j].DataType != DataType.Binary
                        && ddArray[j].DataType != DataType.Bit)
                    {
                        switch (ddArray[j].OutputTypeData.NumberCsvOutputType)
                        {
                            case NumberCsvOutputType.Decimal:
                                strList.Add("DECIMAL");
                                break;
                            case NumberCsvOutputType.Index:
                                strList.Add("EXPONENTIAL");
                                break;
                            case NumberCsvOutputType.Hex:
                                strList.Add("HEXADECIMAL");
                                break;
                            default:
                                AssertInfo ai = new AssertInfo(
                                    "CsvFileExport", "ExportCfg_DataTable", "",
                                    "NumberCsvOutputType error.");
                                DataManager.GetInstance().AddAssertInfo(ai);
                                strList.Add("");
                                break;
                        }
                    }
                    else
                    {
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }

                //データ通知以外かつiletypeがCsv、又は、添付ファイルデータにメール件名データを指定している場合のみ
                if (settype != SettingType.Report && (filetype.BCsv || bMailSubject))
                {
                    // The digit count is left out for hexadecimal output as well as for
                    // non-numeric types. For example, a Word with Decimal output and IDigit 3
                    // writes "3", while the same Word with Hex output writes an empty cell.
                    if (ddArray[j].DataType != DataType.String
                        && ddArray[j].DataType != DataType.Binary
                        && ddArray[j].DataType != DataType.Bit
                        && ddArray[j].OutputTypeData.NumberCsvOutputType
                        != NumberCsvOutputType.Hex)
                    {
                        strList.Add(ddArray[j].OutputTypeData.IDigit.ToString());
                    }
                    else
                    {
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }

                //データ通知以外かつbBinary
                if (settype != SettingType.Report && filetype.BBinary
                    && ddArray[j].DataType != DataType.String
                    && ddArray[j].DataType != DataType.Binary
                    && ddArray[j].DataType != DataType.Bit)
                {
                    // The binary output format depends only on the file type's binary flag, not on
                    // mail subject use, and applies to numeric types only.
                    switch (ddArray[j].OutputTypeData.NumberBinaryOutputType)
                    {
                        case NumberBinaryOutputType.Int:
                            strList.Add("SWORD");
                            break;
                        case NumberBinaryOutputType.DInt:
                            strList.Add("SDWORD");
                            break;
                        case NumberBinaryOutputType.Word:
                            strList.Add("UWORD");
                            break;
                        case NumberBinaryOutputType.DWord:
                            strList.Add("UDWORD");
                            break;
                        case NumberBinaryOutputType.Real:
                            strList.Add("FLOAT");
                            break;
                        case NumberBinaryOutputType.DReal:
                            strList.Add("DFLOAT");
                            break;
                        case NumberBinaryOutputType.Bcd16:
                            strList.Add("16BCD");
                            break;
                        case NumberBinaryOutputType.Bcd32:
                            strList.Add("32BCD");
                            break;
                        default:
                            AssertInfo ai = new AssertInfo(
                                "CsvFileExport", "ExportCfg_DataTable", "",
                                "NumberBinaryOutputType error.");
                            DataManager.GetInstance().AddAssertInfo(ai);
                            strList.Add("");
                            break;
                    }
                }
                else
                {
                    strList.Add("");
                }

                //データ通知以外かつCsv、又は、添付ファイルデータにメール件名データを指定している場合のみ
                if (settype != SettingType.Report && (filetype.BCsv || bMailSubject))
                {
                    // The bit format, ON text and OFF text cells are filled only for Bit data
                    // under the same CSV-or-mail-subject rule. The ON and OFF texts are written
                    // only when the format is Specify.
                    if (ddArray[j].DataType == DataType.Bit)
                    {
                        if (ddArray[j].OutputTypeData.BitOutputType == BitOutputType.Default)
                        {
                            strList.Add("DEFAULT");
                        }
                        else if (ddArray[j].OutputTypeData.BitOutputType == BitOutputType.Specify)
                        {
                            strList.Add("SPECIFY");
                        }
                    }
                    else
                    {
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }

                //データ通知以外かつCsv、又は、添付ファイルデータにメール件名データを指定している場合のみ
                if (settype != SettingType.Report && (filetype.BCsv || bMailSubject))
                {
                    if (ddArray[j].DataType == DataType.Bit
                        && ddArray[j].OutputTypeData.BitOutputType == BitOutputType.Specify)
                    {
                        strList.Add(ddArray[j].OutputTypeData.StrOn);
                    }
                    else
                    {
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }

                //データ通知以外かつCsv、又は、添付ファイルデータにメール件名データを指定している場合のみ
                if (settype != SettingType.Report && (filetype.BCsv || bMailSubject))
                {
                    if (ddArray[j].DataType == DataType.Bit
                        && ddArray[j].OutputTypeData.BitOutputType == BitOutputType.Specify)
                    {
                        strList.Add(ddArray[j].OutputTypeData.StrOff);
                    }
                    else
                    {
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }

                //保存ファイル名
                bool bSaveFileName = false;
                SaveFileNameData sfnd = null;
                if (settype == SettingType.Logging)
                {
                    sfnd = target.LoggingSettingDataArray[nIndex].LoggingSaveData.SaveFileNameData;
                }
                else if (settype == SettingType.Event)
                {
                    sfnd = target.EventSettingDataArray[nIndex].EventSaveData.SaveFileNameData;
                }
                else if (settype == SettingType.Report)
                {
                    sfnd = target.ReportSettingDataArray[nIndex].ReportSaveData.SaveFileNameData;
                }
                else if (settype == SettingType.ExEvent)
                {
                    sfnd = target.ExEventSettingDataArray[nIndex].EventSettingData.EventSaveData.SaveFileNameData;
                }
                // The match uses the array position j, the same way as the mail subject check, so
                // it relies on the skipped null slots not shifting j.
                if (sfnd.SaveFileNameType == SaveFileNameType.Detail
                    && (
                            (sfnd.SaveFileNameDetailDataArray[0].BAttached
                            && sfnd.SaveFileNameDetailDataArray[0].IDeviceDataIndex == j)
                            ||
                            (sfnd.SaveFileNameDetailDataArray[1].BAttached
                                && sfnd.SaveFileNameDetailDataArray[1].IDeviceDataIndex == j)

                        )
                    )
                {
                    bSaveFileName = true;
                }
                if (bSaveFileName)
                {
                    // Save-file-name output accepts only Decimal, written as DECIMALINT, or Hex.
                    // Any other value is recorded as an AssertInfo and written empty.
                    if (ddArray[j].OutputTypeData.SaveFileOutputType
                        == SaveFileOutputType.Decimal)
                    {
                        strList.Add("DECIMALINT");
                    }
                    else if (ddArray[j].OutputTypeData.SaveFileOutputType
                        == SaveFileOutputType.Hex)
                    {
                        strList.Add("HEXADECIMAL");
                    }
                    else
                    {
                        AssertInfo ai = new AssertInfo(
                            "CsvFileExport", "ExportCfg_DataTable", "",
                            "SaveFileOutputType error.");
                        DataManager.GetInstance().AddAssertInfo(ai);
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }
                if (bSaveFileName)
                {
                    strList.Add(ddArray[j].OutputTypeData.BZeroPadding ? "YES" : "NO");
                }
                else
                {
                    strList.Add("");
                }
                // The padding digit count appears only when zero padding is on. For example,
                // BZeroPadding true with IZeroPaddingDigit 5 gives YES then "5", while false gives
                // NO then an empty cell.
                if (bSaveFileName)
                {
                    if (ddArray[j].OutputTypeData.BZeroPadding)
                    {
                        strList.Add(ddArray[j].OutputTypeData.IZeroPaddingDigit.ToString());
                    }
                    else
                    {
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }

                //ラベル名
                strList.Add(ddArray[j].LabelRelationData.StrLabelName);
                // The label name closes the row, and converting the list to an array makes each
                // row a separate string[] in the result.
                allList.Add(strList.ToArray());
            }

            return allList;
        }

        /**
        * @brief 記録周期設定データリストをstring[]形式に変換
        * @details 変換結果をstringListで返す
        */
        private List<string[]> ExportCfg_LoggingPeriodTable(int nIndex, LoggingSettingData sd)
        {
            // Converts each non-null filter detail of a logging setting into one period row via
            // ExportCfg_PeriodTable. It passes the array position i rather than the count of rows
            // written. No title row is added here.
            List<string[]> loggingPriodList = new List<string[]>();
            for (int i = 0; i < sd.LoggingFilterData.FilterDetailDataArray.Length; ++i)
            {
                if (sd.LoggingFilterData.FilterDetailDataArray[i] == null) continue;
                string[] strPrd = ExportCfg_PeriodTable(
                    nIndex, i, SettingType.Logging, sd.LoggingFilterData.FilterDetailDataArray[i]);
                loggingPriodList.Add(strPrd);
            }
            return loggingPriodList;
        }

        /**
        * @brief 記録周期設定データリストをstring[]形式に変換
        * @details 変換結果をstringListで返す
        */
        private List<string[]> ExportCfg_EventPeriodTable(int nIndex, EventSettingData sd)
        {
            // Performs the same conversion for an event setting's filter details, tagged with
            // SettingType.Event, again skipping null slots and passing the array position.
            List<string[]> eventPriodList = new List<string[]>();
            for (int i = 0; i < sd.EventFilterData.FilterDetailDataArray.Length; ++i)
            {
                if (sd.EventFilterData.FilterDetailDataArray[i] == null) continue;
                string[] strPrd = ExportCfg_PeriodTable(
                    nIndex, i, SettingType.Event, sd.EventFilterData.FilterDetailDataArray[i]);
                eventPriodList.Add(strPrd);
            }
            return eventPriodList;
        }

        /**
        * @brief 記録周期設定データリストをstring[]形式に変換
        * @details 変換結果をstringListで返す
        */
        private List<string[]> ExportCfg_ReportPeriodTable(int nIndex, ReportSettingData sd)
        {
            // Performs the same conversion for a report setting, tagged with SettingType.Report.
            // The setting index nIndex is passed through unchanged to each row.
            List<string[]> unitReportPriodList = new List<string[]>();
            for (int i = 0; i < sd.ReportFilterData.FilterDetailDataArray.Length; ++i)
            {
                if (sd.ReportFilterData.FilterDetailDataArray[i] == null) continue;
                string[] strPrd = ExportCfg_PeriodTable(
                    nIndex, i, SettingType.Report, sd.ReportFilterData.FilterDetailDataArray[i]);
                unitReportPriodList.Add(strPrd);
            }
            return unitReportPriodList;
        }

        //条件一致データのCsv作成、データ通報も一緒
        /**
        * @brief 条件一致情報リストをstring[]形式に変換
        * @details 変換結果をstringListで返す
        */
        private List<string[]> ExportCfg_EventTable(int nIndex, EventConditionData[] ecdArray)
        {
            // Builds the condition table: a title row, then one row per non-null condition, each
            // with twelve cells. The cells are: number, name, occurrence comment, restoration
            // comment, output flag, SINGLE/COMBINE, combination, count type, count comparison,
            // count, order type and timeout flag. Each branch adds exactly one cell, empty when it
            // does not apply to the condition's kind.
            List<string[]> resultList = new List<string[]>();

            //先頭行追加
            resultList.Add(ExportCfg_EventTableTitle());

            for (int j = 0; j < ecdArray.Length; ++j)
            {
                if (ecdArray[j] == null) continue;

                // The row number is the one-based array position, so a null slot leaves a gap. For
                // example, with slot 1 null, the rows are numbered 1 and then 3.
                List<string> strList = new List<string>();

                //No
                strList.Add((j + 1).ToString());

                //条件名称
                strList.Add(ecdArray[j].StrEventName);

                //発生時コメント
                strList.Add(ecdArray[j].StrOccurrenceComment);

                //復旧時コメント
                if (!ecdArray[j].BComplex
                    && ecdArray[j].SimpleConditionData.CompareConditionType
                    == CompareConditionType.ValueChanged)
                {
                    // No restoration comment is written for a single condition that compares on
                    // value change, or for a Count or Order combination. Only other single
                    // comparisons and Compare combinations carry one.
                    strList.Add("");
                }
                else if (ecdArray[j].BComplex && ecdArray[j].ComplexType != ComplexType.Compare)
                {
                    strList.Add("");
                }
                else
                {
                    strList.Add(ecdArray[j].StrRestorationComment);
                }

                //データ通知
                if (ecdArray[j].BOutput)
                {
                    strList.Add("YES");
                }
                else
                {
                    strList.Add("NO");
                }

                //判定条件
                if (ecdArray[j].BComplex)
                {
                    strList.Add("COMBINE");
                }
                else
                {
                    strList.Add("SINGLE");
                }

                //組合せ
                if (ecdArray[j].BComplex)
                {
                    // For COMBINE conditions, the combination cell depends on the kind: Compare
                    // writes its OR or AND operator, Count writes TIMES and Order writes ORDER.
                    // Unknown values are recorded as AssertInfo entries.
                    if (ecdArray[j].ComplexType == ComplexType.Compare)
                    {
                        if (ecdArray[j].CombinationType == CombinationType.Or)
                        {
                            strList.Add("OR");
                        }
                        else if (ecdArray[j].CombinationType == CombinationType.And)
                        {
                            strList.Add("AND");
                        }
                        else
                        {
                            AssertInfo ai = new AssertInfo(
                                "CsvFileExport", "ExportCfg_EventTable", "",
                                "CombinationType error.");
                            DataManager.GetInstance().AddAssertInfo(ai);
                            strList.Add("");
                        }
                    }
                    else if (ecdArray[j].ComplexType == ComplexType.Count)
                    {
                        strList.Add("TIMES");
                    }
                    else if (ecdArray[j].ComplexType == ComplexType.Order)
                    {
                        strList.Add("ORDER");
                    }
                    else
                    {
                        AssertInfo ai = new AssertInfo(
                            "CsvFileExport", "ExportCfg_EventTable", "",
                            "ComplexType error.");
                        DataManager.GetInstance().AddAssertInfo(ai);
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }

                //回数種別
                if (ecdArray[j].BComplex && ecdArray[j].ComplexType == ComplexType.Count)
                {
                    // The count type applies only to Count combinations. TERMINAL is the
                    // end-condition case, and only that case also fills the count comparison cell
                    // that follows.
                    if (ecdArray[j].CountType == CountType.EndCondition)
                    {
                        strList.Add("TERMINAL");
                    }
                    else if (ecdArray[j].CountType == CountType.CountOver)
                    {
                        strList.Add("EXCEED");
                    }
                    else
                    {
                        AssertInfo ai = new AssertInfo(
                            "CsvFileExport", "ExportCfg_EventTable", "",
                            "CountType error.");
                        DataManager.GetInstance().AddAssertInfo(ai);
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }

                //回数条件種別
                if (ecdArray[j].BComplex
                    && ecdArray[j].ComplexType == ComplexType.Count
                    && ecdArray[j].CountType == CountType.EndCondition)
                {
                    // CountConditionType reuses CompareConditionType, but only the six relational
                    // values are accepted. ValueChanged or any other value records an AssertInfo
                    // and writes an empty cell.
                    if (ecdArray[j].CountConditionType == CompareConditionType.Equal)
                    {
                        strList.Add("EQUAL");
                    }
                    else if (ecdArray[j].CountConditionType == CompareConditionType.NotEqual)
                    {
                        strList.Add("NOTEQUAL");
                    }
                    else if (ecdArray[j].CountConditionType == CompareConditionType.GreaterThanOrEqual)
                    {
                        strList.Add("GREATERTHANEQUAL");
                    }
                    else if (ecdArray[j].CountConditionType == CompareConditionType.GreaterThan)
                    {
                        strList.Add("GREATERTHAN");
                    }
                    else if (ecdArray[j].CountConditionType == CompareConditionType.LessThanOrEqual)
                    {
                        strList.Add("LESSTHANEQUAL");
                    }
                    else if (ecdArray[j].CountConditionType == CompareConditionType.LessThan)
                    {
                        strList.Add("LESSTHAN");
                    }
                    else
                    {
                        AssertInfo ai = new AssertInfo(
                            "CsvFileExport", "ExportCfg_EventTable", "",
                            "CountConditionType error.");
                        DataManager.GetInstance().AddAssertInfo(ai);
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }

                //回数
                if (ecdArray[j].BComplex && ecdArray[j].ComplexType == ComplexType.Count)
                {
                    // The count is written for both count types, TERMINAL and EXCEED, not only for
                    // the end-condition case.
                    strList.Add(ecdArray[j].ICount.ToString());
                }
                else
                {
                    strList.Add("");
                }

                //順序条件
                if (ecdArray[j].BComplex && ecdArray[j].ComplexType == ComplexType.Order)
                {
                    // The Order kind writes DifferentOrder as ABNORMAL and Complete as NORMAL. Any
                    // other value records an AssertInfo.
                    if (ecdArray[j].OrderType == OrderType.DifferentOrder)
                    {
                        strList.Add("ABNORMAL");
                    }
                    else if (ecdArray[j].OrderType == OrderType.Complete)
                    {
                        strList.Add("NORMAL");
                    }
                    else
                    {
                        AssertInfo ai = new AssertInfo(
                            "CsvFileExport", "ExportCfg_EventTable", "",
                            "OrderType error.");
                        DataManager.GetInstance().AddAssertInfo(ai);
                        strList.Add("");
                    }
                }
                else
                {
                    strList.Add("");
                }

                //順序エラー時
                if (ecdArray[j].BComplex && ecdArray[j].ComplexType == ComplexType.Order)
                {
                    // The timeout flag is written as YES or NO for Order combinations only; every
                    // other condition gets an empty cell.
                    if (ecdArray[j].BTimeout)
                    {
                        strList.Add("YES");
                    }
                    else
                    {
                        strList.Add("NO");
                    }
                }
                else
                {
                    strList.Add("");
                }

                resultList.Add(strList.ToArray());
            }
            // Rows are returned after the title row in array order, with null slots absent.
            return resultList;
        }

        #endregion QD81DL96で32CH以上のCPUからアクセスできるようになった機能の追加対応

    }
}
