/*
 * Imports access-CPU, FTP server and account settings from parsed CSV data into the project model.
 * The FTP and account importers check that their file exists, open and parse it, run their section
 * importers in a fixed order, and attach the built objects to projectFileData only after every
 * step returns OK. Section importers walk a fixed list of header names, skip items whose enable
 * helper rejects them, require the rest to be present, validate each value and assign it, stopping
 * at the first non-OK result. Array sections key each row by a one-based NO column converted to a
 * zero-based slot, and reject repeated numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    internal static partial class CsvImportUtil
    {
        /// <summary>
        /// アクセスCPU配列の取り込み 個別
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="arrayName">配列名</param>
        /// <param name="accessCpuDataArray">アクセスCPU情報配列</param>
        /// <param name="isExEventMode">エクスクルーシブイベントモード有効・無効(true:有効 false:無効)</param>
        /// <returns>結果</returns>
        private static CsvImportResult ImportAccessCpuArrayAccessCpu(CsvFileInfo csvFileInfo, string arrayName, AccessCpuData[] accessCpuDataArray, bool isExEventMode)
        {
            CsvImportResult check;

            /* 配列のヘッダ名 通番 */
            const string HEAD_NAME_NO = "NO";
            /* 配列のヘッダ名 CPU名称 */
            const string HEAD_NAME_NAME = "NAME";
            /* 配列のヘッダ名 CPU種別 */
            const string HEAD_NAME_OTHETYPE = "OTHETYPE";
            /* 配列のヘッダ名 NETWORKTABLE1 自局ネットワークモジュール */
            const string HEAD_NAME_NT1MOD1 = "NT1MOD1";
            /* 配列のヘッダ名 NETWORKTABLE1 自局ネットワークモジュール ユニットI/O番号 */
            const string HEAD_NAME_NT1MOD1IO = "NT1MOD1IO";
            /* 配列のヘッダ名 NETWORKTABLE1 自局ネットワークモジュール 局番号 */
            const string HEAD_NAME_NT1MOD1STNO = "NT1MOD1STNO";
            /* 配列のヘッダ名 NETWORKTABLE1 相手局ネットワークモジュール */
            const string HEAD_NAME_NT1MOD2 = "NT1MOD2";
            /* 配列のヘッダ名 NETWORKTABLE1 相手局ネットワークモジュール IPアドレス */
            const string HEAD_NAME_NT1MOD2ADRS = "NT1MOD2ADRS";
            /* 配列のヘッダ名 NETWORKTABLE1 相手局ネットワークモジュール ネットワーク番号 */
            const string HEAD_NAME_NT1MOD2NETNO = "NT1MOD2NETNO";
            /* 配列のヘッダ名 NETWORKTABLE1 相手局ネットワークモジュール 局番号 */
            const string HEAD_NAME_NT1MOD2STNO = "NT1MOD2STNO";
            /* 配列のヘッダ名 NETWORKTABLE1 中継Ｃ Ｈマーク OFF:使用しない ON:使用する */
            const string HEAD_NAME_NT1USECO = "NT1USECO";
            /* 配列のヘッダ名 NETWORKTABLE2 中間ネットワーク 自局ネットワークモジュール */
            const string HEAD_NAME_NT2MOD1 = "NT2MOD1";
            /* 配列のヘッダ名 NETWORKTABLE2 中間ネットワーク 自局ネットワークモジュール ユニットI/O番号 */
            const string HEAD_NAME_NT2MOD1IO = "NT2MOD1IO"; 
            /* 配列のヘッダ名 NETWORKTABLE2 中間ネットワーク 自局ネットワークモジュール ネットワーク番号 */
            const string HEAD_NAME_NT2MOD1NETNO = "NT2MOD1NETNO";
            /* 配列のヘッダ名 NETWORKTABLE2 中間ネットワーク 自局ネットワークモジュール 局番号 */
            const string HEAD_NAME_NT2MOD1STNO = "NT2MOD1STNO";
            /* 配列のヘッダ名 MULTICPU */
            const string HEAD_NAME_MLTCPU = "MLTCPU";
            /* 配列のヘッダ名 ラベル取出パス CC-LINK IEラベル取出パス(Ethernet内蔵CPU) */
            const string HEAD_NAME_CMPGLABL = "CMPGLABL";
            /* 配列のヘッダ名 ラベル取出パス CC-LINK IEラベル取出パス(Ethernet内蔵CPU) パス */
            const string HEAD_NAME_CMPGLABLPATH = "CMPGLABLPATH";
            /* 配列のヘッダ名 ラベル取出パス コメント取出有無 */
            const string HEAD_NAME_CMPDCMNT = "CMPDCMNT";
            /* 配列のヘッダ名 ラベル取出パス コメント取出先プロジェクト */
            const string HEAD_NAME_CMPDCMNTIMPTYPE = "CMPDCMNTIMPTYPE";
            /* 配列のヘッダ名 ラベル取出パス コメント取出先プロジェクト パス */
            const string HEAD_NAME_CMPDCMNTPATH = "CMPDCMNTPATH";

            // This list sets the order in which items are processed; NO comes first and does
            // nothing in the switch because it was already parsed as the row key.
            string[] arrayItemNameArray = {HEAD_NAME_NO, HEAD_NAME_NAME, HEAD_NAME_OTHETYPE,
                HEAD_NAME_NT1MOD1, HEAD_NAME_NT1MOD1IO, HEAD_NAME_NT1MOD1STNO,
                HEAD_NAME_NT1MOD2, HEAD_NAME_NT1MOD2ADRS, HEAD_NAME_NT1MOD2NETNO,
                HEAD_NAME_NT1MOD2STNO, HEAD_NAME_NT1USECO,
                HEAD_NAME_NT2MOD1, HEAD_NAME_NT2MOD1IO, HEAD_NAME_NT2MOD1NETNO,
                HEAD_NAME_NT2MOD1STNO,
                HEAD_NAME_MLTCPU,
                HEAD_NAME_CMPGLABL, HEAD_NAME_CMPGLABLPATH,
                HEAD_NAME_CMPDCMNT, HEAD_NAME_CMPDCMNTIMPTYPE, HEAD_NAME_CMPDCMNTPATH };
            // A missing array section or NO column fails before any row is read, and the result
            // names the file and array (and the column).
            if (!csvFileInfo.ArrayDataInfoMap.ContainsKey(arrayName))
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName) },
                    HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR);
            }
            if (!csvFileInfo.ArrayDataInfoMap[arrayName].HeaderList.Contains(HEAD_NAME_NO))
            {
                return new CsvImportResult(new List<CsvImportItemInfo>{new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null, HEAD_NAME_NO)}, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
            }
            // Holds the zero-based slots already taken during this call, used to reject duplicate
            // rows.
            List<int> accessCpuNoList = new List<int>();
            foreach (CsvFileRecordInfo csvFileRecordInfo in csvFileInfo.ArrayDataInfoMap[arrayName].RecordInfoList)
            {
                int index = -1;
                AccessCpuData accessCpuData = new AccessCpuData();
                // Each row's header-to-text map; the item loop below reads every value from it.
                SortedList<string, string> csvTextMap = csvFileRecordInfo.CsvTextMap;

                string text = GetCsvText(csvTextMap, HEAD_NAME_NO);
                CsvImportItemInfo importItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, text, HEAD_NAME_NO);
                // NO is checked with bounds 1 and 64 and then shifted to a zero-based slot: NO 1
                // becomes index 0 and NO 64 becomes index 63.
                check = CheckNumberValue(text, importItemInfo, 1, 64, out index);
                if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                index = index - 1;
                // With exclusive event mode on, only NO 1 is accepted; NO 2 gives index 1 and
                // fails here.
                if ((isExEventMode) && index > 0)
                {
                    return new CsvImportResult(new List<CsvImportItemInfo> {importItemInfo},
                        HSDLCommunicationReturnCode.CSV_IMPORT_EXEVENT_ACCESSCPU_NO_ERROR);
                }
                // A repeated NO fails the whole import. Rows handled before it are already in
                // accessCpuDataArray, because each row is stored while it is processed.
                if (accessCpuNoList.Contains(index))
                {
                    return new CsvImportResult(new List<CsvImportItemInfo> { importItemInfo },
                        HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_NUMBER_DUPLICATE_ERROR);
                }
                accessCpuNoList.Add(index);

                // Items the enable check rejects for this row are skipped and keep AccessCpuData's
                // defaults; every other item must appear in the row or the import stops.
                foreach (string itemName in arrayItemNameArray)
                {
                    CsvImportItemInfo item = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, text, itemName);
                    if (!IsAccessCpuEnabled(csvTextMap, itemName)) { continue; }
                    if (csvTextMap.ContainsKey(itemName) == false)
                    {
                        return new CsvImportResult(new List<CsvImportItemInfo> { item }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                    }
                    // The text is fetched only after the key is known to exist.
                    string itemText = GetCsvText(csvTextMap, itemName);
                    switch (itemName)
                    {
                        case HEAD_NAME_NO:
                            break;

                        case HEAD_NAME_NAME:
                            // The name is checked with length bounds 1 and 32 before it is stored.
                            check = CheckTextValue(itemText, item, 1, 32);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.StrAccessCpuName = itemText;
                            break;

                        case HEAD_NAME_OTHETYPE:
                            AccessCpuType accessCpuType;
                            // Enum items are checked against a name-to-value map; a non-OK result
                            // returns at once, leaving this field unset.
                            check = CheckEnumValue(itemText, item, GetAccessCpuTypeMap(), out accessCpuType);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.AccessCpuType = accessCpuType;
                            break;
                        
                        case HEAD_NAME_NT1MOD1:
                            OwnUnitType ownUnitType;
                            check = CheckEnumValue(itemText, item, GetOwnUnitTypeMap(), out ownUnitType);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.OwnUnitType = ownUnitType;
                            break;

                        case HEAD_NAME_NT1MOD1IO:
                            uint ioNumber;
                            // Unit I/O numbers use bounds 0 and 4064 and are kept unsigned.
                            check = CheckIoNumberValue(itemText, item, 0, 4064, out ioNumber);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.UiOwnUnitIo = ioNumber;
                            break;

                        case HEAD_NAME_NT1MOD1STNO:
                            int ownUnitStationNo;
                            check = CheckNumberValue(itemText, item, 1, 64, out ownUnitStationNo);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.IOwnUnitStationNo = ownUnitStationNo;
                            break;

                        case HEAD_NAME_NT1MOD2:
                            OtherUnitType otherUnitType;
                            check = CheckEnumValue(itemText, item, GetOtherUnitTypeMap(), out otherUnitType);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.OtherUnitType = otherUnitType;
                            break;

                        case HEAD_NAME_NT1MOD2ADRS:
                            IpAddressData ipAddress;
                            check = CheckIpAddressValue(itemText, item, IPAddressCheckType.IPAddress, true, out ipAddress);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.OtherUnitIpAddress = ipAddress;
                            break;

                        case HEAD_NAME_NT1MOD2NETNO:
                            int networkNo;
                            // Network numbers use bounds 1 and 239 for both networks. The partner
                            // and intermediate station numbers below use 0 and 120, unlike the
                            // own-station bounds of 1 and 64.
                            check = CheckNumberValue(itemText, item, 1, 239, out networkNo);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.IOtherUnitNetworkNo = networkNo;
                            break;

                        case HEAD_NAME_NT1MOD2STNO:
                            int stationNo;
                            check = CheckNumberValue(itemText, item, 0, 120, out stationNo);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.IOtherUnitStationNo = stationNo;
                            break;

                        case HEAD_NAME_NT1USECO:
                            bool relay;
                            // The relay, label and comment switches go through CheckBoolValue and
                            // are stored as booleans.
                            check = CheckBoolValue(itemText, item, out relay);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.BRelay = relay;
                            break;

                        case HEAD_NAME_NT2MOD1:
                            DifferentNetworkUnitType dnwType;
                            check = CheckEnumValue(itemText, item, GetDifferentNetworkUnitTypeMap(), out dnwType);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.DifferentNetworkUnitType = dnwType;
                            break;

                        case HEAD_NAME_NT2MOD1IO:
                            uint ioNumber2;
                            check = CheckIoNumberValue(itemText, item, 0, 4064, out ioNumber2);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.UiDifferentNetworkUnitIo = ioNumber2;
                            break;

                        case HEAD_NAME_NT2MOD1NETNO:
                            int diffNetworkNo;
                            check = CheckNumberValue(itemText, item, 1, 239, out diffNetworkNo);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.IDifferentNetworkUnitNetworkNo = diffNetworkNo;
                            break;

                        case HEAD_NAME_NT2MOD1STNO:
                            int diffStationNo;
                            check = CheckNumberValue(itemText, item, 0, 120, out diffStationNo);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.IDifferentNetworkUnitStationNo = diffStationNo;
                            break;

                        case HEAD_NAME_MLTCPU:
                            MultiCpuType multiCpuType;
                            check = CheckEnumValue(itemText, item, GetMultiCpuTypeMap(), out multiCpuType);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.MultiCpuType = multiCpuType;
                            break;

                        case HEAD_NAME_CMPGLABL:
                            bool isLabel;
                            check = CheckBoolValue(itemText, item, out isLabel);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.AccessCpuLabelRelationData.BLabel = isLabel;
                            break;

                        case HEAD_NAME_CMPGLABLPATH:
                            // Path items use length bounds 1 and 200.
                            check = CheckTextValue(itemText, item, 1, 200);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.AccessCpuLabelRelationData.StrLabelGd2ProjectPath = itemText;
                            break;

                        case HEAD_NAME_CMPDCMNT:
                            bool isComment;
                            check = CheckBoolValue(itemText, item, out isComment);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.AccessCpuLabelRelationData.BComment = isComment;
                            break;

                        case HEAD_NAME_CMPDCMNTIMPTYPE:
                            CommentProjectType imptype;
                            check = CheckEnumValue(itemText, item, GetCommentProjectTypeMap(), out imptype);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.AccessCpuLabelRelationData.CommentProjectType = imptype;
                            break;

                        case HEAD_NAME_CMPDCMNTPATH:
                            // One path column fills both the Gd1 and Gd2 comment paths; the block
                            // after the item loop blanks whichever one the project type does not
                            // use.
                            check = CheckTextValue(itemText, item, 1, 200);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            accessCpuData.AccessCpuLabelRelationData.StrCommentGd1ProjectPath = itemText;
                            accessCpuData.AccessCpuLabelRelationData.StrCommentGd2ProjectPath = itemText;
                            break;

                        default:
                            break;
                    }
                    // Each pass stores the same row object in its slot, so the slot holds this row
                    // as soon as one item has been processed.
                    accessCpuDataArray[index] = accessCpuData;
                }

                // With comment extraction on, the unused path is cleared: type Gd2 empties the Gd1
                // path and Gd1 empties the Gd2 path. For example, path text P with type Gd2 ends
                // with Gd2 = P and Gd1 = "". Other types keep both paths.
                if (accessCpuDataArray[index].AccessCpuLabelRelationData.BComment)
                {
                    if (accessCpuDataArray[index].AccessCpuLabelRelationData.CommentProjectType == CommentProjectType.Gd2)
                    {
                        accessCpuDataArray[index].AccessCpuLabelRelationData.StrCommentGd1ProjectPath = "";
                    }
                    else if (accessCpuDataArray[index].AccessCpuLabelRelationData.CommentProjectType == CommentProjectType.Gd1)
                    {
                        accessCpuDataArray[index].AccessCpuLabelRelationData.StrCommentGd2ProjectPath = "";
                    }
                }
            }

            // The parameterless result is returned only after every row has been stored.
            return new CsvImportResult();
        }

        /// <summary>
        /// データ送信先サーバのインポート
        /// </summary>
        /// <param name="dirPath">ファイルが格納されているディレクトリのフルパス</param>
        /// <param name="projectFileData">プロジェクトファイル情報</param>
        /// <returns>結果</returns>
        private static CsvImportResult ImportFtp(string dirPath, ProjectFileData projectFileData)
        {
            CsvImportResult check;

            // Both objects are built locally and attached to the project only after all steps
            // succeed, so any failure leaves the project's FTP settings as they were. Array slots
            // without a CSV row keep the array's default.
            FtpData[] ftpDataArray = new FtpData[16];
            FtpCommonData ftpCommonData = new FtpCommonData();

            // The file name is fixed, and dirPath is joined to it with a forward slash, which
            // System.IO also accepts on Windows.
            string csvFilePath = dirPath + @"/" + "FTP.csv";
            if (!File.Exists(csvFilePath))
            {
                // A missing file is reported by its bare file name, not the full path.
                return new CsvImportResult(new List<CsvImportItemInfo> { new CsvImportItemInfo(Path.GetFileName(csvFilePath)) },
                    HSDLCommunicationReturnCode.CSV_IMPORT_FILE_NOT_FOUND_ERROR);
            }

            string[][] csvFileData;
            // The file is opened first and then parsed into header and record structures; a
            // failure at either stage is passed up unchanged.
            check = OpenCsvFile(csvFilePath, out csvFileData);
            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }

            CsvFileInfo csvFileInfo;
            check = GetCsvFileData(Path.GetFileName(csvFilePath), csvFileData, out csvFileInfo);
            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }

            // Common options are read before the server array, and the first failure stops both
            // from being stored.
            check = ImportFtpData(csvFileInfo, ftpCommonData);
            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }

            check = ImportFtpArrayFtp(csvFileInfo, ARRAY_NAME_FTP, ftpDataArray);
            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }

            // Both values are replaced together, so a failed import never updates one without the
            // other.
            projectFileData.SettingData.SystemSettingData.FtpDataArray = ftpDataArray;
            projectFileData.SettingData.SystemSettingData.FtpCommonData = ftpCommonData;

            return new CsvImportResult();
        }

        /// <summary>
        /// データ送信先サーバ共通
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="ftpCommonData">データ送信先サーバ共通情報</param>
        /// <returns>結果</returns>
        private static CsvImportResult ImportFtpData(CsvFileInfo csvFileInfo, FtpCommonData ftpCommonData)
        {
            CsvImportResult check;

            /* レコードのヘッダ名 送信失敗時の再送する */
            const string HEAD_NAME_OPTRESEND = "OPTRESEND";
            /* レコードのヘッダ名 再送時のバッファ容量(応答メッセージ) */
            const string HEAD_NAME_OPTRESENDBUFNUM = "OPTRESENDBUFNUM";
            /* レコードのヘッダ名 処理完了確認をする */
            const string HEAD_NAME_OPTNOTICOMP = "OPTNOTICOMP";

            // Reads the file's single non-array record; items the enable check skips keep
            // FtpCommonData's defaults.
            string[] itemNameArray = { HEAD_NAME_OPTRESEND, HEAD_NAME_OPTRESENDBUFNUM, HEAD_NAME_OPTNOTICOMP };
            SortedList<string, string> csvTextMap = csvFileInfo.RecordInfo.CsvTextMap;
            foreach (string itemName in itemNameArray)
            {
                CsvImportItemInfo item = new CsvImportItemInfo(csvFileInfo.CsvFileName, itemName);
                if (!IsFtpEnabled(csvTextMap, itemName)) { continue; }
                // Every item that is not skipped must be present in the record, or the import
                // stops with item-not-found.
                if (csvTextMap.ContainsKey(itemName) == false)
                {
                    return new CsvImportResult(new List<CsvImportItemInfo> { item }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                }

                string text = GetCsvText(csvTextMap, itemName);
                switch (itemName)
                {
                    case HEAD_NAME_OPTRESEND:
                        bool resend;
                        check = CheckBoolValue(text, item, out resend);
                        if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                        ftpCommonData.BResend = resend;
                        break;

                    case HEAD_NAME_OPTRESENDBUFNUM:
                        int resendBuffer;
                        // The resend buffer size uses bounds 100 and 99999.
                        check = CheckNumberValue(text, item, 100, 99999, out resendBuffer);
                        if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                        ftpCommonData.IResendBuffer = resendBuffer;
                        break;

                    case HEAD_NAME_OPTNOTICOMP:
                        bool complete;
                        check = CheckBoolValue(text, item, out complete);
                        if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                        ftpCommonData.BComplete = complete;
                        break;

                    default:
                        break;
                }
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// データ送信先サーバ配列
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="arrayName">配列名</param>
        /// <param name="ftpDataArray">データ送信先サーバ情報配列</param>
        private static CsvImportResult ImportFtpArrayFtp(CsvFileInfo csvFileInfo, string arrayName, FtpData[] ftpDataArray)
        {
            CsvImportResult check;

            /* 配列のヘッダ名 通番 */
            const string HEAD_NAME_NO = "NO";
            /* 配列のヘッダ名 サーバ名 */
            const string HEAD_NAME_SRVNAME = "SRVNAME";
            /* 配列のヘッダ名 ユーザ名 */
            const string HEAD_NAME_USRNAME = "USRNAME";
            /* 配列のヘッダ名 パスワード */
            const string HEAD_NAME_PSWD = "PSWD";
            /* 配列のヘッダ名 ディレクトリパス */
            const string HEAD_NAME_DIRPASS = "DIRPASS";
            /* 配列のヘッダ名 転送モード */
            const string HEAD_NAME_TRNMODE = "TRNMODE";

            // NO is first in this list and is skipped by the switch, because it was parsed as the
            // row key before the loop.
            string[] arrayItemNameArray = {HEAD_NAME_NO, HEAD_NAME_SRVNAME, HEAD_NAME_USRNAME,
                HEAD_NAME_PSWD, HEAD_NAME_DIRPASS, HEAD_NAME_TRNMODE};

            // A missing array section or NO column fails before any row is read.
            if (!csvFileInfo.ArrayDataInfoMap.ContainsKey(arrayName))
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName) },
                    HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR);
            }
            if (!csvFileInfo.ArrayDataInfoMap[arrayName].HeaderList.Contains(HEAD_NAME_NO))
            {
                return new CsvImportResult(new List<CsvImportItemInfo>{new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null, HEAD_NAME_NO)}, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
            }
            // Holds the zero-based slots already used in this call, so that a repeated NO can be
            // detected.
            List<int> ftpNoList = new List<int>();
            foreach (CsvFileRecordInfo csvFileRecordInfo in csvFileInfo.ArrayDataInfoMap[arrayName].RecordInfoList)
            {
                int index = -1;
                FtpData ftpData = new FtpData();
                SortedList<string, string> csvTextMap = csvFileRecordInfo.CsvTextMap;

                string text = GetCsvText(csvTextMap, HEAD_NAME_NO);
                CsvImportItemInfo importItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, text, HEAD_NAME_NO);
                // NO bounds 1 and 16 match the 16-slot array built by ImportFtp: NO 16 becomes
                // index 15, so the slot write below stays in range.
                check = CheckNumberValue(text, importItemInfo, 1, 16, out index);
                if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                index = index - 1;
                // A repeated NO fails the whole import, even if the two rows are otherwise
                // identical.
                if (ftpNoList.Contains(index))
                {
                    return new CsvImportResult(new List<CsvImportItemInfo> { importItemInfo },
                        HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_NUMBER_DUPLICATE_ERROR);
                }
                ftpNoList.Add(index);

                foreach (string itemName in arrayItemNameArray)
                {
                    CsvImportItemInfo item = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, text, itemName);
                    // Items the enable check rejects keep the FtpData defaults; all others must
                    // appear in the row.
                    if (!IsFtpDetailEnabled(csvTextMap, itemName)) { continue; }
                    if (csvTextMap.ContainsKey(itemName) == false)
                    {
                        return new CsvImportResult(new List<CsvImportItemInfo> { item }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                    }

                    string itemText = GetCsvText(csvTextMap, itemName);
                    switch (itemName)
                    {
                        case HEAD_NAME_NO:
                            break;

                        case HEAD_NAME_SRVNAME:
                            // The server name uses length bounds 1 and 64, and the user name below
                            // uses 1 and 32.
                            check = CheckTextValue(itemText, item, 1, 64);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            ftpData.StrFtpServerName = itemText;
                            break;

                        case HEAD_NAME_USRNAME:
                            check = CheckTextValue(itemText, item, 1, 32);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            ftpData.StrLoginUserName = itemText;
                            break;

                        case HEAD_NAME_PSWD:
                            // The password uses length bounds 8 and 16, so an empty or shorter
                            // text fails.
                            check = CheckTextValue(itemText, item, 8, 16);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            ftpData.StrLoginPassword = itemText;
                            break;

                        case HEAD_NAME_DIRPASS:
                            // The directory text is validated by CheckDirectory, with no length
                            // bounds passed.
                            check = CheckDirectory(itemText, item);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            ftpData.StrDirectry = itemText;
                            break;

                        case HEAD_NAME_TRNMODE:
                            FtpModeType ftpModeType;
                            // The transfer mode is checked against the FTP mode name map before it
                            // is stored.
                            check = CheckEnumValue(itemText, item, GetFtpModeTypeMap(), out ftpModeType);
                            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                            ftpData.FtpModeType = ftpModeType;
                            break;

                        default:
                            break;
                    }
                }
                // The slot is written once, after all items pass, so a row that fails partway
                // leaves its slot untouched. Earlier rows are already in the local array, which
                // ImportFtp discards on failure.
                ftpDataArray[index] = ftpData;
            }

            return new CsvImportResult();
        }

        /// <summary>
        /// アカウント情報のインポート
        /// </summary>
        /// <param name="dirPath">ファイルが格納されているディレクトリのフルパス</param>
        /// <param name="projectFileData">プロジェクトファイル情報</param>
        /// <returns>結果</returns>
        private static CsvImportResult ImportAccount(string dirPath, ProjectFileData projectFileData)
        {
            CsvImportResult check;

            // Filled by the common step and the array step, then checked as a whole before it
            // replaces the project's account data.
            AccountData accountData = new AccountData();

            // The file name is fixed and is joined to dirPath the same way as FTP.csv.
            string csvFilePath = dirPath + @"/" + "ACCOUNT.csv";
            if (!File.Exists(csvFilePath))
            {
                return new CsvImportResult(new List<CsvImportItemInfo> { new CsvImportItemInfo(Path.GetFileName(csvFilePath)) },
                    HSDLCommunicationReturnCode.CSV_IMPORT_FILE_NOT_FOUND_ERROR);
            }

            string[][] csvFileData;
            // Open and parse failures are returned unchanged, before any account value is read.
            check = OpenCsvFile(csvFilePath, out csvFileData);
            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }

            CsvFileInfo csvFileInfo;
            check = GetCsvFileData(Path.GetFileName(csvFilePath), csvFileData, out csvFileInfo);
            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }

            // The common record is read before the account array; both write into the same
            // accountData object.
            check = ImportAccountData(csvFileInfo, accountData);
            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }

            check = ImportAccountArrayAccount(csvFileInfo, ARRAY_NAME_ACCOUNT, accountData);
            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }

            // The consistency check runs only after both the common record and the array have been
            // read into accountData.
            check = CheckAccountConsistency(csvFileInfo, accountData);
            if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }

            // Assigned only after the consistency check passes, so a failed import keeps the
            // previous account data.
            projectFileData.SettingData.SystemSettingData.AccountData = accountData;

            return new CsvImportResult();
        }

        /// <summary>
        /// アカウント情報 共通
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="accountData">アカウント取り込み情報</param>
        /// <returns>結果</returns>
        private static CsvImportResult ImportAccountData(CsvFileInfo csvFileInfo, AccountData accountData)
        {
            CsvImportResult check;

            /* レコードのヘッダ名 認証する */
            const string HEAD_NAME_AUTH = "AUTH";

            // Only AUTH is read; if the enable check skips it, BAuthentication keeps its default.
            string[] itemNameArray = { HEAD_NAME_AUTH };
            SortedList<string, string> csvTextMap = csvFileInfo.RecordInfo.CsvTextMap;
            foreach (string itemName in itemNameArray)
            {
                CsvImportItemInfo item = new CsvImportItemInfo(csvFileInfo.CsvFileName, itemName);
                if (!IsAccountEnabled(csvTextMap, itemName)) { continue; }
                // AUTH must be present unless it was skipped; otherwise the result names the file
                // and item.
                if (csvTextMap.ContainsKey(itemName) == false)
                {
                    return new CsvImportResult(new List<CsvImportItemInfo> { item }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                }

                string text = GetCsvText(csvTextMap, itemName);
                switch (itemName)
                {
                    case HEAD_NAME_AUTH:
                        bool auth;
                        // A non-OK result from CheckBoolValue returns at once, leaving
                        // BAuthentication unchanged.
                        check = CheckBoolValue(text, item, out auth);
                        if (check.ReturnCode != HSDLCommunicationReturnCode.OK) { return check; }
                        accountData.BAuthentication = auth;
                        break;

                    default:
                        break;
                }
            }

            // The parameterless result is returned once every listed item has been processed.
            return new CsvImportResult();
        }
    }
}
