/*
 * Converts logger binary files into CSV text, and also provides the file-list and option checks
 * that the screens use. CnvFiles walks a list of file pairs. For each pair, CnvFile runs
 * LoadBinFile, which checks the 22-byte common header and hands the reader to the data-logging or
 * event-logging parser to fill a BinFileInfo. It then runs SaveCsvFile, which lays that model out
 * as three header rows plus one row per record and writes it in code page 932. Value cells come
 * from GetDataType and GetDataValueText under the OptionInfo formats. Dates come from token
 * formats counted from 1970-01-01. All members are static and share no mutable state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Info;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Msg;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Util
{
    /// <summary>
    /// 変換ユーティリティクラスです。
    /// </summary>
    public static class CnvUtil
    {
        // 文字コード
        private const int CodePage = 932;

        // バイナリファイル識別子
        private const string BinFileId = "MDLB";

        // バイナリファイルモデル名
        private const string BinFileModelName = "QD81DL96";

        // データ種別文字列BIT
        private const string DataTypeBitText = "BIT";
        // データ種別文字列SHORT
        private const string DataTypeShortText = "SHORT";
        // データ種別文字列LONG
        private const string DataTypeLongText = "LONG";
        // データ種別文字列USHORT
        private const string DataTypeUShortText = "USHORT";
        // データ種別文字列ULONG
        private const string DataTypeULongText = "ULONG";
        // データ種別文字列FLOAT
        private const string DataTypeFloatText = "FLOAT";
        // データ種別文字列DOUBLE
        private const string DataTypeDoubleText = "DOUBLE";
        // データ種別文字列BCD16
        private const string DataTypeBcd16Text = "BCD16";
        // データ種別文字列BCD32
        private const string DataTypeBcd32Text = "BCD32";
        // データ種別文字列STRING
        private const string DataTypeStringText = "STRING";
        // データ種別文字列RAW
        private const string DataTypeRawText = "RAW";
        // Not a Number
        private const string NaNText = "NaN";
        // 図記号保存条件起動イベント名称
        private const string UnitStartEventNameText = "QD81DL96 Start";

        /// <summary>
        /// ファイルを変換します。
        /// </summary>
        /// <param name="cnvFileInfoList">変換ファイル情報リスト</param>
        /// <param name="optionInfo">オプション情報</param>
        /// <param name="worker">ワーカー</param>
        /// <returns>処理結果</returns>
        public static AppResult CnvFiles(List<CnvFileInfo> cnvFileInfoList, OptionInfo optionInfo, BackgroundWorker worker)
        {
            // 変換済みIndexリスト
            List<int> errIndexList = new List<int>();
            // 処理Index
            int procIndex = 0;

            // ファイル数分繰り返す
            foreach (CnvFileInfo cnvFileInfo in cnvFileInfoList)
            {
                // バイナリファイルパス、CSVファイルパスを取得
                string binFilePath = cnvFileInfo.BinFilePath;
                // Pairs are converted in list order. A failure only advances procIndex, so failed
                // entries stay in the list, while the indices of converted ones are gathered in
                // errIndexList for removal after the loop.
                string csvFilePath = cnvFileInfo.CsvFilePath;

                // ファイルを変換
                AppResult result = CnvFile(binFilePath, csvFilePath, optionInfo);
                // CnvFile stops at the first failed stage for this pair. On success the reported
                // progress is (procIndex + 1) / Count scaled to 95; for example, the second of
                // four files gives (1 + 1) / 4 * 95 = 47.5, truncated to 47. A cancellation
                // request is honoured only after a successful file, and that file is still removed
                // from the list.
                if (result.IsError)
                {
                    // エラー時

                    // 処理Indexをカウント
                    procIndex++;

                    // 次のファイルをループ
                    continue;
                }
                else
                {
                    // 正常時

                    // 変換済みIndexリストに処理Indexを追加
                    errIndexList.Add(procIndex);

                    // 進捗を計算
                    int progress = (int)((procIndex + 1) / 
                        (double)cnvFileInfoList.Count * 95d);

                    // 進捗を通知
                    worker.ReportProgress(progress);

                    // キャンセル中の場合
                    if (worker.CancellationPending)
                    {
                        // キャンセルが要求された場合はループを抜ける
                        break;
                    }
                    // 処理Indexをカウント
                    procIndex++;
                }
            }

            // 変換済みファイルを逆順で削除
            for (int index = errIndexList.Count - 1; index >= 0; index--)
            {
                // リストのインデックスをワークにコピー
                int workindex = errIndexList[index];

                // Indices are removed from the highest down, so each RemoveAt leaves the lower
                // indices pointing at the same entries. With converted indices [0, 2] in a list of
                // three, index 2 goes first and then 0, leaving only the failed entry that was at
                // index 1.
                if (workindex < cnvFileInfoList.Count)
                {
                    // 変換ファイルリストからworkIndex番目の値を削除する
                    cnvFileInfoList.RemoveAt(workindex);
                }
            }

            // The result is always success. Which files failed shows only in what remains in
            // cnvFileInfoList, which the caller shares because it is changed in place.
            return new AppResult();
        }

        /// <summary>
        /// ファイルを変換します。
        /// </summary>
        /// <param name="binFilePath">バイナリファイルパス</param>
        /// <param name="csvFilePath">CSVファイルパス</param>
        /// <param name="optionInfo">オプション情報</param>
        /// <returns>処理結果</returns>
        private static AppResult CnvFile(string binFilePath, string csvFilePath, OptionInfo optionInfo)
        {
            // バイナリファイルを読込
            BinFileInfo binFileInfo;
            // The BinFileInfo filled by the load stage is the only data handed to the save stage,
            // so both stages dispatch on the same FileVersion and FileType.
            AppResult loadBinFileResult = LoadBinFile(binFilePath, out binFileInfo, optionInfo);
            if (loadBinFileResult.IsError)
            {
                // Returning before the save stage means no CSV is created or overwritten for a
                // file that fails to parse.
                return loadBinFileResult;
            }

            // CSVファイルに保存
            AppResult saveCsvFileResult = SaveCsvFile(csvFilePath, binFileInfo, optionInfo);
            // Write failures come back as an error result just like parse failures, so CnvFiles
            // treats both alike and keeps the pair in its list.
            if (saveCsvFileResult.IsError)
            {
                return saveCsvFileResult;
            }

            return new AppResult();
        }

        #region バイナリファイル読込処理
        /// <summary>
        /// バイナリファイルを読込ます。
        /// </summary>
        /// <param name="binFilePath">バイナリファイルパス</param>
        /// <param name="binFileInfo">バイナリファイル情報</param>
        /// <returns>処理結果</returns>
        private static AppResult LoadBinFile(string binFilePath, out BinFileInfo binFileInfo, OptionInfo optionInfo)
        {
            // The out parameter is assigned first so the caller always gets an object. On failure
            // it may hold a partly filled model, which CnvFile discards.
            binFileInfo = new BinFileInfo();

            // Any exception from opening or reading the file, including those the format readers
            // do not catch themselves, becomes an error result in the catch below instead of
            // reaching the worker.
            try
            {
                // バイナリファイルをオープン                
                using (BinaryReader binaryReader = new BinaryReader(File.OpenRead(binFilePath)))
                {
                    // バイナリファイル情報に識別子、バージョン、ファイル種別、モデル名を取得
                    byte[] fileIdBytes = binaryReader.ReadBytes(4);
                    // The common header is 22 bytes: a 4-byte identifier, a version byte, a type
                    // byte and a 16-byte model name, read in that order. BinaryReader reads the
                    // multi-byte fields that follow as little-endian.
                    binFileInfo.FileId = GetOnlineStringValue(fileIdBytes, CodePage);

                    binFileInfo.FileVersion = binaryReader.ReadByte();
                    binFileInfo.FileType = binaryReader.ReadByte();

                    byte[] modelNameBytes = binaryReader.ReadBytes(16);
                    // GetOnlineStringValue cuts the name at its NUL padding, so "QD81DL96"
                    // followed by eight zero bytes compares equal to BinFileModelName.
                    binFileInfo.ModelName = GetOnlineStringValue(modelNameBytes, CodePage);

                    // バイナリファイル情報をチェク
                    if (binFileInfo.FileId != BinFileId)
                    {
                        // 識別子がMDLBでない
                        return new AppResult(new AppError());
                    }
                    // Only version 1 passes this test; 0 and anything from 2 up are rejected.
                    if (binFileInfo.FileVersion < 1 || binFileInfo.FileVersion > 1)
                    {
                        // ファイルバージョンが0または2以上
                        return new AppResult(new AppError());
                    }
                    // FileType 1 selects the data-logging layout and 2 the event-logging layout.
                    // The dispatch below relies on this check.
                    if (binFileInfo.FileType != 1 && binFileInfo.FileType != 2)
                    {
                        // ファイル種別が1または2以外
                        return new AppResult(new AppError());
                    }
                    // The raw bytes are checked as well as the trimmed text, because trimming at
                    // the first NUL would let bytes such as "QD81DL96", NUL, "X" read as a valid
                    // name. CheckOnlineStringNullChar accepts NULs only as trailing padding.
                    AppResult resultNullChar = CheckOnlineStringNullChar(modelNameBytes, CodePage);
                    if (resultNullChar.IsError || binFileInfo.ModelName != BinFileModelName)
                    {
                        // モデル名がQD81DL96以外
                        return new AppResult(new AppError());
                    }

                    // Both readers continue from the current position, just after the 22-byte
                    // header, on the same open reader. The using block closes that reader once
                    // they return.
                    if (binFileInfo.FileVersion == 1)
                    {
                        if (binFileInfo.FileType == 1)
                        {
                            return LoadBinFileDataVer1(binaryReader, binFileInfo, optionInfo);
                        }
                        else if (binFileInfo.FileType == 2)
                        {
                            return LoadBinFileEventVer1(binaryReader, binFileInfo, optionInfo);
                        }
                    }
                }
                return new AppResult(new AppError());
            }
            catch (Exception)
            {
                return new AppResult(new AppError());
            }
        }

        /// <summary>
        /// データログファイル(Ver.1)を読込みます。
        /// </summary>
        /// <param name="binaryReader">バイナリリーダー</param>
        /// <param name="binFileInfo">バイナリファイル情報</param>
        /// <returns>処理結果</returns>
        private static AppResult LoadBinFileDataVer1(BinaryReader binaryReader, BinFileInfo binFileInfo, OptionInfo optionInfo)
        {
            // データログ情報を取得
            DataLoggingInfo dataLoggingInfo = binFileInfo.DataLoggingInfo;
            // The data-logging layout follows the common header with headerSize, recordSize,
            // attribute and colCount, then colCount column definitions, then records until the
            // stream ends. Only EndOfStreamException is handled here; other exceptions propagate
            // to the catch in LoadBinFile.
            try
            {
                // ヘッダ部を読込
                uint headerSize = binaryReader.ReadUInt32();
                // recordSize is one fixed size applied to every record and is used only in the
                // final length check.
                uint recordSize = binaryReader.ReadUInt32();
                ushort attribute = binaryReader.ReadUInt16();
                // colCount bounds both the definition loop and the per-record value loop, so every
                // record holds exactly one value per defined column.
                ushort colCount = binaryReader.ReadUInt16();

                // 属性から出力日時(秒)有無、出力日時(ナノ秒)有無、出力INDEX有無、出力トリガ有無を取得
                dataLoggingInfo.IsOutputDateTimeSecond = !((attribute & 0x0001) == 0);
                // Attribute bits: 0x0001 seconds, 0x0002 nanoseconds, 0x0004 index, 0x0008
                // trigger. For example, attribute 0x0005 gives seconds and index only. These flags
                // decide which optional fields each record contains, so a wrong flag misaligns
                // every record that follows.
                dataLoggingInfo.IsOutputDateTimeNanoSecond = !((attribute & 0x0002) == 0);
                dataLoggingInfo.IsOutputIndex = !((attribute & 0x0004) == 0);
                dataLoggingInfo.IsOutputTrigger = !((attribute & 0x0008) == 0);

                // 項目数分繰り返す
                for (int colIndex = 0; colIndex < colCount; colIndex++)
                {
                    // 項目情報を生成
                    DataLoggingColInfo colInfo = new DataLoggingColInfo();

                    // サイズ、種別を読込
                    ushort size = binaryReader.ReadUInt16();
                    // Each column definition is three ushorts (size, dataSize and type code)
                    // followed by the name, where size counts the whole entry.
                    ushort dataSize = binaryReader.ReadUInt16();
                    // Example: size 14 leaves 14 - 6 = 8 name bytes. A size below 6 would give a
                    // negative byte count and is rejected.
                    int dataNameSize = size - 6; // = size( 2Byte ) + dataSize( 2Byte ) + dataType( 2Byte )
                    if (dataNameSize < 0)
                    {
                        return new AppResult(new AppError());
                    }

                    bool err;
                    // GetDataType combines the type code with dataSize, so code 1 with size 4
                    // becomes Long. An unknown code or an unsupported size is an error.
                    DataType dataType = GetDataType(binaryReader.ReadUInt16(), dataSize, out err);
                    if (err)
                    {
                        return new AppResult(new AppError());
                    }

                    // 項目名を剥がす
                    string dataName = GetOnlineStringValue(binaryReader.ReadBytes(dataNameSize), CodePage);

                    // 項目情報を設定し、リストに追加
                    colInfo.DataSize = dataSize;
                    colInfo.DataType = dataType;
                    colInfo.DataName = dataName;
                    // Column order in ColDataList is the order in which values appear in every
                    // record and the order of the CSV columns.
                    dataLoggingInfo.ColDataList.Add(colInfo);
                }

                // レコード部サイズ前読込
                long recordSizeTotal = 0;

                // Records are read while PeekChar finds more data. A record cut short raises
                // EndOfStreamException, which the catch below turns into an error.
                while (binaryReader.PeekChar() != -1)
                {
                    // 記録情報を生成
                    DataLoggingRecordInfo recordInfo = new DataLoggingRecordInfo();

                    // 記録識別子を読込
                    byte recordId = binaryReader.ReadByte();
                    // Each record starts with the marker byte 0xFF and ends with 0xFE. Any other
                    // byte in these positions means the reader is out of step with the layout.
                    if (recordId != 0xFF)
                    {
                        return new AppResult(new AppError());
                    }

                    // 出力日時(秒)有無が有効な場合
                    if (dataLoggingInfo.IsOutputDateTimeSecond)
                    {
                        // 日時(秒)を読込
                        recordInfo.DateTimeSecond = binaryReader.ReadUInt32();
                    }

                    // 出力日時(ナノ秒)有無が有効な場合
                    if (dataLoggingInfo.IsOutputDateTimeNanoSecond)
                    {
                        // 日時(ナノ秒)を読込
                        recordInfo.DateTimeNanoSecond = binaryReader.ReadUInt32();
                        // Nanoseconds must lie between 0 and 999,999,999, the part of a second
                        // below the seconds field.
                        if (recordInfo.DateTimeNanoSecond > 999999999)
                        {
                            return new AppResult(new AppError());
                        }

                    }

                    // 出力INDEX有無が有効な場合
                    if (dataLoggingInfo.IsOutputIndex)
                    {
                        // INDEXを読込
                        recordInfo.Index = binaryReader.ReadUInt32();
                    }

                    // 出力トリガー有無が有効な場合
                    if (dataLoggingInfo.IsOutputTrigger)
                    {
                        // トリガ種別を読込
                        bool err;
                        // Trigger codes 0, 1 and 2 map to None, On and Off; any other code fails
                        // the file.
                        recordInfo.TriggerType = GetTriggerType(binaryReader.ReadUInt16(), out err);
                        if (err)
                        {
                            return new AppResult(new AppError());
                        }
                    }

                    // 項目数分繰り返す
                    for (int colIndex = 0; colIndex < colCount; colIndex++)
                    {
                        // データサイズを取得
                        ushort dataSize = dataLoggingInfo.ColDataList[colIndex].DataSize;

                        // データ種別を取得
                        DataType dataType = dataLoggingInfo.ColDataList[colIndex].DataType;

                        // データ値を読込
                        byte[] dataValueBytes = binaryReader.ReadBytes(dataSize);

                        // データ値文字列を設定
                        bool err;
                        // Each value takes exactly the column's dataSize bytes. GetDataValueText
                        // fails for a BIT byte other than 0 or 1 and for a STRING with a NUL
                        // before its trailing padding, while a bad BCD digit only becomes the text
                        // NaN.
                        string dataValueText = GetDataValueText(dataValueBytes, dataType, optionInfo, out err);
                        if (err)
                        {
                            return new AppResult(new AppError());
                        }

                        // 記録情報に項目情報を追加
                        recordInfo.DataList.Add(dataValueText);
                    }

                    // レコード終端部を読込
                    byte recordTail = binaryReader.ReadByte();
                    // The tail check confirms that the column sizes from the header agree with the
                    // bytes actually present in the record.
                    if (recordTail != 0xFE)
                    {
                        return new AppResult(new AppError());
                    }

                    // 記録リストに記録情報を追加
                    dataLoggingInfo.RecordDataList.Add(recordInfo);

                    // レコードサイズ合計をインクリメント
                    recordSizeTotal += recordSize;

                }

                // レコード部のサイズが一致しない場合
                if (binaryReader.BaseStream.Length != (long)headerSize + recordSizeTotal)
                {
                    // The file length must equal headerSize plus recordSize for each record read.
                    // With headerSize 100, recordSize 20 and 5 records, the file must be exactly
                    // 200 bytes, so headerSize counts everything before the first record, common
                    // header included.
                    return new AppResult(new AppError());
                }
            }
            catch (System.IO.EndOfStreamException)
            {
                // A truncated header or record ends here as an error result instead of an
                // exception.
                return new AppResult(new AppError());
            }
            return new AppResult();
        }

        /// <summary>
        /// イベント解析ファイル(Ver.1)を読込みます。
        /// </summary>
        /// <param name="binaryReader">バイナリリーダー</param>
        /// <param name="binFileInfo">バイナリファイル情報</param>
        /// <returns>処理結果</returns>
        private static AppResult LoadBinFileEventVer1(BinaryReader binaryReader, BinFileInfo binFileInfo, OptionInfo optionInfo)
        {
            // イベント解析情報を取得
            EventLoggingInfo eventLoggingInfo = binFileInfo.EventLoggingInfo;
            // イベント名リスト
            SortedDictionary<int, string> eventNameList = new SortedDictionary<int, string>();
            // データ名リスト
            SortedDictionary<int, string> dataNameList = new SortedDictionary<int, string>();

            // The event layout follows the common header with headerSize and attribute, then the
            // optional name tables, then records of varying size until the stream ends. A
            // duplicate key in either table throws from SortedDictionary.Add, and LoadBinFile
            // turns that into an error.
            try
            {
                // ヘッダ部を読込
                uint headerSize = binaryReader.ReadUInt32();
                ushort attribute = binaryReader.ReadUInt16();

                // 属性から出力日時(ナノ秒)有無、出力イベント名称有無、出力コメント有無、
                // 出力イベント名リスト有無、出力デバイスデータ名リスト有無を取得
                eventLoggingInfo.IsOutputDateTimeNanoSecond = !((attribute & 0x0002) == 0);
                // Attribute bits: 0x0002 nanoseconds, 0x0008 per-record event name, 0x0010
                // comment, 0x4000 event-name table, 0x8000 data-name table. Other bits are
                // ignored.
                eventLoggingInfo.IsOutputEventName = !((attribute & 0x0008) == 0);
                eventLoggingInfo.IsOutputComment = !((attribute & 0x0010) == 0);
                // The two tables are read only when their bits are set, and in this order: event
                // names first, then data names.
                eventLoggingInfo.IsOutputEventNameList = !((attribute & 0x4000) == 0);
                eventLoggingInfo.IsOutputDataNameList = !((attribute & 0x8000) == 0);

                // 出力イベント名リスト有無が有効な場合
                if (eventLoggingInfo.IsOutputEventNameList)
                {
                    // イベント名数を読込
                    ushort eventNameCount = binaryReader.ReadUInt16();

                    // イベント名数分繰り返す
                    for (int eventNameIndex = 0; eventNameIndex < eventNameCount; eventNameIndex++)
                    {
                        // サイズを読込
                        ushort size = binaryReader.ReadUInt16();
                        // Each event-name entry is a size, an event number and the name, where
                        // size covers the whole entry. For example, size 10 gives 10 - 4 = 6 name
                        // bytes.
                        ushort eventNo = binaryReader.ReadUInt16();
                        int eventNameSize = size - 4; // = size( 2Byte ) + eventNo( 2Byte )
                        if (eventNameSize < 0)
                        {
                            return new AppResult(new AppError());
                        }

                        // イベント名を剥がす
                        string eventName = GetOnlineStringValue(binaryReader.ReadBytes(eventNameSize), CodePage);

                        // イベント名リストに追加
                        eventNameList.Add(eventNo, eventName);
                    }
                }

                // 出力デバイスデータ名リスト有無が有効な場合
                if (eventLoggingInfo.IsOutputDataNameList)
                {
                    // 項目名数を読込
                    ushort dataNameCount = binaryReader.ReadUInt16();

                    // 項目名数分繰り返す
                    for (int dataNameIndex = 0; dataNameIndex < dataNameCount; dataNameIndex++)
                    {
                        // サイズを読込
                        ushort size = binaryReader.ReadUInt16();
                        // Data-name entries carry no number of their own. Size 9 means 7 name
                        // bytes, and the entry is keyed by its position.
                        int dataNameSize = size - 2; // = size( 2Byte )
                        if (dataNameSize < 0)
                        {
                            return new AppResult(new AppError());
                        }

                        // 項目名を剥がす
                        string dataName = GetOnlineStringValue(binaryReader.ReadBytes(dataNameSize), CodePage);

                        // 項目名リストに追加
                        int dataNo = (dataNameIndex + 1);
                        // Keys run 1, 2, 3 and so on in file order. Records look names up by
                        // device data number, so the n-th entry names device data number n.
                        dataNameList.Add(dataNo, dataName);
                    }
                }

                // レコード部サイズ前読込
                long recordSizeTotal = 0;

                // Unlike the data-logging file, each record here carries its own size, so records
                // may differ in length. Seconds are always present in an event record.
                while (binaryReader.PeekChar() != -1)
                {
                    // 記録情報を生成
                    EventLoggingRecordInfo recordInfo = new EventLoggingRecordInfo();

                    // 記録識別子を読込
                    byte recordId = binaryReader.ReadByte();
                    if (recordId != 0xFF)
                    {
                        return new AppResult(new AppError());
                    }

                    // レコードサイズを読込
                    uint recordSize = binaryReader.ReadUInt32();

                    // 日時(秒)を読込
                    recordInfo.DateTimeSecond = binaryReader.ReadUInt32();

                    // 出力日時(ナノ秒)有無が有効な場合
                    if (eventLoggingInfo.IsOutputDateTimeNanoSecond)
                    {
                        // 日時(ナノ秒)を読込
                        recordInfo.DateTimeNanoSecond = binaryReader.ReadUInt32();

                        // 日時(ナノ秒)の数値を0～999999999の範囲かどうかチェック
                        if (recordInfo.DateTimeNanoSecond > 999999999)
                        {
                            return new AppResult(new AppError());
                        }
                    }

                    // イベントNoを読込
                    recordInfo.EventNo = binaryReader.ReadUInt16();

                    // イベントステータスを読込
                    recordInfo.EventStatus = binaryReader.ReadUInt16();

                    // 0:OFF/1:ON以外かどうかチェック
                    if (recordInfo.EventStatus != 0 && recordInfo.EventStatus != 1)
                    {
                        // Status must be 0 or 1, and it is written to the CSV as that number.
                        return new AppResult(new AppError());
                    }

                    // 出力イベント有無が有効な場合
                    if (eventLoggingInfo.IsOutputEventName)
                    {
                        // イベント名サイズを読込
                        ushort eventNameSize = binaryReader.ReadUInt16();

                        // イベント名を読込
                        recordInfo.EventName = GetOnlineStringValue(binaryReader.ReadBytes(eventNameSize), CodePage);
                    }
                    else
                    {
                        // イベント名リストにイベントNoが存在するかどうかチェック
                        bool isContainsKey = eventNameList.ContainsKey(recordInfo.EventNo);
                        // When names are not stored in the record, the event-name table supplies
                        // them. A number missing from the table leaves EventName unset, and event
                        // number 0 is then given the fixed start name whatever either source held.
                        if (isContainsKey)
                        {
                            // イベント名を設定
                            recordInfo.EventName = eventNameList[recordInfo.EventNo];
                        }
                    }

                    // イベントNoが0の場合
                    if (recordInfo.EventNo == 0)
                    {
                        // 図記号保存開始イベント名称を設定
                        recordInfo.EventName = UnitStartEventNameText;
                    }

                    // 出力コメント有無が有効な場合
                    if (eventLoggingInfo.IsOutputComment)
                    {
                        // コメントサイズを読込
                        ushort commentSize = binaryReader.ReadUInt16();
                        

                        // コメントを読込
                        recordInfo.Comment = GetOnlineStringValue(binaryReader.ReadBytes(commentSize), CodePage);
                    }

                    // デバイスデータ数を読込
                    ushort eventDeviceDataCount = binaryReader.ReadUInt16();

                    // デバイスデータ数分読込
                    for (int eventDeviceDataIndex = 0; eventDeviceDataIndex < eventDeviceDataCount; eventDeviceDataIndex++)
                    {
                        // デバイスデータサイズを読込
                        ushort eventDeviceDataSize = binaryReader.ReadUInt16();

                        // デバイスデータ番号を読込
                        ushort eventDeviceDataNo = binaryReader.ReadUInt16();

                        // デバイスデータ値サイズを読込
                        ushort eventDeviceDataValueSize = binaryReader.ReadUInt16();

                        // デバイスデータサイズ == デバイスデータ値サイズ + 6
                        if (eventDeviceDataSize != eventDeviceDataValueSize + 6) // 6 = DeviceDataSize(2)+DeviceDataNo(2)+DataValueSize(2)
                        {
                            // The entry size must equal the value size plus 6; for example, a
                            // 2-byte value needs a size of 8. The type code is read only after
                            // this check.
                            return new AppResult(new AppError());
                        }

                        // データ種別を読込
                        bool err;
                        // Here the value size, not a column size, picks the concrete type, so code
                        // 2 with 4 bytes becomes ULong.
                        DataType dataType = GetDataType(binaryReader.ReadUInt16(), eventDeviceDataValueSize, out err);
                        if (err)
                        {
                            return new AppResult(new AppError());
                        }

                        // データ番号がユニット内部エラー情報の場合
                        if (eventDeviceDataNo == 0x1000 && dataType != DataType.UShort)
                        {
                            // データ種別がUSHORT型でない場合はエラー
                            return new AppResult(new AppError());
                        }

                        // データ番号が温接点補償導通エラー情報の場合
                        if (eventDeviceDataNo == 0x1001 && dataType != DataType.UShort)
                        {
                            // データ種別がUSHORT型でない場合はエラー
                            return new AppResult(new AppError());
                        }

                        // データ値を読込
                        byte[] dataValueBytes = binaryReader.ReadBytes(eventDeviceDataValueSize);

                        // Numbers 0x1000 and 0x1001 must both be USHORT, which the checks just
                        // above enforce. Both are formatted with a new OptionInfo, so the user's
                        // output formats do not apply to them.
                        string dataValue;
                        switch (eventDeviceDataNo)
                        {
                            case 0x1000:
                                //ユニット内部エラー情報
                                dataValue = GetDataValueText(dataValueBytes, dataType, new OptionInfo(), out err);
                                break;

                            case 0x1001:
                                { // 温接点補償導通エラー情報
                                    // The USHORT check guarantees two value bytes here. Values 0
                                    // to 3 pass, and GetDeviceDataValueOrderText later has labels
                                    // only for the texts "0" to "3".
                                    ushort value = BitConverter.ToUInt16(dataValueBytes, 0);
                                    if (value >= 0x0004)
                                    {
                                        return new AppResult(new AppError());
                                    }
                                    dataValue = GetDataValueText(dataValueBytes, dataType, new OptionInfo(), out err);
                                    break;
                                }
                            // Every other device value uses the caller's formats, exactly like a
                            // data-logging column.
                            default:
                                // 規定以外の場合
                                dataValue = GetDataValueText(dataValueBytes, dataType, optionInfo, out err);
                                break;
                        }
                        // err is set by the GetDataValueText call in whichever branch ran.
                        if (err)
                        {
                            return new AppResult(new AppError());
                        }

                        // デバイス情報を生成
                        EventLoggingDeviceInfo deviceInfo = new EventLoggingDeviceInfo();
                        deviceInfo.DataNumber = eventDeviceDataNo;
                        deviceInfo.Value = dataValue;

                        // データ名リストにデータ番号が存在するかどうかチェック
                        bool containsKey = dataNameList.ContainsKey(eventDeviceDataNo);
                        // The name comes from the data-name table, keyed by position. Without that
                        // table or a matching entry, DataName stays unset.
                        if (containsKey)
                        {
                            // データ名を設定
                            deviceInfo.DataName = dataNameList[eventDeviceDataNo];
                        }

                        // デバイスデータリストにデバイス情報を追加
                        recordInfo.EventDeviceDataList.Add(deviceInfo);
                    }

                    // レコード終端部を読込
                    byte recordTail = binaryReader.ReadByte();
                    if (recordTail != 0xFE)
                    {
                        return new AppResult(new AppError());
                    }

                    // 記録リストに記録情報を追加
                    eventLoggingInfo.RecordDataList.Add(recordInfo);

                    // レコードサイズ合計をインクリメント
                    recordSizeTotal += recordSize;
                }

                // レコード部のサイズが一致しない場合
                if (binaryReader.BaseStream.Length != (long)headerSize + recordSizeTotal)
                {
                    // Here the total is the sum of each record's own size, and headerSize plus
                    // that sum must equal the file length. Records of 30 and 42 bytes after a
                    // 60-byte header need a file of 132 bytes.
                    return new AppResult(new AppError());
                }
            }
            catch (System.IO.EndOfStreamException)
            {
                return new AppResult(new AppError());
            }
            return new AppResult();
        }
        #endregion

        #region CSVファイル保存処理
        /// <summary>
        /// CSVファイルを保存します。
        /// </summary>
        /// <param name="csvFilePath">CSVファイルパス</param>
        /// <param name="binFileInfo">バイナリファイル情報</param>
        /// <param name="optionInfo">オプション情報</param>
        /// <returns>処理結果</returns>
        private static AppResult SaveCsvFile(string csvFilePath, BinFileInfo binFileInfo, OptionInfo optionInfo)
        {
            // The writer is picked by the same FileVersion and FileType that LoadBinFile checked.
            // Any exception while building or writing the rows becomes an error result here.
            try
            {
                if (binFileInfo.FileVersion == 1)
                {
                    if (binFileInfo.FileType == 1)
                    {
                        AppResult result = SaveCsvFileDataVer1(csvFilePath, binFileInfo, optionInfo);
                        return result;
                    }
                    else if (binFileInfo.FileType == 2)
                    {
                        AppResult result = SaveCsvFileEventVer1(csvFilePath, binFileInfo, optionInfo);
                        return result;
                    }
                }
                return new AppResult(new AppError());
            }
            catch (Exception)
            {
                return new AppResult(new AppError());
            }
        }

        /// <summary>
        /// データログファイル(Ver.1)をCSVファイルに保存します。
        /// </summary>
        /// <param name="csvFilePath">CSVファイルパス</param>
        /// <param name="binFileInfo">バイナリファイル情報</param>
        /// <param name="optionInfo">オプション情報</param>
        /// <returns>処理結果</returns>
        private static AppResult SaveCsvFileDataVer1(string csvFilePath, BinFileInfo binFileInfo, OptionInfo optionInfo)
        {
            // Both option strings are comma lists that pair up by position: the n-th date format
            // fills the column headed by the n-th date name. Unequal counts are therefore rejected
            // before anything is built or written.
            string[] dateFormats = Regex.Split(optionInfo.DateFormat, ",");
            string[] dateNames = Regex.Split(optionInfo.DateName, ",");

            string[][] records = new string[0][];


            if (dateNames.Length != dateFormats.Length)
            {
                return new AppResult(new AppError());
            }

            // データログ情報を取得
            DataLoggingInfo dataLoggingInfo = binFileInfo.DataLoggingInfo;

            // オプション情報からトリガの表示名、立ち上がりテキスト、立下りテキストを取得
            string triggerName = optionInfo.TriggerName;
            // The rise and fall texts appear in the type row as TRIGGER[rise;fall], and
            // GetTriggetrText writes the same texts in each record.
            string rise = optionInfo.TriggerRise;
            string fall = optionInfo.TriggerFall;

            // ヘッダー部の行数 = ヘッダー部1行目 + 項目名 (2行)
            int headerLineCount = 3;

            // 書き込むベース記録数 = ヘッダー部の行数 + 記録数
            int writeLineCount = dataLoggingInfo.RecordDataList.Count + headerLineCount;

            // 書き込むベースカラム数
            int writeColCount = GetCsvFileDataVer1ColCount(dataLoggingInfo, dateFormats);

            // 出力内容を格納するための要素を確保する
            records = new string[writeLineCount][];

            // ヘッダー部1行目
            records[0] = new string[5];
            // The first header row always has five cells whatever the data column count is, so
            // rows of the CSV may differ in width.
            records[0][0] = "[LOGGING]";
            records[0][1] = "1";
            records[0][2] = "2";
            records[0][3] = "3";
            records[0][4] = "4";

            // Row 1 holds each column's type and format, and row 2 holds the column names, both in
            // the same order: dates, INDEX, data columns, trigger. writeColCount must count
            // exactly these cells, or the indexing runs past the array or leaves null cells.
            records[1] = new string[writeColCount];
            int colIndex1 = 0;

            // 出力日時有無が有効な場合
            if (dataLoggingInfo.IsOutputDateTimeSecond)
            {
                // 出力日時文字列と書式を置き換え
                string text = string.Format(CultureInfo.InvariantCulture,
                    "DATETIME[{0}]", optionInfo.DateFormat);

                // セル値バックアップ
                string[] work = Regex.Split(text, ",");
                // Splitting the wrapped text yields one cell per date format, with the brackets
                // split across them. For example, "YYYY/MM/DD,hh:mm:ss" gives
                // "DATETIME[YYYY/MM/DD" and "hh:mm:ss]".
                foreach (string item in work)
                {
                    records[1][colIndex1] = item;
                    colIndex1++;
                }
            }

            // 出力INDEX有無が有効な場合
            if (dataLoggingInfo.IsOutputIndex)
            {
                // INDEXを出力
                records[1][colIndex1] = "INDEX";
                colIndex1++;
            }

            // 項目情報リストの個数分繰り返す
            foreach (DataLoggingColInfo colInfo in dataLoggingInfo.ColDataList)
            {
                // 種別と書式を取得
                records[1][colIndex1] = GetDataTypeText(colInfo.DataType, colInfo.DataSize, optionInfo);
                // GetDataTypeText gives cells such as "SHORT[DEC.2]", "BIT[1;0]" or "STRING[32]"
                // from the column's type, size and the options.
                colIndex1++;
            }

            // 出力トリガ有無が有効な場合
            if (dataLoggingInfo.IsOutputTrigger)
            {
                // トリガを出力
                records[1][colIndex1] = string.Format(CultureInfo.InvariantCulture,
                        "TRIGGER[{0};{1}]", rise, fall);
                colIndex1++;
            }

            // ヘッダー部2行目
            records[2] = new string[writeColCount];
            int colIndex2 = 0;

            // 出力日時有無が有効な場合
            if (dataLoggingInfo.IsOutputDateTimeSecond)
            {
                // 日時項目名を出力
                foreach (string dateName in dateNames)
                {
                    // Date names go under the date columns in the same order as the formats, which
                    // the count check above keeps aligned.
                    records[2][colIndex2] = dateName;
                    colIndex2++;
                }
            }

            // 出力INDEX有無が有効な場合
            if (dataLoggingInfo.IsOutputIndex)
            {
                // INDEXを出力
                records[2][colIndex2] = "INDEX";
                colIndex2++;
            }

            // 項目情報リストの個数分繰り返す
            foreach (DataLoggingColInfo colInfo in dataLoggingInfo.ColDataList)
            {
                // 項目名を出力
                records[2][colIndex2] = colInfo.DataName;
                colIndex2++;
            }

            // 出力トリガ有無が有効な場合
            if (dataLoggingInfo.IsOutputTrigger)
            {
                // トリガテキストを出力
                records[2][colIndex2] = triggerName;
                colIndex2++;
            }

            // 記録リストの記録情報の個数分繰り返す
            int index = headerLineCount;
            // Record rows start at index 3, after the three header rows.
            foreach (DataLoggingRecordInfo recordInfo in dataLoggingInfo.RecordDataList)
            {
                records[index] = new string[writeColCount];
                int colIndex = 0;

                // 出力日時(秒)有無が有効な場合
                if (dataLoggingInfo.IsOutputDateTimeSecond)
                {
                    // 出力日時書式数分繰り返す
                    foreach (string dateFormat in dateFormats)
                    {
                        // 日時情報を設定
                        string dateTimeText = GetUnitDateTimeText(dateFormat,
                            recordInfo.DateTimeSecond, recordInfo.DateTimeNanoSecond,
                            dataLoggingInfo.IsOutputDateTimeNanoSecond);
                        // Every date format renders the same record time. Nanoseconds are added
                        // only when the file's nanosecond flag is set, and date cells appear only
                        // when the seconds flag is set.
                        records[index][colIndex] = dateTimeText;
                        colIndex++;
                    }
                }

                // 出力INDEX有無が有効な場合
                if (dataLoggingInfo.IsOutputIndex)
                {
                    // INDEXを設定
                    records[index][colIndex] = recordInfo.Index.ToString(CultureInfo.InvariantCulture);
                    // The index is written as a plain invariant integer and is not affected by the
                    // numeric format options.
                    colIndex++;
                }

                // 記録情報の項目情報リストの個数分繰り返す
                foreach (string dataValueText in recordInfo.DataList)
                {
                    // 値を設定
                    records[index][colIndex] = dataValueText;
                    // DataList already holds formatted texts in column order, one for each column
                    // read.
                    colIndex++;
                }

                // 出力トリガ有無が有効な場合
                if (dataLoggingInfo.IsOutputTrigger)
                {
                    // 値を設定
                    records[index][colIndex] = GetTriggetrText(recordInfo.TriggerType, optionInfo);
                    colIndex++;
                }
                index++;
            }

            // Writing starts only after every row is built, so a failure while building leaves any
            // existing CSV untouched. The file is overwritten in code page 932, and each row goes
            // through AppUtil.ConvertCsvDataToText.
            try
            {
                // ファイルストリームをオープン
                using (StreamWriter sw =
                    new StreamWriter(csvFilePath, false, System.Text.Encoding.GetEncoding(CodePage)))
                {
                    // 1行ずつ書き込む
                    foreach (string[] dataValue in records)
                    {
                        // CSVテキスト形式で変換
                        string csvRecordText = AppUtil.ConvertCsvDataToText(dataValue);

                        // レコードをファイルへ書き出す
                        sw.Write(csvRecordText);
                    }
                }
            }
            catch (Exception)
            {
                // Failures to create or write the target file become an error result.
                return new AppResult(new AppError());
            }

            return new AppResult();
        }

        /// <summary>
        /// データログファイル(Ver.1)をCSVファイルに保存する列数を取得します。
        /// </summary>
        /// <param name="dataLoggingInfo">データログ情報</param>
        /// <param name="dateFormats">日時書式文字列</param>
        /// <returns>列数</returns>
        private static int GetCsvFileDataVer1ColCount(DataLoggingInfo dataLoggingInfo, string[] dateFormats)
        {
            // カウンタ
            int count = 0;

            // 出力日時(秒)有無が有効な場合
            if (dataLoggingInfo.IsOutputDateTimeSecond)
            {
                // 列数に出力する日時数を加算
                count += dateFormats.Length;
            }

            // 出力INDEX有無が有効な場合
            if (dataLoggingInfo.IsOutputIndex)
            {
                // 列数に1を加算
                count += 1;
            }

            // 項目リストの個数を書き込む
            count += dataLoggingInfo.ColDataList.Count;

            // 出力トリガ有無が有効な場合
            if (dataLoggingInfo.IsOutputTrigger)
            {
                // 列数に1を加算
                count += 1;
            }

            // Example: seconds on with two date formats, index on, three columns and trigger on
            // give 2 + 1 + 3 + 1 = 7 columns. The nanosecond flag adds no column because it only
            // refines the date cells.
            return count;
        }

        /// <summary>
        /// イベント解析ファイル(Ver.1)をCSVファイルに保存します。
        /// </summary>
        /// <param name="csvFilePath">CSVファイルパス</param>
        /// <param name="binFileInfo">バイナリファイル情報</param>
        /// <param name="optionInfo">オプション情報</param>
        /// <returns>処理結果</returns>
        private static AppResult SaveCsvFileEventVer1(string csvFilePath, BinFileInfo binFileInfo, OptionInfo optionInfo)
        {
            // The event CSV always has the date columns, because every event record carries
            // seconds. They are followed by five fixed columns.
            string[] dateFormats = Regex.Split(optionInfo.DateFormat, ",");
            string[] dateNames = Regex.Split(optionInfo.DateName, ",");
            string[][] records = new string[0][];


            if (dateNames.Length != dateFormats.Length)
            {
                return new AppResult(new AppError());
            }
            // イベント解析情報を取得
            EventLoggingInfo eventLoggingInfo = binFileInfo.EventLoggingInfo;

            // ヘッダー部の行数 = ヘッダー部1行目 + 項目名 (2行)
            int headerLineCount = 3;

            // 書き込むベース記録数 = ヘッダー部の行数 + 記録数
            int writeLineCount = eventLoggingInfo.RecordDataList.Count + headerLineCount;

            // 書き込むベースカラム数 =  日時項目名数 + 固定項目名数
            int writeColCount = 5 + dateFormats.Length;

            // 出力内容を格納するための要素を確保する
            records = new string[writeLineCount][];

            // ヘッダー部1行目
            records[0] = new string[5];
            // As in the data-logging CSV, the first row has five cells regardless of the column
            // count.
            records[0][0] = "[EVENT]";
            records[0][1] = "1";
            records[0][2] = "2";
            records[0][3] = "3";
            records[0][4] = "4";

            records[1] = new string[writeColCount];
            int colIndex1 = 0;

            // 出力日時文字列と書式を置き換え
            string text = string.Format(CultureInfo.InvariantCulture,
                "DATETIME[{0}]", optionInfo.DateFormat);

            // セル値バックアップ
            string[] work = Regex.Split(text, ",");
            foreach (string item in work)
            {
                records[1][colIndex1] = item;
                colIndex1++;
            }

            // The five fixed type cells pair with the NUMBER, EVENT, STATUS, COMMENT and VALUES
            // names of row 2, in the same order.
            records[1][colIndex1] = "SHORT[DEC.0]";
            colIndex1++;

            records[1][colIndex1] = "STRING[32]";
            colIndex1++;

            records[1][colIndex1] = "SHORT[DEC.0]";
            colIndex1++;

            records[1][colIndex1] = "STRING[32]";
            colIndex1++;

            records[1][colIndex1] = "STRING[16664]";
            colIndex1++;

            // ヘッダー部2行目
            records[2] = new string[writeColCount];
            int colIndex2 = 0;

            // 日時項目名帯出力
            foreach (string dateName in dateNames)
            {
                records[2][colIndex2] = dateName;
                colIndex2++;
            }

            // イベント解析ファイル固定項目名を出力
            records[2][colIndex2] = "NUMBER";
            colIndex2++;

            records[2][colIndex2] = "EVENT";
            colIndex2++;

            records[2][colIndex2] = "STATUS";
            colIndex2++;

            records[2][colIndex2] = "COMMENT";
            colIndex2++;

            records[2][colIndex2] = "VALUES";
            colIndex2++;

            // 記録リストの記録情報の個数分繰り返す
            int index = headerLineCount;
            foreach (EventLoggingRecordInfo recordInfo in eventLoggingInfo.RecordDataList)
            {
                records[index] = new string[writeColCount];
                int colIndex = 0;

                // 出力日時書式数分繰り返す
                foreach (string dateFormat in dateFormats)
                {
                    // 日時情報を設定
                    string dateTimeText = GetUnitDateTimeText(dateFormat,
                            recordInfo.DateTimeSecond, recordInfo.DateTimeNanoSecond,
                            eventLoggingInfo.IsOutputDateTimeNanoSecond);
                    // The date cells use the record's seconds and, if the file stores them, its
                    // nanoseconds.
                    records[index][colIndex] = dateTimeText;
                    colIndex++;
                }

                // Event number and status are written as plain invariant integers.
                records[index][colIndex] = recordInfo.EventNo.ToString(CultureInfo.InvariantCulture);
                colIndex++;

                // EventName and Comment may be unset when the file carries no name and no table
                // entry, or no comments.
                records[index][colIndex] = recordInfo.EventName;
                colIndex++;

                records[index][colIndex] = recordInfo.EventStatus.ToString(CultureInfo.InvariantCulture);
                colIndex++;

                records[index][colIndex] = recordInfo.Comment;
                colIndex++;

                // The VALUES cell joins all device data of the record with ";". It is filled only
                // when the file has a data-name table; otherwise the cell stays empty even though
                // device data was read.
                StringBuilder valueSB = new StringBuilder();
                // 出力デバイスデータ名リスト有無が有効な場合
                if (binFileInfo.EventLoggingInfo.IsOutputDataNameList)
                {
                    // デバイスデータリストの個数分繰り返す
                    foreach (EventLoggingDeviceInfo deviceData in recordInfo.EventDeviceDataList)
                    {
                        // 文字列が空かどうかチェック
                        bool isEmpty = string.IsNullOrEmpty(valueSB.ToString());
                        // A ";" is added only when text has already been built, so an empty first
                        // piece is not followed by a separator.
                        if (!isEmpty)
                        {
                            // 文字列が空でない場合はセパレータ追加
                            valueSB.Append(";");
                        }

                        string str;
                        switch (deviceData.DataNumber)
                        {
                            // 0x1000 is shown as Count=value, for example Count=3.
                            case 0x1000:
                                // ユニット内部エラー情報
                                str = string.Format(CultureInfo.InvariantCulture, "{0}={1}", 
                                "Count", deviceData.Value);
                                break;
                            // 0x1001 is shown as its label, for example Phase=2. A value with no
                            // label gives an empty piece.
                            case 0x1001:
                                // 温接点補償導通エラー情報
                                str = GetDeviceDataValueOrderText(deviceData.Value);
                                break;
                            // Other numbers are shown as DataName=Value, so a record might read
                            // "Count=3;Phase=2;A=1.50". An unset DataName leaves just "=" before
                            // the value.
                            default:
                                // 規定以外のデバイスデータ番号
                                str = string.Format(CultureInfo.InvariantCulture, 
                                "{0}={1}", deviceData.DataName, deviceData.Value);
                                break;
                        }
                        // 文字列に値を追加
                        valueSB.Append(str);
                    }
                }
                // 値を設定
                records[index][colIndex] = valueSB.ToString();
                colIndex++;

                index++;
            }

            // As in the data-logging writer, the file is opened only after all rows are built.
            try
            {
                // ファイルストリームをオープン
                using (StreamWriter sw =
                    new StreamWriter(csvFilePath, false, System.Text.Encoding.GetEncoding(CodePage)))
                {
                    // 1行ずつ書き込む
                    foreach (string[] dataValue in records)
                    {
                        // CSVテキスト形式で変換
                        string csvRecordText = AppUtil.ConvertCsvDataToText(dataValue);

                        // レコードをファイルへ書き出す
                        sw.Write(csvRecordText);
                    }
                }
            }
            catch (Exception)
            {
                return new AppResult(new AppError());
            }

            return new AppResult();
        }
        #region データ出力変換
        /// <summary>
        /// デバイスデータの値文字列を取得します。
        /// </summary>
        /// <param name="dataValue">値文字列</param>
        /// <returns>規定メッセージ</returns>
        private static string GetDeviceDataValueOrderText(string dataValue)
        {
            // ディクショナリを生成
            SortedList<string, string> dic = new SortedList<string, string>();
            // The keys are strings, so the 0x1001 value must already be formatted as the text "0"
            // to "3" for a label to be found.
            dic.Add("0", "Complete");
            dic.Add("1", "Phase=1");
            dic.Add("2", "Phase=2");
            dic.Add("3", "Phase=3");

            // 値
            string value = string.Empty;

            // ディクショナリに値文字列があるかどうかチェック
            bool isContainsKey = dic.ContainsKey(dataValue);
            if (isContainsKey)
            {
                // 定数を取得
                value = dic[dataValue];
            }
            // Any other text gives an empty string.
            return value;
        }

        /// <summary>
        /// データ種別の文字列を取得します。
        /// </summary>
        /// <param name="dataType">データ種別</param>
        /// <param name="size">サイズ</param>
        /// <param name="optionInfo">オプション情報</param>
        /// <returns>データ種別文字列</returns>
        private static string GetDataTypeText(DataType dataType, ushort size, OptionInfo optionInfo)
        {
            // The type-row cell of a data column is built as NAME[format], and the format part
            // depends on the type family.
            string dataTypeText = string.Empty;

            switch (dataType)
            {
                // BIT shows the texts written for 1 and 0: "BIT[1;0]" by default, otherwise, for
                // example, "BIT[ON;OFF]" from the options.
                case DataType.Bit:
                    {
                        // BIT型

                        // ON/OFF文字列を取得
                        string outOnText;
                        string outOffText;

                        // オプション情報の出力形式情報のビット型出力形式情報.ビット型出力形式タイプが既定の場合
                        if (optionInfo.OutputFormatBitInfo.OutputFormatBitType ==
                            OutputFormatBitType.Default)
                        {
                            // 既定の1/0を取得
                            outOnText = "1";
                            outOffText = "0";
                        }
                        else
                        {
                            // オプション情報からON/OFF文字列を取得
                            outOnText = optionInfo.OutputFormatBitInfo.BitOnText;
                            outOffText = optionInfo.OutputFormatBitInfo.BitOffText;
                        }

                        // 種別と書式テキスト作成
                        dataTypeText = string.Format(CultureInfo.InvariantCulture,
                            "{0}[{1};{2}]", GetDataTypeText(dataType), outOnText, outOffText);
                        break;
                    }

                // The numeric types look up their own format entry in OutputFormatNumberInfoMap by
                // data type. For example, Long with decimal output and 3 digits gives
                // "LONG[DEC.3]".
                case DataType.Short:
                case DataType.Long:
                case DataType.UShort:
                case DataType.ULong:
                case DataType.Float:
                case DataType.Double:
                case DataType.Bcd16:
                case DataType.Bcd32:
                    {
                        // 数値型

                        // オプション情報の出力形式情報を取得
                        OutputFormatNumberInfo outputFormatNumberInfo = optionInfo.OutputFormatNumberInfoMap[dataType];

                        // 種別と書式テキスト作成
                        dataTypeText = string.Format(CultureInfo.InvariantCulture,
                            "{0}[{1}]",
                            GetDataTypeText(dataType), GetOutputFormatNumberText(outputFormatNumberInfo));
                        break;
                    }

                // STRING and RAW show the byte size instead of a format, for example "RAW[16]".
                case DataType.String:
                case DataType.Raw:
                    {
                        // 文字列型、バイナリ型

                        // 種別と書式テキスト作成
                        dataTypeText = string.Format(CultureInfo.InvariantCulture,
                            "{0}[{1}]", GetDataTypeText(dataType), size);
                        break;
                    }
                // None gives an empty cell. GetDataType returns None only together with an error,
                // so file columns do not reach this case.
                case DataType.None:
                    {
                        // 未定義型
                        break;
                    }
            }

            return dataTypeText;
        }

        /// <summary>
        /// オプション情報から数値型の出力書式文字列を取得します。
        /// </summary>
        /// <param name="outputFormatNumberInfo">オプション情報</param>
        /// <returns>数値型の出力書式文字列</returns> 
        private static string GetOutputFormatNumberText(OutputFormatNumberInfo outputFormatNumberInfo)
        {
            // 出力書式文字列
            string numberText = string.Empty;

            // 指定桁数
            int digit = 0;

            // 数値型出力書式種別がDECか判定 or 数値型出力書式種別がEXPか判定
            switch (outputFormatNumberInfo.OutputFormatNumberType)
            {
                // The digit count is shown only for decimal and exponential output. Hexadecimal
                // gives "HEX.0", and None gives ".0" because GetOutputFormatNumberTypeText has no
                // text for it.
                case OutputFormatNumberType.Decimal:
                case OutputFormatNumberType.Exponential:
                    {
                        digit = outputFormatNumberInfo.NumberDigit;
                        break;
                    }
                case OutputFormatNumberType.None:
                    {
                        break;
                    }
                case OutputFormatNumberType.Hexadecimal:
                    {
                        break;
                    }
            }

            // 数値型出力書式種別の文字列を取得
            // 出力書式文字列を作成
            numberText = string.Format(CultureInfo.InvariantCulture, "{0}.{1}",
                GetOutputFormatNumberTypeText(outputFormatNumberInfo.OutputFormatNumberType),
                digit);

            return numberText;
        }

        /// <summary>
        /// データ種別の文字列を取得します。
        /// </summary>
        /// <param name="dataType">データ種別</param>
        /// <returns>データ種別文字列</returns>
        private static string GetDataTypeText(DataType dataType)
        {
            // ディクショナリを生成
            SortedList<DataType, string> dic = new SortedList<DataType, string>();
            // Maps each DataType to its type-row name. None has no entry and yields an empty
            // string.
            dic.Add(DataType.Bit, DataTypeBitText);
            dic.Add(DataType.Short, DataTypeShortText);
            dic.Add(DataType.Long, DataTypeLongText);
            dic.Add(DataType.UShort, DataTypeUShortText);
            dic.Add(DataType.ULong, DataTypeULongText);
            dic.Add(DataType.Float, DataTypeFloatText);
            dic.Add(DataType.Double, DataTypeDoubleText);
            dic.Add(DataType.Bcd16, DataTypeBcd16Text);
            dic.Add(DataType.Bcd32, DataTypeBcd32Text);
            dic.Add(DataType.String, DataTypeStringText);
            dic.Add(DataType.Raw, DataTypeRawText);

            // 値
            string value = string.Empty;

            // ディクショナリにデータ種別があるかどうかチェック
            bool isContainsKey = dic.ContainsKey(dataType);
            if (isContainsKey)
            {
                // 定数を取得
                value = dic[dataType];
            }
            return value;
        }

        /// <summary>
        /// 数値形式文字列を取得します。
        /// </summary>
        /// <param name="value">数値形式</param>
        /// <returns>数値型文字列</returns>
        private static string GetOutputFormatNumberTypeText(OutputFormatNumberType value)
        {
            // ディクショナリを生成
            SortedList<OutputFormatNumberType, string> dic = new SortedList<OutputFormatNumberType, string>();
            // These three-letter codes appear inside the type row, as in "FLOAT[EXP.4]".
            dic.Add(OutputFormatNumberType.Decimal, "DEC");
            dic.Add(OutputFormatNumberType.Exponential, "EXP");
            dic.Add(OutputFormatNumberType.Hexadecimal, "HEX");

            // 値
            string formatText = string.Empty;

            // ディクショナリの数値型出力書式種別があるかどうかチェック
            bool isContainsKey = dic.ContainsKey(value);
            if (isContainsKey)
            {
                // 定数を取得
                formatText = dic[value];
            }

            return formatText;
        }

        /// <summary>
        /// トリガタイプのデータが文字列に変換する
        /// </summary>
        /// <param name="value">オプション情報から値</param>
        /// <param name="optionInfo">オプション情報</param>
        /// <returns>データ種別文字列</returns>
        private static string GetTriggetrText(TriggerType value, OptionInfo optionInfo)
        {
            // None gives an empty cell, On the rise text and Off the fall text: the same texts
            // shown in the TRIGGER header.
            SortedDictionary<TriggerType, string> dic = new SortedDictionary<TriggerType, string>();
            dic.Add(TriggerType.None, string.Empty);
            dic.Add(TriggerType.On, optionInfo.TriggerRise);
            dic.Add(TriggerType.Off, optionInfo.TriggerFall);
            string triggerTypeText = string.Empty;
            bool isContainsKey = dic.ContainsKey(value);
            if (isContainsKey)
            {
                triggerTypeText = dic[value];
            }
            return triggerTypeText;
        }
        /// <summary>
        /// データ種別を取得します。
        /// </summary>
        /// <param name="value">データ種別値</param>
        /// <param name="size">サイズ</param>
        /// <param name="isError">エラーかどうか</param>
        /// <returns>データ種別</returns>
        private static DataType GetDataType(ushort value, ushort size, out bool isError)
        {
            // A file type code and a byte size resolve into a DataType: the code picks a family
            // and the size picks its width. For example, code 3 with size 8 becomes Double.
            isError = false;

            // ディクショナリを生成
            SortedDictionary<UInt16, DataType> tmp = new SortedDictionary<UInt16, DataType>();
            // Codes 0 to 6 are the only ones known. Codes 1, 2, 3 and 4 each cover two widths,
            // resolved below.
            tmp.Add(0, DataType.Bit);
            tmp.Add(1, DataType.Short);
            tmp.Add(2, DataType.UShort);
            tmp.Add(3, DataType.Float);
            tmp.Add(4, DataType.Bcd16);
            tmp.Add(5, DataType.String);
            tmp.Add(6, DataType.Raw);

            // 値
            DataType type = DataType.None;

            // 引数とサイズに応じてデータ種別を取得
            bool isContainsKey = tmp.ContainsKey(value);
            // A code outside 0 to 6 leaves type as None and fails at once. Known codes still fail
            // below when the size does not fit, for example BIT with size 2, SHORT with size 3, or
            // STRING with size 0 or 8193.
            if (isContainsKey)
            {
                type = tmp[value];
            }

            // データ種別が未定義の場合
            if (type == DataType.None)
            {
                // エラー事由を設定
                isError = true;
                // デフォルトを返却
                return DataType.None;
            }

            // データ種別がBit && サイズが1の場合
            if (type == DataType.Bit && size == 1)
            {
                // データ種別をBitにする
                type = DataType.Bit;
            }
            // データ種別がShort && サイズが2の場合
            else if (type == DataType.Short && size == 2)
            {
                // データ種別をShortにする
                type = DataType.Short;
            }
            // データ種別がShort && サイズが4の場合
            else if (type == DataType.Short && size == 4)
            {
                // データ種別をLongにする
                type = DataType.Long;
            }
            // データ種別がUShort && サイズが2の場合
            else if (type == DataType.UShort && size == 2)
            {
                // データ種別をUShortにする
                type = DataType.UShort;
            }
            // データ種別がUShort && サイズが4の場合
            else if (type == DataType.UShort && size == 4)
            {
                // データ種別をULongにする
                type = DataType.ULong;
            }
            // データ種別がFloat && サイズが4の場合
            else if (type == DataType.Float && size == 4)
            {
                // データ種別をFloatにする
                type = DataType.Float;
            }
            // データ種別がFloat && サイズが8の場合
            else if (type == DataType.Float && size == 8)
            {
                // データ種別をDoubleにする
                type = DataType.Double;
            }
            // データ種別がBcd16 && サイズが2の場合
            else if (type == DataType.Bcd16 && size == 2)
            {
                // データ種別をBcd16にする
                type = DataType.Bcd16;
            }
            // データ種別がBcd16 && サイズが4の場合
            else if (type == DataType.Bcd16 && size == 4)
            {
                // データ種別をBcd32にする
                type = DataType.Bcd32;
            }
            // データ種別がString && サイズが1～8192の場合
            else if (type == DataType.String && (1 <= size && size <= 8192))
            {
                // データ種別をStringにする
                type = DataType.String;
            }
            // データ種別がRaw && サイズが1～8192の場合
            else if (type == DataType.Raw && (1 <= size && size <= 8192))
            {
                // データ種別をRawにする
                type = DataType.Raw;
            }
            else
            {
                // エラー事由を設定
                isError = true;
                // デフォルトを返却
                return DataType.None;
            }
            return type;
        }

        /// <summary>
        /// トリガ種別を取得します。
        /// </summary>
        /// <param name="value">トリガ値</param>
        /// <param name="isError">エラーかどうか</param>
        /// <returns>トリガ種別</returns>
        private static TriggerType GetTriggerType(ushort value, out bool isError)
        {
            // Codes 0, 1 and 2 are the only valid trigger values. The caller must check isError,
            // because a failure also returns None.
            isError = false;
            // ディクショナリを生成
            SortedDictionary<UInt16, TriggerType> tmp = new SortedDictionary<UInt16, TriggerType>();
            tmp.Add(0, TriggerType.None);
            tmp.Add(1, TriggerType.On);
            tmp.Add(2, TriggerType.Off);

            // 値
            TriggerType type = TriggerType.None;

            // 引数に応じてトリガ種別を取得
            bool isContainsKey = tmp.ContainsKey(value);
            if (isContainsKey)
            {
                type = tmp[value];
            }
            else
            {
                // エラー事由を設定
                isError = true;

                // デフォルトを返却
                return TriggerType.None;
            }

            // 値を返却
            return type;
        }

        /// <summary>
        /// データ値の出力テキストを取得します。
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="dataType">データ種別値</param>
        /// <param name="optionInfo">オプション情報</param>
        /// <param name="isError">エラーかどうか</param>
        /// <returns>出力テキスト</returns> 
        private static string GetDataValueText(
            byte[] bytes, DataType dataType, OptionInfo optionInfo, out bool isError)
        {
            // Turns one field's bytes into its CSV text. The array must be at least as long as the
            // type needs, which the size rules in GetDataType ensure for data read from a file.
            isError = false;
            string dataValue = string.Empty;
            byte dataByteValue;
            Int16 dataBitValue;
            Int32 dataIntValue;
            UInt16 dataUShortValue;
            UInt32 dataUIntValue;
            double dataFloatValue;
            double dataDoubleValue;
            UInt32 dataBcd16Value;
            UInt32 dataBcd32Value;

            // 出力テキスト                       
            switch (dataType)
            {
                // BIT uses only the first byte, which must be 0 or 1.
                case DataType.Bit:
                    // BIT型
                    dataByteValue = bytes[0];
                    dataValue = GetDataBitValueText(dataByteValue, optionInfo.OutputFormatBitInfo, out isError);
                    if (isError)
                    {
                        return string.Empty;
                    }
                    break;
                // Integer values reach GetDataNumberValueText boxed as their own types, so decimal
                // output for them takes the plain F-format path. For example, SHORT 1234 with 2
                // digits gives "1234.00".
                case DataType.Short:
                    // SHORT型
                    dataBitValue = BitConverter.ToInt16(bytes, 0);
                    dataValue = GetDataNumberValueText(dataBitValue, optionInfo.OutputFormatNumberInfoMap[dataType]);
                    break;
                case DataType.Long:
                    // LONG型
                    dataIntValue = BitConverter.ToInt32(bytes, 0);
                    dataValue = GetDataNumberValueText(dataIntValue, optionInfo.OutputFormatNumberInfoMap[dataType]);
                    break;
                case DataType.UShort:
                    // USHORT型
                    dataUShortValue = BitConverter.ToUInt16(bytes, 0);
                    dataValue = GetDataNumberValueText(dataUShortValue, optionInfo.OutputFormatNumberInfoMap[dataType]);
                    break;
                case DataType.ULong:
                    // ULONG型
                    dataUIntValue = BitConverter.ToUInt32(bytes, 0);
                    dataValue = GetDataNumberValueText(dataUIntValue, optionInfo.OutputFormatNumberInfoMap[dataType]);
                    break;
                // FLOAT is widened to double before formatting, so FLOAT and DOUBLE values both
                // take the decimal-rounding path in GetUnitDecimalText.
                case DataType.Float:
                    // FLOAT型
                    dataFloatValue = BitConverter.ToSingle(bytes, 0);
                    dataValue = GetDataNumberValueText(dataFloatValue, optionInfo.OutputFormatNumberInfoMap[dataType]);
                    break;
                case DataType.Double:
                    // DOUBLE型
                    dataDoubleValue = BitConverter.ToDouble(bytes, 0);
                    dataValue = GetDataNumberValueText(dataDoubleValue, optionInfo.OutputFormatNumberInfoMap[dataType]);
                    break;
                // BCD16 reads four digits from two bytes. A nibble above 9 gives the text NaN
                // rather than a failure, so the record is still accepted.
                case DataType.Bcd16:
                    // BCD16型

                    AppResult result = GetBcdValue(bytes, 0, 4, out dataBcd16Value);
                    if (result.IsError)
                    {
                        dataValue = NaNText;
                    }
                    else
                    {
                        // The cast to UInt16 loses nothing, because four BCD digits reach at most
                        // 9999.
                        dataValue = GetDataNumberValueText(
                            (UInt16)dataBcd16Value, optionInfo.OutputFormatNumberInfoMap[dataType]);
                    }
                    break;
                // BCD32 reads eight digits from four bytes, at most 99999999, which fits in
                // UInt32.
                case DataType.Bcd32:
                    // BCD32型

                    AppResult bcd32Result = GetBcdValue(bytes, 0, 8, out dataBcd32Value);
                    if (bcd32Result.IsError)
                    {
                        dataValue = NaNText;
                    }
                    else
                    {
                        dataValue = GetDataNumberValueText(
                            dataBcd32Value, optionInfo.OutputFormatNumberInfoMap[dataType]);
                    }
                    break;
                // GetDataTypeStringValue builds the STRING text, and then the raw bytes are
                // checked so that a NUL before the trailing padding fails the record.
                case DataType.String:
                    // STRING型
                    dataValue = GetDataTypeStringValue(bytes, CodePage);
                    AppResult tailResult = CheckOnlineStringNullChar(bytes, CodePage);
                    if (tailResult.IsError)
                    {
                        isError = true;
                        return string.Empty;
                    }
                    break;
                // Each RAW byte becomes two uppercase hex digits, so bytes 0x0A and 0xFF give
                // "0AFF" whatever the numeric options are.
                case DataType.Raw:
                    // RAW型
                    {
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < bytes.Length; i++)
                        {
                            sb.Append(string.Format(CultureInfo.InvariantCulture, "{0:X2}", bytes[i]));
                        }
                        dataValue = sb.ToString();
                        break;
                    }
                // None yields an empty string without an error.
                case DataType.None:
                    // 未定義型
                    break;
            }
            return dataValue;
        }

        /// <summary>
        /// BCD値を取得します。
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="offset">オフセット</param>
        /// <param name="count">カウント</param>
        /// <param name="value">数値</param>
        /// <returns>処理結果</returns>
        private static AppResult GetBcdValue(byte[] bytes, int offset, int count, out UInt32 value)
        {
            // Reads count digits starting at offset, taking the low nibble of each byte first,
            // with the least significant digit first. Example: bytes 0x34, 0x12 with count 4 give
            // 4 + 30 + 200 + 1000 = 1234.
            value = 0;
            int ratio = 1;
            for (int i = 0; i < count; i++)
            {
                // b alternates between 0 and 4, selecting the low and then the high nibble of byte
                // offset + i / 2.
                int b = i % 2 * 4;
                int bcd = (((bytes[offset + i / 2]) & (0x0f << b)) >> b);
                // A nibble of 0xA to 0xF is not a decimal digit and fails the whole value. value
                // may then hold a partial sum, which the callers ignore because they write NaN
                // instead.
                if (bcd < 0 || bcd > 9)
                {
                    return new AppResult(new AppError());
                }
                value += (uint)(ratio * bcd);
                // ratio grows tenfold per digit. With count at most 8 it ends at 100,000,000,
                // within the range of int.
                ratio *= 10;
            }
            return new AppResult();
        }

        /// <summary>
        /// データ種別BITの出力テキストを取得します。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="outputFormatBitInfo">オプション情報</param>
        /// <param name="isError">エラーかどうか</param>
        /// <returns>BITの出力テキスト</returns>        
        private static string GetDataBitValueText(
            byte value, OutputFormatBitInfo outputFormatBitInfo, out bool isError)
        {
            // The option texts are used only when the type is not Default. In the Default case "1"
            // and "0" are written.
            isError = false;
            string rvalue = string.Empty;
            // ON/OFF文字列を取得
            string outOnText = outputFormatBitInfo.BitOnText;
            string outOffText = outputFormatBitInfo.BitOffText;

            // オプション情報の出力形式情報のビット型出力形式情報.ビット型出力形式タイプが既定の場合                        
            if (outputFormatBitInfo.OutputFormatBitType == OutputFormatBitType.Default)
            {
                // 既定の1/0を取得
                outOnText = "1";
                outOffText = "0";
            }
            // 引数の値に確認
            if (value == 1)
            {
                // 値がONの場合
                rvalue = outOnText;
            }
            else if (value == 0)
            {
                // 値がOFFの場合
                rvalue = outOffText;
            }
            else
            {
                // それ以外
                isError = true;
                // Any byte other than 0 or 1, such as 2, fails the record.
                return string.Empty;
            }
            return rvalue;
        }

        /// <summary>
        /// 数値型の出力テキストを取得します。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="outputFormatNumberInfo">出力内容情報</param>
        /// <returns>数値型の出力テキスト</returns>
        private static string GetDataNumberValueText(object value,
            OutputFormatNumberInfo outputFormatNumberInfo)
        {
            // 返却値
            string stringValue = string.Empty;

            // Formats a boxed number in one of three styles. Any other style returns an empty
            // string.
            if (outputFormatNumberInfo.OutputFormatNumberType == OutputFormatNumberType.Decimal)
            {
                // オプション情報の数値型出力書式種別が10進数の場合
                // 値を10進数にして、小数点以下を丸める

                double logicValue;

                // Int32の範囲外の値は指数表記で出力する
                if (double.TryParse(value.ToString(), out logicValue))
                {
                    // Decimal values outside the Int32 range are printed in exponential form with
                    // nine decimals; for example, ULONG 3000000000 ends up as "3.000000000E+09"
                    // after GetUnitExponentialText. The text is produced and parsed in the same
                    // current culture.
                    if (logicValue > (double)System.Int32.MaxValue ||
                        logicValue < (double)System.Int32.MinValue)
                    {
                        stringValue = string.Format(CultureInfo.InvariantCulture,
                                        "{0:E9}", value);
                        stringValue = GetUnitExponentialText(stringValue);
                        return stringValue;
                    }
                }

                bool isError;
                // Only boxed doubles pass GetUnitDecimalText. Integers, and values that decimal
                // cannot hold, fall back to the F format with the same digit count, which also
                // renders NaN as "NaN".
                stringValue = GetUnitDecimalText(value, outputFormatNumberInfo.NumberDigit, out isError);
                if (isError)
                {
                    // エラーの場合は従来のフォーマット処理を呼び出す
                    string work = string.Format(CultureInfo.InvariantCulture, "{{0:F{0}}}", 
                    outputFormatNumberInfo.NumberDigit);
                    stringValue = string.Format(CultureInfo.InvariantCulture, work, value);
                }
            }
            else if (outputFormatNumberInfo.OutputFormatNumberType == OutputFormatNumberType.Exponential)
            {
                // オプション情報の数値型出力形式タイプが指数表記の場合
                // 値を指数表記にして、小数点以下を丸める
                string work = string.Format(CultureInfo.InvariantCulture, 
                    "{{0:E{0}}}", outputFormatNumberInfo.NumberDigit);
                // The E format gives a three-digit exponent; for example, 12345 with 2 digits
                // gives "1.23E+004", which GetUnitExponentialText shortens to "1.23E+04".
                stringValue = string.Format(CultureInfo.InvariantCulture, work, value);

                // 指数表記の値をユニットで使用する形式に変換する
                stringValue = GetUnitExponentialText(stringValue);
            }
            else if (outputFormatNumberInfo.OutputFormatNumberType == OutputFormatNumberType.Hexadecimal)
            {
                // オプション情報の数値型出力形式タイプが16進数の場合
                stringValue = string.Format(
                    CultureInfo.InvariantCulture, "{0:X}", value); // 値を16進数で表示
            }
            // For hexadecimal output, X prints the value in its own width, so a SHORT of -1 gives
            // "FFFF". CheckOutputFormatNumberInfo allows this style only for the types
            // AppUtil.IsHexadecimalRadioButtonEnabled accepts.
            return stringValue;
        }

        /// <summary>
        /// 10進数のユニット形式の出力値を取得します。
        /// </summary>
        /// <param name="value">BINファイルの値</param>
        /// <param name="numberDigit">小数点以下の表示数</param>
        /// <returns>10進数ユニット形式値</returns>
        private static string GetUnitDecimalText(object value, int numberDigit, out bool isError)
        {
            // Rounds through decimal. The double is first written with G17, enough digits to
            // recover it exactly, then parsed as decimal and formatted with F and the digit count.
            string rvalue = string.Empty;
            isError = false;
            // 値が小数でない場合
            if (value is double == false)
            {
                // 小数でない場合はエラー
                isError = true;
                return string.Empty;
            }

            // ファイルの小数値から10進数で扱える小数値へ変換
            // 変換する理由は、double値をdecimal値で丸めの処理を行うとおかしくなる問題があるため
            // 例） 9376561.674896342  → 9376561.6748963
            rvalue = string.Format(CultureInfo.InvariantCulture, "{0:G17}", value);

            // Double型で受け取った文字列の範囲内でroundができるか判定
            decimal inputValue;
            // NumberStyles.Number accepts no exponent. G17 texts in exponent form for very small
            // or very large values, along with NaN and infinities, therefore fail here and take
            // the caller's F-format fallback.
            if (decimal.TryParse(rvalue, NumberStyles.Number, CultureInfo.InvariantCulture, out inputValue) == false)
            {
                // 範囲外の値の場合はエラー
                isError = true;
                return string.Empty;
            }

            // 値を指定された小数点以下の表示数で丸めて、文字列にして返す
            // 1.0999999999999996でメモリに入っているのをdecimal値で桁落ちをさせて数値の丸めを行う。
            // 例　9376561.674896342  → 9376561.67490、 9376561.6748963 → 9376561.67490
            // 例　1.1  → 1.10、 1.0999999999999996 → 1.10     
            string fstring = string.Format(CultureInfo.InvariantCulture, "{{0:F{0}}}", numberDigit);
            // Example: 0.1 is held as 0.10000000000000001, G17 keeps those digits, and F3 on the
            // decimal gives "0.100".
            rvalue = string.Format(CultureInfo.InvariantCulture, fstring, inputValue);

            return rvalue;

        }

        /// <summary>
        /// 指数表記の値をユニットで使用する形式に変換する
        /// </summary>
        /// <param name="text">指数表記の値</param>
        /// <returns>ユニットで使用する形式に変換した指数値</returns>
        private static string GetUnitExponentialText(string text)
        {
            // E formatting with the invariant culture writes infinities as "Infinity" and
            // "-Infinity", and these are shortened to "Inf" and "-Inf".
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("Infinity", "Inf");
            dic.Add("-Infinity", "-Inf");

            bool haveKey = dic.ContainsKey(text);
            if (haveKey)
            {
                return dic[text];
            }

            // Group 1 is the mantissa, group 2 is "E+" or "E-", and group 3 is the exponent,
            // padded to at least two digits. "1.5E-007" becomes "1.5E-07", while "1E+123" keeps
            // its three digits.
            Match m = Regex.Match(text, @"(.*)(E\+|E-)(.*)");
            if ( m.Success)
            {
                int parsedValue;
                if (int.TryParse(m.Groups[3].Value, out parsedValue))
                {
                    string str = string.Format("{0:d2}", parsedValue);
                    return string.Format("{0}{1}{2}", m.Groups[1].Value, m.Groups[2].Value, str); // 指数部が2桁になるようにする
                }
            }
            // Text without an exponent, such as NaN, is returned unchanged.
            return text;
        }

        /// <summary>
        /// 初期CSVファイル名を取得します。
        /// </summary>
        /// <param name="text">BINファイルパス</param>
        /// <returns>CSVファイルパス</returns>
        public static string GetInitCsvFile(string text)
        {
            // Only a final ".BIN" in any case is replaced, so "log.bin" gives "log.CSV" and
            // "log.dat" is returned as it is.
            return Regex.Replace(text, @"\.BIN$", ".CSV",
                RegexOptions.IgnoreCase); // 末尾の拡張子を置換(大文字小文字は区別しない)
        }
        #endregion
        #endregion

        /// <summary>
        /// BINファイルを変換ファイルリストに追加します。
        /// </summary>
        /// <param name="cnvList">変換ファイル情報リスト</param>
        /// <param name="binFileList">BINファイルリスト</param>
        /// <param name="isRemoved">BINファイルリストから削除されたかどうか</param>
        /// <returns>処理結果</returns>
        public static AppResult AddFiles(List<CnvFileInfo> cnvList, List<string> binFileList, out bool isRemoved)
        {
            // Merges new paths into cnvList in place. It drops unusable paths, appends the rest
            // with default CSV names, removes duplicates and caps the list at 256 entries.
            // isRemoved reports whether anything given or already listed was dropped. The text box
            // is used only for its GetTextLength measure.
            CustomFilePathTextBox tmp = new CustomFilePathTextBox();

            // BINファイルリストから不正なファイルを削除する
            isRemoved = false;

            // Filtering works on a copy, so binFileList is left untouched and its count can be
            // compared afterwards.
            List<string> binList = new List<string>();
            binList.AddRange(binFileList);
            binList.RemoveAll(delegate(string file)
            {
                // DoEvents runs once per path, letting the window process messages during a long
                // filter, so UI event handlers may run while this call is in progress.
                Application.DoEvents(); // 削除の処理が極端に遅くなるため、応答なしを回避するためにDoEvents（応急処置的）
                bool exists = File.Exists(file);
                // A path is kept only if the file exists and its extension is .BIN in any case.
                bool bin = string.Compare(Path.GetExtension(file), ".BIN", StringComparison.OrdinalIgnoreCase) == 0;
                if (!exists || !bin)
                {
                    return true;
                }

                // Paths longer than 256 by the CustomFilePathTextBox.GetTextLength measure are
                // dropped.
                int length = tmp.GetTextLength(file);
                if (length > 256)
                {
                    return true;
                }
                return false;
            });

            // ファイルが削除された場合
            if (binList.Count != binFileList.Count)
            {
                isRemoved = true;
            }

            // 追加済みの変換ファイルリストとBINファイルリストから新しい変換ファイルリストを作成(CSVファイルパス付)
            List<CnvFileInfo> newCnvList = new List<CnvFileInfo>();
            // Existing entries come first, so on duplicates and at the 256 cap the files already
            // listed win over new ones.
            newCnvList.AddRange(cnvList);

            foreach (string binFile in binList)
            {
                // Each new path gets its default CSV path from GetInitCsvFile.
                newCnvList.Add(new CnvFileInfo(binFile, GetInitCsvFile(binFile)));
            }

            // 重複するファイルを削除
            RemoveDuplicate(newCnvList, ref isRemoved);

            // 上限を越えたファイルを削除
            for (int i = newCnvList.Count - 1; i >= 256; i--)
            {
                // Entries from index 256 up are removed from the end. For example, 250 listed plus
                // 10 new with no duplicates leaves 256 and drops the last 4 new ones.
                newCnvList.RemoveAt(i);

                // ファイルが削除された場合
                isRemoved = true;
            }

            // BINファイルリスト情報を作成する
            cnvList.Clear();
            // Clearing and refilling keeps the caller's list object, so every reference to it sees
            // the merged result.
            cnvList.AddRange(newCnvList);

            return new AppResult();
        }

        /// <summary>
        /// 重複するファイルを削除します。
        /// </summary>
        /// <param name="cnvList">変換ファイル情報リスト</param>
        /// <param name="isRemoved">BINファイルリストから削除されたかどうか</param>
        private static void RemoveDuplicate(List<CnvFileInfo> cnvList, ref bool isRemoved)
        {
            // Compares BinFilePath ignoring case and removes the later of two equal entries,
            // keeping the first occurrence. For [A, B, a], index 2 is removed.
            for (int srcIndex = cnvList.Count - 1; srcIndex >= 0; srcIndex--)
            {
                for (int destIndex = srcIndex - 1; destIndex >= 0; destIndex--)
                {
                    bool ret = (string.Compare(cnvList[srcIndex].BinFilePath,
                        cnvList[destIndex].BinFilePath, StringComparison.OrdinalIgnoreCase) == 0);
                    if (ret)
                    {
                        // 重複ファイルを削除する
                        cnvList.RemoveAt(srcIndex);

                        // ファイルが削除された場合
                        isRemoved = true;
                        // After RemoveAt(srcIndex) the outer loop moves on to srcIndex - 1, whose
                        // position is unaffected because only later items shifted.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// オンライン文字列（ゼロパディングを含むデータ）の値を取得します。
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="codePage">文字コード</param>
        /// <returns>オンライン文字列</returns>
        private static string GetOnlineStringValue(byte[] bytes, int codePage)
        {
            // Decodes the whole array as one padded field.
            return GetOnlineStringValue(bytes, 0, bytes.Length, codePage);
        }

        /// <summary>
        /// オンライン文字列（ゼロパディングを含むデータ）の値を取得します。
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="offset">オフセット</param>
        /// <param name="size">サイズ</param>
        /// <param name="codePage">文字コード</param>
        /// <returns>オンライン文字列</returns>
        private static string GetOnlineStringValue(byte[] bytes, int offset, int size, int codePage)
        {
            // Decoding with the given code page happens before the cut, so multibyte characters
            // are already whole when the NUL is found.
            string text = Encoding.GetEncoding(codePage).GetString(bytes, offset, size);
            // The pattern drops a NUL and the characters after it to the end of the text, so a
            // name padded with zero bytes keeps only the part before the padding.
            text = Regex.Replace(text, @"(\0)(.)*$", string.Empty); // ゼロパディングの後のデータを削除
            return text;
        }

        /// <summary>
        /// オンライン文字列中のNull文字をチェックします。
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="codePage">文字コード</param>
        /// <returns>処理結果</returns>
        private static AppResult CheckOnlineStringNullChar(byte[] bytes, int codePage)
        {
            // 後ろゼロパディングを削除
            string text = Encoding.GetEncoding(codePage).GetString(bytes, 0, bytes.Length);
            // Only the final run of NULs is removed. A NUL still left means data follows it; for
            // example, bytes A, B, NUL, C, D, NUL, NUL fail.
            text = Regex.Replace(text, @"(\0)+$", string.Empty);

            // 文字列にぬる文字（\0）が存在するかどうかをチェック
            if (text.Contains("\0"))
            {
                return new AppResult(new AppError());
            }

            return new AppResult();
        }

        /// <summary>
        /// 図記号形式ファイルを読込んだ文字列データ種別値文字列を変換します。
        /// </summary>
        /// <param name="dataBytes">データバイト配列</param>
        /// <param name="codePage">文字コード</param>
        /// <returns>文字列データ種別文字列</returns> 
        private static string GetDataTypeStringValue(byte[] dataBytes, int codePage)
        {
            // Renders a STRING field for the CSV. Bytes up to the first zero are kept, then each
            // byte or byte pair is either decoded or replaced by ".".
            StringBuilder sb = new StringBuilder();
            List<byte> temp = new List<byte>();
            foreach (byte b in dataBytes)
            {
                // ANSI終端記号(0x00)チェック
                if (b == 0)
                {
                    // Everything after the first zero byte is ignored here.
                    // CheckOnlineStringNullChar separately rejects NULs that are not trailing
                    // padding.
                    break;
                }
                else
                {
                    temp.Add(b);
                }
            }
            byte[] tempBytes = temp.ToArray();

            // ダブルバイト文字を処理中かどうかを判断するフラグ
            bool doubleByteFlag = false;

            // バイト数分繰り返す
            for (int i = 0; i < tempBytes.Length; i++)
            {
                // The flag skips the trail byte of a pair that was just decoded.
                if (doubleByteFlag)
                {
                    // 前回ダブルバイト文字を処理した場合
                    doubleByteFlag = false;
                }
                else
                {
                    // 未使用領域以外の場合
                    // 半角カナ、半角英数字かどうかチェック
                    if ((IsUnitEnabledSingleByteChar(tempBytes[i])))
                    {
                        // 数値、英数字、記号の場合
                        byte[] singleByteChar = new byte[1];
                        Array.Copy(tempBytes, i, singleByteChar, 0, 1);
                        // An allowed single byte decodes to one character, including halfwidth
                        // katakana from 0xA1 to 0xDF.
                        char readText = Encoding.GetEncoding(CodePage).GetString(singleByteChar).ToCharArray()[0];
                        sb.Append(readText);
                    }
                    else
                    {
                        // 半角カナ、半角英数字以外の場合
                        // 終端記号以外のダブルバイト文字かどうかチェック
                        if (i < tempBytes.Length -1)
                        {
                            // A pair is tried only when a next byte exists, so a lone last byte
                            // that is not an allowed single byte becomes ".".
                            byte[] doubleBytes = new byte[2];
                            Array.Copy(tempBytes, i, doubleBytes, 0, 2);
                            bool isDoubleByteChar = IsUnitEnabledDoubleByteChar(doubleBytes);
                            if (isDoubleByteChar)
                            {
                                // 使用可能なダブルバイト文字の場合
                                
                                // 文字列を取得
                                char readText = Encoding.GetEncoding(CodePage).GetString(doubleBytes).ToCharArray()[0];
                                // Only the first char of the decoded pair is kept.
                                sb.Append(readText);
                                // 次回はダブルバイト文字でない文字から始まる
                                doubleByteFlag = true;

                                // 次のデータを処理する
                                continue;
                            }
                        }
                        // 半角カナ、半角英数字、数値、英数字、記号、ダブルバイト文字以外の場合
                        sb.Append('.');
                    }
                }
            }
            // Example: the bytes of "A", "," and "B" give "A.B", because the comma is not an
            // allowed single byte.
            return sb.ToString();
        }

        /// <summary>
        /// ユニットで使用可能な半角文字かどうかを判定する。
        /// 制御文字、未使用領域はNGとみなす。
        /// 半角スペース、半角記号、半角英数字は許可とみなす。
        /// 半角カナは許可とみなす。
        /// (JISで定義されている0x20～0x7e、0xa1～0xdfの範囲かどうか)
        /// </summary>
        /// <param name="byteData">バイトデータ</param>
        /// <returns>処理結果(true:良い文字、false:ダメな文字)</returns>
        private static bool IsUnitEnabledSingleByteChar(byte byteData)
        {
            // The byte is decoded first so the double quote, comma and semicolon can be rejected;
            // the comma and semicolon also serve as separators in this file's output. All other
            // bytes pass only within 0x20 to 0x7E or 0xA1 to 0xDF.
            char readText = Encoding.GetEncoding(CodePage).GetString(new byte[] { byteData }).ToCharArray()[0];

            // ユニットで使用しない文字の場合
            switch (readText)
            {
                case '\"':  // ダブルクォーテーションマーク
                case ',':   // ,マーク
                case ';':   // ;マーク

                    return false;
            }

            // 半角英数記号の範囲か
            if (byteData >= 0x20 && byteData <= 0x7e)
            {
                return true;
            }

            // 半角カナの範囲か
            if (byteData >= 0xa1 && byteData <= 0xdf)
            {
                return true;
            }

            return false;
        }
            
        /// <summary>
        /// ユニットで使用可能な全角文字かどうかを判定する。
        /// 1byte目が0x81～0x9f又は0xe0～0xfc、2byte目が0x40～0xfc(0x7fを除く)の場合に許可とみなす
        /// </summary>
        /// <param name="bytes">バイトデータ配列</param>
        /// <returns>処理結果(true:良い文字、false:ダメな文字)</returns>
        private static bool IsUnitEnabledDoubleByteChar(byte[] bytes)
        {
            // ダブルバイトの1byte目の範囲が81-9f又はe0からfcで、
            // ダブルバイトの2byte目の範囲が40-fcで7fを除く文字かどうか
            if (bytes[0] >= 0x81 && bytes[0] <= 0x9f ||
                bytes[0] >= 0xe0 && bytes[0] <= 0xfc)
            {
                // Lead bytes 0x81 to 0x9F or 0xE0 to 0xFC, with a trail byte from 0x40 to 0xFC
                // other than 0x7F, pass.
                if (bytes[1] >= 0x40 && bytes[1] <= 0xFC && bytes[1] != 0x7F)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 日時書式文字列をチェックします。
        /// </summary>
        /// <param name="format">日時書式文字列</param>
        /// <returns>処理結果</returns>
        public static AppResult CheckDateTimeFormat(string format)
        {
            string datetime;
            // Validates a format by rendering the current time with it and discarding the text.
            return CheckDateTimeFormat(format, System.DateTime.Now, out datetime);
        }

        /// <summary>
        /// 日時書式文字列をチェックし、日時を書式に従って変換します。
        /// </summary>
        /// <param name="format">日時書式文字列</param>
        /// <param name="dateTime">日時値</param>
        /// <param name="dateTimeText">所定の文字列に変換した日時</param>
        /// <returns>処理結果</returns>
        public static AppResult CheckDateTimeFormat(string format, DateTime dateTime, out string dateTimeText)
        {
            // dateTimeText stays null unless the format passes.
            dateTimeText = null;
            // 日時文字列
            StringBuilder sb = new StringBuilder();

            // ディクショナリを生成
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Keys are tried in the dictionary's enumeration order. As added, longer tokens come
            // before the shorter ones they start with, so YYYY is tried before YY. Matching is
            // case-sensitive, so MM is the month and mm the minutes.
            dic.Add("YYYY", "yyyy");
            dic.Add("YY", "yy");
            dic.Add("MM", "MM");
            dic.Add("DD", "dd");
            dic.Add("hh", "HH");
            dic.Add("mm", "mm");
            dic.Add("ss", "ss");
            dic.Add("us", "ffff00");
            dic.Add("ms", "fff");
            dic.Add(".sssssss", ".fffffff");
            dic.Add(".ssssss", ".ffffff");
            dic.Add(".sssss", ".fffff");
            dic.Add(".ssss", ".ffff");
            dic.Add(".sss", ".fff");
            dic.Add(".ss", ".ff");
            dic.Add(".s", ".f");

            // ディクショナリ(格納位置)を生成
            Dictionary<string, int> dic2 = new Dictionary<string, int>();
            // Each token maps to a field position from 0 (year) to 6 (sub-second), and the set of
            // positions used must be contiguous.
            dic2.Add("YYYY", 0);
            dic2.Add("YY", 0);
            dic2.Add("MM", 1);
            dic2.Add("DD", 2);
            dic2.Add("hh", 3);
            dic2.Add("mm", 4);
            dic2.Add("ss", 5);
            dic2.Add("us", 6);
            dic2.Add("ms", 6);
            dic2.Add(".sssssss", 6);
            dic2.Add(".ssssss", 6);
            dic2.Add(".sssss", 6);
            dic2.Add(".ssss", 6);
            dic2.Add(".sss", 6);
            dic2.Add(".ss", 6);
            dic2.Add(".s", 6);

            // ディクショナリ格納位置リスト
            List<int> orderList = new List<int>();

            // 日時書式に.sssssがある場合はエラー
            if (format.Contains(".sssss"))
            {
                // Any run of five or more s after a dot is refused with a digit error, so at most
                // four sub-second digits pass this check.
                return new AppResult(new DateTimeFormatCheckDigitError());
            }
            // 日時書式が見つからない限り繰り返す
            string srcStr = format;
            // Characters that start no token are copied literally one at a time, so "/" and ":"
            // pass through.
            while (srcStr.Length > 0)
            {
                bool findFlag = false;

                // ディクショナリ順に検索
                foreach (string findStr in dic.Keys)
                {
                    bool ret = srcStr.StartsWith(findStr, StringComparison.Ordinal);
                    if (ret)
                    {
                        // 書式が見つかった場合
                        // 格納位置を取得
                        int order = dic2[findStr];

                        // 格納位置リストに存在しない場合
                        bool contain = orderList.Contains(order);
                        // A position is recorded once even if several tokens use it; for example,
                        // YYYY and YY both give 0.
                        if (!contain)
                        {
                            // 格納位置リストに格納位置を追加
                            orderList.Add(order);
                        }

                        // 書式に則した日時を設定し、元の文字列から書式文字列を捨てる
                        sb.Append(dateTime.ToString(dic[findStr], CultureInfo.InvariantCulture));
                        srcStr = srcStr.Substring(findStr.Length);

                        // 書式が見つかったフラグをONにして、抜ける
                        findFlag = true;
                        break;
                    }
                }

                // 書式が見つからなかった場合
                if (!findFlag)
                {
                    // 先頭の1文字をそのまま設定し、元の文字列を取る
                    sb.Append(srcStr.Substring(0, 1));
                    srcStr = srcStr.Substring(1);
                }
            }

            // チェック書式書式があったかどうかを判断し、データの混在をチェックする
            if (orderList.Count > 0)
            {
                // 格納位置リストを昇順に並び変える
                orderList.Sort();

                // 最小の格納位置を取得
                int minValue = orderList[0];

                // 最大の格納位置を取得
                int maxValue = orderList[orderList.Count - 1];

                // ( 格納位置リスト個数 not= 最大の格納位置 - 最小の格納位置 + 1 ) の場合(欠損があるかどうかチェック)
                if (orderList.Count != maxValue - minValue + 1)
                {
                    // Example: "YYYY/MM/DD" uses positions 0, 1 and 2 and passes. "YYYY ss" uses 0
                    // and 5, and since 2 is not 5 - 0 + 1 = 6, a check error is returned. A format
                    // with no tokens passes.
                    return new AppResult(new DateTimeFormatCheckError());
                }
            }
            dateTimeText = sb.ToString();
            return new AppResult();
        }

        /// <summary>
        /// 日時文字列を取得します。
        /// </summary>
        /// <param name="format">日時書式文字列</param>
        /// <param name="second">秒</param>
        /// <param name="nanoSecond">ナノ秒</param>
        /// <param name="isNanoSecond">ナノ秒単位の有無</param>
        /// <returns>日時文字列</returns>
        public static string GetUnitDateTimeText(
            string format, UInt32 second, UInt32 nanoSecond, bool isNanoSecond)
        {
            // 日時文字列
            StringBuilder sb = new StringBuilder();

            // 基準日時(1970/01/01 00:00:00)を生成する
            DateTime unitDate = new DateTime(1970, 1, 1, 0, 0, 0);

            // 秒数を合算する
            unitDate = unitDate.AddSeconds(second);

            // ナノ秒を合算する
            if (isNanoSecond)
                unitDate = unitDate.AddTicks(nanoSecond / 100);

            // ディクショナリを生成
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Counts second from 1970-01-01 00:00:00 with no time-zone conversion and adds
            // nanoSecond / 100 ticks when isNanoSecond is set. So 86400 s and 123456789 ns give
            // 1970-01-02 00:00:00.1234567, since DateTime holds only seven fractional digits.
            dic.Add("YYYY", "yyyy");
            dic.Add("YY", "yy");
            dic.Add("MM", "MM");
            dic.Add("DD", "dd");
            dic.Add("hh", "HH");
            dic.Add("mm", "mm");
            dic.Add("ss", "ss");
            // Here "us" renders six fractional digits and "ms" three.
            dic.Add("us", "ffffff");
            dic.Add("ms", "fff");
            // The nine- and eight-digit tokens render seven digits from the DateTime, and the rest
            // is appended from nanoSecond below.
            dic.Add(".sssssssss", ".fffffff");
            dic.Add(".ssssssss", ".fffffff");
            dic.Add(".sssssss", ".fffffff");
            dic.Add(".ssssss", ".ffffff");
            dic.Add(".sssss", ".fffff");
            dic.Add(".ssss", ".ffff");
            dic.Add(".sss", ".fff");
            dic.Add(".ss", ".ff");
            dic.Add(".s", ".f");

            // 日時書式が見つからない限り繰り返す
            string srcStr = format;
            // The token walk works as in CheckDateTimeFormat: the first matching key at the
            // current position is used, otherwise one literal character is copied.
            while (srcStr.Length > 0)
            {
                bool findFlag = false;

                // ディクショナリ順に検索
                foreach (string findStr in dic.Keys)
                {
                    bool ret = srcStr.StartsWith(findStr, StringComparison.Ordinal);
                    if (ret)
                    {
                        // 書式が見つかった場合
                        // 書式に則した日時を取得する
                        string ts = unitDate.ToString(dic[findStr], CultureInfo.InvariantCulture);
                        
                        // Example: nanoSecond 123456789 gives ".1234567" plus 123456789 % 100 =
                        // 89, that is ".123456789". These extra digits come straight from
                        // nanoSecond, whether or not isNanoSecond is set.
                        if(findStr == ".sssssssss")
                        {
                            // ナノ秒9桁の場合は下2桁も設定する
                            string s1 = string.Format(CultureInfo.InvariantCulture, "{0:d2}", nanoSecond % 100);
                            ts += s1;
                        }
                        else if ( findStr == ".ssssssss" )
                        {
                            // ナノ秒8桁の場合は下1桁も設定する
                            string s1 = string.Format(CultureInfo.InvariantCulture, "{0:d1}", nanoSecond % 100 / 10);
                            // For eight digits, the tens digit of the last two is appended: 89 /
                            // 10 = 8, giving ".12345678".
                            ts += s1;
                        }

                        // 書式を設定し、元の文字列から書式文字列を捨てる
                        sb.Append(ts);
                        srcStr = srcStr.Substring(findStr.Length);


                        // 書式が見つかったフラグをONにして、抜ける
                        findFlag = true;
                        break;
                    }
                }

                // 書式が見つからなかった場合
                if (!findFlag)
                {
                    // 先頭の1文字をそのまま設定し、元の文字列を取る
                    sb.Append(srcStr.Substring(0, 1));
                    srcStr = srcStr.Substring(1);
                }
            }

            // 設定日時を返却する
            return sb.ToString();
        }

        /// <summary>
        /// オプションのビット型出力書式テキストを取得します。
        /// </summary>
        /// <param name="outputFormatBitInfo">オプション情報</param>
        /// <returns>オプションのビット型出力書式テキスト</returns>
        public static string GetOutputFormatBitInfoText(OutputFormatBitInfo outputFormatBitInfo)
        {
            // The default "1" and "0" are replaced only for the Specify type. The texts fill the
            // Resources.OutputFormatBitFormat template.
            string outOnText = "1";  // ビットON文字列
            string outOffText = "0";  // ビットOFF文字列

            // オプション情報の出力形式情報のビット型出力形式情報.ビット型出力形式タイプが指定の場合
            if (outputFormatBitInfo.OutputFormatBitType == OutputFormatBitType.Specify)
            {
                // ON/OFF文字列を取得
                outOnText = outputFormatBitInfo.BitOnText;
                outOffText = outputFormatBitInfo.BitOffText;
            }

            // オプション情報のビット型出力書式テキストを返却する
            return string.Format(CultureInfo.InvariantCulture, 
                Resources.OutputFormatBitFormat, outOnText, outOffText);
        }

        /// <summary>
        /// オプションの数値型出力書式テキストを取得します。
        /// </summary>
        /// <param name="outputFormatNumberInfo">出力内容情報</param>
        /// <returns>オプションの数値型出力書式テキスト</returns>
        public static string GetOutputFormatNumberInfoText(OutputFormatNumberInfo outputFormatNumberInfo)
        {
            // オプションの数値型出力書式テキスト
            string formatText = string.Empty;

            // The decimal and exponential templates take the digit count, and the hexadecimal
            // template takes none. Any other type gives an empty string.
            if (outputFormatNumberInfo.OutputFormatNumberType == OutputFormatNumberType.Decimal)
            {
                // 数値型出力書式種別が10進数の場合
                // オプション情報のオプションの数値型出力書式テキストを取得し、返却する
                formatText = string.Format(CultureInfo.InvariantCulture, 
                    Resources.OutputFormatDecimalFormat, outputFormatNumberInfo.NumberDigit);
            }
            else if (outputFormatNumberInfo.OutputFormatNumberType == OutputFormatNumberType.Exponential)
            {
                // 数値型出力書式種別が指数表記の場合
                // オプション情報のオプションの数値型出力書式テキストを取得し、返却する
                formatText = string.Format(CultureInfo.InvariantCulture, 
                    Resources.OutputFormatExponentialFormat, outputFormatNumberInfo.NumberDigit);
            }
            else if (outputFormatNumberInfo.OutputFormatNumberType == OutputFormatNumberType.Hexadecimal)
            {
                // 数値型出力書式種別が16進数の場合

                // オプション情報のオプションの数値型出力書式テキストを取得し、返却する
                formatText = string.Format(CultureInfo.InvariantCulture, 
                    Resources.OutputFormatHexadecimalFormat);
            }

            return formatText;
        }

        /// <summary>
        /// オプションのビット型出力テキストチェック処理
        /// </summary>
        /// <param name="text">ビット型出力テキスト</param>
        /// <param name="outputFormatBitInfo">ビット型出力情報</param>
        /// <returns>処理結果</returns>
        public static AppResult CheckOutputFormatBitInfo(string text, out OutputFormatBitInfo outputFormatBitInfo)
        {
            // 入力チェック
            CustomCharDoubleStringTextBox textBox1 = new CustomCharDoubleStringTextBox();
            // Parses the on and off texts with a pattern from Resources. Each text must pass the
            // text box key check with MaxLength 16 and be at most 16 by AppUtil.GetTextLength.
            CustomCharDoubleStringTextBox textBox2 = new CustomCharDoubleStringTextBox();
            textBox1.MaxLength = 16;
            textBox2.MaxLength = 16;

            // A fresh info is assigned first so the out value is set on every return path.
            outputFormatBitInfo = new OutputFormatBitInfo();
            Match m = Regex.Match(text, Resources.OutputFormatBitRegexMatchPattern);
            if (m.Success)
            {
                string onText = m.Groups[1].Value;
                AppResult onTextResult = textBox1.CheckKey(onText);
                if (onTextResult.IsError)
                {
                    return new AppResult(new OutputFormatCheckError());
                }

                int onTextByteCount = AppUtil.GetTextLength(onText);
                if (onTextByteCount > 16)
                {
                    return new AppResult(new OutputFormatCheckError());
                }

                string offText = m.Groups[2].Value;
                AppResult offTextResult = textBox2.CheckKey(offText);
                if (offTextResult.IsError)
                {
                    return new AppResult(new OutputFormatCheckError());
                }

                int offTextByteCount = AppUtil.GetTextLength(offText);
                if (offTextByteCount > 16)
                {
                    return new AppResult(new OutputFormatCheckError());
                }

                // Identical on and off texts get their own error type, because the CSV would then
                // show the same text for 1 and for 0.
                if (onText == offText)
                {
                    return new AppResult(new OutputFormatBitOnOffTextError());
                }

                outputFormatBitInfo.OutputFormatBitType = OutputFormatBitType.Specify;
                outputFormatBitInfo.BitOnText = onText;
                outputFormatBitInfo.BitOffText = offText;

                // On "1" with off "0" is stored as a freshly constructed info rather than as the
                // Specify type.
                if (outputFormatBitInfo.BitOnText == "1" &&
                    outputFormatBitInfo.BitOffText == "0")
                {
                    // OnText =1 && OffText = 0 の場合== Defautと同じ状態とする
                    outputFormatBitInfo = new OutputFormatBitInfo();
                }
            }
            else
            {
                return new AppResult(new OutputFormatCheckError());
            }

            return new AppResult();
        }

        /// <summary>
        /// オプションの数値型出力テキストチェック処理
        /// </summary>
        /// <param name="text">出力テキスト</param>
        /// <param name="dataType">データ種別</param>
        /// <param name="outputFormatNumberInfo">出力内容情報</param>
        /// <returns>処理結果</returns>
        public static AppResult CheckOutputFormatNumberInfo(string text, DataType dataType, 
            out OutputFormatNumberInfo outputFormatNumberInfo)
        {
            // Tries the decimal pattern first, then the exponential one, then an exact match with
            // the hexadecimal format text; the first match decides.
            outputFormatNumberInfo = new OutputFormatNumberInfo();

            Match m1 = Regex.Match(text, Resources.OutputFormatDecimalRegexMatchPattern);
            Match m2 = Regex.Match(text, Resources.OutputFormatExponentialRegexMatchPattern);

            if (m1.Success)
            {
                int decimalDigits;
                // Digits that do not parse, for example too many to fit in int, are an error. The
                // count must also lie between 0 and 14.
                if (!int.TryParse(m1.Groups[1].Value, out decimalDigits))
                {
                    return new AppResult(new OutputFormatCheckError());
                }

                // (桁数は0～14の範囲)
                if (decimalDigits >= 0 && decimalDigits <= 14)
                {
                    // 値を取得
                    outputFormatNumberInfo.OutputFormatNumberType = OutputFormatNumberType.Decimal;
                    outputFormatNumberInfo.NumberDigit = decimalDigits;
                }
                else
                {
                    return new AppResult(new OutputFormatCheckError());
                }
            }
            else if (m2.Success)
            {
                int exDigits;
                // The same parsing and 0 to 14 range apply to the exponential digit count.
                if (!int.TryParse(m2.Groups[1].Value, out exDigits))
                {
                    return new AppResult(new OutputFormatCheckError());
                }

                // (桁数は0～14の範囲)
                if (exDigits >= 0 && exDigits <= 14)
                {
                    outputFormatNumberInfo.OutputFormatNumberType = OutputFormatNumberType.Exponential;
                    outputFormatNumberInfo.NumberDigit = exDigits;
                }
                else
                {
                    return new AppResult(new OutputFormatCheckError());
                }
            }
            else if (text == Resources.OutputFormatHexadecimalFormat)
            {
                // データ種別が非対応の場合はエラー
                bool isOK = AppUtil.IsHexadecimalRadioButtonEnabled(dataType);

                // Hexadecimal is allowed only for the data types
                // AppUtil.IsHexadecimalRadioButtonEnabled accepts. The digit count keeps its
                // default.
                if (isOK == false)
                {
                    return new AppResult(new OutputFormatCheckError());
                }

                outputFormatNumberInfo.OutputFormatNumberType = OutputFormatNumberType.Hexadecimal;
            }
            else
            {
                return new AppResult(new OutputFormatCheckError());
            }

            return new AppResult();
        }

        /// <summary>
        /// 末尾の"."または".CSV"を除いたテキストを取得します。
        /// </summary>
        /// <param name="text">取得するテキスト</param>
        /// <returns>末尾の拡張子を除いたテキスト</returns>
        public static string GetRemovedExtentionText(string text)
        {
            // Trailing dots are removed first and nothing else, so "a.csv." gives "a.csv".
            // Otherwise one final ".CSV" in any case is removed, so "a.CSV" gives "a".
            bool ret = text.EndsWith(".", StringComparison.Ordinal);
            if (ret)
            {
                // The pattern removes the whole run of dots, so "name..." gives "name".
                return Regex.Replace(text, @"\.+$", string.Empty);
            }
            else
            {
                bool ret1 = text.EndsWith(".CSV", StringComparison.OrdinalIgnoreCase);
                if (ret1)
                {
                    return Regex.Replace(text, @"\.CSV$", string.Empty, RegexOptions.IgnoreCase);
                }
                else
                {
                    return text;
                }
            }
        }
    }
}
