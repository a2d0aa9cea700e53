/*
 * Imports several groups of project settings from CSV files: user accounts, automatic logging
 * start conditions, scan rate, CompactFlash free-space settings and up to 64 data logging
 * configurations. Each file-level importer builds a path from a fixed file name, reads the file
 * with OpenCsvFile, parses it with GetCsvFileData and passes the resulting CsvFileInfo to a
 * matching ...Data method. Only after that succeeds does it assign the new settings object into
 * ProjectFileData. The ...Data methods walk a fixed list of column keys, skip keys their
 * Is...Enabled helper rejects, fail on a missing key, validate through the Check...Value helpers
 * and copy the value. The first non-OK CsvImportResult is returned at once, and a path that gets
 * through ends with a no-argument CsvImportResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVインポートユーティリティ
    /// </summary>
    internal static partial class CsvImportUtil
    {
        #region ユーザアカウント設定
        /// <summary>
        /// インポート処理(アカウント設定-アカウント)
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="arrayName">配列名</param>
        /// <param name="accountData">アカウント情報データ</param>
        private static CsvImportResult ImportAccountArrayAccount(CsvFileInfo csvFileInfo, string arrayName, AccountData accountData)
        {
            // This one result variable is reused by every validation call in the method, and each
            // use is tested against OK before the next step.
            CsvImportResult csvImportResult;

            // CSV項目対象リスト
            var csvImportItemList = new List<string>
            {
                "NO",
                "USRNAME",
                "PSWD",
                "AUTH",
                "DELLOG",
                "DELEVT",
                "DELRPT",
                "DELRCP",
                "DELEXEVT"
            };

            // 権限がオフの場合は配列領域がないので処理終了
            var authText = GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "AUTH");
            // AUTH is read from the file's top-level record, not from the array rows. Any text
            // other than exactly "YES" ends the import with the plain no-argument result and
            // leaves accountData unchanged. With "YES", the named array must exist, otherwise the
            // error names only the file and the array, with no item text.
            if (authText == "YES")
            {
                var prdCondCsvFileName = csvFileInfo.CsvFileName;

                // 配列名(ユーザアカウント設定)がデータ領域に存在しなかった場合
                if (!csvFileInfo.ArrayDataInfoMap.ContainsKey(arrayName))
                {
                    // CSVインポートアイテム情報の作成
                    var csvImportItemInfo = new CsvImportItemInfo(prdCondCsvFileName, arrayName, (string)null);

                    // 返却用リストを返却
                    return new CsvImportResult(new List<CsvImportItemInfo> { csvImportItemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR);
                }
            }
            else
            {
                // 権限がオフの場合は処理終了
                return new CsvImportResult();
            }

            // 配列ヘッダー(NO)がデータ領域に存在しなかった場合
            if (!csvFileInfo.ArrayDataInfoMap[arrayName].HeaderList.Contains("NO"))
            {
                // CSVインポートアイテム情報の作成
                var csvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null, "NO");

                // 返却用リストを返却
                return new CsvImportResult(new List<CsvImportItemInfo> { csvImportItemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
            }

            // レコードのNO管理用
            var noList = new List<int>();

            // Rows are handled in file order, and each row fills its own new AccountDetailData. If
            // a later row fails, rows already stored stay written into
            // accountData.AccountDetailDataArray.
            var fileRecordInfoList = csvFileInfo.ArrayDataInfoMap[arrayName].RecordInfoList;

            // レコードごとの処理
            for (var recordIndex = 0; recordIndex < fileRecordInfoList.Count; recordIndex++)
            {
                // This starts at -1, but it is always replaced before the store at the end of the
                // row, because a failed NO check returns first.
                var noListIndex = -1;

                var accountDetailData = new AccountDetailData();

                // This holds the row's own column texts keyed by header. It is distinct from the
                // file-level record used for the AUTH switch above.
                var sortedList = fileRecordInfoList[recordIndex].CsvTextMap;

                // (No.1)NO
                var csvText1 = GetCsvText(sortedList, "NO");
                // The item info carries this row's NO text, so an error raised while checking NO
                // points at the offending row.
                CsvImportItemInfo csvImportItemInfo = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, csvText1, "NO");

                {
                    // NO is validated first, with limits 1 and 16, because it selects the
                    // destination slot. A row whose NO fails here returns before any other column
                    // is read.
                    csvImportResult = CheckNumberValue(csvText1, csvImportItemInfo, 1, 16, out var number);
                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        return csvImportResult;
                    }

                    // Converts the one-based NO to a zero-based slot: NO=1 gives index 0 and NO=16
                    // gives index 15.
                    noListIndex = number - 1;

                    // NOの管理用リストに重複確認
                    if (noList.Contains(noListIndex))
                    {
                        // 返却用リストを返却
                        return new CsvImportResult(new List<CsvImportItemInfo> { csvImportItemInfo }, HSDLCommunicationReturnCode.CSV_IMPORT_ARRAY_NUMBER_DUPLICATE_ERROR);
                    }

                    // noList records the slots already taken in this file. If two rows both say
                    // NO=3, both map to slot 2, and the second row returns the duplicate-number
                    // error before any of its columns are parsed.
                    noList.Add(noListIndex);
                }

                // Columns are visited in the order of csvImportItemList. "NO" is in the list but
                // its switch case does nothing, since it was handled above. Each item info built
                // in this loop also carries the row's NO text, so column errors identify the row.
                for (var i = 0; i < csvImportItemList.Count; i++)
                {
                    var csvValue = csvImportItemList[i];

                    // 各項目のCSVインポートアイテム情報作成
                    var csvImportItem = new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, csvText1, csvValue);

                    // 入力判定を行う
                    if (!IsAccountDetailEnabled(sortedList, csvValue))
                    {
                        // A column that IsAccountDetailEnabled rejects for this row is neither
                        // required nor read. Its AccountDetailData field is not assigned here.
                        continue;
                    }

                    // 入力コードの存在チェック
                    if (!sortedList.ContainsKey(csvValue) && csvValue != "DELEXEVT")
                    {
                        // 返却用リストに追加
                        return new CsvImportResult(new List<CsvImportItemInfo> { csvImportItem }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                    }

                    // Past the key test, every enabled column except DELEXEVT is known to be
                    // present in the row. DELEXEVT may be absent without error, and its null text
                    // is handled in its case.
                    var csvText = GetCsvText(sortedList, csvValue);
                    switch (csvValue)
                    {
                        // (No.1)NO
                        case "NO":
                            // 確認しないためスルー
                            break;

                        // (No.2)USRNAME
                        case "USRNAME":
                            // The user name is checked against limits 1 and 20 and is stored only
                            // on an OK result.
                            csvImportResult = CheckTextValue(csvText, csvImportItem, 1, 20);
                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                // 返却用リストに追加
                                return csvImportResult;
                            }

                            accountDetailData.StrUserName = csvText;
                            break;

                        // (No.3)PSWD
                        case "PSWD":
                            // The password is checked against limits 8 and 16. A failure returns
                            // before the text reaches accountDetailData.
                            csvImportResult = CheckTextValue(csvText, csvImportItem, 8, 16);
                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                // 返却用リストに追加
                                return csvImportResult;
                            }

                            accountDetailData.StrPassword = csvText;
                            break;

                        // (No.4)AUTH
                        case "AUTH":
                            // This is the row's own AUTH column. The text is looked up through the
                            // map from GetAuthorityTypeMap, and only an OK result lets the
                            // AuthorityType be stored.
                            csvImportResult = CheckEnumValue(csvText, csvImportItem, GetAuthorityTypeMap(), out AuthorityType authorityType);
                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                // 返却用リストに追加
                                return csvImportResult;
                            }

                            accountDetailData.AuthorityType = authorityType;
                            break;

                        // (No.5)DELLOG
                        case "DELLOG":
                            // DELLOG, DELEVT, DELRPT, DELRCP and DELEXEVT share the bData variable
                            // declared here. Each case overwrites it before reading it, so no
                            // value carries over between columns.
                            csvImportResult = CheckBoolValue(csvText, csvImportItem, out var bData);
                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                // 返却用リストに追加
                                return csvImportResult;
                            }

                            accountDetailData.BLogging = bData;
                            break;

                        // (No.6)DELEVT
                        case "DELEVT":
                            // Same boolean check as DELLOG; the result is stored in BEvent.
                            csvImportResult = CheckBoolValue(csvText, csvImportItem, out bData);
                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                // 返却用リストに追加
                                return csvImportResult;
                            }

                            accountDetailData.BEvent = bData;
                            break;

                        // (No.7)DELRPT
                        case "DELRPT":
                            // Same boolean check; the result goes to BReport.
                            csvImportResult = CheckBoolValue(csvText, csvImportItem, out bData);
                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                // 返却用リストに追加
                                return csvImportResult;
                            }

                            accountDetailData.BReport = bData;
                            break;

                        // (No.8)DELRCP
                        case "DELRCP":
                            // Same boolean check; the result goes to BRecipe.
                            csvImportResult = CheckBoolValue(csvText, csvImportItem, out bData);
                            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                            {
                                // 返却用リストに追加
                                return csvImportResult;
                            }

                            accountDetailData.BRecipe = bData;
                            break;

                        // (No.9)DELEXEVT
                        case "DELEXEVT":
                            // DELEXEVTのCSVから値を取得できない場合は設定しない
                            if (csvText != null)
                            {
                                // The check runs only when DELEXEVT text exists, so an absent
                                // column never produces a boolean error.
                                csvImportResult = CheckBoolValue(csvText, csvImportItem, out bData);
                                if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                                {
                                    // 返却用リストに追加
                                    return csvImportResult;
                                }

                                // When DELEXEVT has no text, BExEvent is not assigned by this
                                // method.
                                accountDetailData.BExEvent = bData;
                            }
                            break;
                    }
                }

                // The slot comes from NO, not from the row's position. A file whose rows are
                // ordered NO=5 then NO=1 writes slot 4 first and slot 0 second, and it replaces
                // whatever those slots held before.
                accountData.AccountDetailDataArray[noListIndex] = accountDetailData;
            }

            // This is reached only when every row passed NO, duplicate and column validation.
            return new CsvImportResult();
        }

        #endregion

        #region データロギングトリガ条件(自動ロギング開始条件)
        /// <summary>
        /// インポート処理(自動ロギング開始条件)
        /// </summary>
        /// <param name="dirPath">CSVファイルのディレクトリパス</param>
        /// <param name="projectFileData">プロジェクトファイルデータ</param>
        private static CsvImportResult ImportAutoLogging(string dirPath, ProjectFileData projectFileData)
        {
            // The result variable is reused across the open, parse and apply steps, and each
            // step's result is tested before the next step.
            CsvImportResult csvImportResult;

            // 自動開始条件データを作成
            var autoStartData = new AutoStartData();

            // ファイルパスを作成
            var filePath = $"{dirPath}{Path.DirectorySeparatorChar}AUTOLOGGING.csv";

            // 自動開始条件設定ファイルの有無チェック
            if (!File.Exists(filePath))
            {
                // The missing-file error carries only the file name, because no array or item has
                // been read yet.
                var vsOutput = new List<CsvImportItemInfo>
                {
                    new CsvImportItemInfo(Path.GetFileName(filePath))
                };

                return new CsvImportResult(vsOutput, HSDLCommunicationReturnCode.CSV_IMPORT_FILE_NOT_FOUND_ERROR);
            }

            // CSVファイルを取得
            csvImportResult = OpenCsvFile(filePath, out var rga2GCsvValueArray);
            // GetCsvFileData must not run when opening fails, because rga2GCsvValueArray would not
            // be usable.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                // エラーなので値を返す
                return csvImportResult;
            }

            // csvファイルの各値を入力
            csvImportResult = GetCsvFileData(Path.GetFileName(filePath), rga2GCsvValueArray, out var ogFileData);
            // ogFileData is valid only when this returns OK. The apply step below depends on it.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                // エラーなので値を返す
                return csvImportResult;
            }

            // The operation mode is read from the project being imported into, so its current
            // value decides which auto-logging columns IsAutoLoggingEnabled accepts.
            var isExEventMode = projectFileData.SettingData.SystemSettingData.OperationModeData.BExEventMode;

            // csvファイルの値をプロジェクトに反映
            csvImportResult = ImportAutoLoggingData(ogFileData, autoStartData, isExEventMode);
            // autoStartData is a fresh object filled by the call above. It is assigned into the
            // project only after that call succeeds, so any failure leaves the project's existing
            // AutoStartData in place.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                // エラーなので値を返す
                return csvImportResult;
            }

            // データロギング設定データに格納
            projectFileData.SettingData.SystemSettingData.AutoStartData = autoStartData;
            // This success value is returned only after AutoStartData has been replaced.
            return new CsvImportResult();
        }

        /// <summary>
        /// インポート処理(自動ロギング開始条件)
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="autoStartData">自動開始条件データ</param>
        private static CsvImportResult ImportAutoLoggingData(CsvFileInfo csvFileInfo, AutoStartData autoStartData, bool isExEventMode)
        {
            // The result variable is reused by each column's validation call.
            CsvImportResult csvImportResult;

            // CSV項目対象リスト
            var csvImportItemList = new List<string>
            {
                "ATLG",
                "STOPFILEMAX",
                "STOPFILEMAXTYPE",
                "STOPTIMER",
                "STOPTIMERTIME"
            };

            // These settings come from the file's single top-level record, not from an array
            // section.
            var sortedList = csvFileInfo.RecordInfo.CsvTextMap;

            // Keys are processed in list order, and the first failing key returns without checking
            // the rest. Fields set by earlier keys stay in autoStartData, but the caller discards
            // that object on failure.
            foreach (var csvValue in csvImportItemList)
            {
                // 各項目のCSVインポートアイテム情報作成
                var csvImportItem = new CsvImportItemInfo(csvFileInfo.CsvFileName, csvValue);

                // 入力判定を行う
                if (!IsAutoLoggingEnabled(sortedList, csvValue, isExEventMode))
                {
                    // A key that IsAutoLoggingEnabled rejects for the current operation mode is
                    // neither required nor read.
                    continue;
                }

                // 入力コードの存在チェック
                if (!sortedList.ContainsKey(csvValue))
                {
                    // 返却用リストに追加
                    return new CsvImportResult(new List<CsvImportItemInfo> { csvImportItem }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                }

                var csvText = GetCsvText(sortedList, csvValue);
                switch (csvValue)
                {
                    // (No.1)ATLG
                    case "ATLG":
                        // ATLG goes through the boolean check into BAutoStart.
                        csvImportResult = CheckBoolValue(csvText, csvImportItem, out var atlg);
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので返却用リストを返却
                            return csvImportResult;
                        }

                        autoStartData.BAutoStart = atlg;
                        break;

                    // (No.2)STOPFILEMAX
                    case "STOPFILEMAX":
                        // STOPFILEMAX uses the same boolean check and sets BLoggingStop.
                        csvImportResult = CheckBoolValue(csvText, csvImportItem, out var stopFileMax);
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので返却用リストを返却
                            return csvImportResult;
                        }

                        autoStartData.BLoggingStop = stopFileMax;
                        break;

                    // (No.3)STOPFILEMAXTYPE
                    case "STOPFILEMAXTYPE":
                        // The stop type text is resolved through the map from GetStopTypeMap. Only
                        // an OK result lets the value be stored.
                        csvImportResult = CheckEnumValue(csvText, csvImportItem, GetStopTypeMap(), out var stopFileMaxType);
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので返却用リストを返却
                            return csvImportResult;
                        }

                        autoStartData.StopType = stopFileMaxType;
                        break;

                    // (No.4)STOPTIMER
                    case "STOPTIMER":
                        // STOPTIMER uses the boolean check and sets BTimerStop.
                        csvImportResult = CheckBoolValue(csvText, csvImportItem, out var stopTimer);
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので返却用リストを返却
                            return csvImportResult;
                        }

                        autoStartData.BTimerStop = stopTimer;
                        break;

                    // (No.5)STOPTIMERTIME
                    case "STOPTIMERTIME":
                        // STOPTIMERTIME is checked against limits 1 and 86400 before it is stored
                        // in ITime.
                        csvImportResult = CheckNumberValue(csvText, csvImportItem, 1, 86400, out var stopTimerTime);
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので返却用リストを返却
                            return csvImportResult;
                        }

                        autoStartData.ITime = stopTimerTime;
                        break;
                }
            }

            // Columns that were skipped simply leave their autoStartData fields unassigned by this
            // method.
            return new CsvImportResult();
        }
        #endregion

        #region スキャンデバイスレート
        /// <summary>
        /// インポート処理(スキャンデバイスレート)
        /// </summary>
        /// <param name="dirPath">CSVファイルのディレクトリパス</param>
        /// <param name="projectFileData">プロジェクトファイルデータ</param>
        private static CsvImportResult ImportHighSpeedSampling(string dirPath, ProjectFileData projectFileData)
        {
            // The result variable is reused across the open, parse and apply steps.
            CsvImportResult csvImportResult;

            // スキャンデバイスレート設定データを作成
            var scanData = new ScanData();

            // ファイルパスを作成
            var filePath = $"{dirPath}{Path.DirectorySeparatorChar}HIGHSPEEDSAMP.csv";

            // 拡張イベントモードの場合は処理終了
            if (projectFileData.SettingData.SystemSettingData.OperationModeData.BExEventMode)
            {
                // The mode test comes before the file-existence test. In extended event mode a
                // missing HIGHSPEEDSAMP.csv is therefore not an error, and the project's ScanData
                // is left as it is.
                return new CsvImportResult();
            }

            // スキャンデバイスレート設定ファイルの有無チェック
            if (!File.Exists(filePath))
            {
                // The missing-file error names only the file.
                var vsOutput = new List<CsvImportItemInfo>
                {
                    new CsvImportItemInfo(Path.GetFileName(filePath))
                };

                return new CsvImportResult(vsOutput, HSDLCommunicationReturnCode.CSV_IMPORT_FILE_NOT_FOUND_ERROR);
            }

            // CSVファイルを取得
            csvImportResult = OpenCsvFile(filePath, out var rga2GCsvValueArray);
            // Parsing is skipped when opening fails.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                // エラーなので値を返す
                return csvImportResult;
            }

            // csvファイルの各値を入力
            csvImportResult = GetCsvFileData(Path.GetFileName(filePath), rga2GCsvValueArray, out var ogFileData);
            // ogFileData is used below only after this OK check.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                // エラーなので値を返す
                return csvImportResult;
            }

            // csvファイルの値をプロジェクトに反映
            csvImportResult = ImportHighSpeedSamplingData(ogFileData, scanData);
            // scanData reaches the project only after this call succeeds.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                // エラーなので値を返す
                return csvImportResult;
            }

            // スキャンデバイスレート設定データに格納
            projectFileData.SettingData.SystemSettingData.ScanData = scanData;
            // This success result follows the ScanData assignment.
            return new CsvImportResult();
        }

        /// <summary>
        /// インポート処理(スキャンデバイスレート)
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="scanData">スキャンデータ</param>
        private static CsvImportResult ImportHighSpeedSamplingData(CsvFileInfo csvFileInfo, ScanData scanData)
        {
            // The result variable is reused by the HSTYPE check.
            CsvImportResult csvImportResult;

            // CSV項目対象リスト
            var csvImportItemList = new List<string>
            {
                "HSTYPE"
            };

            // The scan type is read from the top-level record of the file.
            var sortedList = csvFileInfo.RecordInfo.CsvTextMap;

            // The list holds one key, so the loop runs once. It keeps the same skip, presence and
            // validation pattern as the other importers.
            foreach (var csvValue in csvImportItemList)
            {
                // 各項目のCSVインポートアイテム情報作成
                var csvImportItem = new CsvImportItemInfo(csvFileInfo.CsvFileName, csvValue);

                // 入力判定を行う
                if (!IsHighSpeedSamplingEnabled(sortedList, csvValue))
                {
                    // When IsHighSpeedSamplingEnabled rejects HSTYPE, scanData's ScanType is not
                    // set here, yet the caller still stores scanData.
                    continue;
                }

                // 入力コードの存在チェック
                if (!sortedList.ContainsKey(csvValue))
                {
                    // 返却用リストに追加
                    return new CsvImportResult(new List<CsvImportItemInfo> { csvImportItem }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                }

                // Reached only when HSTYPE is enabled and present.
                var csvText = GetCsvText(sortedList, csvValue);
                switch (csvValue)
                {
                    // (No.1)HSTYPE
                    case "HSTYPE":
                        // The text is resolved through the map from GetScanTypeMap, and ScanType
                        // is set only on an OK result.
                        csvImportResult = CheckEnumValue(csvText, csvImportItem, GetScanTypeMap(), out var scanType);
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので返却用リストを返却
                            return csvImportResult;
                        }

                        scanData.ScanType = scanType;
                        break;
                }
            }

            // This success result is returned whether or not HSTYPE was applied.
            return new CsvImportResult();
        }
        #endregion

        #region コンパクトフラッシュ
        /// <summary>
        /// インポート処理(コンパクトフラッシュ)
        /// </summary>
        /// <param name="dirPath">CSVファイルのディレクトリパス</param>
        /// <param name="projectFileData">プロジェクトファイルデータ</param>
        private static CsvImportResult ImportCompactFlash(string dirPath, ProjectFileData projectFileData)
        {
            // The result variable is reused across the open, parse and apply steps.
            CsvImportResult csvImportResult;

            // コンパクトフラッシュ設定データを作成
            var compactFlashData = new CompactFlashData();

            // ファイルパスを作成
            var filePath = $"{dirPath}{Path.DirectorySeparatorChar}COMPACTFLASH.csv";

            // コンパクトフラッシュ設定ファイルの有無チェック
            if (!File.Exists(filePath))
            {
                // The missing-file error names only COMPACTFLASH.csv.
                var vsOutput = new List<CsvImportItemInfo>
                {
                    new CsvImportItemInfo(Path.GetFileName(filePath))
                };

                return new CsvImportResult(vsOutput, HSDLCommunicationReturnCode.CSV_IMPORT_FILE_NOT_FOUND_ERROR);
            }

            // CSVファイルを取得
            csvImportResult = OpenCsvFile(filePath, out var rga2GCsvValueArray);
            // Parsing does not run when the file could not be opened.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                // エラーなので値を返す
                return csvImportResult;
            }

            // csvファイルの各値を入力
            csvImportResult = GetCsvFileData(Path.GetFileName(filePath), rga2GCsvValueArray, out var ogFileData);
            // ogFileData is used below only after this OK check.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                // エラーなので値を返す
                return csvImportResult;
            }

            // csvファイルの値をプロジェクトに反映
            csvImportResult = ImportCompactFlashData(ogFileData, compactFlashData);
            // compactFlashData replaces the project's setting only after this call succeeds. Any
            // earlier return keeps the previous CompactFlashData.
            if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                // エラーなので値を返す
                return csvImportResult;
            }

            // コンパクトフラッシュ設定データに格納
            projectFileData.SettingData.SystemSettingData.CompactFlashData = compactFlashData;
            // This success result follows the assignment.
            return new CsvImportResult();
        }

        /// <summary>
        /// インポート処理(コンパクトフラッシュ)
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="compactFlashData">コンパクトフラッシュデータ</param>
        private static CsvImportResult ImportCompactFlashData(CsvFileInfo csvFileInfo, CompactFlashData compactFlashData)
        {
            // The result variable is reused by each column's check.
            CsvImportResult csvImportResult;

            // CSV項目対象リスト
            var csvImportItemList = new List<string>
            {
                "FRCP",
                "TYPE",
                "PERCENT",
                "SIZE"
            };

            // The values come from the file's top-level record.
            var sortedList = csvFileInfo.RecordInfo.CsvTextMap;

            // FRCP, TYPE, PERCENT and SIZE are checked in that order, and the first failure ends
            // the method.
            foreach (var csvValue in csvImportItemList)
            {
                // 各項目のCSVインポートアイテム情報作成
                var csvImportItem = new CsvImportItemInfo(csvFileInfo.CsvFileName, csvValue);

                // 入力判定を行う
                if (!IsCompactFlashEnabled(sortedList, csvValue))
                {
                    // A key that IsCompactFlashEnabled rejects for this record is neither required
                    // nor read.
                    continue;
                }

                // 入力コードの存在チェック
                if (!sortedList.ContainsKey(csvValue))
                {
                    // 返却用リストに追加
                    return new CsvImportResult(new List<CsvImportItemInfo> { csvImportItem }, HSDLCommunicationReturnCode.CSV_IMPORT_ITEM_NOT_FOUND_ERROR);
                }

                var csvText = GetCsvText(sortedList, csvValue);
                switch (csvValue)
                {
                    // (No.1)FRCP
                    case "FRCP":
                        // FRCP passes through the boolean check into BFreeSpace.
                        csvImportResult = CheckBoolValue(csvText, csvImportItem, out var freeSpaceCheck);
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので返却用リストを返却
                            return csvImportResult;
                        }

                        compactFlashData.BFreeSpace = freeSpaceCheck;
                        break;

                    // (No.2)TYPE
                    case "TYPE":
                        // TYPE is mapped through GetFreeSpaceTypeMap and stored in FreeSpaceType
                        // only on an OK result.
                        csvImportResult = CheckEnumValue(csvText, csvImportItem, GetFreeSpaceTypeMap(), out var freeSpaceType);
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので返却用リストを返却
                            return csvImportResult;
                        }

                        compactFlashData.FreeSpaceType = freeSpaceType;
                        break;

                    // (No.3)PERCENT
                    case "PERCENT":
                        // PERCENT is checked against limits 10 and 50.
                        csvImportResult = CheckNumberValue(csvText, csvImportItem, 10, 50, out var freeSpacePercent);
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので返却用リストを返却
                            return csvImportResult;
                        }

                        compactFlashData.IPercent = freeSpacePercent;
                        break;

                    // (No.4)SIZE
                    case "SIZE":
                        // SIZE is checked against limits 50 and 4096. It is validated
                        // independently of PERCENT, and both may be set.
                        csvImportResult = CheckNumberValue(csvText, csvImportItem, 50, 4096, out var freeSpaceSize);
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので返却用リストを返却
                            return csvImportResult;
                        }

                        compactFlashData.ISize = freeSpaceSize;
                        break;
                }
            }

            // This success result is returned after the enabled keys were checked and stored.
            return new CsvImportResult();
        }
        #endregion

        #region データロギング条件
        /// <summary>
        /// インポート処理(データロギング条件)
        /// </summary>
        /// <param name="dirPath">CSVファイルのディレクトリパス</param>
        /// <param name="projectFileData">プロジェクトファイルデータ</param>
        private static CsvImportResult ImportDataLogging(string dirPath, ProjectFileData projectFileData)
        {
            // This visits 64 file names: "{0:d2}" zero-pads i+1, so i=0 gives CFG_LOG01.csv and
            // i=63 gives CFG_LOG64.csv. Each file feeds LoggingSettingDataArray at the same
            // zero-based index i.
            for (var i = 0; i < 64; i++)
            {
                // データロギング設定データを作成
                var loggingData = new LoggingSettingData();
                // The result variable is scoped to one pass, and each of the file's steps is
                // tested before the next.
                CsvImportResult csvImportResult;

                // ファイルパスを作成
                var filePath = $"{dirPath}{Path.DirectorySeparatorChar}{string.Format("CFG_LOG{0:d2}.csv", (i + 1))}";

                // 拡張イベントモードの場合は処理終了
                if (projectFileData.SettingData.SystemSettingData.OperationModeData.BExEventMode)
                {
                    // This mode test does not depend on i. In extended event mode the first pass
                    // returns, no CFG_LOG file is read, and the logging settings are not changed.
                    return new CsvImportResult();
                }

                // データロギング設定ファイルの有無チェック
                if (File.Exists(filePath))
                {
                    // CSVファイルを取得
                    csvImportResult = OpenCsvFile(filePath, out var rga2GCsvValueArray);
                    // This step is reached only when the file exists. Unlike the other importers,
                    // a missing CFG_LOGnn.csv is not an error here: the pass ends and slot i keeps
                    // its current value.
                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        // エラーなので値を返す
                        return csvImportResult;
                    }

                    // csvファイルの各値を入力
                    csvImportResult = GetCsvFileData(Path.GetFileName(filePath), rga2GCsvValueArray, out var ogFileData);
                    // ogFileData from this parse feeds the device step, every condition step and
                    // the consistency check below.
                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        // エラーなので値を返す
                        return csvImportResult;
                    }

                    // 【LOG(n)】デバイス
                    csvImportResult = ImportDataLoggingArrayDat(
                        ogFileData,
                        ARRAY_NAME_DAT,
                        loggingData.DeviceDataArray,
                        out var loggingDeviceDataIndexMap,
                        SettingType.Logging);
                    // The device array step runs first because it fills DeviceDataArray and
                    // produces loggingDeviceDataIndexMap. ImportDataLoggingData, both condition
                    // steps and the consistency check all take that map.
                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        // エラーなので値を返す
                        return csvImportResult;
                    }

                    // csvファイルの値をプロジェクトに反映
                    csvImportResult = ImportDataLoggingData(ogFileData, loggingData, loggingDeviceDataIndexMap);
                    // ImportDataLoggingData receives the index map from the device step, so it
                    // must come after that step.
                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        // エラーなので値を返す
                        return csvImportResult;
                    }

                    // 【LOG(n)】サンプリング条件
                    csvImportResult = ImportDataLoggingArrayPrdCond(
                        ogFileData,
                        ARRAY_NAME_PRDCOND,
                        loggingData.LoggingFilterData.FilterDetailDataArray,
                        loggingDeviceDataIndexMap,
                        loggingData.DeviceDataArray,
                        SettingType.Logging);

                    // The sampling condition rows fill FilterDetailDataArray. This step receives
                    // both the index map and the already filled DeviceDataArray.
                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        // エラーなので値を返す
                        return csvImportResult;
                    }

                    // 【LOG(n)】トリガ条件
                    csvImportResult = ImportDataLoggingArrayTrgCond(
                        ogFileData,
                        ARRAY_NAME_TRGCOND,
                        out var simpleConditionData,
                        loggingData.LoggingTriggerData.ConditionCompareDataArray,
                        loggingData.LoggingTriggerData.ConditionCountDataArray,
                        loggingData.LoggingTriggerData.ConditionOrderDataArray,
                        loggingDeviceDataIndexMap,
                        loggingData.DeviceDataArray,
                        SettingType.Logging);

                    // The trigger condition step fills the compare, count and order arrays and
                    // returns a separate SimpleConditionData through its out parameter.
                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        // エラーなので値を返す
                        return csvImportResult;
                    }

                    // The out value is copied into the trigger data only after the step succeeds.
                    loggingData.LoggingTriggerData.SimpleConditionData = simpleConditionData;

                    // 【LOG(n)】サンプリング&ローカルスイッチONによる保存条件
                    csvImportResult = ImportDataLoggingArrayTrgCond(
                        ogFileData,
                        ARRAY_NAME_SAVSWICTMNCOND,
                        out var saveSimpleConditionData,
                        loggingData.LoggingSaveData.ConditionCompareDataArray,
                        null,
                        null,
                        loggingDeviceDataIndexMap,
                        loggingData.DeviceDataArray,
                        SettingType.Logging);

                    // The save condition reuses the trigger-condition method with a different
                    // array name. It passes null for the count and order arrays, so only
                    // ConditionCompareDataArray and the simple condition are produced.
                    if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                    {
                        // エラーなので値を返す
                        return csvImportResult;
                    }

                    // The save condition's simple data is stored only after its step returns OK.
                    loggingData.LoggingSaveData.SimpleConditionData = saveSimpleConditionData;

                    // データロギング設定データに格納
                    projectFileData.SettingData.LoggingSettingDataArray[i] = loggingData;

                    // 他差分チェックのためデータを一時的に差し替え
                    var dataManager = DataManager.GetInstance();

                    // LoggingSettingDataArray[i] already holds the new data at this point. A
                    // failing consistency check therefore returns with the slot replaced.
                    // StartChange is called before SettingData is pointed at the project being
                    // imported, and Rollback in the finally block is its counterpart.
                    dataManager.StartChange();
                    dataManager.SettingData = projectFileData.SettingData;

                    // The finally block calls Rollback on every exit from this block, including
                    // the early return and any exception. No path leaves StartChange without its
                    // Rollback.
                    try
                    {
                        // データロギング設定 他差分チェック
                        csvImportResult = CheckDataLoggingConsistency(ogFileData, i, loggingDeviceDataIndexMap);
                        // The check receives the zero-based slot i and the device index map from
                        // this file. Files for earlier indices have already been stored in the
                        // same SettingData it is given.
                        if (csvImportResult.ReturnCode != HSDLCommunicationReturnCode.OK)
                        {
                            // エラーなので値を返す
                            return csvImportResult;
                        }
                    }
                    finally
                    {
                        // データをロールバック
                        dataManager.Rollback();
                    }
                }
            }

            // This is reached after all 64 names were tried and each existing file passed every
            // step and the consistency check.
            return new CsvImportResult();
        }
        #endregion
    }
}
