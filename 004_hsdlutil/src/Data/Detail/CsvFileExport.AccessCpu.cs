/*
 * Turns the access CPU, FTP and e-mail parts of the target's system settings into CSV tables of
 * strings and writes each table to its own file under the export folder. Each Export method calls
 * its Create method, then passes the rows, the folder-based path and the class code page to
 * CtrlUtil.SaveCsvFile; on a save error it shows the result's message box with the class owner and
 * throws. A table section is framed by a start-marker row and an end-marker row, with a title row
 * and one numbered row per non-null entry between them. Option rows are written as key/value
 * pairs. An enum value that matches no known case is recorded through DataManager.AddAssertInfo
 * and becomes an empty cell, so export continues.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// CSVファイルエクスポートクラス
    /// </summary>
    public partial class CsvFileExport
    {
        /// <summary>
        /// アクセス先CPUのエクスポート
        /// </summary>
        private void ExportAccessCpu()
        {
            // The whole table is built in memory before any file is touched, so a row-building
            // problem never leaves a half-written file.
            string[][] csv = CreateAccessCpu();
            // The file name is appended with a forward slash, so an export folder of "C:\out"
            // gives "C:\out/ACCESSCPU.csv".
            string strFilePath = strExportFolder + "/ACCESSCPU.csv";
            // The CSV text is encoded with nCodePage, the same code page the other exports in this
            // class use.
            AppCheckResult appRet = CtrlUtil.SaveCsvFile(strFilePath, nCodePage, csv);
            if (appRet.IsError == true)
            {
                // The arguments 769 and 0 are passed to ShowMessageBox unchanged, so the user sees
                // the save error before the exception leaves this method.
                appRet.ShowMessageBox(owner, 769, 0);
                // The exception message is the failing path, which tells a handler further up
                // which of the export files could not be saved.
                throw new Exception(strFilePath);
            }
        }

        /// <summary>
        /// アクセス先CPUのデータ生成
        /// </summary>
        /// <returns>数値文字列表</returns>
        private string[][] CreateAccessCpu()
        {
            // 文字列リスト
            List<string[]> lisValue = new List<string[]>();
            // One variable is reused for every single-row array, but a new array is created before
            // each use, so rows already added to the list are never overwritten.
            string[] value = null;

            // 各セクションのデータ取得
            AccessCpuData[] accessCpuDataArray = target.SystemSettingData.AccessCpuDataArray;

            // 変数宣言
            AssertInfo assertInfo;

            // Start
            value = new string[1];
            // The section starts and ends with one-cell marker rows, with the title row and the
            // data rows between them.
            value[0] = "[ACCESSCPU_START]";
            lisValue.Add(value);

            // Title
            lisValue.Add(this.ExportAccessCpu_TableTitle());

            // Value
            for (int i = 0; i < accessCpuDataArray.Length; i++)
            {
                // Null slots are skipped, but numbering still uses the array index, so entries at
                // indexes 0 and 2 with a null at 1 are written as rows "1" and "3".
                if (accessCpuDataArray[i] != null)
                {
                    // Every branch below adds exactly one cell, including every default and every
                    // else branch, so each data row has 21 cells in the same column order as the
                    // title row whether a value applies or not.
                    List<string> data = new List<string>();

                    // No
                    data.Add((i + 1).ToString());

                    // アクセス先CPU名称
                    data.Add(accessCpuDataArray[i].StrAccessCpuName);

                    // 入出力方式
                    switch (accessCpuDataArray[i].AccessCpuType)
                    {
                        // An own-station entry gets "OWN" here and, as the conditions below show,
                        // empty cells for all network and relay columns.
                        case AccessCpuType.Own:
                            data.Add("OWN");
                            break;

                        case AccessCpuType.Other:
                            data.Add("OTHER");
                            break;

                        default:
                            // The debug-build assertion stops a developer at an unknown enum
                            // value, while release builds log the problem and write an empty cell.
                            Debug.Assert(false);

                            // The AssertInfo records class name, method name, an empty third field
                            // and the message text, and is handed to the DataManager singleton.
                            assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "AccessCpuType error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            // An empty cell keeps the column count at 21, so later cells stay
                            // aligned with their titles.
                            data.Add("");
                            break;
                    }

                    // 選択するCPUの搭載ユニット
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other)
                    {
                        // The unit type is written only for "Other" entries; with an "Own" entry,
                        // any value left in OwnUnitType is ignored.
                        switch (accessCpuDataArray[i].OwnUnitType)
                        {
                            case OwnUnitType.CclinkIe:
                                data.Add("CCIEC");
                                break;

                            case OwnUnitType.CclinkField:
                                data.Add("CCIEF");
                                break;

                            case OwnUnitType.Melsecnet:
                                data.Add("NETH");
                                break;

                            case OwnUnitType.Cclink:
                                data.Add("CCLINK");
                                break;

                            case OwnUnitType.Ethernet:
                                data.Add("ETHER");
                                break;

                            case OwnUnitType.Serial:
                                data.Add("SERIAL");
                                break;
                                
                            // The internal Ethernet unit type is written as "HSDL", and it is the
                            // only own-unit type that enables the location and IP address columns
                            // below.
                            case OwnUnitType.InternalEthernet:
                                data.Add("HSDL");
                                break;

                            default:
                                Debug.Assert(false);

                                assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "OwnUnitType error.");
                                DataManager.GetInstance().AddAssertInfo(assertInfo);

                                data.Add("");
                                break;
                        }
                    }
                    else
                    {
                        // An empty cell here holds the column for "Own" entries.
                        data.Add("");
                    }

                    // 選択するCPUの搭載ユニットの入出力番号（16進数表記）
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other &&
                        (accessCpuDataArray[i].OwnUnitType == OwnUnitType.Cclink || accessCpuDataArray[i].OwnUnitType == OwnUnitType.Serial))
                    {
                        // The I/O number is written as uppercase hexadecimal with no prefix, so a
                        // stored value of 992 becomes "3E0"; only CC-Link and serial units use
                        // this column.
                        data.Add(accessCpuDataArray[i].UiOwnUnitIo.ToString("X"));
                    }
                    else
                    {
                        data.Add("");
                    }

                    // 選択するCPUの搭載ユニットのステーション番号
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other &&
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.InternalEthernet &&
                        accessCpuDataArray[i].OtherUnitType == OtherUnitType.Ethernet)
                    {
                        // The station number of the own unit applies only to internal Ethernet
                        // access that goes through an Ethernet module, the same combination that
                        // writes "ETHERMOD" below.
                        data.Add(accessCpuDataArray[i].IOwnUnitStationNo.ToString());
                    }
                    else
                    {
                        data.Add("");
                    }

                    // 選択するCPUの搭載場所
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other && accessCpuDataArray[i].OwnUnitType == OwnUnitType.InternalEthernet)
                    {
                        // The location distinguishes access through the CPU's built-in Ethernet
                        // ("ETHERCPU") from access through an Ethernet module ("ETHERMOD").
                        switch (accessCpuDataArray[i].OtherUnitType)
                        {
                            case OtherUnitType.InternalEthernet:
                                data.Add("ETHERCPU");
                                break;

                            case OtherUnitType.Ethernet:
                                data.Add("ETHERMOD");
                                break;

                            default:
                                Debug.Assert(false);

                                assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "OtherUnitType error.");
                                DataManager.GetInstance().AddAssertInfo(assertInfo);

                                data.Add("");
                                break;
                        }
                    }
                    else
                    {
                        data.Add("");
                    }

                    // 選択するCPUのIPアドレス
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other &&
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.InternalEthernet)
                    {
                        // The stored address string is passed through TrimIpAddress before it is
                        // written, instead of being copied as entered.
                        string strIpAddress = this.TrimIpAddress(accessCpuDataArray[i].OtherUnitIpAddress.StrIpAddress);
                        data.Add(strIpAddress);
                    }
                    else
                    {
                        data.Add("");
                    }

                    // 選択するCPUのネットワーク番号
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other &&
                        (accessCpuDataArray[i].OwnUnitType == OwnUnitType.CclinkIe ||
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.CclinkField ||
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.Melsecnet ||
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.Ethernet))
                    {
                        // The network number is written for the four network-type units; CC-Link
                        // and serial units leave it empty.
                        data.Add(accessCpuDataArray[i].IOtherUnitNetworkNo.ToString());
                    }
                    else if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other &&
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.InternalEthernet &&
                        accessCpuDataArray[i].OtherUnitType == OtherUnitType.Ethernet)
                    {
                        // For internal Ethernet, a network number is written only when the target
                        // is reached through an Ethernet module; built-in CPU Ethernet leaves it
                        // empty.
                        data.Add(accessCpuDataArray[i].IOtherUnitNetworkNo.ToString());
                    }
                    else
                    {
                        data.Add("");
                    }

                    // 選択するCPUのステーション番号
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other &&
                        (accessCpuDataArray[i].OwnUnitType == OwnUnitType.CclinkIe ||
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.CclinkField ||
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.Melsecnet ||
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.Ethernet))
                    {
                        int ivalue = 0;

                        ivalue = accessCpuDataArray[i].IOtherUnitStationNo;
                        // The valid range is 0 to 120 for the four network-type units; a stored
                        // 121, for example, is logged and written as an empty cell, with no debug
                        // assertion on this path.
                        if (ivalue >= 0 && ivalue <= 120)
                        {
                            data.Add(ivalue.ToString());
                        }
                        else
                        {
                            assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "IOtherUnitStationNo error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            data.Add("");
                        }
                    }
                    else if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other &&
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.InternalEthernet &&
                        accessCpuDataArray[i].OtherUnitType == OtherUnitType.Ethernet)
                    {
                        int ivalue = 0;

                        ivalue = accessCpuDataArray[i].IOtherUnitStationNo;
                        // The internal Ethernet route through an Ethernet module uses the same 0
                        // to 120 range.
                        if (ivalue >= 0 && ivalue <= 120)
                        {
                            data.Add(ivalue.ToString());
                        }
                        else
                        {
                            assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "IOtherUnitStationNo error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            data.Add("");
                        }
                    }
                    else if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other &&
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.Cclink)
                    {
                        int ivalue = 0;

                        ivalue = accessCpuDataArray[i].IOtherUnitStationNo;
                        // CC-Link narrows the valid station range to 0 to 63, so a stored 64 is
                        // logged and written as an empty cell.
                        if (ivalue >= 0 && ivalue <= 63)
                        {
                            data.Add(ivalue.ToString());
                        }
                        else
                        {
                            assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "IOtherUnitStationNo error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            data.Add("");
                        }
                    }
                    else if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other &&
                        accessCpuDataArray[i].OwnUnitType == OwnUnitType.Serial)
                    {
                        int ivalue = 0;

                        ivalue = accessCpuDataArray[i].IOtherUnitStationNo;
                        // Serial access allows station numbers 0 to 31 only; anything outside that
                        // range is logged and written as an empty cell.
                        if (ivalue >= 0 && ivalue <= 31)
                        {
                            data.Add(ivalue.ToString());
                        }
                        else
                        {
                            assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "IOtherUnitStationNo error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            data.Add("");
                        }
                    }
                    else
                    {
                        data.Add("");
                    }

                    // ネットワークを跨いで通信
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other)
                    {
                        // The relay flag is written as YES or NO only for "Other" entries; an
                        // "Own" entry gets an empty cell rather than NO.
                        if (accessCpuDataArray[i].BRelay == true)
                        {
                            data.Add("YES");
                        }
                        else
                        {
                            data.Add("NO");
                        }
                    }
                    else
                    {
                        data.Add("");
                    }

                    // ネットワーク（異なるユニット/間接アクセス先）の搭載ユニット
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other && accessCpuDataArray[i].BRelay == true)
                    {
                        // The relay unit table has the same text codes as the own-unit table, but
                        // it has no internal Ethernet case, so that value would take the default
                        // branch.
                        switch (accessCpuDataArray[i].DifferentNetworkUnitType)
                        {
                            case DifferentNetworkUnitType.CclinkIe:
                                data.Add("CCIEC");
                                break;

                            case DifferentNetworkUnitType.CclinkField:
                                data.Add("CCIEF");
                                break;

                            case DifferentNetworkUnitType.Melsecnet:
                                data.Add("NETH");
                                break;

                            case DifferentNetworkUnitType.Cclink:
                                data.Add("CCLINK");
                                break;

                            case DifferentNetworkUnitType.Ethernet:
                                data.Add("ETHER");
                                break;

                            case DifferentNetworkUnitType.Serial:
                                data.Add("SERIAL");
                                break;

                            default:
                                Debug.Assert(false);

                                assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "DifferentNetworkUnitType error.");
                                DataManager.GetInstance().AddAssertInfo(assertInfo);

                                data.Add("");
                                break;
                        }
                    }
                    else
                    {
                        data.Add("");
                    }

                    // ネットワーク（異なるユニット/間接アクセス先）の搭載ユニットの入出力番号（16進数表記）
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other && accessCpuDataArray[i].BRelay == true &&
                        (accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.Cclink ||
                        accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.Serial))
                    {
                        // The hex I/O rule matches the own-unit one: only CC-Link and serial relay
                        // units write it, for example 16 as "10".
                        data.Add(accessCpuDataArray[i].UiDifferentNetworkUnitIo.ToString("X"));
                    }
                    else
                    {
                        data.Add("");
                    }

                    // ネットワーク（異なるユニット/間接アクセス先）の搭載ユニットのネットワーク番号
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other && accessCpuDataArray[i].BRelay == true &&
                        (accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.CclinkIe ||
                        accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.CclinkField ||
                        accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.Melsecnet ||
                        accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.Ethernet))
                    {
                        // The relay network number applies only to the four network-type relay
                        // units and is written without a range check.
                        data.Add(accessCpuDataArray[i].IDifferentNetworkUnitNetworkNo.ToString());
                    }
                    else
                    {
                        data.Add("");
                    }

                    // ネットワーク（異なるユニット/間接アクセス先）の搭載ユニットのステーション番号
                    if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other && accessCpuDataArray[i].BRelay == true &&
                        (accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.CclinkIe ||
                        accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.CclinkField ||
                        accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.Melsecnet ||
                        accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.Ethernet))
                    {
                        int ivalue = 0;

                        ivalue = accessCpuDataArray[i].IDifferentNetworkUnitStationNo;
                        // The relay station ranges follow the same rules as the direct target: 0
                        // to 120 here, 0 to 63 for CC-Link and 0 to 31 for serial.
                        if (ivalue >= 0 && ivalue <= 120)
                        {
                            data.Add(ivalue.ToString());
                        }
                        else
                        {
                            assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "IDifferentNetworkUnitStationNo error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            data.Add("");
                        }
                    }
                    else if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other && accessCpuDataArray[i].BRelay == true &&
                        accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.Cclink)
                    {
                        int ivalue = 0;

                        ivalue = accessCpuDataArray[i].IDifferentNetworkUnitStationNo;
                        // CC-Link relay station numbers must lie in 0 to 63.
                        if (ivalue >= 0 && ivalue <= 63)
                        {
                            data.Add(ivalue.ToString());
                        }
                        else
                        {
                            assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "IDifferentNetworkUnitStationNo error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            data.Add("");
                        }
                    }
                    else if (accessCpuDataArray[i].AccessCpuType == AccessCpuType.Other && accessCpuDataArray[i].BRelay == true &&
                        accessCpuDataArray[i].DifferentNetworkUnitType == DifferentNetworkUnitType.Serial)
                    {
                        int ivalue = 0;

                        ivalue = accessCpuDataArray[i].IDifferentNetworkUnitStationNo;
                        // Serial relay station numbers must lie in 0 to 31.
                        if (ivalue >= 0 && ivalue <= 31)
                        {
                            data.Add(ivalue.ToString());
                        }
                        else
                        {
                            assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "IDifferentNetworkUnitStationNo error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            data.Add("");
                        }
                    }
                    else
                    {
                        data.Add("");
                    }

                    // 対象CPU番号
                    switch (accessCpuDataArray[i].MultiCpuType)
                    {
                        // The target CPU number is written for every entry, "Own" ones included,
                        // as "NOTSPECIFY" or an ordinal from "1st" to "4th".
                        case MultiCpuType.NoSpecify:
                            data.Add("NOTSPECIFY");
                            break;

                        case MultiCpuType.First:
                            data.Add("1st");
                            break;

                        case MultiCpuType.Second:
                            data.Add("2nd");
                            break;

                        case MultiCpuType.Third:
                            data.Add("3rd");
                            break;

                        case MultiCpuType.Fourth:
                            data.Add("4th");
                            break;

                        default:
                            Debug.Assert(false);

                            assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "MultiCpuType error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            data.Add("");
                            break;
                    }

                    // ラベル読込
                    if (accessCpuDataArray[i].AccessCpuLabelRelationData.BLabel == true)
                    {
                        // The label and comment columns depend only on AccessCpuLabelRelationData,
                        // not on the access type, so they are filled for "Own" and "Other" entries
                        // alike.
                        data.Add("YES");
                    }
                    else
                    {
                        data.Add("NO");
                    }

                    // ラベル読込用GD2プロジェクトファイルパス
                    if (accessCpuDataArray[i].AccessCpuLabelRelationData.BLabel == true)
                    {
                        // The project path is copied as stored; it is written only when label
                        // reading is on, and the cell is empty otherwise.
                        data.Add(accessCpuDataArray[i].AccessCpuLabelRelationData.StrLabelGd2ProjectPath);
                    }
                    else
                    {
                        data.Add("");
                    }

                    // コメント読込
                    if (accessCpuDataArray[i].AccessCpuLabelRelationData.BComment == true)
                    {
                        data.Add("YES");
                    }
                    else
                    {
                        data.Add("NO");
                    }

                    // コメント読込用GD/GD2プロジェクトファイルタイプ
                    if (accessCpuDataArray[i].AccessCpuLabelRelationData.BComment == true)
                    {
                        // Comment projects are written as "GXW2" for the Gd2 type and "GD" for the
                        // Gd1 type.
                        switch (accessCpuDataArray[i].AccessCpuLabelRelationData.CommentProjectType)
                        {
                            case CommentProjectType.Gd2:
                                data.Add("GXW2");
                                break;

                            case CommentProjectType.Gd1:
                                data.Add("GD");
                                break;

                            default:
                                Debug.Assert(false);

                                assertInfo = new AssertInfo("CsvFileExport", "CreateAccessCpu", "", "CommentProjectType error.");
                                DataManager.GetInstance().AddAssertInfo(assertInfo);

                                data.Add("");
                                break;
                        }
                    }
                    else
                    {
                        data.Add("");
                    }

                    // コメント読込用GD/GD2プロジェクトファイルパス
                    if (accessCpuDataArray[i].AccessCpuLabelRelationData.BComment == true)
                    {
                        // Only Gd2 selects the Gd2 path; every other type, including one that took
                        // the default branch above, writes the Gd1 path.
                        if (accessCpuDataArray[i].AccessCpuLabelRelationData.CommentProjectType == CommentProjectType.Gd2)
                        {
                            data.Add(accessCpuDataArray[i].AccessCpuLabelRelationData.StrCommentGd2ProjectPath);
                        }
                        else
                        {
                            data.Add(accessCpuDataArray[i].AccessCpuLabelRelationData.StrCommentGd1ProjectPath);
                        }
                    }
                    else
                    {
                        data.Add("");
                    }

                    // Each row is converted to a fixed array when it is appended, so the list ends
                    // up as a jagged table of equal-length rows between the markers.
                    lisValue.Add(data.ToArray());
                }
            }

            // End
            value = new string[1];
            // The end marker is added even when every slot is null, so an empty configuration
            // still yields start, title and end rows.
            value[0] = "[ACCESSCPU_END]";
            lisValue.Add(value);

            // The returned array has the row order that the CSV file will have.
            return lisValue.ToArray();
        }

        /// <summary>
        /// FTPのエクスポート
        /// </summary>
        private void ExportFtp()
        {
            // The FTP export follows the same build, save, then show-and-throw pattern as the
            // access CPU export, writing FTP.csv.
            string[][] csv = CreateFtp();
            string strFilePath = strExportFolder + "/FTP.csv";
            AppCheckResult appRet = CtrlUtil.SaveCsvFile(strFilePath, nCodePage, csv);
            if (appRet.IsError == true)
            {
                appRet.ShowMessageBox(owner, 769, 0);
                throw new Exception(strFilePath);
            }
        }

        /// <summary>
        /// FTPのデータ生成
        /// </summary>
        /// <returns>数値文字列表</returns>
        private string[][] CreateFtp()
        {
            // 文字列リスト
            List<string[]> lisValue = new List<string[]>();
            string[] value = null;

            // 各セクションのデータ取得
            FtpData[] ftpDataArray = this.target.SystemSettingData.FtpDataArray;

            // 変数宣言
            AssertInfo assertInfo;

            // Start
            value = new string[1];
            value[0] = "[FTP_START]";
            lisValue.Add(value);

            // Title
            lisValue.Add(this.ExportFtp_TableTitle());

            // Value
            for (int i = 0; i < ftpDataArray.Length; i++)
            {
                // Null FTP slots are skipped with gaps left in numbering, because the row number
                // is the array index plus one.
                if (ftpDataArray[i] != null)
                {
                    List<string> data = new List<string>();

                    // No
                    data.Add((i + 1).ToString());

                    // サーバ名
                    data.Add(ftpDataArray[i].StrFtpServerName);

                    // ログイン名
                    data.Add(ftpDataArray[i].StrLoginUserName);

                    // ディレクトリ
                    data.Add(ftpDataArray[i].StrDirectry);

                    // ファイル転送モード
                    switch (ftpDataArray[i].FtpModeType)
                    {
                        // Each FTP row has five cells: number, server name, login name, directory
                        // and transfer mode, the last written as "PORT" or "PASV".
                        case FtpModeType.Port:
                            data.Add("PORT");
                            break;

                        case FtpModeType.Passive:
                            data.Add("PASV");
                            break;

                        default:
                            Debug.Assert(false);

                            assertInfo = new AssertInfo("CsvFileExport", "CreateFtp", "", "FtpModeType error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            data.Add("");
                            break;
                    }

                    // The server, login and directory strings are copied unchanged from the FTP
                    // data.
                    lisValue.Add(data.ToArray());
                }
            }

            // End
            value = new string[1];
            // The common FTP options follow the end marker as two-cell key/value rows outside the
            // table.
            value[0] = "[FTP_END]";
            lisValue.Add(value);

            // 再送
            value = new string[2];
            // OPTRESEND is always written, as YES or NO, from the common FTP data.
            value[0] = "OPTRESEND";
            if (this.target.SystemSettingData.FtpCommonData.BResend == true)
            {
                value[1] = "YES";
            }
            else
            {
                value[1] = "NO";
            }
            lisValue.Add(value);
            // The buffer-count row exists only when resend is on; with resend off, the section
            // goes straight from OPTRESEND,NO to OPTNOTICOMP.
            if (this.target.SystemSettingData.FtpCommonData.BResend == true)
            {
                // A new two-cell array is needed because the previous one is already in the list
                // and would otherwise be changed in place.
                value = new string[2];
                value[0] = "OPTRESENDBUFNUM";
                if (this.target.SystemSettingData.FtpCommonData.BResend == true)
                {
                    value[1] = this.target.SystemSettingData.FtpCommonData.IResendBuffer.ToString();
                }
                else
                {
                    value[1] = "";
                }
                lisValue.Add(value);
            }

            // 完了通知
            value = new string[2];
            // The completion-notice row is written in every case, after the resend rows.
            value[0] = "OPTNOTICOMP";
            if (this.target.SystemSettingData.FtpCommonData.BComplete == true)
            {
                value[1] = "YES";
            }
            else
            {
                value[1] = "NO";
            }
            lisValue.Add(value);

            return lisValue.ToArray();
        }

        /// <summary>
        /// E-Mailのエクスポート
        /// </summary>
        private void ExportEMail()
        {
            // When the extended event mode flag is set, no EMAIL.csv is created at all, and this
            // method returns without error.
            if (this.target.SystemSettingData.OperationModeData.BExEventMode == true)
            {
                return;
            }

            // The e-mail table is built and saved like the other sections, but into EMAIL.csv.
            string[][] csv = CreateEMail();
            string strFilePath = strExportFolder + "/EMAIL.csv";
            AppCheckResult appRet = CtrlUtil.SaveCsvFile(strFilePath, nCodePage, csv);
            if (appRet.IsError == true)
            {
                appRet.ShowMessageBox(owner, 769, 0);
                throw new Exception(strFilePath);
            }
        }

        /// <summary>
        /// E-Mailのデータ生成
        /// </summary>
        /// <returns>数値文字列表</returns>
        private string[][] CreateEMail()
        {
            List<string[]> lisValue = new List<string[]>();
            string[] value = null;

            // 各セクションのデータ取得
            MailData mailData = this.target.SystemSettingData.MailData;
            // The recipient array comes from the same MailData object as the sender settings
            // written first.
            MailDetailData[] mailDetailDataArray = mailData.MailDetailDataArray;

            // 変数宣言
            AssertInfo assertInfo;

            // 送信
            value = new string[2];
            // Unlike the other sections, e-mail settings begin with key/value rows for the sender,
            // and the recipient table comes after them.
            value[0] = "SENDSMTPSRV";
            value[1] = mailData.StrSmtpServerName;
            lisValue.Add(value);

            value = new string[2];
            value[0] = "SENDEMAIL";
            value[1] = mailData.StrMailAddress;
            lisValue.Add(value);

            value = new string[2];
            value[0] = "SENDSMTPPORT";
            // The port cell holds a number, not the type name: 25 for Normal, 587 for Submission,
            // or the stored custom port for Other.
            switch (mailData.ISmtpPortType)
            {
                case SmtpPortType.Normal:
                    value[1] = 25.ToString();
                    break;

                case SmtpPortType.Submission:
                    value[1] = 587.ToString();
                    break;

                case SmtpPortType.Other:
                    // A custom port is written as stored, with no range check.
                    value[1] = mailData.ISmtpPortOther.ToString();
                    break;

                default:
                    Debug.Assert(false);

                    assertInfo = new AssertInfo("CsvFileExport", "CreateEMail", "", "ISmtpPortType error.");
                    DataManager.GetInstance().AddAssertInfo(assertInfo);

                    value[1] = "";
                    break;
            }
            lisValue.Add(value);

            value = new string[2];
            value[0] = "SENDAUTH";
            // SENDAUTH is always written; the rows that depend on it appear only when it is YES.
            if (mailData.BAuthentication == true)
            {
                value[1] = "YES";
            }
            else
            {
                value[1] = "NO";
            }
            lisValue.Add(value);

            // With authentication on, SENDTYPE and SENDUSRNAME follow; the POP rows are added only
            // for POP-before-SMTP.
            if (mailData.BAuthentication == true)
            {
                value = new string[2];
                value[0] = "SENDTYPE";
                if (mailData.BAuthentication == true)
                {
                    switch (mailData.AuthenticationType)
                    {
                        case AuthenticationType.SmtpAuth:
                            value[1] = "SMTP";
                            break;

                        case AuthenticationType.PopBeforSmtp:
                            value[1] = "POP";
                            break;

                        default:
                            Debug.Assert(false);

                            assertInfo = new AssertInfo("CsvFileExport", "CreateEMail", "", "AuthenticationType error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);

                            value[1] = "";
                            break;
                    }
                }
                else
                {
                    value[1] = "";
                }
                lisValue.Add(value);

                value = new string[2];
                value[0] = "SENDUSRNAME";
                if (mailData.BAuthentication == true)
                {
                    value[1] = mailData.StrUserName;
                }
                else
                {
                    value[1] = "";
                }
                lisValue.Add(value);

                // This test reads AuthenticationType alone, but it sits inside the authentication
                // block, so the POP rows never appear when SENDAUTH is NO.
                if (mailData.AuthenticationType == AuthenticationType.PopBeforSmtp)
                {
                    value = new string[2];
                    value[0] = "SENDPOPSRV";
                    if (mailData.BAuthentication == true)
                    {
                        value[1] = mailData.StrPopServerName;
                    }
                    else
                    {
                        value[1] = "";
                    }
                    lisValue.Add(value);

                    value = new string[2];
                    value[0] = "SENDPOPPORT";
                    if (mailData.BAuthentication == true)
                    {
                        // The POP port is 110 for the Normal type or the stored custom value for
                        // Other.
                        switch (mailData.IPopPortType)
                        {
                            case PopPortType.Normal:
                                value[1] = 110.ToString();
                                break;

                            case PopPortType.Other:
                                value[1] = mailData.IPopPortOther.ToString();
                                break;

                            default:
                                Debug.Assert(false);

                                assertInfo = new AssertInfo("CsvFileExport", "CreateEMail", "", "IPopPortType error.");
                                DataManager.GetInstance().AddAssertInfo(assertInfo);

                                value[1] = "";
                                break;
                        }
                    }
                    else
                    {
                        value[1] = "";
                    }
                    lisValue.Add(value);
                }
            }

            // 宛先
            value = new string[1];
            // The recipient table uses the same marker, title and numbered-row layout as the other
            // tables, with three cells per row.
            value[0] = "[MAILTARGET_START]";
            lisValue.Add(value);

            // Title
            lisValue.Add(this.ExportEMail_TableTitle());

            // Value
            for (int i = 0; i < mailDetailDataArray.Length; i++)
            {
                // Null recipient slots are skipped, and numbering keeps the slot index plus one.
                if (mailDetailDataArray[i] != null)
                {
                    List<string> data = new List<string>();

                    // No
                    data.Add((i + 1).ToString());

                    // グループ名
                    data.Add(mailDetailDataArray[i].StrGroupName);

                    // メールアドレス
                    data.Add(mailDetailDataArray[i].StrMailAddress);

                    // Group name and address are copied exactly as stored.
                    lisValue.Add(data.ToArray());
                }
            }

            value = new string[1];
            // The end marker closes the recipient table before the resend options.
            value[0] = "[MAILTARGET_END]";
            lisValue.Add(value);

            // 再送
            value = new string[2];
            // E-mail resend options follow the FTP pattern, with OPTRESEND always written and the
            // buffer count only when resend is on; this section has no completion-notice row.
            value[0] = "OPTRESEND";
            if (mailData.BResend == true)
            {
                value[1] = "YES";
            }
            else
            {
                value[1] = "NO";
            }
            lisValue.Add(value);
            // When resend is off, the file ends with the OPTRESEND,NO row.
            if (mailData.BResend == true)
            {
                value = new string[2];
                value[0] = "OPTRESENDBUFNUM";
                if (mailData.BResend == true)
                {
                    value[1] = mailData.IResendBuffer.ToString();
                }
                else
                {
                    value[1] = "";
                }
                lisValue.Add(value);
            }

            // The row order is sender settings, authentication rows, recipient table, then resend
            // rows.
            return lisValue.ToArray();
        }

        /// <summary>
        /// ACCOUNTのエクスポート
        /// </summary>
        private void ExportAccount()
        {
            // The account section writes ACCOUNT.csv with the same code page and error handling as
            // the other sections.
            string[][] csv = CreateAccount();
            string strFilePath = strExportFolder + "/ACCOUNT.csv";
            AppCheckResult appRet = CtrlUtil.SaveCsvFile(strFilePath, nCodePage, csv);
            if (appRet.IsError == true)
            {
                appRet.ShowMessageBox(owner, 769, 0);
                // As with the other exports, the thrown message carries only the path of the file
                // that failed.
                throw new Exception(strFilePath);
            }
        }
    }
}
