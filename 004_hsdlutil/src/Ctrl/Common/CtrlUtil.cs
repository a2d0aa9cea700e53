/*
 * Static helpers for the control layer. It maps a data type to a display category, moves and
 * resizes WinForms controls by relative amounts, and reads and writes CSV text as jagged string
 * arrays. It also checks, over a UnitManageClient connection, whether the connected unit is a
 * supported model. The CSV reader decodes the whole file with a caller-given code page, checks the
 * encoded byte length against an optional limit, then runs a character-by-character state machine.
 * The writer quotes fields where needed, checks the same limit, and then writes. Failures come
 * back as AppCheckResult objects wrapping error classes built with CLASS_CODE, but the unit check
 * has no try block, so exceptions from the client reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.HsDataLoggerUnit;
using System.Net;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// 制御ユーティリティクラス(内部利用)
    /// </summary>
    class CtrlUtil
    {
        //クラスコード
        private const UInt16 CLASS_CODE = 0x0100;

        /// <summary>
        /// Exact model string the unit must report; CheckModelName compares it with !=, which is
        /// ordinal and case-sensitive.
        /// </summary>
        private const string UnitModelName = "QD81DL96";
        /// <summary>
        /// Request type passed to UnitManageClient.ExecRequest by RequestVersion.
        /// </summary>
        private const UInt16 RequestTypeVersion = 0x0901;
        /// <summary>
        /// Request type passed to UnitManageClient.ExecRequest by RequestModelName.
        /// </summary>
        private const UInt16 RequestTypeModelName = 0x0902;

        #region データ変換

        /// <summary>
        /// データ型を表示形式区分に変換する
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <returns>表示形式区分</returns>
        public static OutputFormType GetOutputFormType(DataType dataType)
        {
            // Bit maps to Bit, the eight numeric types below map to Number, and any DataType value
            // not listed falls to None.
            switch (dataType)
            {
                //ビット
                case DataType.Bit:
                    return OutputFormType.Bit;

                //数値
                case DataType.Int:
                case DataType.Word:
                case DataType.DInt:
                case DataType.DWord:
                case DataType.Real:
                case DataType.Bcd16:
                case DataType.Bcd32:
                case DataType.DReal:
                    return OutputFormType.Number;

                //なし
                default:
                    return OutputFormType.None;
            }
        }

        #endregion

        #region 制御に使用するユーティリティ

        /// <summary>
        /// コントロール相対座標移動
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <param name="x">X座標の移動量</param>
        /// <param name="y">Y座標の移動量</param>
        public static void MoveCtrl(Control control, int x, int y)
        {
            // Offsets are relative to the current Location, so MoveCtrl(c, -5, 10) on a control at
            // (20, 20) leaves it at (15, 30).
            control.Location = new Point(control.Location.X + x, control.Location.Y + y);
        }

        /// <summary>
        /// コントロール相対サイズ変更
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <param name="width">幅の変化量</param>
        /// <param name="height">高さの変化量</param>
        public static void ChangeSizeCtrl(Control control, int width, int height)
        {
            // The new size is the current size plus the deltas, and negative deltas shrink it:
            // 200x100 with (-50, 20) gives 150x120.
            Size newSize = new Size( control.Size.Width + width, control.Size.Height + height);

            // MinimumSize is replaced by the new size only when both of its dimensions are above
            // zero, so a shrink is not clamped back to the old minimum; a control with no minimum
            // keeps it unset, and afterwards the minimum equals the new size.
            if((control.MinimumSize.Width > 0) && (control.MinimumSize.Height > 0) ) {
                //最小サイズを超える恐れがある場合は最小サイズを調整
                control.MinimumSize = newSize;
            }
            control.Size = newSize;
        }

        #endregion

        #region CSVファイル

        /// <summary>
        /// CSVファイル読み込み(制限サイズなし)
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="codePage">コードページ</param>
        /// <param name="textArray">テキスト配列</param>
        /// <returns>エラー情報</returns>
        public static AppCheckResult OpenCsvFile(string filePath, int codePage, out string[][] textArray)
        {
            // -1 disables the byte-length check, because the main overload only applies a limit
            // above zero.
            return OpenCsvFile(filePath, codePage, -1, out textArray);
        }

        /// <summary>
        /// CSVファイル読み込み
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="codePage">コードページ</param>
        /// <param name="maxFileSize">制限ファイルサイズ</param>
        /// <param name="textArray">テキスト配列</param>
        /// <returns>エラー情報</returns>
        public static AppCheckResult OpenCsvFile(string filePath, int codePage, int maxFileSize, out string[][] textArray)
        {
            //テキスト
            textArray = new string[0][];
            string text = string.Empty;

            //ファイルを開く
            try
            {
                //テキスト読み込み
                text = File.ReadAllText(filePath, Encoding.GetEncoding(codePage));
            }
            //ファイルが見つからない
            catch (FileNotFoundException)
            {
                // FileNotFoundException gets its own error. Every other exception from reading,
                // including a missing directory, access denial or an unsupported code page from
                // Encoding.GetEncoding, becomes OpenCsvFileError, and textArray stays the empty
                // array set above.
                return new AppCheckResult(new OpenCsvFileNotFoundError(CLASS_CODE, 0));
            }
            //その他の場合
            catch
            {
                //ファイルを開くエラー
                return new AppCheckResult(new OpenCsvFileError(CLASS_CODE, 0));
            }

            #region ファイルサイズチェック
            {
                //サイズ(バイト)
                byte[] textBytes;
                // The limit is compared with the byte count AppUtil.GetTextBytes produces for the
                // decoded text in the same code page, and only after the whole file has been read.
                // With a limit of 100 and 101 bytes the call returns OpenCsvFileMaxSizeError; a
                // limit of 0 or less skips the check.
                AppUtil.GetTextBytes(text, codePage, out textBytes);

                //サイズ
                if ((maxFileSize > 0) &&
                    (maxFileSize < textBytes.Length))
                {
                    //サイズエラー
                    return new AppCheckResult(new OpenCsvFileMaxSizeError(CLASS_CODE, 0));
                }
            }
            #endregion

            #region テキストパース

            {
                //初期値
                List<List<string>> loadList = new List<List<string>>();
                // Parsing starts with one open row: every field is appended to the last row, and
                // each line break opens a new one.
                loadList.Add(new List<string>());

                //1文字ずつパース
                char[] textChAry = text.ToCharArray();
                // States: NEW at the start of a field, EDIT inside an unquoted field, QUOTE inside
                // a quoted field, ESCAPE just after a quote seen in QUOTE, and RETURN just after a
                // carriage return.
                CSV_PARSE_STATUS status = CSV_PARSE_STATUS.NEW;
                // Collects the characters of the current field and is replaced with a new builder
                // each time a field is stored.
                StringBuilder sb = new StringBuilder();
                foreach (char ch in textChAry)
                {
                    //"のあとが?
                    if (status == CSV_PARSE_STATUS.ESCAPE)
                    {
                        // After a quote inside a quoted field, a second quote is a doubled quote:
                        // one literal quote is stored and parsing stays quoted, so the field
                        // "a""b" yields a"b. Any other character closes the quoted part and is
                        // handled below as unquoted text, so a following comma or line break ends
                        // the field.
                        if (ch == '\"')
                        {
                            //"
                            sb.Append(ch);
                            status = CSV_PARSE_STATUS.QUOTE;
                            continue;
                        }
                        else
                        {
                            //それ以外
                            status = CSV_PARSE_STATUS.EDIT;
                        }
                    }
                    //EDITのあとが"の場合
                    else if (status == CSV_PARSE_STATUS.QUOTE)
                    {
                        //連続した場合
                        if (ch == '\"')
                        {
                            // Inside quotes a quote is not stored yet, because the next character
                            // decides whether it was an escape or the closing quote.
                            status = CSV_PARSE_STATUS.ESCAPE;
                            continue;
                        }
                        else
                        {
                            // Any other character inside quotes, including commas, CR and LF, is
                            // kept literally, which is how a quoted field can span lines.
                            sb.Append(ch);
                            status = CSV_PARSE_STATUS.QUOTE;
                            continue;
                        }
                    }
                    //Returnのあとが\nの場合
                    else if (status == CSV_PARSE_STATUS.RETURN)
                    {
                        //\n以外は行を変えて解析
                        status = CSV_PARSE_STATUS.NEW;
                        // An LF right after a CR is swallowed because the row was already closed
                        // at the CR, so CRLF counts as one line break. Any other character falls
                        // through and is parsed as the start of a new field.
                        if (ch == '\n')
                        {
                            continue;
                        }
                    }


                    if (ch == '\"')
                    {
                        //先頭
                        if (status == CSV_PARSE_STATUS.NEW)
                        {
                            // A quote as the first character of a field opens quoted mode and is
                            // not stored.
                            status = CSV_PARSE_STATUS.QUOTE;
                            continue;
                        }

                        //文字列中の"はそのまま使用
                        status = CSV_PARSE_STATUS.EDIT;
                        // A quote in the middle of an unquoted field, as in ab"c, is stored as it
                        // is.
                        sb.Append(ch);
                        continue;
                    }
                    else if (ch == ',')
                    {
                        // A comma ends the field, which is stored even when empty, so a,,b gives
                        // three fields with an empty middle one.
                        status = CSV_PARSE_STATUS.NEW;
                        loadList[loadList.Count - 1].Add(sb.ToString());
                        sb = new StringBuilder();
                        continue;
                    }
                    else if ((ch == '\r') || (ch == '\n'))
                    {
                        //\r
                        if (ch == '\r')
                        {
                            // CR and LF both close the field and the row. A CR moves to RETURN so
                            // that a following LF is skipped; a lone LF goes straight to NEW.
                            status = CSV_PARSE_STATUS.RETURN;
                        }
                        else
                        {
                            status = CSV_PARSE_STATUS.NEW;
                        }

                        loadList[loadList.Count - 1].Add(sb.ToString());
                        loadList.Add(new List<string>());
                        sb = new StringBuilder();
                        continue;
                    }

                    //それ以外
                    status = CSV_PARSE_STATUS.EDIT;
                    // Ordinary characters are appended in EDIT state, and this includes text after
                    // a closing quote: "ab"cd becomes abcd.
                    sb.Append(ch);
                }

                //最終項目が"の場合は閉じ"として扱う
                if (status == CSV_PARSE_STATUS.ESCAPE)
                {
                    status = CSV_PARSE_STATUS.EDIT;
                }
                // The last field is stored even without a trailing line break, and a quoted field
                // that was never closed keeps whatever was read.
                loadList[loadList.Count - 1].Add(sb.ToString());
                // A last row holding one empty field comes from a trailing line break or an empty
                // file, and it is dropped. So "a,b\r\n" gives one row {a, b} and an empty file
                // gives zero rows, while blank lines elsewhere stay as rows with one empty field.
                if ((loadList[loadList.Count - 1].Count == 1) &&
                    (string.IsNullOrEmpty(loadList[loadList.Count - 1][0])))
                {
                    loadList.RemoveAt(loadList.Count - 1);
                }

                //リストを配列に変換
                textArray = ConvertListToCsvArray(loadList);
            }

            #endregion

            // The default AppCheckResult is the success value; textArray then holds one array per
            // parsed row, and rows may differ in length.
            return new AppCheckResult();
        }

        /// <summary>
        /// CSVファイル書き込み(制限サイズなし)
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="codePage">コードページ</param>
        /// <param name="textArray">テキスト配列</param>
        /// <returns>エラー情報</returns>
        public static AppCheckResult SaveCsvFile(string filePath, int codePage, string[][] textArray)
        {
            // -1 turns off the size limit in the main overload.
            return SaveCsvFile(filePath, codePage, -1, textArray);
        }

        /// <summary>
        /// CSVファイル書き込み
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="codePage">コードページ</param>
        /// <param name="maxFileSize">制限ファイルサイズ</param>
        /// <param name="textArray">テキスト配列</param>
        /// <returns>エラー情報</returns>
        public static AppCheckResult SaveCsvFile(string filePath, int codePage, int maxFileSize, string[][] textArray)
        {
            // Nulls are normalised first (a null array, null rows and null cells become empty), so
            // the loop below never sees null.
            List<List<string>> list = ConvertCsvArrayToList(textArray);

            //テキスト作成
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                List<string> sArray = list[i];

                for (int j = 0; j < sArray.Count; j++)
                {
                    if (j > 0)
                    {
                        sb.Append(",");
                    }

                    //CSVに値を書き込む
                    string str = sArray[j];
                    // A field containing CR, LF, a comma or a quote is wrapped in quotes with each
                    // inner quote doubled, so a"b,c is written as "a""b,c". Other fields are
                    // written bare, which lets OpenCsvFile parse them back the same way.
                    if ((str.Contains("\r")) ||
                        (str.Contains("\n")) ||
                        (str.Contains(",")) ||
                        (str.Contains(@"""")))
                    {
                        //改行やコンマが含まれている場合は「"」で囲む
                        str = string.Format("\"{0}\"", str.Replace("\"", "\"\""));
                    }

                    sb.Append(str);
                }
                // Every row, including the last, ends with CRLF; the reader drops the empty last
                // row this produces.
                sb.Append("\r\n");
            }

            #region ファイルサイズチェック
            {
                //サイズ(バイト)
                byte[] textBytes;
                // The size is checked on the encoded text before anything is written, so an
                // oversized result leaves any existing file untouched and returns
                // SaveCsvFileMaxSizeError.
                AppUtil.GetTextBytes(sb.ToString(), codePage, out textBytes);

                //サイズ
                if ((maxFileSize > 0) &&
                    (maxFileSize < textBytes.Length))
                {
                    //サイズエラー
                    return new AppCheckResult(new SaveCsvFileMaxSizeError(CLASS_CODE, 0));
                }
            }
            #endregion

            //ファイルを保存
            try
            {
                // Any exception here, such as a bad path, access denial or an unknown code page,
                // becomes SaveCsvFileError.
                File.WriteAllText(filePath, sb.ToString(), Encoding.GetEncoding(codePage));
                return new AppCheckResult();
            }
            //その他の場合
            catch
            {
                //ファイルを開くエラー
                return new AppCheckResult( new SaveCsvFileError(CLASS_CODE, 0));
            }
        }
        #endregion

        #region リスト・配列入れ替え

        /// <summary>
        /// リストを配列に変換
        /// </summary>
        /// <param name="list">リスト</param>
        /// <returns>配列</returns>
        public static string[][] ConvertListToCsvArray(List<List<string>> list)
        {
            // Each inner List is copied to its own array, and an empty list gives an empty outer
            // array.
            string[][] array = new string[list.Count][];
            for (int i = 0; i < array.Length; i++)
            {
                List<string> textList = list[i];
                array[i] = textList.ToArray();
            }
            return array;
        }

        /// <summary>
        /// 配列をリストに変換
        /// </summary>
        /// <param name="textArray">配列</param>
        /// <returns>リスト</returns>
        public static List<List<string>> ConvertCsvArrayToList(string[][] textArray)
        {
            List<List<string>> list = new List<List<string>>();

            //nullの場合
            if (textArray == null)
            {
                // A null input is treated as no rows.
                textArray = new string[0][];
            }

            for (int row = 0; row < textArray.Length; row++)
            {
                string[] cells = textArray[row];

                //nullの場合
                if (cells == null)
                {
                    // A null row becomes an empty row rather than being skipped, so the row count
                    // is preserved.
                    cells = new string[0];
                }

                //nullの要素がある場合
                for (int col = 0; col < cells.Length; col++)
                {
                    if (cells[col] == null)
                    {
                        // Null cells are replaced with string.Empty inside the caller's own row
                        // array, not in a copy, so the caller sees the change.
                        cells[col] = string.Empty;
                    }
                }

                // The List constructor copies the cells, so later changes to the list do not touch
                // the array.
                list.Add(new List<string>(cells));
            }

            return list;
        }
        #endregion

        #region UNIT Utility

        /// <summary>
        /// UNITおよびユニットライブラリの対応状況を確認する
        /// </summary>
        /// <param name="connectSettingData">接続設定データ</param>
        /// <returns>エラー情報</returns>
        public static AppCheckResult CheckModelName(ConnectSettingData connectSettingData)
        {
            // IP_ADDRESS is the fallback for any ConnectType other than Direct or Ip.
            UnitConnectType unitConnectType = UnitConnectType.IP_ADDRESS;

            switch (connectSettingData.ConnectType)
            {
                case ConnectType.Direct:
                    unitConnectType = UnitConnectType.ETHER_DIRECT;
                    break;
                case ConnectType.Ip:
                    unitConnectType = UnitConnectType.IP_ADDRESS;
                    break;
            }
            // Passes the stored address and credentials to the overload below, which does not use
            // the address when the type is ETHER_DIRECT.
            return CheckModelName(unitConnectType, connectSettingData.IpAddress, connectSettingData.BCertify, connectSettingData.StrUserName, connectSettingData.StrPassword);
        }

        /// <summary>
        /// UNITおよびユニットライブラリの対応状況を確認する
        /// </summary>
        /// <param name="unitConnectType">接続の種類</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="bCertify">認証フラグ</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        public static AppCheckResult CheckModelName(UnitConnectType unitConnectType, IPAddress ipAddress, bool bCertify, String userName, String password)
        {
            AppCheckResult ret = new AppCheckResult();

            UnitManageClient unitManageClient;

            // Direct Ethernet clients are built without an IP address and get a LookupTimeout of
            // 400; every other type connects to ipAddress.
            if (unitConnectType != UnitConnectType.ETHER_DIRECT)
            {
                unitManageClient = new UnitManageClient(unitConnectType, ipAddress);
            }
            else
            {
                unitManageClient = new UnitManageClient(unitConnectType);
                unitManageClient.LookupTimeout = 400;
            }

            // Connect and disconnect timeouts are set to 10000 and request timeouts to 300000, in
            // the units the client library uses.
            unitManageClient.ConnectTimeout = 10000;
            unitManageClient.DisconnectTimeout = 10000;
            unitManageClient.Timeout = 300000;
            unitManageClient.AsyncTimeout = 300000;

            // 各コマンドを実行する
            using (unitManageClient)
            {

                // Credentials are passed only when bCertify is set; otherwise both are null.
                // Exceptions from Connect or from the requests are not caught here, but the using
                // block still disposes the client.
                if (bCertify)
                {
                    unitManageClient.Connect(userName, password);
                }
                else
                {
                    unitManageClient.Connect(null, null);
                }

                // The version and model checks run on the open connection before it is
                // disconnected.
                ret = CheckModelName(unitManageClient);

                // 後片付けをする
                unitManageClient.Disconnect();
            }

            return ret;
        }

        /// <summary>
        /// UNITおよびユニットライブラリの対応状況を確認する
        /// </summary>
        /// <param name="unitManageClient">接続情報</param>
        public static AppCheckResult CheckModelName(UnitManageClient unitManageClient)
        {
            AppCheckResult ret;

            // バージョンの取得
            UInt32 serialNo;
            // Any failure to read the version is reported as OnlineSupportModelError, which
            // replaces the more specific OnlineVersionError.
            ret = RequestVersion(unitManageClient, out serialNo);
            if (ret.IsError)
            {
                return new AppCheckResult(new OnlineSupportModelError(CLASS_CODE, 0));
            }

            //バージョンが過去のUNIT
            if (serialNo < 14122)
            {
                // A unit whose parsed serial number is below 14122 is accepted without a model
                // name request.
                return new AppCheckResult();
            }

            //型名取得
            string modelName;
            // The model name is requested only for serial numbers of 14122 and above.
            ret = RequestModelName(unitManageClient, out modelName);
            if (ret.IsError)
            {
                return new AppCheckResult(new OnlineSupportModelError(CLASS_CODE, 0));
            }

            //型名チェック
            if (modelName != UnitModelName)
            {
                // Any model name other than UnitModelName, including an empty one, fails the
                // check.
                return new AppCheckResult(new OnlineSupportModelError(CLASS_CODE, 0));
            }

            return new AppCheckResult();
        }

        /// <summary>
        /// バージョン取得要求
        /// </summary>
        /// <param name="unitManageClient">接続情報</param>
        /// <param name="serialNo">制御元に通知するシリアルNo(取得できない場合は00000)</param>
        /// <returns>エラー情報</returns>
        private static AppCheckResult RequestVersion(UnitManageClient unitManageClient, out UInt32 serialNo)
        {
            // serialNo is 0 on every error return; UInt32.TryParse also writes 0 when it fails.
            serialNo = 0;

            //要求データ
            byte[] reqData = new byte[0];

            //応答データ
            byte[] resDatas = new byte[0x32 - 4];

            //応答データサイズ
            int receiveSize;

            //要求
            unitManageClient.ExecRequest(RequestTypeVersion, reqData, reqData.Length, resDatas, out receiveSize);

            //エラーコード
            UInt16 errCode = BitConverter.ToUInt16(resDatas, 0);
            // The reply is read from the 46-byte (0x32 - 4) buffer: bytes 0-1 are the error code,
            // bytes 2-5 the code page of the text, and bytes 6-37 the 32-byte text. A nonzero
            // error code fails with OnlineVersionError.
            if (errCode != 0x0000)
            {
                return new AppCheckResult(new OnlineVersionError(CLASS_CODE, 0));
            }

            //文字列コード
            int strCode = BitConverter.ToInt32(resDatas, 2);

            //文字列
            string version = GetOnlineStringValue(resDatas, 6, 32, strCode);

            //来歴製番（５文字)
            if (version.Length < 5)
            {
                // The text needs at least five characters, and the first five are parsed as a
                // number: a reply starting 12345AB gives serialNo 12345, while 12A45 fails.
                return new AppCheckResult(new OnlineVersionError(CLASS_CODE, 0));
            }
            //来歴製番を数値化
            if (!UInt32.TryParse(version.Substring(0, 5), out serialNo))
            {
                return new AppCheckResult(new OnlineVersionError(CLASS_CODE, 0));
            }

            return new AppCheckResult();
        }

        /// <summary>
        /// 型装置名取得要求
        /// </summary>
        /// <param name="unitManageClient">接続情報</param>
        /// <param name="modelName">制御元に通知する型装置名(不明な場合はブランク)</param>
        /// <returns>エラー情報</returns>
        private static AppCheckResult RequestModelName(UnitManageClient unitManageClient, out string modelName)
        {
            // modelName is empty on the error return.
            modelName = string.Empty;

            //要求データ
            byte[] reqData = new byte[0];

            //応答データ
            byte[] resDatas = new byte[0x1A - 4];

            //応答データサイズ
            int receiveSize;

            //要求
            unitManageClient.ExecRequest(RequestTypeModelName, reqData, reqData.Length, resDatas, out receiveSize);

            //異常応答
            UInt16 errCode = BitConverter.ToUInt16(resDatas, 0);
            // The layout matches the version reply but uses a 22-byte (0x1A - 4) buffer: the error
            // code, then the code page, then 16 bytes of text at offset 6, which fill the buffer
            // exactly.
            if (errCode != 0x0000)
            {
                return new AppCheckResult(new OnlineModelNameError(CLASS_CODE, 0));
            }

            //コード
            int strCode = BitConverter.ToInt32(resDatas, 2);

            //文字列
            modelName = GetOnlineStringValue(resDatas, 6, 16, strCode);

            return new AppCheckResult();
        }

        /// <summary>
        /// バイト配列から文字列を取得する
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="offset">オフセット</param>
        /// <param name="size">サイズ(byte)</param>
        /// <param name="codePage">コードページ番号</param>
        /// <returns>文字列(末尾にあるNULLは除去)</returns>
        public static string GetOnlineStringValue(byte[] bytes, int offset, int size, int codePage)
        {
            // Exactly size bytes starting at offset are decoded with the given code page. An
            // unknown code page or a range beyond the array makes the library throw, and neither
            // this method nor the Request methods catch it.
            string ret = Encoding.GetEncoding(codePage).GetString(bytes, offset, size);

            //文字列終わりの空はヌル文字
            int nullIndex = ret.IndexOf('\0');
            // The text is cut at the first NUL, so a padded field AB\0\0 becomes AB, and any text
            // after an embedded NUL is dropped as well.
            if (nullIndex >= 0)
            {
                ret = ret.Substring(0, nullIndex);
            }
            return ret;
        }
        #endregion
    }
}
