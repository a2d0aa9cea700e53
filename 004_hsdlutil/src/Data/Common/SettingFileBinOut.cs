/*
 * Converts the settings held by the DataManager singleton to and from a gzip-compressed binary
 * project file, and writes a folder of per-setting unit files. Before the unit files are encoded,
 * it recomputes derived fields: time-forward group numbers, interval types, index-output flags and
 * ex-event device types. ProjectFileSave and UnitSettingFileSave both build their project bytes
 * with ProjectFileDataCreater, whose record table order must match the order in which
 * ProjectFileDataParcer reads payload records back. ProjectFileOpen parses a file, checks ex-event
 * support and passes the result to ProjectFileDataOpen, which replaces the live data. All state is
 * shared through DataManager, and edits are bracketed by StartChange with Commit or Rollback.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.IO.Compression;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.Excel;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// 設定ファイルの保存／設定値クラス（バイナリ型）
    /// </summary>
    public class SettingFileBinOut
    {
        #region シングルトン
        /// <summary>
        /// クラスインスタンス
        /// </summary>
        private static SettingFileBinOut instance = new SettingFileBinOut();
        #endregion

        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1002;

        /// <summary>
        /// シングルトンインスタンスを返す
        /// </summary>
        /// <returns></returns>
        public static SettingFileBinOut GetInstance()
        {
            // Every caller shares this single instance, created when the class is first used. The
            // class keeps no per-call state, so results depend only on what DataManager holds at
            // the time of the call.
            return instance;
        }

        /// <summary>
        /// プロジェクトファイルの保存処理
        /// </summary>
        /// <param name="filePath"></param>
        public void ProjectFileSave(string filePath)
        {
            // Every read and write in the save path goes through this singleton's SettingData,
            // AttachedData and ProjectFileHeaderData, including the header fields that
            // ProjectFileDataCreater assigns.
            DataManager dataManager = DataManager.GetInstance();

            // A change session that is still open does not stop the save. It only records an
            // assert, because settings that have not been committed may still be inconsistent with
            // each other.
            if (DataManagerStatusType.Changing == dataManager.Status)
            {
                // 未コミット状態でシリアライズすると矛盾が残っている可能性あり
                dataManager.AddAssertInfo(new AssertInfo("DataManager",
                    "Serialize", "", Properties.Resources.ConfirmedAssertMessage));
            }

            // 設定バージョン情報オブジェクトを生成
            SettingVersionInformation settingVersionInformation =
                new SettingVersionInformation(dataManager.SettingData, dataManager.ProjectFileHeaderData.ICodePage);

            // プロジェクトファイル用データを生成
            byte[] projectFileBinary = null;
            // Opens a change session just for building the bytes. ProjectFileDataCreater writes
            // the checksum and setting version into ProjectFileHeaderData inside it, and the
            // finally block ends the session with Rollback whatever the outcome.
            DataManager.GetInstance().StartChange();
            try
            {
                // The image is built fully in memory before the target file is opened. A failure
                // at this stage therefore never touches an existing file at filePath.
                projectFileBinary = this.ProjectFileDataCreater(settingVersionInformation);
                // A null result is turned into an exception so it takes the same path as any
                // thrown failure. The catch below then logs an assert and rethrows a save error.
                if (projectFileBinary == null)
                {
                    // This DataManagerException never leaves the method. The catch directly below
                    // catches it, like every other exception from the build, and replaces it.
                    throw new DataManagerException(
                        new Error.ProjectFileCreatorError(new AppErrorCode()));
                }
            }
            catch (Exception)
            {
                // プロジェクトファイルの作成に失敗しました
                AssertInfo assertInfo =
                    new AssertInfo("SettingFileBinOut", "ProjectFileSave", "ProjectFileCreator", "ProjectFileCreatorError");
                // Every build failure, including the DataManagerException above, is logged here.
                // It is then replaced by a SettingFileBinOutException with PROJECTFILE_SAVE_ERROR,
                // so callers see one error type and the original exception is not kept.
                DataManager.GetInstance().AddAssertInfo(assertInfo);
                // Both this build failure and a later write failure use class code CLASS_CODE with
                // detail 0. Callers cannot tell the two failures apart from the exception.
                throw new SettingFileBinOutException(
                     new Error.SaveProjectFileError(
                     new SettingFileBinOutErrorCode(CLASS_CODE, 0))
                     , SettingFileBinOutErrorType.PROJECTFILE_SAVE_ERROR);
            }
            finally
            {
                // Runs even when the catch rethrows, so the session opened before the build never
                // outlives this method.
                DataManager.GetInstance().Rollback();
            }

            // プロジェクトファイルを保存
            try
            {
                // FileMode.Create truncates an existing file or creates a new one, and
                // FileShare.None keeps other handles out while writing. Any I/O failure here, such
                // as a missing directory or a denied path, becomes the same PROJECTFILE_SAVE_ERROR
                // as a build failure.
                using (Stream stream = new FileStream(filePath,
                    FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    // The complete image is written in one call and flushed before the using block
                    // closes the stream.
                    stream.Write(projectFileBinary, 0, projectFileBinary.Length);
                    stream.Flush();
                }
            }
            catch (Exception)
            {
                // プロジェクトファイルの保存に失敗しました
                throw new SettingFileBinOutException(
                     new Error.SaveProjectFileError(
                     new SettingFileBinOutErrorCode(CLASS_CODE, 0))
                     , SettingFileBinOutErrorType.PROJECTFILE_SAVE_ERROR);
            }
        }

        /// <summary>
        /// プロジェクトファイルのオープン処理
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        public void ProjectFileOpen(string filePath)
        {
            // プロジェクトファイル用データを生成
            byte[] projectFileBinary = null;
            // The whole file is read into memory first. The parser needs the total length to check
            // the minimum size and to find where the compressed block begins after the record
            // table.
            try
            {
                // A FileNotFoundException becomes OpenProjectFileError and any other read failure
                // becomes OpenProjectError. Both carry code 0x1002 with detail 0 and are wrapped
                // in DataManagerException, so callers get a different wrapper type here than for
                // parse errors.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    //ファイルのバイト数取得
                    long length = fs.Length;
                    // The buffer is sized from the stream length and filled by a single Read call
                    // starting at offset 0.
                    projectFileBinary = new byte[length];
                    fs.Read(projectFileBinary, 0, projectFileBinary.Length);
                }
            }
            catch (FileNotFoundException)
            {
                // ファイル読込中に対象ファイルが削除された場合
                throw new DataManagerException(
                    new Error.OpenProjectFileError(
                        new DataManagerErrorCode((ushort)0x1002, 0)));
            }
            catch (Exception)
            {
                // その他の読込エラー
                throw new DataManagerException(
                    new Error.OpenProjectError(
                        new DataManagerErrorCode((ushort)0x1002, 0)));
            }

            // 拡張イベントモード状態確認
            // プロジェクトファイルオープン時、ExEvent機能を使用したプロジェクトの場合、使用不可のため警告
            ProjectFileData projectFileData = this.ProjectFileDataParcer(projectFileBinary);
            // Parsing has already happened at this point, so a damaged file fails with a parse
            // error before this check. A project whose settings use ex-event mode can be opened
            // only while AppBaseManager reports ex-event support as enabled.
            if ((false == AppBaseManager.GetInstance().IsExEventEnabled) &&
                (true == DataManager.IsExEventModeSetting(projectFileData.SettingData)))
            {
                // 拡張イベントモードに設定しないとオープンできません
                CtrlError ctrlError = new CtrlError(
                    GuiIconIdType.Error, 0x1002, 0, 
                    string.Format(Properties.Resources.OpenProjectExEventModeErrorMessage));
                // Throwing here leaves DataManager untouched, because the parsed data is applied
                // only on the else branch.
                throw new DataManagerException(ctrlError);
            }
            else
            {
                // Only at this point does the parsed data replace the live settings, after the
                // name, checksum, version and ex-event checks have all passed.
                this.ProjectFileDataOpen(projectFileData);
            }
        }

        /// <summary>
        /// プロジェクトデータのオープン処理
        /// </summary>
        /// <param name="projectFileData"></param>
        public void ProjectFileDataOpen(ProjectFileData projectFileData)
        {
            DataManager dataManager = DataManager.GetInstance();

            int iCodePage;
            // The current code page is read before Initilize and written back after it. Opening a
            // project therefore replaces settings and attached data but keeps the code page
            // currently in use; a code page stored in the file is not applied.
            iCodePage = dataManager.ProjectFileHeaderData.ICodePage;

            // 初期値に戻す
            dataManager.Initilize();

            // StartChange comes before the three assignments and Commit after them, so the new
            // setting data, attached data and code page are committed together.
            dataManager.StartChange();

            // 展開した情報を上書きする
            dataManager.SettingData = projectFileData.SettingData;
            // Attached data, which holds the parsed connection and assert records, is also taken
            // from the file. SwitchSettingDataAndCodepage instead keeps the attached data already
            // in memory.
            dataManager.AttachedData = projectFileData.AttachedData;
            dataManager.ProjectFileHeaderData.ICodePage = iCodePage;

            // Commit closes the session opened by StartChange above. Without it the DataManager
            // status would stay in its changing state, and a later ProjectFileSave would log an
            // assert.
            dataManager.Commit();
        }

        /// <summary>
        /// 単体設定情報と言語を切り替える
        /// </summary>
        /// <param name="settingData"></param>
        /// <param name="iCodePage"></param>
        public void SwitchSettingDataAndCodepage(SettingData settingData,
            int iCodePage)
        {
            DataManager dataManager = DataManager.GetInstance();

            // The current attached data is captured before Initilize and put back after it. Only
            // the setting data and the code page come from the arguments.
            AttachedData currentAttachedData = dataManager.AttachedData;

            // 初期値に戻す
            dataManager.Initilize();

            // The same StartChange, assign, Commit order as ProjectFileDataOpen is used, so the
            // three values are committed as one change.
            dataManager.StartChange();

            dataManager.SettingData = settingData;
            dataManager.AttachedData = currentAttachedData;
            dataManager.ProjectFileHeaderData.ICodePage = iCodePage;

            // After the commit, DataManager holds the caller's settingData object itself, not a
            // copy made here.
            dataManager.Commit();
        }

        /// <summary>
        /// プロジェクトファイル用データ生成
        /// </summary>
        /// <returns></returns>
        public byte[] ProjectFileDataCreater(
            SettingVersionInformation settingVersionInformation)
        {
            // Builds the image in three memory streams: sourceBase receives the gzip-compressed
            // payload of every record, source receives the uncompressed record table, and mem
            // receives the length-prefixed header. They are joined at the end in the order header,
            // table, payload.
            DataManager dataManager = DataManager.GetInstance();
            // Gets one entry per payload record, appended in write order. The parser reads payload
            // records one after another in table order, so every Write into the gzip writer must
            // be paired with exactly one entry added right after it.
            List<SettingDataInformation> settingDataInfomation = 
                new List<SettingDataInformation>();

            // Of this object, only SettingData.StrComment is read further down. The header values
            // are written directly into DataManager.ProjectFileHeaderData.
            ProjectFileData projectfileData = new ProjectFileData();
            projectfileData.AttachedData = dataManager.AttachedData;
            projectfileData.ProjectFileHeaderData = dataManager.ProjectFileHeaderData;
            projectfileData.SettingData = dataManager.SettingData;

            using (MemoryStream sourceBase = new MemoryStream())
            using (MemoryStream source = new MemoryStream())
            using (MemoryStream mem = new MemoryStream())
            {
                // 圧縮
                using (GZipStream cs = new GZipStream(sourceBase, CompressionMode.Compress))
                using (BinaryWriter writer = new BinaryWriter(cs))
                {
                    // コメント書き込み
                    if (!string.IsNullOrEmpty(projectfileData.SettingData.StrComment))
                    {
                        // The comment is stored as UTF-16 bytes with no length prefix, so its size
                        // lives only in the table entry. For example, "AB" gives 4 bytes. A null
                        // or empty comment produces no COMMENT record at all.
                        byte[] comment = Encoding.Unicode.GetBytes(projectfileData.SettingData.StrComment);
                        // BinaryWriter.Write(byte[]) writes the raw bytes with no length, which is
                        // why each record's Size must be kept in the table.
                        writer.Write(comment);

                        // 設定情報リスト生成
                        settingDataInfomation.Add(new SettingDataInformation(
                            (int)ProjectSettingType.COMMENT, 0, comment.Length, 0));
                    }

                    // システム設定
                    {
                        // バージョン情報
                        byte version = settingVersionInformation.GetSettingVersionOfSystemOfDlp();

                        // 単体設定情報の生成
                        byte[] system = this.GetProjectFileDataSystem(version);
                        // The system record is written on every save, with the version from
                        // GetSettingVersionOfSystemOfDlp. The version is also stored in the table
                        // entry so the parser can hand it to the matching decoder.
                        writer.Write(system);

                        // 設定情報リスト生成
                        settingDataInfomation.Add(new SettingDataInformation(
                            (int)ProjectSettingType.SYSTEM, 0, system.Length, version));
                    }

                    // ロギング設定
                    for (int i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
                    {
                        // Only occupied logging slots produce records. The slot number i goes into
                        // the entry's Index so the parser can put the data back into the same
                        // slot.
                        if (null != dataManager.SettingData.LoggingSettingDataArray[i])
                        {
                            // バージョン情報
                            byte version = settingVersionInformation.GetSettingVersionOfLoggingOfDlp(i);

                            // 単体設定情報の生成
                            byte[] logging = this.GetProjectFileDataLogging(i, version);

                            // A null result from the encoder skips the slot without writing an
                            // entry, so the table and the payload stay paired.
                            if (null != logging)
                            {
                                // The write comes before the entry is added. If the write throws,
                                // no entry for it exists, and the caller's catch handles the
                                // failure anyway.
                                writer.Write(logging);

                                // 設定情報リスト生成
                                settingDataInfomation.Add(new SettingDataInformation(
                                (int)ProjectSettingType.LOGGING, i, logging.Length, version));
                            }
                        }
                    }

                    // イベント設定
                    for (int i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
                    {
                        // Event slots follow the same pattern as logging: one record per occupied
                        // slot, with its slot number as Index and its per-slot DLP version.
                        if (null != dataManager.SettingData.EventSettingDataArray[i])
                        {
                            // バージョン情報
                            byte version = settingVersionInformation.GetSettingVersionOfEventOfDlp(i);

                            // 単体設定情報の生成
                            byte[] _event = this.GetProjectFileDataEvent(i, version);

                            if (null != _event)
                            {
                                // The event payload goes into the same compressed stream, right
                                // after the last logging record.
                                writer.Write(_event);

                                // 設定情報リスト生成
                                settingDataInfomation.Add(new SettingDataInformation(
                                (int)ProjectSettingType.EVENT, i, _event.Length, version));
                            }
                        }
                    }

                    // 拡張イベント設定
                    for (int i = 0; i < 1; i++)
                    {
                        // Only ex-event index 0 is visited. Its record is placed between the event
                        // and report records, and the parser restores it by the stored Index.
                        if (null != dataManager.SettingData.ExEventSettingDataArray[i])
                        {
                            // バージョン情報
                            byte version = settingVersionInformation.GetSettingVersionOfExEventOfDlp(i);

                            // プロジェクトファイル用単体設定情報の生成
                            byte[] exEvent = this.GetProjectFileDataExEvent(i, version);

                            if (null != exEvent)
                            {
                                // Ex-event records use type EXEVENT. ProjectFileOpen uses the
                                // presence of ex-event mode in the parsed settings to refuse files
                                // when ex-event support is off.
                                writer.Write(exEvent);

                                // 設定情報リスト生成
                                settingDataInfomation.Add(new SettingDataInformation(
                                    (int)ProjectSettingType.EXEVENT, i, exEvent.Length, version));
                            }
                        }
                    }

                    // レポート設定
                    for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
                    {
                        // Report records come before every Excel record. The parser stores each
                        // Excel record into a report entry it has already built, so this order
                        // must be kept.
                        if (null != dataManager.SettingData.ReportSettingDataArray[i])
                        {
                            // バージョン情報
                            byte version = settingVersionInformation.GetSettingVersionOfReportOfDlp(i);

                            // 単体設定情報の生成
                            byte[] report = this.GetProjectFileDataReport(i, version);

                            if (null != report)
                            {
                                writer.Write(report);

                                // 設定情報リスト生成
                                settingDataInfomation.Add(new SettingDataInformation(
                                (int)ProjectSettingType.REPORT, i, report.Length, version));
                            }
                        }
                    }

                    // Excel設定
                    for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
                    {
                        // Excel records reuse the occupied report slots and the report's DLP
                        // version. Their bytes are the report's ExcelEditFile taken as is, with no
                        // encoding step.
                        if (null != dataManager.SettingData.ReportSettingDataArray[i])
                        {
                            // バージョン情報
                            byte version = settingVersionInformation.GetSettingVersionOfReportOfDlp(i);

                            // 単体設定情報の生成
                            byte[] excel = this.GetProjectFileDataExcel(i, version);

                            // Skipped when the report has no edit file, because
                            // GetProjectFileDataExcel passes the property through unchanged.
                            if (null != excel)
                            {
                                writer.Write(excel);

                                // 設定情報リスト生成
                                settingDataInfomation.Add(new SettingDataInformation(
                                (int)ProjectSettingType.EXCEL, i, excel.Length, version));
                            }
                        }
                    }

                    // 接続設定
                    {
                        // プロジェクトファイル用単体設定情報の生成
                        byte[] connect = this.GetProjectFileDataConnect();
                        // Connection data from AttachedData is written on every save, with index 0
                        // and version 0, because its encoder takes no version.
                        writer.Write(connect);

                        // 設定情報リスト生成
                        settingDataInfomation.Add(new SettingDataInformation(
                            (int)ProjectSettingType.CONNECT, 0, connect.Length, 0));
                    }

                    // アサート情報
                    {
                        // プロジェクトファイル用単体設定情報の生成
                        byte[] assert = this.GetProjectFileDataAssert();
                        // Assert data is the last record, also with index 0 and version 0. Asserts
                        // logged during the build itself come after this point and are not
                        // included.
                        writer.Write(assert);

                        // 設定情報リスト生成
                        settingDataInfomation.Add(new SettingDataInformation(
                            (int)ProjectSettingType.ASSERT, 0, assert.Length, 0));
                    }                    

                    // Flushing the writer and then disposing the GZipStream at the end of this
                    // using block completes the gzip data. The compressed bytes are taken only
                    // after that, so they hold a full gzip stream.
                    writer.Flush();
                }
                // Disposing the GZipStream has also closed sourceBase. MemoryStream.ToArray still
                // returns its contents after Close, which the next steps rely on.
                sourceBase.Flush();

                // 圧縮データ表サイズ
                byte[] compressData = sourceBase.ToArray();

                // ヘッダでチェックサムと設定バージョンを設定する
                dataManager.ProjectFileHeaderData.UsCheckSum =
                    AppUtil.CalcCheckSum(compressData);
                // The checksum covers only the compressed payload, the same bytes the parser
                // checks again later. Both this value and the overall DLP version are stored in
                // ProjectFileHeaderData and copied into the header below.
                dataManager.ProjectFileHeaderData.UsSettingVersion =
                    settingVersionInformation.GetSettingVersionOfAllOfDlp();

                // Each table entry is written as DataType, Index, Size and Version followed by
                // three zero bytes. The parser reads this back as three 32-bit integers, one byte
                // and three skipped bytes: 16 bytes per entry.
                using (BinaryWriter writer = new BinaryWriter(source))
                {
                    // 設定情報の書き込み
                    for (int i = 0; i < settingDataInfomation.Count; i++)
                    {
                        // The field order here must match the parser's read order exactly, because
                        // there are no markers between the fields.
                        writer.Write(settingDataInfomation[i].DataType);
                        writer.Write(settingDataInfomation[i].Index);
                        writer.Write(settingDataInfomation[i].Size);
                        writer.Write(settingDataInfomation[i].Version);
                        // The three padding bytes keep each entry at the 16 bytes the parser steps
                        // over.
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                    }

                    writer.Flush();
                }
                // The table is complete here. Its entry count is written into the header below
                // from the same settingDataInfomation list.
                source.Flush();

                // ヘッダ書き込み
                using (BinaryWriter writer = new BinaryWriter(mem))
                {
                    // The header body is built in a temporary stream first so its length can be
                    // written before it.
                    byte[] header = null;
                    using (MemoryStream memTemp = new MemoryStream())
                    using (BinaryWriter writerTemp = new BinaryWriter(memTemp))
                    {
                        // Gives the title as a fixed 18-byte field. The parser compares these 18
                        // bytes against a fixed byte pattern, so the UnitName resource must
                        // produce exactly the bytes that check expects.
                        byte[] title = AppUtil.StringToAsciiBytes(
                            Properties.Resources.UnitName,
                            18);
                        writerTemp.Write(title);
                        // The parser reads the setting version at offset 18, the checksum at
                        // offset 20 and the entry count at offset 22, so these fields must keep
                        // this order and width.
                        writerTemp.Write(dataManager.ProjectFileHeaderData.UsSettingVersion);
                        writerTemp.Write(dataManager.ProjectFileHeaderData.UsCheckSum);
                        writerTemp.Write(settingDataInfomation.Count);
                        // With 2-byte version and checksum fields, the body comes to 18 + 2 + 2 +
                        // 4 + 38 + 960 = 1024 bytes. With the 4-byte length prefix, that is
                        // exactly the 1028-byte minimum the parser demands.
                        writerTemp.Write(new byte[38]);
                        writerTemp.Write(new byte[960]);
                        writerTemp.Flush();
                        header = memTemp.ToArray();
                    }

                    // The header length goes first as an int. The parser reads it and then takes
                    // exactly that many bytes as the header.
                    writer.Write(header.Length);
                    writer.Write(header);
                    writer.Flush();
                }
                mem.Flush();

                // 構成情報書き込み
                byte[] data = null;
                using (MemoryStream memTemp = new MemoryStream())
                using (BinaryWriter writerTemp = new BinaryWriter(memTemp))
                {
                    // Final layout: length-prefixed header, then the record table, then the gzip
                    // payload. Nothing marks where the table ends; the parser finds the payload
                    // start by reading exactly the number of entries given in the header.
                    writerTemp.Write(mem.ToArray());
                    writerTemp.Write(source.ToArray());
                    writerTemp.Write(sourceBase.ToArray());
                    writerTemp.Flush();
                    // The returned array is the complete file image. ProjectFileSave writes it as
                    // is, and UnitSettingFileSave also stores it in the unit folder.
                    data = memTemp.ToArray();
                }
                // byte配列を返す
                return data;
            }
        }

        /// <summary>
        /// プロジェクトファイル用データ解読
        /// </summary>
        /// <param name="binary"></param>
        public ProjectFileData ProjectFileDataParcer(byte[] binary)
        {
            // Parses the image in two passes. First, the header and table are read directly and
            // the name, checksum and file version are checked. Then the gzip payload is
            // decompressed, and each entry's Size bytes are decoded in table order into a fresh
            // ProjectFileData.
            ProjectFileData projectFileData = new ProjectFileData();

            // バイナリデータ格納用ストリーム
            MemoryStream baseMem = new MemoryStream(binary);

            // Holds the byte offset where the compressed payload starts. It is set right after the
            // last table entry has been read.
            long source = 0;
            int settingCount = 0;
            List<SettingDataInformation> settingDataInfo =
                new List<SettingDataInformation>();

            ushort checkSum;
            ushort checkSum2;
            ushort version2;
            // Receives the first 18 header bytes for the name check. Exceptions from the read step
            // are rethrown before the check, so it runs only after a successful read.
            byte[] checkBytes = new byte[18];

            // 設定情報ヘッダ部読み取り
            using (BinaryReader reader = new BinaryReader(baseMem))
            {
                // A buffer shorter than 1028 bytes, the 4-byte prefix plus the 1024-byte header
                // body, is rejected before anything is read.
                if (1028 > baseMem.Length)
                {
                    throw new SettingFileBinOutException(
                        new Error.ProjectFileCheckError(
                        new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                        SettingFileBinOutErrorType.PROJECTFILE_PARSE_CHECK_ERROR);
                }

                // Any failure inside becomes the same parse-check error. Examples are a header
                // shorter than the 26 bytes needed for the int at offset 22, or a table that runs
                // past the end of the buffer.
                try
                {
                    // ヘッダサイズ取得
                    int headerLen = reader.ReadInt32();

                    // ヘッダ取得
                    byte[] header = reader.ReadBytes(headerLen);

                    // 設定情報格納数取得
                    settingCount =
                        BitConverter.ToInt32(header, 22);

                    // 設定情報の取得
                    for (int i = 0; i < settingCount; i++)
                    {
                        // 種別
                        int dataType = reader.ReadInt32();

                        // 番号
                        int index = reader.ReadInt32();

                        // サイズ
                        int size = reader.ReadInt32();

                        // バージョン
                        byte version = reader.ReadByte();
                        // The three padding bytes after each version are read and discarded so the
                        // next entry starts at the right position.
                        reader.ReadByte();
                        reader.ReadByte();
                        reader.ReadByte();

                        // Entries keep their file order. The decoding loop below depends on that
                        // order to split the decompressed stream into records.
                        settingDataInfo.Add(
                            new SettingDataInformation(dataType, index, size, version));
                    }

                    // 圧縮されているのでそのままの情報を取るわけにはいかない
                    // 圧縮されているデータを取り出す部分の先頭
                    source = baseMem.Position;

                    // チェックサム
                    checkSum = BitConverter.ToUInt16(header,
                        20);

                    // ヘッダに格納されているチェックサムをもとにバイナリ側の計算を行う
                    checkSum2 = AppUtil.CalcCheckSum(reader.ReadBytes((int)(baseMem.Length - baseMem.Position)));

                    // ファイルバージョン
                    version2 = BitConverter.ToUInt16(header,
                        18);

                    // ヘッダ情報の取得
                    if (header.Length >= 18)
                    {
                        // Copies the title field that the writer filled from the UnitName
                        // resource. The ToInt32 call at offset 22 has already required at least 26
                        // header bytes, so this condition holds whenever the code reaches it.
                        for (int i = 0; i < 18; i++)
                        {
                            checkBytes[i] = header[i];
                        }
                    }
                }
                catch (Exception)
                {
                    // Read errors and a header that is too short are reported the same way as a
                    // bad name or checksum, as PROJECTFILE_PARSE_CHECK_ERROR.
                    throw new SettingFileBinOutException(
                        new Error.ProjectFileCheckError(
                        new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                        SettingFileBinOutErrorType.PROJECTFILE_PARSE_CHECK_ERROR);
                }
            }

            // 機種名チェック
            if (81 != checkBytes[0] ||
               68 != checkBytes[1] ||
               56 != checkBytes[2] ||
               49 != checkBytes[3] ||
               68 != checkBytes[4] ||
               76 != checkBytes[5] ||
               57 != checkBytes[6] ||
               54 != checkBytes[7] ||
               0 != checkBytes[8] ||
               0 != checkBytes[9] ||
               0 != checkBytes[10] ||
               0 != checkBytes[11] ||
               0 != checkBytes[12] ||
               0 != checkBytes[13] ||
               0 != checkBytes[14] ||
               0 != checkBytes[15] ||
               0 != checkBytes[16] ||
               0 != checkBytes[17])
            {
                // Thrown unless the first 18 header bytes equal the fixed pattern: eight specific
                // nonzero bytes followed by ten zero bytes.
                throw new SettingFileBinOutException(
                    new Error.ProjectFileCheckError(
                    new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                    SettingFileBinOutErrorType.PROJECTFILE_PARSE_CHECK_ERROR);
            }

            // ＣＲＣチェック
            if ((checkSum != checkSum2) && 
                (checkSum != 0xFFFF))
            {
                // Thrown when the stored checksum differs from the one recomputed over every byte
                // after the table, which is exactly the compressed payload the writer checksummed.
                // A stored value of 0xFFFF skips this comparison.
                throw new SettingFileBinOutException(
                    new Error.ProjectFileCheckError(
                    new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                    SettingFileBinOutErrorType.PROJECTFILE_PARSE_CHECK_ERROR);
            }

            // ファイルバージョンチェック
            if (version2 > 6)
            {
                // Setting versions above 6 get PROJECTFILE_PARSE_VERSION_ERROR instead of the
                // check error, so callers can tell an unsupported version from a damaged file.
                // Versions 0 to 6 go on to decoding.
                throw new SettingFileBinOutException(
                    new Error.ProjectFileVersionError(
                    new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                    SettingFileBinOutErrorType.PROJECTFILE_PARSE_VERSION_ERROR);
            }

            // This stream is a view over the original buffer, from the payload start to its end,
            // with no copy. A new stream is needed because the earlier BinaryReader has already
            // disposed baseMem.
            MemoryStream compressDataStream = new MemoryStream(
                binary, (int)source, (int)(binary.Length - source));

            // 展開
            using (GZipStream cs = new GZipStream(compressDataStream, CompressionMode.Decompress))
            using (BinaryReader reader = new BinaryReader(cs))
            {
                // Each entry's Size bytes are read in turn from the decompressed stream. A wrong
                // Size shifts every later record, and an unknown type reads nothing, which also
                // shifts the records after it.
                for (int i = 0; i < settingDataInfo.Count; i++)
                {
                    switch (settingDataInfo[i].DataType)
                    {
                        case (int)ProjectSettingType.COMMENT:
                            {
                                // コメント
                                byte[] comment = reader.ReadBytes(settingDataInfo[i].Size);
                                // Decoded as UTF-16, matching the Encoding.Unicode used when the
                                // comment was written.
                                projectFileData.SettingData.StrComment =
                                    Encoding.Unicode.GetString(comment);
                            }
                            break;

                        case (int)ProjectSettingType.SYSTEM:
                            {
                                // システム
                                int size = settingDataInfo[i].Size;
                                // ReadBytes returns fewer bytes than requested if the decompressed
                                // data ends early. The shortened array is passed to the decoder as
                                // is.
                                byte[] system = reader.ReadBytes(size);
                                byte version = settingDataInfo[i].Version;

                                // The version from the table entry tells CSettingBinary which
                                // layout of the system bytes to expect.
                                projectFileData.SettingData.SystemSettingData =
                                    CSettingBinary.BINtoSystemSettingData(
                                    system, version);
                            }
                            break;

                        case (int)ProjectSettingType.LOGGING:
                            {
                                // ロギング
                                int logIndex = settingDataInfo[i].Index;

                                int size = settingDataInfo[i].Size;
                                byte[] logging = reader.ReadBytes(size);
                                byte version = settingDataInfo[i].Version;

                                // The data goes into the slot given by the entry's Index. An Index
                                // outside the array throws an IndexOutOfRangeException, which this
                                // method does not wrap.
                                projectFileData.SettingData.LoggingSettingDataArray[logIndex] =
                                    CSettingBinary.BINtoLoggingSettingData(
                                    logging, version);
                            }
                            break;

                        case (int)ProjectSettingType.EVENT:
                            {
                                // イベント
                                int eventIndex = settingDataInfo[i].Index;

                                int size = settingDataInfo[i].Size;
                                byte[] _event = reader.ReadBytes(size);
                                byte version = settingDataInfo[i].Version;

                                // Event records are restored to the same slot numbers they were
                                // written from, with their own stored version.
                                projectFileData.SettingData.EventSettingDataArray[eventIndex] =
                                    CSettingBinary.BINtoEventSettingData(
                                    _event, version);
                            }
                            break;

                        case (int)ProjectSettingType.REPORT:
                            {
                                // レポート
                                int reportIndex = settingDataInfo[i].Index;

                                int size = settingDataInfo[i].Size;
                                byte[] report = reader.ReadBytes(size);
                                byte version = settingDataInfo[i].Version;

                                // Report slots must be filled before any Excel record refers to
                                // them. Writing every report record ahead of every Excel record
                                // guarantees this.
                                projectFileData.SettingData.ReportSettingDataArray[reportIndex] =
                                    CSettingBinary.BINtoReportSettingData(
                                    report, version);
                            }
                            break;

                        case (int)ProjectSettingType.EXCEL:
                            {
                                // Excel
                                int reportIndex = settingDataInfo[i].Index;

                                int size = settingDataInfo[i].Size;
                                byte[] excel = reader.ReadBytes(size);

                                // Writes into a report slot that is already filled, because report
                                // records come before Excel records in the table. The bytes go
                                // into ExcelEditFile unchanged, and the stored version is not
                                // used.
                                projectFileData.SettingData.ReportSettingDataArray[reportIndex]
                                    .ReportExcelData.ExcelEditFile = excel;
                            }
                            break;

                        case (int)ProjectSettingType.CONNECT:
                            {
                                // 接続
                                int size = settingDataInfo[i].Size;
                                byte[] connect = reader.ReadBytes(size);

                                // Connection and assert records go into AttachedData instead of
                                // SettingData. ProjectFileDataOpen later replaces the live
                                // AttachedData with this object.
                                projectFileData.AttachedData.ConnectSettingData =
                                    CSettingBinary.BINtoConnectSettingData(connect);
                            }
                            break;

                        case (int)ProjectSettingType.ASSERT:
                            {
                                // アサート
                                int size = settingDataInfo[i].Size;
                                byte[] assert = reader.ReadBytes(size);

                                projectFileData.AttachedData.AssertData =
                                    CSettingBinary.BINtoAssertData(assert);
                            }
                            break;

                        case (int)ProjectSettingType.EXEVENT:
                            {
                                // 拡張イベント
                                int index = settingDataInfo[i].Index;

                                int size = settingDataInfo[i].Size;
                                byte[] extendEvent = reader.ReadBytes(size);
                                byte version = settingDataInfo[i].Version;

                                // The ex-event slot is filled from its stored Index.
                                // ProjectFileOpen checks this data for ex-event mode before the
                                // project is applied.
                                projectFileData.SettingData.ExEventSettingDataArray[index] =
                                    CSettingBinary.BINtoExEventSettingData(
                                    extendEvent, version);
                            }
                            break;

                        default:
                            AssertInfo assertInfo =
                                new AssertInfo("DataManager", "ProjectFileDataParcer",
                                "Setting area read func", "incorrect setting type");
                            // An unknown type only logs an assert. Its Size bytes are not
                            // consumed, so every later entry reads from the wrong place in the
                            // stream.
                            DataManager.GetInstance().AddAssertInfo(assertInfo);
                            break;
                    }
                }
            }

            // The returned object holds only what the file's records filled. Slots without a
            // record keep whatever ProjectFileData's constructor gave them.
            return projectFileData;
        }

        /// <summary>
        /// 単体設定ファイル（設定ツール用）保存
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="settingVersionInformation"></param>
        public void UnitSettingFileSave(string filepath,
            SettingVersionInformation settingVersionInformation)
        {
            // Runs PreProcessUnitSetting first, so derived fields are computed before encoding.
            // The checksum and version lists then collect one value per written file, in write
            // order. GetUnitSettingDataFileList walks the same slots in the same order and indexes
            // these lists by position, so each file written here needs a matching entry there.
            DataManager dataManager = DataManager.GetInstance();

            // タイムスタンプ設定
            this.PreProcessUnitSetting();

            // byte配列格納
            byte[] dataStream = null;

            // チェックサム格納
            List<ushort> checksum = new List<ushort>();

            // バージョン格納
            List<byte> version = new List<byte>();

            // データのフォルダ名を決める
            string currentDir = Properties.Resources.SettingFilePathUnit_Unit;

            // 既存のフォルダが無いか確認して、あったら消す
            try
            {
                // Existing output is removed first, because every file below is opened with
                // FileMode.CreateNew, which fails if the file already exists. Paths are built by
                // string concatenation, so filepath and the resource names must supply the
                // separators between them.
                DirectoryInfo dir = new DirectoryInfo(filepath);

                // フォルダがあるか確認
                if (dir.GetDirectories(Properties.Resources.SettingDirectoryUnit, SearchOption.TopDirectoryOnly).Length > 0)
                {
                    // あったらフォルダ削除
                    // ここでチェックが無いと、フォルダ無くて例外発生し処理を抜けるのでチェックしてます
                    bool isExists = dir.GetDirectories(Properties.Resources.SettingFilePathUnit_Unit, SearchOption.TopDirectoryOnly).Length > 0;
                    // Each folder is checked before Delete, because DirectoryInfo.Delete throws on
                    // a missing folder and would abort the whole save.
                    if (isExists)
                    {
                        DirectoryInfo del = new DirectoryInfo(filepath + Properties.Resources.SettingFilePathUnit_Unit);
                        // Deletes recursively, taking every file from an earlier save along with
                        // the folder.
                        del.Delete(true);
                    }

                    // ここでチェックが無いと、フォルダ無くて例外発生し処理を抜けるのでチェックしてます
                    isExists = dir.GetDirectories(Properties.Resources.SettingFilePathUnit, SearchOption.TopDirectoryOnly).Length > 0;
                    if (isExists)
                    {
                        DirectoryInfo del = new DirectoryInfo(filepath + Properties.Resources.SettingFilePathUnit);
                        del.Delete(true);
                    }
                }
            }
            catch (Exception)
            {
                // 処理途中でエラーが発生した場合、復旧を試みる
                try
                {
                    // The cleanup attempt removes whatever folders already exist. Its own failure
                    // is swallowed so that the save error below is the exception the caller
                    // receives.
                    this.DeleteUnitSettingFile(filepath);
                }
                catch (Exception)
                {
                }
                // 単体設定ファイルの保存に失敗しました
                throw new SettingFileBinOutException(
                     new Error.UnitSettingFileSaveError(
                     new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                     SettingFileBinOutErrorType.UNITSETTINGFILE_SAVE_ERROR);
            }

            // フォルダ作成
            try
            {
                // Creates the unit folder and its subfolders. DirectoryInfo.Create does nothing
                // for a folder that already exists.
                DirectoryInfo dir = new DirectoryInfo(filepath + currentDir);
                dir.Create();

                dir = new DirectoryInfo(filepath + currentDir + Properties.Resources.SettingFileUnit_EVENTDIRname);
                dir.Create();

                dir = new DirectoryInfo(filepath + currentDir + Properties.Resources.SettingFileUnit_LOGGINGDIRname);
                dir.Create();

                dir = new DirectoryInfo(filepath + currentDir + Properties.Resources.SettingFileUnit_REPORTDIRname);
                dir.Create();

                dir = new DirectoryInfo(filepath + currentDir + Properties.Resources.SettingFileUnit_EXCELDIRname);
                dir.Create();

                // The ex-event subfolder is created only while ex-event support is enabled in
                // AppBaseManager.
                if (AppBaseManager.GetInstance().IsExEventEnabled)
                {
                    dir = new DirectoryInfo(filepath + currentDir + Properties.Resources.SettingFileUnit_EXEVENTDIRname);
                    dir.Create();
                }
            }
            catch (Exception)
            {
                // 処理途中でエラーが発生した場合、復旧を試みる
                try
                {
                    // A failure while creating folders gets the same cleanup and
                    // UNITSETTINGFILE_SAVE_ERROR as a failed file write.
                    this.DeleteUnitSettingFile(filepath);
                }
                catch (Exception)
                {
                }
                // 単体設定ファイルの保存に失敗しました
                throw new SettingFileBinOutException(
                     new Error.UnitSettingFileSaveError(
                     new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                     SettingFileBinOutErrorType.UNITSETTINGFILE_SAVE_ERROR);
            }

            // システム設定
            {
                // バージョン
                byte settingVersion = settingVersionInformation.GetSettingVersionOfSystemOfCfg();

                // 単体設定データ（設定ツール用）生成
                dataStream = CSettingBinary.SystemSettingDatatoBINForUnit(
                    dataManager.SettingData.SystemSettingData,
                    dataManager.SettingData.StrComment,
                    settingVersion);

                // The checksum is taken over exactly the bytes written to this file. It is added
                // to the list before the write, so list position 0 is the system file.
                checksum.Add(AppUtil.CalcCheckSum(dataStream));
                version.Add(settingVersion);

                try
                {
                    // CreateNew makes an existing system file an error. That error is caught below
                    // like any other write failure.
                    using (FileStream fs = new FileStream(filepath + currentDir +
                        Properties.Resources.SettingFileUnit_SYSTEMFILEname, FileMode.CreateNew, FileAccess.Write))
                    using (BinaryWriter writer = new BinaryWriter(fs))
                    {
                        writer.Write(dataStream);
                        writer.Flush();
                    }
                }
                catch (Exception)
                {
                    // 処理途中でエラーが発生した場合、復旧を試みる
                    try
                    {
                        this.DeleteUnitSettingFile(filepath);
                    }
                    catch (Exception)
                    {
                    }
                    // 単体設定ファイルの保存に失敗しました
                    throw new SettingFileBinOutException(
                         new Error.UnitSettingFileSaveError(
                         new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                         SettingFileBinOutErrorType.UNITSETTINGFILE_SAVE_ERROR);
                }
            }

            // ロギング
            for (int i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
            {
                // Unit file names are numbered from 1 through the resource format string, using i
                // + 1 for slot i, so slot 0 becomes file 1. GetUnitSettingDataFileList formats the
                // names the same way.
                if (null != dataManager.SettingData.LoggingSettingDataArray[i])
                {
                    // バージョン
                    byte settingVersion = settingVersionInformation.GetSettingVersionOfLoggingOfCfg(i);

                    // 単体設定データ（設定ツール用）生成
                    dataStream = CSettingBinary.LoggingSettingDatatoBINForUnit(
                        dataManager.SettingData.LoggingSettingDataArray[i],
                        settingVersion);

                    // One checksum and one version per occupied logging slot, appended in slot
                    // order right after the system entry.
                    checksum.Add(AppUtil.CalcCheckSum(dataStream));
                    version.Add(settingVersion);

                    try
                    {
                        string logFileName = string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname,
                        i + 1);
                        using (FileStream fs = new FileStream(filepath + currentDir + logFileName,
                            FileMode.CreateNew, FileAccess.Write))
                        using (BinaryWriter writer = new BinaryWriter(fs))
                        {
                            writer.Write(dataStream);
                            writer.Flush();
                        }
                    }
                    catch (Exception)
                    {
                        // 処理途中でエラーが発生した場合、復旧を試みる
                        try
                        {
                            // Cleanup and rethrow follow the same pattern as every other write
                            // step, so a failure on any one file removes the whole output.
                            this.DeleteUnitSettingFile(filepath);
                        }
                        catch (Exception)
                        {
                        }
                        // 単体設定ファイルの保存に失敗しました
                        throw new SettingFileBinOutException(
                             new Error.UnitSettingFileSaveError(
                             new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                             SettingFileBinOutErrorType.UNITSETTINGFILE_SAVE_ERROR);
                    }
                }
            }

            // イベント
            for (int i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
            {
                // Event files come after all logging files in the lists, matching the order the
                // file list reads them.
                if (null != dataManager.SettingData.EventSettingDataArray[i])
                {
                    // バージョン
                    byte settingVersion = settingVersionInformation.GetSettingVersionOfEventOfCfg(i);

                    // 単体設定データ（設定ツール用）生成
                    dataStream =
                        CSettingBinary.EventSettingDatatoBINForUnit(
                        dataManager.SettingData.EventSettingDataArray[i],
                        settingVersion);

                    // Checksum and version per occupied event slot, in slot order.
                    checksum.Add(AppUtil.CalcCheckSum(dataStream));
                    version.Add(settingVersion);

                    try
                    {
                        string eventFileName = string.Format(Properties.Resources.SettingFileUnit_EVENTFILEname,
                        i + 1);
                        using (FileStream fs = new FileStream(filepath + currentDir + eventFileName,
                            FileMode.CreateNew, FileAccess.Write))
                        using (BinaryWriter writer = new BinaryWriter(fs))
                        {
                            writer.Write(dataStream);
                            writer.Flush();
                        }
                    }
                    catch (Exception)
                    {
                        // 処理途中でエラーが発生した場合、復旧を試みる
                        try
                        {
                            this.DeleteUnitSettingFile(filepath);
                        }
                        catch (Exception)
                        {
                        }
                        // 単体設定ファイルの保存に失敗しました
                        throw new SettingFileBinOutException(
                             new Error.UnitSettingFileSaveError(
                             new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                             SettingFileBinOutErrorType.UNITSETTINGFILE_SAVE_ERROR);
                    }
                }
            }

            // レポート
            for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
            {
                // Report files follow the event files, each with its CFG version.
                if (null != dataManager.SettingData.ReportSettingDataArray[i])
                {
                    // バージョン
                    byte settingVersion = settingVersionInformation.GetSettingVersionOfReportOfCfg(i);

                    // 単体設定データ（設定ツール用）生成
                    dataStream =
                        CSettingBinary.ReportSettingDatatoBINForUnit(
                        dataManager.SettingData.ReportSettingDataArray[i],
                        settingVersion);

                    // Checksum and version per occupied report slot, in slot order.
                    checksum.Add(AppUtil.CalcCheckSum(dataStream));
                    version.Add(settingVersion);

                    try
                    {
                        string reporFileName = string.Format(Properties.Resources.SettingFileUnit_REPORTFILEname,
                        i + 1);
                        using (FileStream fs = new FileStream(filepath + currentDir + reporFileName,
                            FileMode.CreateNew, FileAccess.Write))
                        using (BinaryWriter writer = new BinaryWriter(fs))
                        {
                            writer.Write(dataStream);
                            writer.Flush();
                        }
                    }
                    catch (Exception)
                    {
                        // 処理途中でエラーが発生した場合、復旧を試みる
                        try
                        {
                            this.DeleteUnitSettingFile(filepath);
                        }
                        catch (Exception)
                        {
                        }
                        // 単体設定ファイルの保存に失敗しました
                        throw new SettingFileBinOutException(
                             new Error.UnitSettingFileSaveError(
                             new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                             SettingFileBinOutErrorType.UNITSETTINGFILE_SAVE_ERROR);
                    }
                }
            }

            // Excel
            for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
            {
                // Excel files exist only for occupied report slots. They carry the report's
                // ExcelFormFile, while the project file stores ExcelEditFile.
                if (null != dataManager.SettingData.ReportSettingDataArray[i])
                {
                    dataStream =
                        this.GetUnitSettingDataExcel(i);
                    // A missing form file is only recorded as an assert. The code still goes on to
                    // take the checksum of the null value and write it.
                    if (null == dataStream)
                    {
                        dataManager.AddAssertInfo(
                        new AssertInfo("SettingFileBinOut",
                        "UnitSettingFileSave", "ExcelFormFile", "FormExcelFileNull"));
                    }

                    // バージョンは共通
                    checksum.Add(AppUtil.CalcCheckSum(dataStream));
                    // The Excel file reuses the report's CFG version for the same slot.
                    version.Add(settingVersionInformation.GetSettingVersionOfReportOfCfg(i));

                    try
                    {
                        string excelFileName = string.Format(Properties.Resources.SettingFileUnit_EXCELFILEname,
                        i + 1);
                        using (FileStream fs = new FileStream(filepath + currentDir + excelFileName,
                            FileMode.CreateNew, FileAccess.Write))
                        using (BinaryWriter writer = new BinaryWriter(fs))
                        {
                            writer.Write(dataStream);
                            writer.Flush();
                        }
                    }
                    catch (Exception)
                    {
                        // 処理途中でエラーが発生した場合、復旧を試みる
                        try
                        {
                            this.DeleteUnitSettingFile(filepath);
                        }
                        catch (Exception)
                        {
                        }
                        // 単体設定ファイルの保存に失敗しました
                        throw new SettingFileBinOutException(
                             new Error.UnitSettingFileSaveError(
                             new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                             SettingFileBinOutErrorType.UNITSETTINGFILE_SAVE_ERROR);
                    }
                }
            }

            // 拡張イベント
            for (int i = 0; i < 1; i++)
            {
                // Only ex-event index 0 is written. It is the last entry in the checksum and
                // version lists.
                if (null != dataManager.SettingData.ExEventSettingDataArray[i])
                {
                    // バージョン
                    byte settingVersion = settingVersionInformation.GetSettingVersionOfExEventOfCfg(i);

                    // 単体設定データ（設定ツール用）生成
                    dataStream = CSettingBinary.ExEventSettingDatatoBINForUnit(
                        dataManager.SettingData.ExEventSettingDataArray[i],
                        settingVersion);

                    // Added after every Excel entry, matching the position
                    // GetUnitSettingDataFileList reads it from.
                    checksum.Add(AppUtil.CalcCheckSum(dataStream));
                    version.Add(settingVersion);

                    try
                    {
                        string exeventFileName = string.Format(Properties.Resources.SettingFileUnit_EXEVENTFILEname,
                        i + 1);
                        using (FileStream fs = new FileStream(filepath + currentDir + exeventFileName,
                            FileMode.CreateNew, FileAccess.Write))
                        using (BinaryWriter writer = new BinaryWriter(fs))
                        {
                            writer.Write(dataStream);
                            writer.Flush();
                        }
                    }
                    catch (Exception)
                    {
                        // 処理途中でエラーが発生した場合、復旧を試みる
                        try
                        {
                            this.DeleteUnitSettingFile(filepath);
                        }
                        catch (Exception)
                        {
                        }
                        // 単体設定ファイルの保存に失敗しました
                        throw new SettingFileBinOutException(
                             new Error.UnitSettingFileSaveError(
                             new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                             SettingFileBinOutErrorType.UNITSETTINGFILE_SAVE_ERROR);
                    }
                }
            }

            // ファイルリスト 
            dataStream = this.GetUnitSettingDataFileList(checksum, version,
                settingVersionInformation.GetSettingVersionOfAllOfCfg());

            // ファイルリストに対してのチェック
            ushort checksumForFileList = AppUtil.CalcCheckSum(dataStream);

            {
                // The file list is followed by its own checksum, computed over the list bytes
                // alone and written as the file's last two bytes.
                try
                {
                    using (FileStream fs = new FileStream(filepath + currentDir + 
                        Properties.Resources.SettingFilePathUnit_FILELSTFILEname, 
                        FileMode.CreateNew, FileAccess.Write))
                    using (BinaryWriter writer = new BinaryWriter(fs))
                    {
                        writer.Write(dataStream);
                        // BinaryWriter writes the ushort checksum in little-endian order after the
                        // list.
                        writer.Write(checksumForFileList);
                        writer.Flush();
                    }
                }
                catch (Exception)
                {
                    // 処理途中でエラーが発生した場合、復旧を試みる
                    try
                    {
                        this.DeleteUnitSettingFile(filepath);
                    }
                    catch (Exception)
                    {
                    }
                    // 単体設定ファイルの保存に失敗しました
                    throw new SettingFileBinOutException(
                         new Error.UnitSettingFileSaveError(
                         new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                         SettingFileBinOutErrorType.UNITSETTINGFILE_SAVE_ERROR);
                }
            }

            #region プロジェクトファイル作成
            // プロジェクトファイル用データを生成
            dataStream = this.ProjectFileDataCreater(
                settingVersionInformation);

            // プロジェクトファイルを保存
            try
            {
                string fileName = "";
                // The project file in the unit folder is built by the same ProjectFileDataCreater
                // as a normal save, but with no StartChange or Rollback around it here. An overall
                // DLP version of 0 or 1 selects the ProjectFileName resource; 2 or more selects
                // ProjectFileNewName.
                if (settingVersionInformation.GetSettingVersionOfAllOfDlp() <= 1)
                {
                    fileName = Properties.Resources.SettingFilePathUnit_ProjectFileName;
                }
                else
                {
                    fileName = Properties.Resources.SettingFilePathUnit_ProjectFileNewName;
                }

                // This path puts "/" between the folder and the file name, unlike the other files,
                // which rely on the resource names.
                using (Stream stream = new FileStream(filepath + currentDir + @"/" + fileName,
                    FileMode.CreateNew, FileAccess.Write))
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write(dataStream);
                    writer.Flush();
                }
            }
            catch (Exception)
            {
                // 処理途中でエラーが発生した場合、復旧を試みる
                try
                {
                    this.DeleteUnitSettingFile(filepath);
                }
                catch (Exception)
                {
                }
                // 単体設定ファイルの保存に失敗しました
                throw new SettingFileBinOutException(
                     new Error.UnitSettingFileSaveError(
                     new SettingFileBinOutErrorCode(CLASS_CODE, 0)),
                     SettingFileBinOutErrorType.UNITSETTINGFILE_SAVE_ERROR);
            }
            #endregion プロジェクトファイル作成
        }

        /// <summary>
        /// 単体設定ファイルフォルダを削除する
        /// </summary>
        /// <param name="filepath"></param>
        private void DeleteUnitSettingFile(string filepath)
        {
            // フォルダ削除
            DirectoryInfo dir = new
                DirectoryInfo(filepath + Properties.Resources.SettingFilePathUnit_Unit);
            // Deletes both output folders recursively. If the first is missing, Delete throws and
            // the second is not attempted; every caller absorbs this with an empty catch.
            dir.Delete(true);

            dir = new DirectoryInfo(filepath + Properties.Resources.SettingFilePathUnit);
            dir.Delete(true);
        }

        /// <summary>
        /// 単体設定ファイル用データ取得（システム設定）
        /// </summary>
        /// <returns></returns>
        public byte[] GetUnitSettingDataSystem(byte version)
        {
            // The unit form of the system record includes the comment text.
            // GetProjectFileDataSystem does not pass the comment, because the project file stores
            // it as its own record.
            DataManager dataManager = DataManager.GetInstance();

            // 単体設定データ（設定ツール用）生成
            byte[] system =
                CSettingBinary.SystemSettingDatatoBINForUnit(
                dataManager.SettingData.SystemSettingData,
                dataManager.SettingData.StrComment,
                version);

            return system;
        }

        /// <summary>
        /// プロジェクトファイル用データ取得（システム設定）
        /// </summary>
        /// <returns></returns>
        private byte[] GetProjectFileDataSystem(byte version)
        {
            // Called only by ProjectFileDataCreater, with the DLP system version.
            DataManager dataManager = DataManager.GetInstance();

            // プロジェクトファイル用単体設定情報の生成
            byte[] system =
                CSettingBinary.SystemSettingDatatoBINForProject(
                dataManager.SettingData.SystemSettingData,
                version);

            return system;
        }


        /// <summary>
        /// 単体設定ファイル用データ取得（ロギング設定）
        /// </summary>
        /// <returns></returns>
        public byte[] GetUnitSettingDataLogging(int i, byte version)
        {
            // Encodes logging slot i in unit form with the given version. The slot is passed to
            // the encoder without a null check.
            DataManager dataManager = DataManager.GetInstance();

            // 単体設定データ（設定ツール用）生成
            byte[] log =
                CSettingBinary.LoggingSettingDatatoBINForUnit(
                dataManager.SettingData.LoggingSettingDataArray[i],
                version);

            return log;
        }

        /// <summary>
        /// プロジェクトファイル用データ取得（ロギング設定）
        /// </summary>
        /// <returns></returns>
        private byte[] GetProjectFileDataLogging(int i, byte version)
        {
            // Project form of logging slot i. A null result makes ProjectFileDataCreater skip the
            // slot.
            DataManager dataManager = DataManager.GetInstance();

            // プロジェクトファイル用単体設定情報の生成
            byte[] log =
                CSettingBinary.LoggingSettingDatatoBINForProject(
                dataManager.SettingData.LoggingSettingDataArray[i],
                version);

            return log;
        }

        /// <summary>
        /// 単体設定ファイル用データ取得（イベント設定）
        /// </summary>
        /// <returns></returns>
        public byte[] GetUnitSettingDataEvent(int i, byte version)
        {
            // Unit form of event slot i, produced by the same encoder UnitSettingFileSave calls
            // directly.
            DataManager dataManager = DataManager.GetInstance();

            // 単体設定データ（設定ツール用）生成
            byte[] _event =
                CSettingBinary.EventSettingDatatoBINForUnit(
                dataManager.SettingData.EventSettingDataArray[i],
                version);

            return _event;
        }

        /// <summary>
        /// 単体設定ファイル用データ取得（拡張イベント設定）
        /// </summary>
        /// <returns></returns>
        public byte[] GetUnitSettingDataExEvent(int i, byte version)
        {
            // Unit form of ex-event slot i, with no null check on the slot.
            DataManager dataManager = DataManager.GetInstance();

            // ファイル用単体設定情報の生成
            byte[] extEvent =
                CSettingBinary.ExEventSettingDatatoBINForUnit(
                dataManager.SettingData.ExEventSettingDataArray[i],
                version);

            return extEvent;
        }

        /// <summary>
        /// プロジェクトファイル用データ取得（イベント設定）
        /// </summary>
        /// <returns></returns>
        private byte[] GetProjectFileDataEvent(int i, byte version)
        {
            // Project form of event slot i. A null result skips the record.
            DataManager dataManager = DataManager.GetInstance();

            // プロジェクトファイル用単体設定情報の生成
            byte[] _event =
                CSettingBinary.EventSettingDatatoBINForProject(
                dataManager.SettingData.EventSettingDataArray[i],
                version);

            return _event;
        }

        /// <summary>
        /// プロジェクトファイル用データ取得（拡張イベント設定）
        /// </summary>
        /// <returns></returns>
        private byte[] GetProjectFileDataExEvent(int i, byte version)
        {
            // Project form of ex-event slot i. Only index 0 is requested by
            // ProjectFileDataCreater.
            DataManager dataManager = DataManager.GetInstance();

            // プロジェクトファイル用単体設定情報の生成
            byte[] extEvent =
                CSettingBinary.ExEventSettingDatatoBINForProject(
                dataManager.SettingData.ExEventSettingDataArray[i],
                version);

            return extEvent;
        }

        /// <summary>
        /// 単体設定ファイル用データ取得（レポート設定）
        /// </summary>
        /// <returns></returns>
        public byte[] GetUnitSettingDataReport(int i, byte version)
        {
            // Unit form of report slot i with the given version.
            DataManager dataManager = DataManager.GetInstance();

            // 単体設定データ（設定ツール用）生成
            byte[] report =
                CSettingBinary.ReportSettingDatatoBINForUnit(
                dataManager.SettingData.ReportSettingDataArray[i],
                version);

            return report;
        }

        /// <summary>
        /// プロジェクトファイル用データ取得（レポート設定）
        /// </summary>
        /// <returns></returns>
        private byte[] GetProjectFileDataReport(int i, byte version)
        {
            // Project form of report slot i. A null result skips both its record and its table
            // entry.
            DataManager dataManager = DataManager.GetInstance();

            // プロジェクトファイル用単体設定情報の生成
            byte[] report =
                CSettingBinary.ReportSettingDatatoBINForProject(
                dataManager.SettingData.ReportSettingDataArray[i],
                version);

            return report;
        }

        /// <summary>
        /// プロジェクトファイル用データ取得（Excel設定）
        /// </summary>
        /// <returns></returns>
        private byte[] GetProjectFileDataExcel(int i, byte version)
        {
            // Returns the edit-file bytes stored in the project file. Returns null for an empty
            // slot, which makes ProjectFileDataCreater skip the record; the version argument is
            // not used.
            if (null == DataManager.GetInstance().SettingData.ReportSettingDataArray[i])
            {
                return null;
            }

            return DataManager.GetInstance().SettingData.ReportSettingDataArray[i]
                .ReportExcelData.ExcelEditFile;
        }

        /// <summary>
        /// 単体設定ファイル用データ取得（Excel設定）
        /// </summary>
        /// <returns></returns>
        public byte[] GetUnitSettingDataExcel(int i)
        {
            // Returns the form-file bytes written as the unit Excel file, or null for an empty
            // report slot.
            if (null == DataManager.GetInstance().SettingData.ReportSettingDataArray[i])
            {
                return null;
            }

            return DataManager.GetInstance().SettingData.ReportSettingDataArray[i]
                .ReportExcelData.ExcelFormFile;
        }

        /// <summary>
        /// プロジェクトファイル用データ取得（接続情報）
        /// </summary>
        /// <returns></returns>
        private byte[] GetProjectFileDataConnect()
        {
            // The connection encoder takes no version, which is why its table entry stores version
            // 0.
            DataManager dataManager = DataManager.GetInstance();

            // プロジェクトファイル用単体設定情報の生成
            byte[] connect =
                CSettingBinary.ConnectSettingDatatoBINForProject(
                dataManager.AttachedData.ConnectSettingData);

            return connect;
        }

        /// <summary>
        /// プロジェクトファイル用データ取得（アサート情報）
        /// </summary>
        /// <returns></returns>
        private byte[] GetProjectFileDataAssert()
        {
            // Encodes the assert data from AttachedData, also without a version.
            DataManager dataManager = DataManager.GetInstance();

            // プロジェクトファイル用単体設定情報の生成
            byte[] connect =
                CSettingBinary.AssertDatatoBINForProject(
                dataManager.AttachedData.AssertData);

            return connect;
        }

        /// <summary>
        /// 単体設定ファイル用データ取得（設定ファイルリスト）
        /// </summary>
        /// <returns></returns>
        public byte[] GetUnitSettingDataFileList(List<ushort> checkSumList,
            List<byte> versionList, ushort usProjectVerson)
        {
            // Layout: the overall project version as a ushort, two reserved zero bytes, then
            // 40-byte records built by GetSettingFileListByteArray. With 256 records this is 2 + 2
            // + 256 × 40 = 10244 bytes.
            DataManager dataManager = DataManager.GetInstance();

            byte[] fileList;
            using (MemoryStream source = new MemoryStream())
            {
                // The writer is not in a using block, so it is flushed explicitly before ToArray
                // reads the stream.
                BinaryWriter writer = new BinaryWriter(source);
                {
                    // 現在のHSD_Lのバージョンを先頭ビットに挿入
                    // ファイル一覧情報は従来と同様に最大で256個
                    writer.Write(usProjectVerson);

                    // レザーブ
                    byte[] reserve = new byte[2];
                    writer.Write(reserve);

                    // count is both the number of records written and the position in checkSumList
                    // and versionList. Those lists were filled in this same order: system,
                    // logging, event, report, Excel, ex-event.
                    int count = 0;

                    // システム設定
                    {
                        string filepath = Properties.Resources.SettingFileUnit_SYSTEMFILEname;
                        // The system record is always first and takes list position 0.
                        writer.Write(GetSettingFileListByteArray(
                            (int)ProjectSettingType.SYSTEM, 0,
                            Encoding.ASCII.GetBytes(filepath),
                            checkSumList[count],
                            versionList[count]));

                        count++;
                    }

                    // ロギング設定
                    for (ushort i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
                    {
                        // The loop counter is ushort because GetSettingFileListByteArray takes the
                        // index as ushort. Names are formatted with i + 1, exactly as the files
                        // were named, and encoded as ASCII.
                        if (null != dataManager.SettingData.LoggingSettingDataArray[i])
                        {
                            string filepath = string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname,
                                i + 1);
                            writer.Write(GetSettingFileListByteArray(
                                (int)ProjectSettingType.LOGGING, i,
                                Encoding.ASCII.GetBytes(filepath),
                                checkSumList[count],
                                versionList[count]));

                            count++;
                        }
                    }

                    // イベント設定
                    for (ushort i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
                    {
                        // Event records use the event slot number as index, not a position in a
                        // combined range.
                        if (null != dataManager.SettingData.EventSettingDataArray[i])
                        {
                            string filepath = string.Format(Properties.Resources.SettingFileUnit_EVENTFILEname,
                                i + 1);
                            writer.Write(GetSettingFileListByteArray(
                                (int)ProjectSettingType.EVENT, i,
                                Encoding.ASCII.GetBytes(filepath),
                                checkSumList[count],
                                versionList[count]));

                            count++;
                        }
                    }

                    // レポート設定
                    for (ushort i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
                    {
                        // An occupied report slot here must also have been occupied when its file
                        // was written, or the count no longer lines up with the checksum list.
                        if (null != dataManager.SettingData.ReportSettingDataArray[i])
                        {
                            string filepath = string.Format(Properties.Resources.SettingFileUnit_REPORTFILEname,
                                i + 1);
                            writer.Write(GetSettingFileListByteArray(
                                (int)ProjectSettingType.REPORT, i,
                                Encoding.ASCII.GetBytes(filepath),
                                checkSumList[count],
                                versionList[count]));

                            count++;
                        }
                    }

                    // Excel設定(レポート共通で処理をする)
                    for (ushort i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
                    {
                        // Excel records list the same occupied report slots a second time, each
                        // with the checksum of its own Excel file.
                        if (null != dataManager.SettingData.ReportSettingDataArray[i])
                        {
                            string filepath = string.Format(Properties.Resources.SettingFileUnit_EXCELFILEname,
                                i + 1);
                            writer.Write(GetSettingFileListByteArray(
                                (int)ProjectSettingType.EXCEL, i,
                                Encoding.ASCII.GetBytes(filepath),
                                checkSumList[count],
                                versionList[count]));

                            count++;
                        }
                    }

                    // 拡張イベント設定
                    for (ushort i = 0; i < 1; i++)
                    {
                        // The ex-event record passes type code 7 directly as a literal.
                        if (null != dataManager.SettingData.ExEventSettingDataArray[i])
                        {
                            string filepath = string.Format(Properties.Resources.SettingFileUnit_EXEVENTFILEname,
                                i + 1);
                            writer.Write(GetSettingFileListByteArray(
                                7, i,
                                Encoding.ASCII.GetBytes(filepath),
                                checkSumList[count],
                                versionList[count]));

                            count++;
                        }
                    }

                    // ファイルリストの固定値にかかわらず（最大２５６）
                    // を返したい
                    for (; count < 256; count++)
                    {
                        // Empty records of 40 zero bytes fill the list up to 256 entries. If 256
                        // or more entries were already written, nothing is added.
                        writer.Write(GetSettingFileListByteArray(
                            0, 0, null, 0, 0));
                    }

                    writer.Flush();
                }
                source.Flush();

                fileList = source.ToArray();
            }

            return fileList;
        }

        /// <summary>
        /// 設定ファイル保管リスト取得
        /// </summary>
        /// <param name="settingFileType"></param>
        /// <param name="index"></param>
        /// <param name="filepath"></param>
        /// <param name="checksum"></param>
        /// <param name="settingversion"></param>
        /// <returns></returns>
        private byte[] GetSettingFileListByteArray(
            ushort settingFileType,
            ushort index,
            byte[] filepath, 
            ushort checksum,
            byte settingversion)
        {
            // Builds one 40-byte record: type (2 bytes), index (2), name (32), checksum (2),
            // version (1) and one reserved zero byte. BitConverter gives the numbers in the
            // machine's byte order.
            byte[] tmp = BitConverter.GetBytes(settingFileType);
            byte[] tmpindex = BitConverter.GetBytes(index);

            // byte フィールド 32byte
            // unicode で格納すると化けたので asciiでやる
            byte[] tmpFileName = new byte[32];
            // The name is copied into the 32-byte field, cut after 32 bytes and zero-padded when
            // shorter. A 10-byte name fills bytes 0 to 9 and leaves bytes 10 to 31 zero; a null
            // name leaves all 32 bytes zero.
            byte[] FileNameBytes = filepath;
            if (FileNameBytes != null)
            {
                for (int i = 0; i < 32; i++)
                {
                    if (i < FileNameBytes.Length)
                    {
                        tmpFileName[i] = FileNameBytes[i];
                    }
                    else
                    {
                        tmpFileName[i] = 0;
                    }
                }
            }

            byte[] tmpchecksum = BitConverter.GetBytes(checksum);
            byte tmpsettingversion = settingversion;
            byte reserve = 0;

            // データのサイズを計算し２バイト単位で区割りされているようだから
            // 配列のサイズも２の倍数にする（システムファイル１分のデータ）
            byte[] file = new byte[(sizeof(UInt16) * 2) + 32 + (sizeof(UInt16) * 1) + (sizeof(UInt16) * 1)];

            // countIndex advances by each field's length, giving offsets 0 for type, 2 for index,
            // 4 for the name, 36 for the checksum, 38 for the version and 39 for the reserved
            // byte.
            int countIndex = 0;
            for (int i = 0; i < tmp.Length; i++)
            {
                file[countIndex + i] = tmp[i];
            }
            countIndex = countIndex + tmp.Length;

            for (int i = 0; i < tmpindex.Length; i++)
            {
                file[countIndex + i] = tmpindex[i];
            }
            countIndex = countIndex + tmpindex.Length;

            for (int i = 0; i < tmpFileName.Length; i++)
            {
                file[countIndex + i] = tmpFileName[i];
            }
            countIndex = countIndex + tmpFileName.Length;

            for (int i = 0; i < tmpchecksum.Length; i++)
            {
                file[countIndex + i] = tmpchecksum[i];
            }
            countIndex = countIndex + tmpchecksum.Length;

            // The version is a single byte, so no byte-order question arises for it.
            file[countIndex] = tmpsettingversion;
            countIndex = countIndex + sizeof(byte);

            file[countIndex] = reserve;
            countIndex = countIndex + sizeof(byte);

            // The record is exactly 40 bytes, an even size, so records in the list stay on 2-byte
            // boundaries.
            return file;
        }

        /// <summary>
        /// 単体設定ファイル取得前の情報補完を行う
        /// </summary>
        public void PreProcessUnitSetting()
        {
            //遅延実行を行われないように処理する

            DataManager dataManager = DataManager.GetInstance();
            // All four steps run inside one StartChange and Commit pair. Each step has its own
            // catch that logs an assert with the exception message and stack trace, so a failing
            // step does not stop the later steps or the commit.
            dataManager.StartChange();

            // Excelファイルに関する補完
            try
            {
                for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE;
                    i++)
                {
                    // Excel保存に関する前処理
                    if (null != dataManager.SettingData.ReportSettingDataArray[i])
                    {
                        // A new ExcelFile runs its preprocessing for each occupied report slot,
                        // given the DataManager and the slot index.
                        ExcelFile excel = new ExcelFile();
                        excel.PreProcessFile(DataManager.GetInstance(), i);
                    }
                }
            }
            catch (Exception ex)
            {
                // An Excel failure on one slot ends the loop, so later report slots are not
                // preprocessed; the group calculation still runs.
                AssertInfo ai = new AssertInfo("SettingFileBinOut",
                     "PreProcessUnitSetting-ExcelPreprocess", ex.Message,
                     ex.StackTrace);
                dataManager.AddAssertInfo(ai);
            }

            // スキャン周期情報補完計算
            try
            {
                // Recomputes group numbers and then interval types. These are encoded into the
                // unit files afterwards.
                this.SynchroSendGroupNumberCalc();
            }
            catch (Exception ex)
            {
                AssertInfo ai =
                    new AssertInfo("SettingFileBinOut",
                    "PreProcessUnitSetting-SynchroSendGroupNumberCalc", ex.Message,
                    ex.StackTrace);
                dataManager.AddAssertInfo(ai);
            }

            // プロセスインデックス補完計算
            try
            {
                // Resets and then sets the index-output flags from the report layouts.
                this.PreProcessReportIndexOutput();
            }
            catch (Exception ex)
            {
                AssertInfo ai = 
                    new AssertInfo("SettingFileBinOut",
                    "PreProcessUnitSetting-PreProcessReportIndexOutput", ex.Message,
                    ex.StackTrace);
                dataManager.AddAssertInfo(ai);
            }

            // 拡張イベント条件補完計算
            try
            {
                // Assigns ex-event device types last, once every other derived field is in place.
                this.PreProcessExEventCondition();
            }
            catch (Exception ex)
            {
                AssertInfo ai =
                    new AssertInfo("SettingFileBinOut",
                    "PreProcessUnitSetting-SynchroSendGroupNumberCalc", ex.Message,
                    ex.StackTrace);
                dataManager.AddAssertInfo(ai);
            }

            // 遅延実行を行われないように処理する
            dataManager.Commit();
        }

        /// <summary>
        /// 単体設定パラメタを初期化する
        /// </summary>
        private void UnitParameterInitilize()
        {
            // Resets each occupied logging, event and report slot to group number -1 and
            // CheckIntervalType.Normal, so values from an earlier calculation do not carry over
            // into the next one.
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
            EventSettingData[] eventSettingDataArray = dataManager.SettingData.EventSettingDataArray;
            ReportSettingData[] reportSettingDataArray = dataManager.SettingData.ReportSettingDataArray;

            for (int i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
            {
                // ロギング設定
                if (null != loggingSettingDataArray[i])
                {
                    // -1 marks a slot with no group. Slots the scan-type calculations do not
                    // number keep this value.
                    loggingSettingDataArray[i].ISameTimeForwardGroupNo = -1;
                    loggingSettingDataArray[i].LoggingIntervalData.CheckIntervalType =
                        CheckIntervalType.Normal;
                }
            }

            for (int i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
            {
                // イベント設定
                if (null != eventSettingDataArray[i])
                {
                    eventSettingDataArray[i].ISameTimeForwardGroupNo = -1;
                    eventSettingDataArray[i].EventIntervalData.CheckIntervalType =
                        CheckIntervalType.Normal;
                }
            }

            for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
            {
                // レポート設定
                if (null != reportSettingDataArray[i])
                {
                    reportSettingDataArray[i].ISameTimeForwardGroupNo = -1;
                    reportSettingDataArray[i].ReportIntervalData.CheckIntervalType =
                        CheckIntervalType.Normal;
                }
            }
        }

        /// <summary>
        /// 周期情報の計算（スキャン実行[全体]）
        /// </summary>
        private void SynchroSendGroupNumberCalcForScanAll()
        {
            // For scan type All, every occupied slot is first given group 0. Slots with a
            // HighSpeed interval are then set back to -1, so all non-HighSpeed settings share
            // group 0.
            DataManager dataManager = DataManager.GetInstance();

            // スキャン設定
            ScanType scanType = dataManager.SettingData.SystemSettingData.ScanData.ScanType;

            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
            EventSettingData[] eventSettingDataArray = dataManager.SettingData.EventSettingDataArray;
            ReportSettingData[] reportSettingDataArray = dataManager.SettingData.ReportSettingDataArray;

            for (int i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
            {
                // ロギング設定
                if (null != loggingSettingDataArray[i])
                {
                    // 初期値は－１だが、
                    // [スキャン実行[全体]]に限ってはそろえるいみが無いので
                    // ０クリアして、使わないでそろえる
                    loggingSettingDataArray[i].ISameTimeForwardGroupNo = 0;
                }
            }

            for (int i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
            {
                // イベント設定
                if (null != eventSettingDataArray[i])
                {
                    // 初期値は－１だが、
                    // [スキャン実行[全体]]に限ってはそろえるいみが無いので
                    // ０クリアして、使わないでそろえる
                    eventSettingDataArray[i].ISameTimeForwardGroupNo = 0;
                }
            }

            for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
            {
                // レポート設定
                if (null != reportSettingDataArray[i])
                {
                    // 初期値は－１だが、
                    // [スキャン実行[全体]]に限ってはそろえるいみが無いので
                    // ０クリアして、使わないでそろえる
                    reportSettingDataArray[i].ISameTimeForwardGroupNo = 0;
                }
            }

            // 確認用の処理[ロギングから参照されるイベント設定]
            for (int i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
            {
                // ロギング設定
                if (    (null != loggingSettingDataArray[i]) && 
                        ( LoggingIntervalType.HighSpeed == loggingSettingDataArray[i].LoggingIntervalData.LoggingIntervalType )
                   )
                {
                    // The HighSpeed reset runs after the zeroing, so it takes precedence.
                    loggingSettingDataArray[i].ISameTimeForwardGroupNo = -1;
                }
            }

            for (int i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
            {
                // イベント設定
                if (    (null != eventSettingDataArray[i]) && 
                        ( EventIntervalType.HighSpeed == eventSettingDataArray[i].EventIntervalData.EventIntervalType )
                   )
                {
                    // The same reset for events, checked against EventIntervalType.HighSpeed.
                    eventSettingDataArray[i].ISameTimeForwardGroupNo = -1;
                }
            }

            for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
            {
                // レポート設定
                if (    (null != reportSettingDataArray[i]) && 
                        ( CollectionIntervalType.HighSpeed == reportSettingDataArray[i].ReportIntervalData.CollectionIntervalType )
                   )
                {
                    // The same reset for reports, checked against
                    // CollectionIntervalType.HighSpeed.
                    reportSettingDataArray[i].ISameTimeForwardGroupNo = -1;
                }
            }
        }

        /// <summary>
        /// 周期情報の計算（スキャン実行[１件]）
        /// </summary>
        private void SynchroSendGroupNumberCalcForScanOne()
        {
            // For scan type One, each occupied slot whose interval is not HighSpeed gets its own
            // number, counting up through logging, then event, then report slots. HighSpeed slots
            // keep -1. Example: logging 0 and 2 and event 1, all non-HighSpeed, get 0, 1 and 2.
            DataManager dataManager = DataManager.GetInstance();

            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
            EventSettingData[] eventSettingDataArray = dataManager.SettingData.EventSettingDataArray;
            ReportSettingData[] reportSettingDataArray = dataManager.SettingData.ReportSettingDataArray;

            // 切り替え対象にするグループ番号
            int groupIndex = 0;

            // ロギング設定、イベント設定が集計周期がINのものを切り替え上の周期グループ番号として計算
            for (int i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
            {
                // ロギング設定
                if (    (null != loggingSettingDataArray[i]) &&
                        (LoggingIntervalType.HighSpeed != loggingSettingDataArray[i].LoggingIntervalData.LoggingIntervalType)
                   )
                {
                    // timeForwardGroupNoを設定
                    loggingSettingDataArray[i].ISameTimeForwardGroupNo = groupIndex;
                    // groupIndex is shared by all three loops, so numbers never repeat across
                    // setting kinds.
                    groupIndex++;
                }
            }

            for (int i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
            {
                // イベント設定
                if (    (null != eventSettingDataArray[i]) &&
                        (EventIntervalType.HighSpeed != eventSettingDataArray[i].EventIntervalData.EventIntervalType)
                   )
                {
                    // timeForwardGroupNoを設定
                    eventSettingDataArray[i].ISameTimeForwardGroupNo = groupIndex;
                    groupIndex++;
                }
            }

            for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
            {
                // レポート設定
                if (    (null != reportSettingDataArray[i]) &&
                        (CollectionIntervalType.HighSpeed != reportSettingDataArray[i].ReportIntervalData.CollectionIntervalType)
                   )
                {
                    // timeForwardGroupNoを設定
                    reportSettingDataArray[i].ISameTimeForwardGroupNo = groupIndex;
                    groupIndex++;
                }
            }
        }

        /// <summary>
        /// 周期情報の計算（スキャン実行[グループトリガ]）
        /// </summary>
        private void SynchroSendGroupNumberCalcForScanTrigger()
        {
            // For scan type Trigger, settings linked by references share a group. Each slot maps
            // into one combined index space: logging i as i, event i as i + LOGGING_SETTING_SIZE,
            // and report i after both blocks. The lookup table has 192 fixed slots.
            DataManager dataManager = DataManager.GetInstance();

            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
            EventSettingData[] eventSettingDataArray = dataManager.SettingData.EventSettingDataArray;
            ReportSettingData[] reportSettingDataArray = dataManager.SettingData.ReportSettingDataArray;

            // 切り替え対象にするグループ番号

            List<int>[] logAllList = new List<int>[192];

            int offset = 0;
            for (int i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
            {
                // ロギング設定
                if (null == loggingSettingDataArray[i])
                {
                    logAllList[i] = null;
                }
                else
                {
                    // GetSameSendLoggingIndexs returns the slots that logging slot i refers to.
                    // Its own combined index is then appended, so every list contains its owner.
                    logAllList[i] = this.GetSameSendLoggingIndexs(
                        SettingType.Logging, i);
                    logAllList[i].Add(i);
                }
            }

            // 一つ目のインデックス加算
            offset = offset + SIZEDEFINE.LOGGING_SETTING_SIZE;

            for (int i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
            {
                // イベント設定
                if (null == eventSettingDataArray[i])
                {
                    logAllList[i + offset] = null;
                }
                else
                {
                    // Event slots refer to nothing, so their lists start with just their own
                    // combined index.
                    logAllList[i + offset] = this.GetSameSendLoggingIndexs(
                        SettingType.Event, i);

                    // 設定のインデックスを戻しておく
                    logAllList[i + offset].Add(i + SIZEDEFINE.LOGGING_SETTING_SIZE);
                }
            }

            // 一つ目のインデックス加算
            offset = offset + SIZEDEFINE.EVENT_SETTING_SIZE;

            for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
            {
                // レポート設定
                if (null == reportSettingDataArray[i])
                {
                    logAllList[i + offset] = null;
                }
                else
                {
                    // Report lists hold their layout and trigger references plus the report's own
                    // combined index.
                    logAllList[i + offset] = this.GetSameSendLoggingIndexs(
                        SettingType.Report, i);

                    // 設定のインデックスを戻しておく
                    logAllList[i + offset].Add(i + SIZEDEFINE.LOGGING_SETTING_SIZE
                        + SIZEDEFINE.EVENT_SETTING_SIZE);
                }
            }

            // 表拡張の周期グループ余分に存在しているので
            // 削除しておく
            for (int first = 0; first < 192; first++)
            {
                // Merge pass: for each index present, the first list that contains it absorbs
                // every later list that also contains it, and absorbed lists become null. Example:
                // a report referring to logging 3 and event 5 joins logging 3's list [3] when
                // first is 3; when first reaches 5 + LOGGING_SETTING_SIZE, event 5's list joins as
                // well.
                if (null != logAllList[first])
                {
                    for (int second = 0; second < 192; second++)
                    {
                        if ((null != logAllList[second]) &&
                            (-1 != logAllList[second].IndexOf(first)))
                        {
                            for (int third = second + 1; third < 192; third++)
                            {
                                if ((null != logAllList[third]) &&
                                    (-1 != logAllList[third].IndexOf(first)))
                                {
                                    // 合成対象
                                    List<int> root = logAllList[second];
                                    List<int> leaf = logAllList[third];

                                    for (int leafCount = 0; leafCount < leaf.Count; leafCount++)
                                    {
                                        // Only indices missing from the root are copied, so merged
                                        // lists contain no duplicates.
                                        if (-1 == root.IndexOf(leaf[leafCount]))
                                        {
                                            root.Add(leaf[leafCount]);
                                        }
                                    }

                                    // cuddentを削除した形の設定にする
                                    logAllList[third] = null;
                                }
                            }
                        }
                    }
                }
            }

            // 集計周期条件から設定するための番号
            int timeForwardGroupNo = 0;

            // 「集計周期 = スキャン実行」を持っていることを確認して、
            // 同期送信対象としてグループ番号を追加する
            for (int outer = 0; outer < logAllList.Length; outer++)
            {
                // A merged group is numbered only if at least one member has a Normal interval.
                // Every member then gets the current number, and timeForwardGroupNo moves on.
                // Groups without such a member keep -1.
                if (null != logAllList[outer])
                {
                    List<int> targetList = logAllList[outer];
                    bool judge = false;
                    // The range checks turn a combined index back into an array position: values
                    // below LOGGING_SETTING_SIZE are logging slots, the next EVENT_SETTING_SIZE
                    // values are events, and the rest are reports.
                    for (int arraySettingIndex = 0; arraySettingIndex < targetList.Count;
                        arraySettingIndex++)
                    {
                        // 集計周期 = スキャン実行
                        if ((0 <= targetList[arraySettingIndex]) &&
                            (targetList[arraySettingIndex] < SIZEDEFINE.LOGGING_SETTING_SIZE) &&
                            (LoggingIntervalType.Normal
                            == dataManager.SettingData.LoggingSettingDataArray[targetList[arraySettingIndex]].LoggingIntervalData.LoggingIntervalType))
                        {
                            judge = true;
                            // ループを抜ける
                            break;
                        }
                        else if ((SIZEDEFINE.LOGGING_SETTING_SIZE <= targetList[arraySettingIndex]) &&
                            (targetList[arraySettingIndex] < (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE)) &&
                            (EventIntervalType.Normal
                            == dataManager.SettingData.EventSettingDataArray[targetList[arraySettingIndex] - SIZEDEFINE.LOGGING_SETTING_SIZE].EventIntervalData.EventIntervalType))
                        {
                            judge = true;
                            // ループを抜ける
                            break;
                        }
                        else if ((SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE <= targetList[arraySettingIndex]) &&
                            (targetList[arraySettingIndex] < (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE + SIZEDEFINE.REPORT_SETTING_SIZE)) &&
                            (CollectionIntervalType.Normal
                            == dataManager.SettingData.ReportSettingDataArray[targetList[arraySettingIndex] - (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE)].ReportIntervalData.CollectionIntervalType))
                        {
                            judge = true;
                            // ループを抜ける
                            break;
                        }
                    }
                    if (true == judge)
                    {
                        // Every member of the group gets the same number, whatever its own
                        // interval type; HighSpeed members are reset afterwards.
                        for (int innerShift = 0; innerShift < targetList.Count; innerShift++)
                        {
                            if ((0 <= targetList[innerShift]) &&
                               (targetList[innerShift] < SIZEDEFINE.LOGGING_SETTING_SIZE))
                            {
                                dataManager.SettingData.LoggingSettingDataArray[targetList[innerShift]].ISameTimeForwardGroupNo = timeForwardGroupNo;
                            }
                            if ((SIZEDEFINE.LOGGING_SETTING_SIZE <= targetList[innerShift]) &&
                               (targetList[innerShift] < (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE)))
                            {
                                dataManager.SettingData.EventSettingDataArray[targetList[innerShift] - SIZEDEFINE.LOGGING_SETTING_SIZE].ISameTimeForwardGroupNo = timeForwardGroupNo;
                            }
                            if ((SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE <= targetList[innerShift]) &&
                               (targetList[innerShift] < (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE + SIZEDEFINE.REPORT_SETTING_SIZE)))
                            {
                                dataManager.SettingData.ReportSettingDataArray[targetList[innerShift] - (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE)].ISameTimeForwardGroupNo = timeForwardGroupNo;
                            }
                        }

                        // 同一グループが存在するので新規の番号を返す
                        timeForwardGroupNo++;
                    }
                }
            }

            // 確認用の処理[ロギングから参照されるイベント設定]
            for (int i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
            {
                // ロギング設定
                if (    (null != loggingSettingDataArray[i]) &&
                        (LoggingIntervalType.HighSpeed == loggingSettingDataArray[i].LoggingIntervalData.LoggingIntervalType)
                   )
                {
                    // Slots with a HighSpeed interval go back to -1 after numbering, even if their
                    // group was numbered, so no HighSpeed setting leaves this method with a group
                    // number.
                    loggingSettingDataArray[i].ISameTimeForwardGroupNo = -1;
                }
            }

            for (int i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
            {
                // イベント設定
                if (    (null != eventSettingDataArray[i]) &&
                        (EventIntervalType.HighSpeed == eventSettingDataArray[i].EventIntervalData.EventIntervalType)
                   )
                {
                    eventSettingDataArray[i].ISameTimeForwardGroupNo = -1;
                }
            }

            for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
            {
                // レポート設定
                if (    (null != reportSettingDataArray[i]) &&
                        (CollectionIntervalType.HighSpeed == reportSettingDataArray[i].ReportIntervalData.CollectionIntervalType)
                   )
                {
                    reportSettingDataArray[i].ISameTimeForwardGroupNo = -1;
                }
            }
        }
        /// <summary>
        /// 単体情報出力（デバッグ確認用）
        /// </summary>
        private void DebugShowUnitParam()
        {
            // Reads every logging, event and report slot into a local and discards it. It changes
            // no state, so the calls before and after the calculation do not affect the result.
            DataManager dataManager = DataManager.GetInstance();

            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
            EventSettingData[] eventSettingDataArray = dataManager.SettingData.EventSettingDataArray;
            ReportSettingData[] reportSettingDataArray = dataManager.SettingData.ReportSettingDataArray;

            for (int i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
            {
                LoggingSettingData logging = loggingSettingDataArray[i];
            }

            for (int i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
            {
                EventSettingData _event = eventSettingDataArray[i];
            }

            for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
            {
                ReportSettingData report = reportSettingDataArray[i];
            }
        }

        /// <summary>
        /// 周期情報の計算
        /// </summary>
        public void SynchroSendGroupNumberCalc()
        {
            // UnitParameterInitilize must run first. The One and Trigger branches rely on -1
            // remaining in the slots they skip.
            UnitParameterInitilize();
            DebugShowUnitParam();

            DataManager dataManager = DataManager.GetInstance();

            ScanType scanType = dataManager.SettingData.SystemSettingData.ScanData.ScanType;

            // An unknown scan type is only logged. The slots then keep the values from
            // UnitParameterInitilize, and CheckIntervalTypeCalc still runs.
            switch (scanType)
            {
                case (ScanType.All):
                    this.SynchroSendGroupNumberCalcForScanAll();
                    break;
                case (ScanType.One):
                    this.SynchroSendGroupNumberCalcForScanOne();
                    break;
                case (ScanType.Trigger):
                    this.SynchroSendGroupNumberCalcForScanTrigger();
                    break;
                default:
                    AssertInfo ai =
                        new AssertInfo("SettingBinOut", "SynchroSendGroupNumberCalc",
                        "sameSendGroups inputdata", "invalid scantype");
                    dataManager.AddAssertInfo(ai);
                    break;
            }

            // 集計周期を再計算
            this.CheckIntervalTypeCalc();

            this.DebugShowUnitParam();
        }

        /// <summary>
        /// 一致する周期情報を持っている番号を取得
        /// </summary>
        /// <param name="settingType"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private List<int> GetSameSendLoggingIndexs(SettingType settingType,
            int index)
        {
            // Returns the combined indices a slot refers to, or null for an empty slot. Events
            // refer to nothing. Logging slots refer only through trigger conditions of type Event;
            // report slots refer through layout entries and through trigger conditions of type
            // Event or Logging.
            DataManager dataManager = DataManager.GetInstance();
            switch (settingType)
            {
                // ロギング
                case (SettingType.Logging):
                    {
                        // 現在の同時刻順送信判定対象のロギング設定
                        LoggingSettingData current =
                            dataManager.SettingData.LoggingSettingDataArray[index];

                        if (null == current)
                        {
                            return null;
                        }

                        // 通常データロギングで周期グループを持たない（時刻情報を持っていない）
                        if (current.LoggingTypeData.LoggingType == LoggingType.Always)
                        {
                            // Always-type logging has no trigger, so it adds no references; the
                            // caller appends only its own index.
                            return new List<int>();
                        }
                        // トリガロギング
                        else if (current.LoggingTypeData.LoggingType ==
                            LoggingType.Trigger)
                        {
                            // 【単一条件】のインデックスの生成
                            List<int> targetSettingList = new List<int>();

                            // The simple condition is used only when BComplex is false. Complex
                            // conditions are read only for the Compare type combined with And; any
                            // other complex setup yields an empty list.
                            if (!current.LoggingTriggerData.BComplex)
                            {
                                //  単一条件は002～编集に関わらず存在するので
                                //  nullチェックのみで行く
                                if (null != current.LoggingTriggerData.SimpleConditionData)
                                {
                                    TriggerConditionCompareData compareData =
                                   current.LoggingTriggerData.SimpleConditionData;

                                    // イベント
                                    if (compareData.TriggerConditionType ==
                                        TriggerConditionType.Event)
                                    {
                                        // 単一条件のイベント設定インデックス
                                        int eventIndex =
                                            compareData.IEventSettingDataIndex;
                                        // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                        if (eventIndex != -1)
                                        {
                                            // 集計対象のイベントの元設定に対しても見えてないといけないので、
                                            // 通知側の設定ファイル番号も含めレ設定として返します
                                            // なので＋64で処理をして通知間のグループと共通化ができているように
                                            // しています

                                            // ロギング側はeventSettingDataArrayIndexを参照
                                            targetSettingList.Add(eventIndex + SIZEDEFINE.LOGGING_SETTING_SIZE);
                                        }
                                    }
                                }
                            }
                            // 【複合条件】のインデックスの生成
                            else
                            {
                                // 複数条件全てを参照する場合は回帰プロセスが必要
                                if ((current.LoggingTriggerData.ComplexType == ComplexType.Compare) &&
                                    (current.LoggingTriggerData.CombinationType == CombinationType.And) &&
                                    (null != current.LoggingTriggerData.ConditionCompareDataArray))
                                {
                                    for (int first = 0;
                                        first < current.LoggingTriggerData.ConditionCompareDataArray.Length;
                                        first++)
                                    {
                                        if (null !=
                                            current.LoggingTriggerData.ConditionCompareDataArray[first])
                                        {
                                            // 単一条件のデータ
                                            TriggerConditionCompareData compareData =
                                                current.LoggingTriggerData.ConditionCompareDataArray[first];

                                            // イベント
                                            if (compareData.TriggerConditionType ==
                                                TriggerConditionType.Event)
                                            {
                                                // 単一条件のイベント設定インデックス
                                                int eventIndex =
                                                    compareData.IEventSettingDataIndex;
                                                // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                                if (eventIndex != -1)
                                                {
                                                    // 同上
                                                    targetSettingList.Add(eventIndex + SIZEDEFINE.LOGGING_SETTING_SIZE);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // A logging type other than Always or Trigger falls through to the
                            // break below and gets null.
                            return targetSettingList;
                        }
                    }
                    // ここまで
                    break;

                // イベント
                case (SettingType.Event):
                    {
                        EventSettingData current =
                            dataManager.SettingData.EventSettingDataArray[index];

                        // イベント設定
                        if (null == current)
                        {
                            return null;
                        }

                        // An occupied event slot refers to no other settings, so the caller's list
                        // holds only the event itself.
                        return new List<int>();
                    }

                // レポート
                case (SettingType.Report):
                    {
                        // 現在の同時刻順送信判定対象のレポート設定
                        ReportSettingData current =
                            dataManager.SettingData.ReportSettingDataArray[index];

                        // リストの生成
                        List<int> allList = new List<int>();

                        if (null == current)
                        {
                            // レポート設定
                            return null;
                        }

                        // 登録された印刷順序設定の生成
                        for (int i = 0; i < current.ReportLayoutDataArray.Length; i++)
                        {
                            if (null != current.ReportLayoutDataArray[i])
                            {
                                LoggingLayoutData logging =
                                    current.ReportLayoutDataArray[i].LoggingLayoutData;
                                if (null != logging)
                                {
                                    // Layout entries use ILoggingNum for both kinds. For a Logging
                                    // entry it is a logging slot, used as is; for an Event entry
                                    // it is an event slot, shifted into the event block.
                                    if (ReportSettingType.Logging ==
                                        current.ReportLayoutDataArray[i].ReportSettingType)
                                    {
                                        // ロギング設定のインデックスはそのままに
                                        int num = logging.ILoggingNum;
                                        if (-1 != num)
                                        {
                                            allList.Add(num);
                                        }
                                    }
                                    else if (ReportSettingType.Event ==
                                        current.ReportLayoutDataArray[i].ReportSettingType)
                                    {
                                        int num = logging.ILoggingNum;
                                        if (-1 != num)
                                        {
                                            // イベント設定との連携は集計対象のイベントの元設定に対しても
                                            // 見えてないといけないので、
                                            // 通知側の設定ファイル番号も含めレ設定として返します
                                            // なので＋64で処理をして通知間のグループと共通化ができているように
                                            // しています
                                            allList.Add(num + SIZEDEFINE.LOGGING_SETTING_SIZE);
                                        }
                                    }
                                }
                            }
                        }

                        // トリガ条件指定の設定のリストの生成
                        if (!current.ReportTriggerData.BComplex)
                        {
                            // Report triggers add event references shifted into the event block
                            // and logging references unshifted, so both join the groups of the
                            // settings they name.
                            if (null != current.ReportTriggerData.SimpleConditionData)
                            {
                                TriggerConditionCompareData compareData =
                               current.ReportTriggerData.SimpleConditionData;

                                // イベント設定
                                if (compareData.TriggerConditionType ==
                                    TriggerConditionType.Event)
                                {
                                    // 単一条件のイベント設定インデックス
                                    int eventIndex =
                                        compareData.IEventSettingDataIndex;
                                    // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                    if (eventIndex != -1)
                                    {
                                        // 集計対象のイベントの元設定に対しても見えてないといけないので、
                                        // 通知側の設定ファイル番号も含めレ設定として返します
                                        // なので＋64で処理をして通知間のグループと共通化ができているように
                                        // しています
                                        allList.Add(eventIndex + SIZEDEFINE.LOGGING_SETTING_SIZE);
                                    }
                                }
                                // ロギングのトリガ
                                // 未設定は番号に－１をセットする
                                else if (compareData.TriggerConditionType ==
                                    TriggerConditionType.Logging)
                                {
                                    // 単一条件のロギング設定インデックス
                                    int triggerIndex =
                                        compareData.ILoggingSettingDataIndex;
                                    // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                    if (triggerIndex != -1)
                                    {
                                        // ロギング設定でこのグループを見えてないとだめなので
                                        // ロギング側の設定ファイル番号として返す
                                        // なので＋64はしない
                                        allList.Add(triggerIndex);
                                    }
                                }
                            }
                        }
                        // 【複合条件】のインデックスの生成
                        else
                        {
                            // 複数条件全てを参照する場合は回帰プロセスが必要
                            if ((current.ReportTriggerData.ComplexType == ComplexType.Compare) &&
                                (current.ReportTriggerData.CombinationType == CombinationType.And) &&
                                (null != current.ReportTriggerData.ConditionCompareDataArray))
                            {
                                for (int first = 0;
                                    first < current.ReportTriggerData.ConditionCompareDataArray.Length;
                                    first++)
                                {
                                    if (null !=
                                        current.ReportTriggerData.ConditionCompareDataArray[first])
                                    {
                                        // 単一条件のデータ
                                        TriggerConditionCompareData compareData =
                                            current.ReportTriggerData.ConditionCompareDataArray[first];

                                        // イベント設定
                                        if (compareData.TriggerConditionType ==
                                            TriggerConditionType.Event)
                                        {
                                            // 単一条件のイベント設定インデックス
                                            int eventIndex =
                                                compareData.IEventSettingDataIndex;
                                            // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                            if (eventIndex != -1)
                                            {
                                                // 同上
                                                allList.Add(eventIndex + SIZEDEFINE.LOGGING_SETTING_SIZE);
                                            }
                                        }
                                        // ロギングのトリガ
                                        // 未設定は番号に－１をセットする
                                        else if (compareData.TriggerConditionType ==
                                            TriggerConditionType.Logging)
                                        {
                                            // 単一条件のロギング設定インデックス
                                            int triggerIndex =
                                                compareData.ILoggingSettingDataIndex;
                                            // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                            if (triggerIndex != -1)
                                            {
                                                // 同上
                                                allList.Add(triggerIndex);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The list can hold the same index more than once when a layout entry and
                        // a trigger name the same setting; the merge pass tolerates this.
                        return allList;
                    }
            }

            // Reached only for a SettingType outside the three handled, or after the logging-type
            // break above.
            return null;
        }

        /// <summary>
        /// アンマッチング収集間隔を探して修正する
        /// </summary>
        private void CheckIntervalTypeCalc()
        {
            // Builds the same merged groups as the Trigger calculation, but from
            // GetCheckIntervalIndexs, which ignores report layout entries. Every member of a group
            // containing a Normal-interval setting then gets CheckIntervalType.Normal. This runs
            // for every scan type and sets no group numbers.
            DataManager dataManager = DataManager.GetInstance();

            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
            EventSettingData[] eventSettingDataArray = dataManager.SettingData.EventSettingDataArray;
            ReportSettingData[] reportSettingDataArray = dataManager.SettingData.ReportSettingDataArray;

            List<int>[] logAllList = new List<int>[192];

            int offset = 0;
            for (int i = 0; i < SIZEDEFINE.LOGGING_SETTING_SIZE; i++)
            {
                // ロギング設定
                if (null == loggingSettingDataArray[i])
                {
                    logAllList[i] = null;
                }
                else
                {
                    logAllList[i] = this.GetCheckIntervalIndexs(
                        SettingType.Logging, i);
                    // As in the group calculation, each list gets its owner's combined index so
                    // the owner is part of its own group.
                    logAllList[i].Add(i);
                }
            }

            // 一つ目のインデックス加算
            offset = offset + SIZEDEFINE.LOGGING_SETTING_SIZE;

            for (int i = 0; i < SIZEDEFINE.EVENT_SETTING_SIZE; i++)
            {
                // イベント設定
                if (null == eventSettingDataArray[i])
                {
                    logAllList[i + offset] = null;
                }
                else
                {
                    logAllList[i + offset] = this.GetCheckIntervalIndexs(
                        SettingType.Event, i);

                    // 設定のインデックスを戻しておく
                    logAllList[i + offset].Add(i + SIZEDEFINE.LOGGING_SETTING_SIZE);
                }
            }

            // 一つ目のインデックス加算
            offset = offset + SIZEDEFINE.EVENT_SETTING_SIZE;

            for (int i = 0; i < SIZEDEFINE.REPORT_SETTING_SIZE; i++)
            {
                // レポート設定
                if (null == reportSettingDataArray[i])
                {
                    logAllList[i + offset] = null;
                }
                else
                {
                    logAllList[i + offset] = this.GetCheckIntervalIndexs(
                        SettingType.Report, i);

                    // 設定のインデックスを戻しておく
                    logAllList[i + offset].Add(i + SIZEDEFINE.LOGGING_SETTING_SIZE
                        + SIZEDEFINE.EVENT_SETTING_SIZE);
                }
            }

            // 表拡張の周期グループ余分に存在しているので
            // 削除しておく
            for (int first = 0; first < 192; first++)
            {
                // Identical to the merge pass in SynchroSendGroupNumberCalcForScanTrigger, so
                // groups here differ only through the reference lists.
                if (null != logAllList[first])
                {
                    for (int second = 0; second < 192; second++)
                    {
                        if ((null != logAllList[second]) &&
                            (-1 != logAllList[second].IndexOf(first)))
                        {
                            for (int third = second + 1; third < 192; third++)
                            {
                                if ((null != logAllList[third]) &&
                                    (-1 != logAllList[third].IndexOf(first)))
                                {
                                    // 合成対象
                                    List<int> root = logAllList[second];
                                    List<int> leaf = logAllList[third];

                                    for (int leafCount = 0; leafCount < leaf.Count; leafCount++)
                                    {
                                        if (-1 == root.IndexOf(leaf[leafCount]))
                                        {
                                            root.Add(leaf[leafCount]);
                                        }
                                    }

                                    // cuddentを削除した形の設定にする
                                    logAllList[third] = null;
                                }
                            }
                        }
                    }
                }
            }

            // 「集計周期 = スキャン実行」を持っていることを確認して、
            // 同期送信対象としてグループ番号を追加する
            for (int outer = 0; outer < logAllList.Length; outer++)
            {
                // The same Normal-interval test as the group calculation decides whether the group
                // is changed.
                if (null != logAllList[outer])
                {
                    List<int> targetList = logAllList[outer];
                    bool judge = false;
                    for (int arraySettingIndex = 0; arraySettingIndex < targetList.Count;
                        arraySettingIndex++)
                    {
                        // 集計周期 = スキャン実行
                        if ((0 <= targetList[arraySettingIndex]) &&
                            (targetList[arraySettingIndex] < SIZEDEFINE.LOGGING_SETTING_SIZE) &&
                            (LoggingIntervalType.Normal
                            == dataManager.SettingData.LoggingSettingDataArray[targetList[arraySettingIndex]].LoggingIntervalData.LoggingIntervalType))
                        {
                            judge = true;
                            // ループを抜ける
                            break;
                        }
                        else if ((SIZEDEFINE.LOGGING_SETTING_SIZE <= targetList[arraySettingIndex]) &&
                            (targetList[arraySettingIndex] < (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE)) &&
                            (EventIntervalType.Normal
                            == dataManager.SettingData.EventSettingDataArray[targetList[arraySettingIndex] - SIZEDEFINE.LOGGING_SETTING_SIZE].EventIntervalData.EventIntervalType))
                        {
                            judge = true;
                            // ループを抜ける
                            break;
                        }
                        else if ((SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE <= targetList[arraySettingIndex]) &&
                            (targetList[arraySettingIndex] < (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE + SIZEDEFINE.REPORT_SETTING_SIZE)) &&
                            (CollectionIntervalType.Normal
                            == dataManager.SettingData.ReportSettingDataArray[targetList[arraySettingIndex] - (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE)].ReportIntervalData.CollectionIntervalType))
                        {
                            judge = true;
                            // ループを抜ける
                            break;
                        }
                    }
                    if (true == judge)
                    {
                        // スキャン条件から見られているにもかかわらず、
                        // スキャン条件じゃない収集間隔ならば即変更して
                        // GUI側からスキャン条件にして戻ってきたならば、
                        // 自動で収集間隔をインターバル条件にしていることを
                        // わかるように処理しておく
                        for (int innerShift = 0; innerShift < targetList.Count; innerShift++)
                        {
                            // The logging member's check interval type becomes Normal, whatever it
                            // was before.
                            if ((0 <= targetList[innerShift]) &&
                               (targetList[innerShift] < SIZEDEFINE.LOGGING_SETTING_SIZE))
                            {
                                // スキャン条件指定している場合、
                                // 下記に持っているならば変更しちゃう
                                dataManager.SettingData.LoggingSettingDataArray[targetList[innerShift]].LoggingIntervalData.CheckIntervalType =
                                    CheckIntervalType.Normal;
                            }
                            if ((SIZEDEFINE.LOGGING_SETTING_SIZE <= targetList[innerShift]) &&
                               (targetList[innerShift] < (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE)))
                            {
                                // The same assignment for event members, found at the combined
                                // index minus LOGGING_SETTING_SIZE.
                                dataManager.SettingData.EventSettingDataArray[targetList[innerShift] - SIZEDEFINE.LOGGING_SETTING_SIZE].EventIntervalData.CheckIntervalType =
                                    CheckIntervalType.Normal;
                            }
                            if ((SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE
                                <= targetList[innerShift]) &&
                               (targetList[innerShift] < (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE + SIZEDEFINE.REPORT_SETTING_SIZE)))
                            {
                                // The same assignment for report members, found after the logging
                                // and event blocks.
                                dataManager.SettingData.ReportSettingDataArray[targetList[innerShift] - (SIZEDEFINE.LOGGING_SETTING_SIZE + SIZEDEFINE.EVENT_SETTING_SIZE)].ReportIntervalData.CheckIntervalType =
                                    CheckIntervalType.Normal;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 一致する集計周期情報を持っている番号を取得
        /// [データ登録時に自動変更する]
        /// </summary>
        /// <param name="settingType"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private List<int> GetCheckIntervalIndexs(SettingType settingType,
            int index)
        {
            // Same as GetSameSendLoggingIndexs, except that report slots collect only
            // trigger-condition references, not layout entries. A report that only prints a
            // logging slot therefore does not join that slot's group here.
            DataManager dataManager = DataManager.GetInstance();

            switch (settingType)
            {
                // ロギング
                case (SettingType.Logging):
                    {
                        // 現在の同時刻順送信判定対象のロギング設定
                        LoggingSettingData current =
                            dataManager.SettingData.LoggingSettingDataArray[index];

                        if (null == current)
                        {
                            return null;
                        }

                        // 通常データロギングで周期グループを持たない（時刻情報を持っていない）
                        if (current.LoggingTypeData.LoggingType == LoggingType.Always)
                        {
                            // Always-type logging contributes no references here either.
                            return new List<int>();
                        }
                        // トリガロギング
                        else if (current.LoggingTypeData.LoggingType ==
                            LoggingType.Trigger)
                        {
                            // 【単一条件】のインデックスの生成
                            List<int> targetSettingList = new List<int>();

                            if (!current.LoggingTriggerData.BComplex)
                            {
                                //  単一条件は002～编集に関わらず存在するので
                                //  nullチェックのみで行く
                                if (null != current.LoggingTriggerData.SimpleConditionData)
                                {
                                    TriggerConditionCompareData compareData =
                                   current.LoggingTriggerData.SimpleConditionData;

                                    // イベント
                                    if (compareData.TriggerConditionType ==
                                        TriggerConditionType.Event)
                                    {
                                        // 単一条件のイベント設定インデックス
                                        int eventIndex =
                                            compareData.IEventSettingDataIndex;
                                        // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                        if (eventIndex != -1)
                                        {
                                            // 集計対象のイベントの元設定に対しても見えてないといけないので、
                                            // 通知側の設定ファイル番号も含めレ設定として返します
                                            // なので＋64で処理をして通知間のグループと共通化ができているように
                                            // しています

                                            // ロギング側はeventSettingDataArrayIndexを参照
                                            targetSettingList.Add(eventIndex + SIZEDEFINE.LOGGING_SETTING_SIZE);
                                        }
                                    }
                                }
                            }
                            // 【複合条件】のインデックスの生成
                            else
                            {
                                // 複数条件全てを参照する場合は回帰プロセスが必要
                                if ((current.LoggingTriggerData.ComplexType == ComplexType.Compare) &&
                                    (current.LoggingTriggerData.CombinationType == CombinationType.And) &&
                                    (null != current.LoggingTriggerData.ConditionCompareDataArray))
                                {
                                    for (int first = 0;
                                        first < current.LoggingTriggerData.ConditionCompareDataArray.Length;
                                        first++)
                                    {
                                        if (null !=
                                            current.LoggingTriggerData.ConditionCompareDataArray[first])
                                        {
                                            // 単一条件のデータ
                                            TriggerConditionCompareData compareData =
                                                current.LoggingTriggerData.ConditionCompareDataArray[first];

                                            // イベント
                                            if (compareData.TriggerConditionType ==
                                                TriggerConditionType.Event)
                                            {
                                                // 単一条件のイベント設定インデックス
                                                int eventIndex =
                                                    compareData.IEventSettingDataIndex;
                                                // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                                if (eventIndex != -1)
                                                {
                                                    // 同上
                                                    targetSettingList.Add(eventIndex + SIZEDEFINE.LOGGING_SETTING_SIZE);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            return targetSettingList;
                        }
                    }
                    // ここまで
                    break;

                // イベント
                case (SettingType.Event):
                    {
                        EventSettingData current =
                            dataManager.SettingData.EventSettingDataArray[index];

                        // イベント設定
                        if (null == current)
                        {
                            return null;
                        }

                        // Events again contribute no references.
                        return new List<int>();
                    }

                // レポート
                case (SettingType.Report):
                    {
                        // 現在の同時刻順送信判定対象のレポート設定
                        ReportSettingData current =
                            dataManager.SettingData.ReportSettingDataArray[index];

                        // リストの生成
                        List<int> allList = new List<int>();

                        if (null == current)
                        {
                            // レポート設定
                            return null;
                        }

                        // トリガ条件指定の設定のリストの生成
                        if (!current.ReportTriggerData.BComplex)
                        {
                            if (null != current.ReportTriggerData.SimpleConditionData)
                            {
                                TriggerConditionCompareData compareData =
                               current.ReportTriggerData.SimpleConditionData;

                                // イベント設定
                                if (compareData.TriggerConditionType ==
                                    TriggerConditionType.Event)
                                {
                                    // 単一条件のイベント設定インデックス
                                    int eventIndex =
                                        compareData.IEventSettingDataIndex;
                                    // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                    if (eventIndex != -1)
                                    {
                                        // 集計対象のイベントの元設定に対しても見えてないといけないので、
                                        // 通知側の設定ファイル番号も含めレ設定として返します
                                        // なので＋64で処理をして通知間のグループと共通化ができているように
                                        // しています
                                        allList.Add(eventIndex + SIZEDEFINE.LOGGING_SETTING_SIZE);
                                    }
                                }
                                // ロギングのトリガ
                                // 未設定は番号に－１をセットする
                                else if (compareData.TriggerConditionType ==
                                    TriggerConditionType.Logging)
                                {
                                    // 単一条件のロギング設定インデックス
                                    int triggerIndex =
                                        compareData.ILoggingSettingDataIndex;
                                    // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                    if (triggerIndex != -1)
                                    {
                                        // ロギング設定でこのグループを見えてないとだめなので
                                        // ロギング側の設定ファイル番号として返す
                                        // なので＋64はしない
                                        allList.Add(triggerIndex);
                                    }
                                }
                            }
                        }
                        // 【複合条件】のインデックスの生成
                        else
                        {
                            // 複数条件全てを参照する場合は回帰プロセスが必要
                            if ((current.ReportTriggerData.ComplexType == ComplexType.Compare) &&
                                (current.ReportTriggerData.CombinationType == CombinationType.And) &&
                                (null != current.ReportTriggerData.ConditionCompareDataArray))
                            {
                                for (int first = 0;
                                    first < current.ReportTriggerData.ConditionCompareDataArray.Length;
                                    first++)
                                {
                                    if (null !=
                                        current.ReportTriggerData.ConditionCompareDataArray[first])
                                    {
                                        // 単一条件のデータ
                                        TriggerConditionCompareData compareData =
                                            current.ReportTriggerData.ConditionCompareDataArray[first];

                                        // イベント設定
                                        if (compareData.TriggerConditionType ==
                                            TriggerConditionType.Event)
                                        {
                                            // 単一条件のイベント設定インデックス
                                            int eventIndex =
                                                compareData.IEventSettingDataIndex;
                                            // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                            if (eventIndex != -1)
                                            {
                                                // 同上
                                                allList.Add(eventIndex + SIZEDEFINE.LOGGING_SETTING_SIZE);
                                            }
                                        }
                                        // ロギングのトリガ
                                        // 未設定は番号に－１をセットする
                                        else if (compareData.TriggerConditionType ==
                                            TriggerConditionType.Logging)
                                        {
                                            // 単一条件のロギング設定インデックス
                                            int triggerIndex =
                                                compareData.ILoggingSettingDataIndex;
                                            // 未設定の場合は周期グループを持たない（時刻情報を持っていない）
                                            if (triggerIndex != -1)
                                            {
                                                // 同上
                                                allList.Add(triggerIndex);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Report lists here come only from trigger conditions; -1 entries are
                        // skipped.
                        return allList;
                    }
            }

            return null;
        }
        /// <summary>
        /// Sets BIndexOutput on exactly the logging and event settings named by some report layout
        /// entry. The flag is first cleared on every occupied slot and then set for each slot that
        /// is referenced.
        /// </summary>
        private void PreProcessReportIndexOutput()
        {
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingData = dataManager.SettingData.LoggingSettingDataArray;
            EventSettingData[] eventSettingData = dataManager.SettingData.EventSettingDataArray;
            ReportSettingData[] reportSettingData = dataManager.SettingData.ReportSettingDataArray;

            // If any of the three arrays is missing, the flags are left unchanged and only an
            // assert is logged.
            if (loggingSettingData == null || eventSettingData == null || reportSettingData == null)
            {
                AssertInfo ai = new AssertInfo("SettingFileBinOut", "PreProcessReportIndexOutput",
                    "null check", "logging or eventsettting - null");

                dataManager.AddAssertInfo(ai);
                return;
            }

            // 遅延実行前提なので一気に全部NHな値にする 
            foreach (LoggingSettingData setting in loggingSettingData)
            {
                // Clearing everything first means a setting that is no longer referenced by any
                // report ends up with the flag off.
                if (null != setting) { setting.BIndexOutput = false; }
            }

            foreach (EventSettingData setting in eventSettingData)
            {
                if (null != setting) { setting.BIndexOutput = false; }
            }

            foreach (ReportSettingData reportSetting in reportSettingData)
            {
                if (null == reportSetting) { continue; }

                ReportLayoutData[] reportLayoutDataArray = reportSetting.ReportLayoutDataArray;
                if (reportLayoutDataArray == null) { continue; }

                foreach (ReportLayoutData layoutData in reportLayoutDataArray)
                {
                    if (layoutData == null) { continue; }

                    LoggingLayoutData loggingLayoutData = layoutData.LoggingLayoutData;
                    if (null == loggingLayoutData) { continue; }

                    int loggingNum = loggingLayoutData.ILoggingNum;
                    // -1 means no setting is linked to this layout entry.
                    if (loggingNum == -1) { continue; }

                    switch (layoutData.ReportSettingType)
                    {
                        // Numbers outside the logging array are skipped instead of throwing. Here
                        // continue moves on to the next layout entry.
                        case ReportSettingType.Logging:
                            {
                                // 範囲外アクセス
                                if (loggingNum < 0 || loggingSettingData.Length <= loggingNum) { continue; }

                                LoggingSettingData setting = loggingSettingData[loggingNum];
                                if (null == setting) { continue; }

                                setting.BIndexOutput = true;
                                break;
                            }

                        case ReportSettingType.Event:
                            // The event number is checked against the event array's own length
                            // before use.
                            if (loggingNum >= 0 && eventSettingData.Length > loggingNum)
                            {
                                EventSettingData setting = eventSettingData[loggingNum];
                                if (null != setting) { setting.BIndexOutput = true; }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// For each ex-event setting, lists two devices per non-null condition, left side then
        /// right side. DataManager splits these into batch-read and random-read lists; the batch
        /// list fills the fixed-size batch array, and each condition side gets its device type
        /// data.
        /// </summary>
        private void PreProcessExEventCondition()
        {
            DataManager dataManager = DataManager.GetInstance();
            foreach (ExEventSettingData exEventSettingData in dataManager.SettingData.ExEventSettingDataArray)
            {
                if (exEventSettingData == null)
                {
                    continue;
                }

                // 拡張イベントへのビットの割り当て
                {
                    // offset counts only non-null conditions, so it can differ from the array
                    // index. For example, conditions [A, null, B] get offsets 0 and 1.
                    int offset = 0;
                    // resultList and resultExCondInfoList grow in step, one pair of entries per
                    // condition side, so position p in both lists describes the same device.
                    List<ExDeviceInfo> resultList = new List<ExDeviceInfo>();
                    List<ExEventConditionInfo> resultExCondInfoList = new List<ExEventConditionInfo>();

                    // 条件からデバイスリストを作る
                    for (int count = 0; count < exEventSettingData.ExEventConditionDataArray.Length; count++)
                    {
                        ExEventConditionData cond = exEventSettingData.ExEventConditionDataArray[count];
                        if (cond == null)
                        {
                            continue;
                        }

                        // 左辺
                        ExDeviceInfo l = DataManager.GetExDeviceInfo(
                                cond.MonitoringData1.DeviceData.StrDeviceStart,
                                ExEventDeviceType.Monitoring);

                        // 比較抜きにしてリストに登録
                        resultList.Add(l);
                        // 番号とデバイス紐付け用
                        resultExCondInfoList.Add(new ExEventConditionInfo
                            ((short)offset, ExEventMonitoringConditionType.Condition1));

                        // 右辺
                        ExDeviceInfo r = DataManager.GetExDeviceInfo(
                            cond.MonitoringData2.DeviceData.StrDeviceStart,
                            ExEventDeviceType.Monitoring);
                        // 比較抜きにしてリストに登録
                        resultList.Add(r);
                        // 番号とデバイス紐付け用
                        resultExCondInfoList.Add(new ExEventConditionInfo((short)offset,
                            ExEventMonitoringConditionType.Condition2));

                        offset++;
                    }

                    // バッチ向けに処理
                    List<ExEventConditionDeviceBatchReadData> batchList = null;
                    List<ExEventConditionDeviceRandomReadData> randList = null;
                    // Results come back through out parameters. batchList is indexed by position
                    // below.
                    DataManager.GetExEventBatchInfoList
                        (resultList, resultExCondInfoList, out batchList, out randList);

                    // バッチリード向けの割り当て
                    // 論点：配列はいっぱいで書き込まれるのが前提
                    for (int count = 0; count < exEventSettingData.ExEventBatchReadDataArray.Length; count++)
                    {
                        // Batch entries fill the array from the start, and slots past the batch
                        // count are set to null. Batch entries beyond the array's length are
                        // dropped.
                        if (count < batchList.Count)
                        {
                            exEventSettingData.ExEventBatchReadDataArray[count] = batchList[count];
                        }
                        else
                        {
                            exEventSettingData.ExEventBatchReadDataArray[count] = null;
                        }
                    }

                    // 各条件の左辺・右辺にデバイス種別情報を設定する
                    int count2 = 0;
                    // count2 advances twice per non-null condition, in the same order the devices
                    // were added, so it is that side's position in resultList. For [A, null, B], A
                    // uses 0 and 1 and B uses 2 and 3.
                    foreach (ExEventConditionData condition in exEventSettingData.ExEventConditionDataArray)
                    {
                        if (condition != null)
                        {
                            condition.MonitoringData1.DeviceTypeData
                                = DataManager.GetExEventDeviceTypeData
                                (count2++, resultList, resultExCondInfoList, batchList, randList);

                            condition.MonitoringData2.DeviceTypeData
                                = DataManager.GetExEventDeviceTypeData
                                (count2++, resultList, resultExCondInfoList, batchList, randList);
                        }
                    }
                }
            }
        }
    }
}
