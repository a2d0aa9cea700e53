/*
 * Copies the parts of one project's system settings that an import batch selects from a source
 * SettingData into the destination SettingData, and rejects the import when the result breaks
 * account, access CPU or text rules. ImportSystemSetting walks the sections in a fixed order, and
 * each section after the account block runs only while bRet is still true. It uses the index
 * lookups and the text checks below. The text checks test every name against the destination code
 * page and may switch destinationCodepageNew to the source code page when code page 1252 cannot
 * hold that name. The constructor does not set source, sourceCodepage or batch, so they must be
 * assigned before ImportSystemSetting or any lookup method runs. Sections already copied are not
 * rolled back when a later check fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    internal partial class ImportProject
    {
        #region 定数

        /// <summary>
        /// CtrlError に対するコード
        /// </summary>
        private const ushort CLASS_CODE = 0x0300;

        #endregion


        #region フィールド

        /// <summary>
        /// インポート元
        /// </summary>
        private SettingData source = null;

        /// <summary>
        /// インポート元のエンコードコードページ
        /// </summary>
        private int sourceCodepage;

        /// <summary>
        /// インポート先
        /// </summary>
        private SettingData destination = null;

        /// <summary>
        /// インポート先のエンコードコードページ
        /// </summary>
        private readonly int destinationCodepage;

        /// <summary>
        /// インポートバッチ
        /// </summary>
        private ImportBatchListData batch = null;

        /// <summary>
        /// インポート先の新しいエンコードコードページ
        /// </summary>
        private int destinationCodepageNew;

        /// <summary>
        /// 親
        /// </summary>
        private IWin32Window owner = null;

        #endregion

        #region 定数アクセサ

        /// <summary>設定(D.F.)</summary>
        /// <value>設定(D.F.)</value>
        public SettingData Destination
        {
            // The setting object passed to the constructor, which ImportSystemSetting changes in
            // place.
            get { return this.destination; }
        }

        /// <summary>エンコードコードページ(DF)</summary>
        /// <value>エンコードコードページ(DF)</value>
        public int DestinationCodepage
        {
            // Always the code page given to the constructor, because the field is readonly;
            // compare it with DestinationCodepageNew to see whether an import switched the
            // encoding.
            get { return this.destinationCodepage; }
        }

        /// <summary>新しいエンコードコードページ(DF)</summary>
        /// <value>新しいエンコードコードページ(DF)</value>
        public int DestinationCodepageNew
        {
            // Starts equal to DestinationCodepage and changes only through UpdateCodepade, which
            // can set it to the source code page.
            get { return this.destinationCodepageNew; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_destination">設定</param>
        /// <param name="_destinationCodepage">エンコードコードページ</param>
        /// <param name="_owner">親</param>
        public ImportProject(SettingData _destination, int _destinationCodepage, IWin32Window _owner)
        {
            // インポート先の設定
            this.destination = _destination;

            // インポート先のエンコードコードページの初期化
            this.destinationCodepage    = _destinationCodepage;
            // Both fields start equal so that UpdateCodepade can detect a later switch: only
            // destinationCodepageNew changes, while destinationCodepage keeps the original value.
            this.destinationCodepageNew = _destinationCodepage;

            // 親
            this.owner = _owner;

            // 完了
            return;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// パスのテキストを得る
        /// </summary>
        /// <param name="settingNameList">設定項目名リスト</param>
        /// <returns>パスのテキスト</returns>
        public static string GetSettingLocationText(List<string> settingNameList)
        {
            // 確認
            if ((null == settingNameList) || (settingNameList.Count <= 0))
            {
                // 変な値だ
                return "";
            }

            // テキスト生成用
            StringBuilder sb = new StringBuilder();

            // A separator goes between items but not after the last one, so ["A","B","C"] becomes
            // "A", separator, "B", separator, "C", and a single item gets no separator.
            int index = 0;
            // The break inside the loop ends it right after the last item is appended, so the
            // separator is never added at the end.
            while (index < settingNameList.Count)
            {
                // テキストを付け足す
                sb.Append(settingNameList[index]);

                // 次
                index++;

                // 確認
                if (settingNameList.Count <= index)
                {
                    // 最後なので終わる
                    break;
                }

                // "->"を付け足す
                sb.Append(Resources.LocationTextParts_JoinText);
            }

            // 完了
            return sb.ToString();
        }
        
        /// <summary>
        /// 設定項目名を「」でくくる、メニュー用
        /// </summary>
        /// <param name="strSettingText">設定項目名</param>
        /// <returns>「」でくくられた文字列</returns>
        private static string GetAddQuoteStringOfMenu(string strSettingText)
        {
            // 確認
            if (string.IsNullOrEmpty(strSettingText))
            {
                // なし
                return (strSettingText);
            }

            // 文字列生成クラス
            StringBuilder sb = new StringBuilder();

            // 名前を付け足す
            sb.AppendFormat(Resources.LocationTextParts_MenuName, strSettingText);

            // 完了
            return (sb.ToString());
        }

        /// <summary>
        /// 設定項目名を「」でくくる、タブ用
        /// </summary>
        /// <param name="strSettingText">設定項目名</param>
        /// <returns>「」でくくられた文字列</returns>
        private static string GetAddQuoteStringOfTab(string strSettingText)
        {
            // 確認
            if (string.IsNullOrEmpty(strSettingText))
            {
                // なし
                return (strSettingText);
            }

            // 文字列生成クラス
            StringBuilder sb = new StringBuilder();

            // 名前を付け足す
            sb.AppendFormat(Resources.LocationTextParts_TabName, strSettingText);

            // 完了
            return (sb.ToString());
        }

        /// <summary>
        /// 設定項目名を「」でくくる、設定項目用
        /// </summary>
        /// <param name="strSettingText">設定項目名</param>
        /// <returns>「」でくくられた文字列</returns>
        private static string GetAddQuoteStringOfSetting(string strSettingText)
        {
            // 確認
            if (string.IsNullOrEmpty(strSettingText))
            {
                // なし
                return (strSettingText);
            }

            // 文字列生成クラス
            StringBuilder sb = new StringBuilder();

            // 名前を付け足す
            sb.AppendFormat(Resources.LocationTextParts_SettingName, strSettingText);

            // 完了
            return (sb.ToString());
        }

        /// <summary>
        /// アクセスCPU用のパスを得る
        /// </summary>
        /// <param name="index">添字</param>
        /// <param name="strSettingText">設定項目名</param>
        /// <returns>パス</returns>
        private static string GetAccessCpuLocText(int index, string strSettingText)
        {
            // 文字列生成クラス
            StringBuilder sb = new StringBuilder();

            // 変数
            string str = strSettingText ?? "";

            // 作成
            sb.AppendFormat("{0:d2}:{1}", index + 1, str);

            // 「」付加
            string strText = GetAddQuoteStringOfSetting(sb.ToString());

            // 完了
            return strText;
        }

        /// <summary>
        /// 設定名(3桁)が付加されたテキストを取得する
        /// </summary>
        /// <param name="index">添字</param>
        /// <param name="strSettingText">設定項目名</param>
        /// <returns>パス</returns>
        private static string GetAccessCpuLocTextThreeDigits(int index, string strSettingText)
        {
            // 文字列生成クラス
            StringBuilder sb = new StringBuilder();

            // 変数
            string str = strSettingText ?? "";

            // 作成
            sb.AppendFormat("{0:d3}:{1}", index + 1, str);

            // 「」付加
            string strText = GetAddQuoteStringOfSetting(sb.ToString());

            // 完了
            return strText;
        }

        /// <summary>
        /// 数値書式用のパスを得る
        /// </summary>
        /// <param name="index">添字</param>
        /// <returns>パス</returns>
        private static string GetNumberFormatText(int index)
        {
            // 文字列生成クラス
            StringBuilder sb = new StringBuilder();

            // 作成
            sb.AppendFormat(Resources.CompareText_NumberFormat, index + 1);

            // 「」付加
            string strText = GetAddQuoteStringOfSetting(sb.ToString());

            // 完了
            return strText;
        }

        /// <summary>
        /// データファイル用のパスを得る
        /// </summary>
        /// <param name="index">添字</param>
        /// <returns>パス</returns>
        private static string GetDataOfSavedFileFormatText(int index)
        {
            // 文字列生成
            StringBuilder sb = new StringBuilder();

            // 作成
            sb.AppendFormat("<DATA{0}>", index + 1);

            // 「」付加
            string strText = GetAddQuoteStringOfSetting(sb.ToString());

            // 完了
            return strText;
        }

        /// <summary>
        /// インポート元のインデックスからアクセスCPU設定内でのインデックスを探す
        /// </summary>
        /// <param name="sourceIndex">インポート元アクセスCPU設定内でのインデックス</param>
        /// <returns>インポート先アクセスCPU設定内でのインデックス</returns>
        private int GetAccessCpuIndexOfDestinationFromIndexOfSource(int sourceIndex)
        {
            // インポート元の設定項目名
            int retIndex = -1;
            // settingText stays empty when the source entry is null, which skips the search and
            // returns -1.
            string settingText = "";
            // sourceIndex is used directly as an array index, so it must lie within the source
            // access CPU array.
            AccessCpuData accessCpuData = source.SystemSettingData.AccessCpuDataArray[sourceIndex];
            // A null slot means the source has no access CPU at that position.
            if (null != accessCpuData)
            {
                // The name is the only key used for matching; the destination is searched by name,
                // not by position.
                settingText = accessCpuData.StrAccessCpuName;
            }

            // 検索
            if (!string.IsNullOrEmpty(settingText))
            {
                // This is a linear search over every destination slot, and the == comparison on
                // strings is ordinal and case-sensitive.
                for (int index = 0; index < destination.SystemSettingData.AccessCpuDataArray.Length; index++)
                {
                    // アクセスCPUデータ
                    AccessCpuData tmpAccessCpuData = destination.SystemSettingData.AccessCpuDataArray[index];
                    // Null slots are skipped, so empty destination positions never match.
                    if ((null != tmpAccessCpuData) && (tmpAccessCpuData.StrAccessCpuName == settingText))
                    {
                        // 発見
                        retIndex = index;
                        // Stopping at the first hit means that, when names are duplicated, the
                        // lowest destination index wins.
                        break;
                    }
                }
            }

            // 完了
            return retIndex;
        }

        /// <summary>
        /// インポート元のインデックスからFTP設定内でのインデックスを探す
        /// </summary>
        /// <param name="sourceIndex">インポート元FTP設定内でのインデックス</param>
        /// <returns>インポート先FTP設定内でのインデックス</returns>
        private int GetFtpIndexOfDestinationFromIndexOfSource(int sourceIndex)
        {
            // 戻り値
            int retIndex = -1;

            // FTP用のインポートバッチリストを得る
            List<ImportBatch> impBatchListFtp = batch.GetImportBatchListOfFtp();
            // With an empty FTP batch list the loop is skipped and -1 is returned.
            if (impBatchListFtp.Count > 0)
            {
                // Unlike the name-based lookups, this one maps through the batch's recorded
                // source-to-destination pairs.
                for (int index = 0; index < impBatchListFtp.Count; index++)
                {
                    // There is no break, so if several batch entries share the same source index,
                    // the destination index of the last one is returned.
                    if (impBatchListFtp[index].IndexOfSource == sourceIndex)
                    {
                        // 発見
                        retIndex = impBatchListFtp[index].IndexOfDestination;
                    }
                }
            }

            // 完了
            return retIndex;
        }

        /// <summary>
        /// インポート元のインデックスからメール設定内でのインデックスを探す
        /// </summary>
        /// <param name="sourceIndex">インポート元メール設定内でのインデックス</param>
        /// <returns>インポート先メール設定内でのインデックス</returns>
        private int GetMailtargetIndexOfDestinationFromIndexOfSource(int sourceIndex)
        {
            // インポート元の設定項目名
            int retIndex = -1;
            // An empty group name (from a null slot or a blank name) skips the search, and the
            // method returns -1.
            string settingText = "";
            // sourceIndex must be a valid index into the source mail detail array.
            MailDetailData mailDetailData = source.SystemSettingData.MailData.MailDetailDataArray[sourceIndex];
            // A null entry leaves settingText empty.
            if (null != mailDetailData)
            {
                // The group name is the key for the match in the destination.
                settingText = mailDetailData.StrGroupName;
            }

            // 検索
            if (!string.IsNullOrEmpty(settingText))
            {
                // The destination mail detail array is scanned in order with an ordinal,
                // case-sensitive compare.
                for (int index = 0; index < destination.SystemSettingData.MailData.MailDetailDataArray.Length; index++)
                {
                    // メールデータ
                    MailDetailData tmpMailDetailData = destination.SystemSettingData.MailData.MailDetailDataArray[index];
                    // Null destination slots are ignored.
                    if ((null != tmpMailDetailData) && (tmpMailDetailData.StrGroupName == settingText))
                    {
                        // 発見
                        retIndex = index;
                        // The first matching group name wins if names repeat.
                        break;
                    }
                }
            }

            // 完了
            return retIndex;
        }

        /// <summary>
        /// インポート元のインデックスから記録設定内でのインデックスを探す
        /// </summary>
        /// <param name="sourceIndex">インポート元記録設定内でのインデックス</param>
        /// <returns>インポート先記録設定内でのインデックス</returns>
        private int GetLoggingIndexOfDestinationFromIndexOfSource(int sourceIndex)
        {
            // インポート元の設定項目名
            int retIndex = -1;
            // As with the other name lookups, an empty logging name ends with -1.
            string settingText = "";
            // This reads the logging setting array directly on source, not under
            // SystemSettingData, and sourceIndex must be in range.
            LoggingSettingData loggingSettingData = source.LoggingSettingDataArray[sourceIndex];
            // A null logging slot means there is no name to match.
            if (null != loggingSettingData)
            {
                // The logging name is the key for the destination search.
                settingText = loggingSettingData.StrLoggingName;
            }

            // 検索
            if (!string.IsNullOrEmpty(settingText))
            {
                // The destination logging array is scanned from index 0.
                for (int index = 0; index < destination.LoggingSettingDataArray.Length; index++)
                {
                    // 記録設定データ
                    LoggingSettingData tmpLoggingSettingData = destination.LoggingSettingDataArray[index];
                    // Null slots are skipped; names are compared exactly.
                    if ((null != tmpLoggingSettingData) && (tmpLoggingSettingData.StrLoggingName == settingText))
                    {
                        // 発見
                        retIndex = index;
                        // The first match is kept when the destination has duplicate names.
                        break;
                    }
                }
            }

            // 完了
            return retIndex;
        }

        /// <summary>
        /// データ記録の名前からインポート元の記録設定内でのインデックスを探す
        /// </summary>
        /// <param name="strDataLoggingName">データ記録の名前</param>
        /// <returns>インポート元記録設定内でのインデックス</returns>
        private int GetDataLoggingIndexOfSourceFromDataLoggingName(string strDataLoggingName)
        {
            // 検索
            int retIndex = -1;
            // This searches the source itself by name and returns -1 if there is no match; a null
            // name matches nothing, because null entries are skipped and a non-null name never
            // equals null.
            for (int index = 0; index < source.LoggingSettingDataArray.Length; index++)
            {
                // 記録設定データ
                LoggingSettingData tmpLoggingSettingData = source.LoggingSettingDataArray[index];
                // Non-null entries are compared by exact name.
                if ((null != tmpLoggingSettingData) && (tmpLoggingSettingData.StrLoggingName == strDataLoggingName))
                {
                    // 発見
                    retIndex = index;
                    // Duplicate names resolve to the lowest index.
                    break;
                }
            }

            // 完了
            return retIndex;
        }

        /// <summary>
        /// キーの有効無効を調べる
        /// </summary>
        /// <param name="c">文字</param>
        /// <param name="destinationCodepade">インポート先のコードページ</param>
        /// <param name="sourceCodepage">インポート元のコードページ</param>
        /// <returns>true:有効、false:無効</returns>
        public static bool IsKeyEnabled(char c, int destinationCodepade, int sourceCodepage)
        {
            // 確認
            // 1252は1バイトで2バイトのデータが入るのを防ぐ
            if (1252 == destinationCodepade)
            {
                // インポート元のコードページにする
                destinationCodepade = sourceCodepage;
            }
            // バイト配列データ
            byte[] pbytData;

            // バイト配列データを得る
            bool bRet = AppUtil.GetTextBytes(Convert.ToString(c), destinationCodepade, out pbytData);
            // A character that cannot be converted to bytes in the chosen code page is rejected.
            if (!bRet)
            {
                // 変換失敗
                return false;
            }

            // バイト数で分岐
            switch (pbytData.Length)
            {
                // Only single-byte results are checked further; a character that encodes to two or
                // more bytes falls through the switch and is accepted.
                case 1:
                    // CR (13) and LF (10) are allowed here before the range test, which would
                    // otherwise reject them as below 32.
                    if ((13 == pbytData[0]) || (10 == pbytData[0]))
                    {
                        // 改行
                        return true;
                    }

                    // A single byte is accepted only in 32–126 or 161–223. For example, 9 is
                    // rejected, 65 passes, 128 is rejected, and 200 passes.
                    if (((32 > pbytData[0]) || (pbytData[0] > 126)) &&
                        ((161 > pbytData[0]) || (pbytData[0] > 223)))
                    {
                        // 制御文字、数同等以上、など
                        return false;
                    }

                    // 文字を調べる
                    switch ((char)pbytData[0])
                    {
                        // The double quote, comma and semicolon are rejected even though they fall
                        // in the printable range.
                        case '\"':
                        // Comma is refused like the quote.
                        case ',':
                        // Semicolon is refused like the quote.
                        case ';':
                            // だめ
                            return false;
                    }
                    // Every other allowed single byte leaves the switch and the method returns
                    // true.
                    break;
            }
            // 完了
            return true;
        }

        /// <summary>
        /// 文字が登録可能かどうか調べる
        /// </summary>
        /// <param name="str">調べる文字</param>
        public bool IsStringEnable(string str)
        {
            // 完了
            return (ImportProject.IsStringEnable(str, this.destinationCodepageNew, this.sourceCodepage));
        }

        /// <summary>
        /// 文字が登録可能かどうか調べる
        /// </summary>
        /// <param name="str">調べる文字</param>
        /// <param name="destinationCodepade">インポート先のコードページ</param>
        /// <param name="sourceCodepage">インポート元のコードページ</param>
        /// <returns>true:登録可能、false:登録不可</returns>
        private static bool IsStringEnable(string str, int destinationCodepade, int sourceCodepage)
        {
            // 戻り値
            bool bRet = true;    // 有効

            // 確認
            if (!string.IsNullOrEmpty(str))
            {
                // 文字を調べる
                foreach (char c in str.ToCharArray())
                {
                    // キーを調べる
                    if (!ImportProject.IsKeyEnabled(c, destinationCodepade, sourceCodepage))
                    {
                        // エラー
                        bRet = false;    // 無効有
                        // Checking stops at the first bad character; a null or empty string counts
                        // as enabled.
                        break;
                    }
                }
            }

            // 完了
            return bRet;
        }

        /// <summary>
        /// エンコードを更新する
        /// </summary>
        /// <param name="str">エンコード変更の理由のなった文字</param>
        private void UpdateCodepade(string str)
        {
            // 相対的に確認
            if (!string.IsNullOrEmpty(str))
            {
                // The switch happens only while the new destination page is still 1252 and the
                // source page is different. After one switch this condition is false, so later
                // strings never change the page again.
                if ((DestinationCodepageNew == 1252)
                 && (sourceCodepage != 1252))
                {
                    // バイト配列化
                    byte[] data;
                    // IsKeyEnabled has already checked the characters against the source page,
                    // because 1252 is replaced there. Here, if the text still cannot be converted
                    // to 1252, the destination adopts the source page so the name can be stored.
                    if (!AppUtil.GetTextBytes(str, 1252, out data))
                    {
                        // エンコードコードページを変更する
                        destinationCodepageNew = sourceCodepage;
                    }
                }
            }
        }

        /// <summary>
        /// 文字の登録可能性の確認と、エンコードの切り替えを行う
        /// </summary>
        /// <param name="str">文字</param>
        private bool CheckStringAndUpdateOfCodepade(string str)
        {
            // 変数
            bool retBool = true;

            // 確認
            if (!string.IsNullOrEmpty(str))
            {
                // 登録可能だ
                retBool = this.IsStringEnable(str);
                // Only strings that passed the check can change the code page; a rejected string
                // leaves destinationCodepageNew as it was.
                if (retBool)
                {
                    // 全パターンのエンコードを変更する
                    this.UpdateCodepade(str);
                }
            }

            // 完了
            return retBool;
        }

        /// <summary>
        /// システム設定のインポート
        /// </summary>
        /// <returns>true:インポートに成功、false:インポート失敗</returns>
        private bool ImportSystemSetting()
        {
            // 変数
            bool bRet = true;

            // ネットワークをインポートする
            bool existNetwork = batch.ImportBatchExist(SettingTypeOfImport.Network);
            // Network, time sync and account run whether or not earlier sections failed; bRet
            // gates only the sections from auto logging onward.
            if (existNetwork)
            {
                // The destination's network data is replaced as a whole by the source's.
                destination.SystemSettingData.NetworkData = source.SystemSettingData.NetworkData;
            }

            // 時刻同期をインポートする
            bool existTimeSync = batch.ImportBatchExist(SettingTypeOfImport.TimeSync);
            // Time sync has no validation; it is replaced whenever the batch selects it.
            if (existTimeSync)
            {
                // The whole time data is replaced.
                destination.SystemSettingData.TimeData = source.SystemSettingData.TimeData;
            }

            // アカウントをインポートする
            bool existAccount = batch.ImportBatchExist(SettingTypeOfImport.Account);
            // Account import has the most checks: an administrator rule when authentication is
            // off, a prompt to turn authentication on, the copy, and a final check that an
            // administrator exists.
            if (existAccount)
            {
                // エラー確認
                if (destination.SystemSettingData.AccountData.BAuthentication == false)
                {
                    // 変数
                    List<ImportBatch> listImportBatch;

                    // システム設定のインポートバッチリストを得る
                    listImportBatch = batch.GetImportBatchListOfAccount();

                    // システム管理者権限のユーザーアカウントがあるかどうか調べる
                    bool bSystemManagementUserExistOnSource = false;
                    // With destination authentication off, at least one of the selected source
                    // accounts must be an administrator; dat.IndexOfSource indexes the source
                    // account array.
                    foreach (ImportBatch dat in listImportBatch)
                    {
                        // The source account at the batch's source index is read to check its
                        // authority type.
                        AccountDetailData accountDetailData = source.SystemSettingData.AccountData.AccountDetailDataArray[dat.IndexOfSource];
                        // One administrator is enough, so the search stops at the first.
                        if (accountDetailData.AuthorityType == AuthorityType.Administrator)
                        {
                            // This flag decides whether the import may continue.
                            bSystemManagementUserExistOnSource = true;
                            // No further accounts need checking once an administrator is found.
                            break;
                        }
                    }
                    // Without an administrator, the error is shown and bRet becomes false, which
                    // skips the rest of the account steps and every later section.
                    if (!bSystemManagementUserExistOnSource)
                    {
                        // 不許可
                        string messageText = Resources.ImportText_ImportFailed_AdminUserNoneMessage;
                        // The shared CLASS_CODE and detail code 0 are used for every message in
                        // this method.
                        CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, messageText);
                        // The error box is modal to the owner window given to the constructor.
                        error.ShowMessageBox(this.owner);
                        // This failure stops the remaining import steps.
                        bRet = false;
                    }
                }

                // The prompt is reached only after the administrator rule passed.
                if (bRet)
                {
                    // When authentication is off, the user must agree to turn it on before any
                    // account is copied.
                    if (destination.SystemSettingData.AccountData.BAuthentication == false)
                    {
                        // The user is asked to confirm turning on access authentication.
                        string messageText = Resources.ImportText_AccoutnAccessAuthCheckOnQuestionMessage;
                        // The question icon marks this as a prompt rather than an error.
                        CtrlError error = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0,
                                                            messageText);
                        // OK and Cancel are offered; any result other than OK counts as a refusal.
                        DialogResult result = error.ShowMessageBox(this.owner, MessageBoxButtons.OKCancel);
                        // A refusal shows a cancel message and fails the import.
                        if (result != DialogResult.OK)
                        {
                            // The cancel notice reuses the error icon.
                            messageText = Resources.ImportText_CancelMessage;
                            // A new CtrlError is built for the second message.
                            error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, messageText);
                            // The cancel message is shown to the owner window.
                            error.ShowMessageBox(this.owner);
                            // Refusing to enable authentication ends the import.
                            bRet = false;
                        }
                        else
                        {
                            // アカウントのアクセス権限を無効から有効に切り替える
                            destination.SystemSettingData.AccountData.BAuthentication = true;

                            // アカウントリストをクリアする
                            for (int index = 0; index < destination.SystemSettingData.AccountData.AccountDetailDataArray.Length; index++)
                            {
                                // Every destination account is cleared before the copy below. That
                                // order leaves only the imported accounts in place; clearing
                                // afterwards would erase them.
                                destination.SystemSettingData.AccountData.AccountDetailDataArray[index] = null;
                            }
                        }
                    }
                }

                // 文字
                if (bRet)
                {
                    // システム設定のインポートバッチリストを得る
                    List<ImportBatch> listImportBatch = batch.GetImportBatchListOfAccount();

                    // Each batch entry copies one source account into its mapped destination slot,
                    // overwriting whatever was there.
                    foreach (ImportBatch dat in listImportBatch)
                    {
                        // データのコピー
                        destination.SystemSettingData.AccountData.AccountDetailDataArray[dat.IndexOfDestination]
                                                = source.SystemSettingData.AccountData.AccountDetailDataArray[dat.IndexOfSource];
                    }
                }

                // アクセス権管理を可能にしていて管理者アカウントがあるかどうか
                if (bRet && destination.SystemSettingData.AccountData.BAuthentication)
                {
                    // 先頭から管理者がいるかどうかを調べる
                    bool bSystemManagementUserExistOnDestination = false;
                    // After the copy, any slot in the destination may hold the administrator. For
                    // example, with authentication already on, overwriting the only administrator
                    // slot with a non-admin account makes this check fail.
                    for (int index = 0; index < destination.SystemSettingData.AccountData.AccountDetailDataArray.Length; index++)
                    {
                        // Slots that are still empty hold null and are skipped.
                        AccountDetailData accountDetailData = destination.SystemSettingData.AccountData.AccountDetailDataArray[index];
                        // A null slot means there is no account at that position.
                        if (null != accountDetailData)
                        {
                            // 管理者か
                            bool bRetAdmin = (accountDetailData.AuthorityType == AuthorityType.Administrator);
                            // The first administrator found is enough.
                            if (bRetAdmin)
                            {
                                // 管理者がいる
                                bSystemManagementUserExistOnDestination = true;
                                // The scan stops once an administrator is confirmed.
                                break;
                            }
                        }
                    }
                    // A destination with no administrator is refused, but the copied accounts stay
                    // in destination.
                    if (!bSystemManagementUserExistOnDestination)
                    {
                        // 不許可
                        string messageText = Resources.ImportText_ImportFailed_AdminUserOverwiteMessage;
                        // This message covers the case where the import removed every
                        // administrator.
                        CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, messageText);
                        // The failure is shown to the owner window.
                        error.ShowMessageBox(this.owner);
                        // From here on, every remaining section is skipped.
                        bRet = false;
                    }
                }
            }

            // 自動記録のインポート
            if (bRet)
            {
                // 自動記録をインポートする
                bool existAutoLogging = batch.ImportBatchExist(SettingTypeOfImport.AutoLogging);
                // Auto logging is copied only when the batch selects it.
                if (existAutoLogging)
                {
                    // The destination's auto-start data is replaced by the source's.
                    destination.SystemSettingData.AutoStartData = source.SystemSettingData.AutoStartData;
                }
            }

            // 高速サンプリングのインポート
            if (bRet)
            {
                // 高速サンプリングの表示があるかどうか
                bool existHighSpeedSampling = batch.ImportBatchExist(SettingTypeOfImport.HighSpeedSampling);
                // High-speed sampling is gated the same way.
                if (existHighSpeedSampling)
                {
                    // The scan data is replaced as a whole.
                    destination.SystemSettingData.ScanData = source.SystemSettingData.ScanData;
                }
            }

            // コンパクトフラッシュカードのインポート
            if (bRet)
            {
                // コンパクトフラッシュの表示があるかどうか
                bool existCompactFlashCard = batch.ImportBatchExist(SettingTypeOfImport.CompactFlashCard);
                // The CompactFlash section follows the same pattern.
                if (existCompactFlashCard)
                {
                    // The CompactFlash data is replaced as a whole.
                    destination.SystemSettingData.CompactFlashData = source.SystemSettingData.CompactFlashData;
                }
            }

            // アクセスCPUのインポート
            if (bRet)
            {
                // アクセスCPUの表示があるかどうか
                bool existAccessCpu = batch.ImportBatchExist(SettingTypeOfImport.AccessCpu);
                // Selected access CPUs are copied by the batch's index pairs. The checks below
                // then run over the whole destination array, whether or not access CPUs were
                // imported.
                if (existAccessCpu)
                {
                    // アクセスCPUをインポートする
                    List<ImportBatch> listImportBatch = batch.GetImportBatchListOfAccessCpu();

                    // Each entry overwrites its mapped destination slot.
                    foreach (ImportBatch dat in listImportBatch)
                    {
                        // データのコピー
                        destination.SystemSettingData.AccessCpuDataArray[dat.IndexOfDestination]
                                                = source.SystemSettingData.AccessCpuDataArray[dat.IndexOfSource];
                    }
                }

                // IPアドレスの設定方式の確認
                if (destination.SystemSettingData.NetworkData.IpAddressType == IpAddressType.Specify)
                {
                    // With a specified IP address, an access CPU that is offline and of the QCPU
                    // unit type is refused. The message depends on whether the network settings
                    // came from this import.
                    for (int index = 0; index < destination.SystemSettingData.AccessCpuDataArray.Length; index++)
                    {
                        // 制御対象選択がオフラインの、制御対象がQCPUであるアクセスCPUがあるか
                        AccessCpuData accessCpuData = destination.SystemSettingData.AccessCpuDataArray[index];
                        // All three conditions must hold; null slots are skipped.
                        if ((null != accessCpuData)
                            && (accessCpuData.AccessCpuType == AccessCpuType.Offline)
                            && (accessCpuData.OwnUnitType == OwnUnitType.Qcpu))
                        {
                            // existNetwork from the start of the method tells which of the two
                            // messages applies.
                            if (existNetwork)
                            {
                                // ネットワークのインポートが必要であり、エラー
                                string strNameIndex = string.Format("{0:d2}:{1}", index + 1, accessCpuData.StrAccessCpuName);
                                // The message names the offending slot as a two-digit, 1-based
                                // label, for example index 0 with name "A" gives "01:A".
                                string messageText = string.Format(Resources.ImportText_NetworkAccessCpuIpAddressTypeNetworkImportMessage, strNameIndex);
                                // The network-import variant of the error is shown.
                                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, messageText);
                                // The message is shown to the owner window.
                                error.ShowMessageBox(this.owner);
                                // The import is marked as failed.
                                bRet = false;
                            }
                            else
                            {
                                // ネットワークをインポートの必要は無いが、エラー
                                string destinationIndex = string.Format("{0:d2}:{1}", index + 1, accessCpuData.StrAccessCpuName);
                                // The source-side label comes from the batch's mapping from this
                                // destination index back to a source index, plus one for 1-based
                                // display, and uses the destination entry's name.
                                string sourceIndex = string.Format("{0:d2}:{1}", batch.GetDestinationIndexToSourceIndexForAccessCpu(index) + 1, accessCpuData.StrAccessCpuName);
                                // The message shows both the destination label and the source
                                // label.
                                string messageText = string.Format(Resources.ImportText_NetworkAccessCpuIpAddressTypeAccessCpuImportMessage, destinationIndex, sourceIndex);
                                // The access CPU variant of the error is shown.
                                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, messageText);
                                // The message is shown to the owner window.
                                error.ShowMessageBox(this.owner);
                                // The import is marked as failed.
                                bRet = false;
                            }
                            // Only the first offending access CPU is reported.
                            break;
                        }
                    }
                }

                // 文字
                for (int index = 0; index < destination.SystemSettingData.AccessCpuDataArray.Length; index++)
                {
                    // アクセスCPUデータ
                    AccessCpuData accessCpuData = destination.SystemSettingData.AccessCpuDataArray[index];
                    // The name check below runs even when the IP check above set bRet to false, so
                    // a second message can appear. It covers every non-null slot, including
                    // entries that were not imported, and can switch the code page.
                    if (null != accessCpuData)
                    {
                        // 確認
                        bool bRetCheck = this.CheckStringAndUpdateOfCodepade(accessCpuData.StrAccessCpuName);
                        // The first name that cannot be stored ends the loop with an error.
                        if (!bRetCheck)
                        {
                            // パスを得る
                            List<string> listLocation = new List<string>();
                            // The location path starts at the system settings.
                            listLocation.Add(ImportProject.GetAddQuoteStringOfSetting(Resources.CompareText_SystemSettingData));
                            // Next comes the access CPU section.
                            listLocation.Add(ImportProject.GetAddQuoteStringOfSetting(Resources.CompareText_AccessCpuData));
                            // The slot label gives a two-digit number, for example index 4 with
                            // name "X" gives "05:X", wrapped by the setting-name format.
                            listLocation.Add(ImportProject.GetAccessCpuLocText(index, accessCpuData.StrAccessCpuName));
                            // The path ends at the name field.
                            listLocation.Add(ImportProject.GetAddQuoteStringOfSetting(Resources.CompareText_StrAccessCpuName));

                            // インポート失敗エラー
                            string messageText = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage
                                                                    , ImportProject.GetSettingLocationText(listLocation));
                            // The path text joined by GetSettingLocationText is placed in the
                            // language-mismatch message.
                            CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, messageText);
                            // The message is shown to the owner window.
                            error.ShowMessageBox(this.owner);
                            // The import is marked as failed.
                            bRet = false;
                            // Only the first unusable name is reported.
                            break;
                        }
                    }
                }
            }

            // FTPのインポート
            if (bRet)
            {
                // FTPの表示があるかどうか
                bool existFtp = batch.ImportBatchExist(SettingTypeOfImport.Ftp);
                // FTP entries are copied by index pairs with no text check.
                if (existFtp)
                {
                    // FTPをインポートする
                    List<ImportBatch> listImportBatch = batch.GetImportBatchListOfFtp();

                    // Each batch entry overwrites its mapped destination slot.
                    foreach (ImportBatch dat in listImportBatch)
                    {
                        // データのコピー
                        destination.SystemSettingData.FtpDataArray[dat.IndexOfDestination]
                                                = source.SystemSettingData.FtpDataArray[dat.IndexOfSource];
                    }
                }
            }

            // FTPオプションのインポート
            if (bRet)
            {
                // FTPオプションの表示があるかどうか
                bool existFtpOption = batch.ImportBatchExist(SettingTypeOfImport.FtpOption);
                // The common FTP options are imported separately from the FTP entries.
                if (existFtpOption)
                {
                    // The FTP common data is replaced as a whole.
                    destination.SystemSettingData.FtpCommonData = source.SystemSettingData.FtpCommonData;
                }
            }

            // メール送信元のインポート
            if (bRet)
            {
                // メール送信元の表示があるかどうか
                bool existMailSender = batch.ImportBatchExist(SettingTypeOfImport.MailSender);
                // The sender settings are copied field by field, not by replacing MailData,
                // because MailData also holds the recipient array and the resend options, which
                // are imported by their own sections.
                if (existMailSender)
                {
                    // SMTP server settings come first.
                    destination.SystemSettingData.MailData.StrSmtpServerName = source.SystemSettingData.MailData.StrSmtpServerName;
                    // The SMTP port type is copied.
                    destination.SystemSettingData.MailData.ISmtpPortType = source.SystemSettingData.MailData.ISmtpPortType;
                    // The custom SMTP port is copied.
                    destination.SystemSettingData.MailData.ISmtpPortOther = source.SystemSettingData.MailData.ISmtpPortOther;
                    // The sender address is copied.
                    destination.SystemSettingData.MailData.StrMailAddress = source.SystemSettingData.MailData.StrMailAddress;
                    // The SMTP authentication flag is copied.
                    destination.SystemSettingData.MailData.BAuthentication = source.SystemSettingData.MailData.BAuthentication;
                    // The authentication type is copied.
                    destination.SystemSettingData.MailData.AuthenticationType = source.SystemSettingData.MailData.AuthenticationType;
                    // The user name is copied with the authentication settings.
                    destination.SystemSettingData.MailData.StrUserName = source.SystemSettingData.MailData.StrUserName;
                    // The password is copied with the user name.
                    destination.SystemSettingData.MailData.StrPassword = source.SystemSettingData.MailData.StrPassword;
                    // The POP server settings follow.
                    destination.SystemSettingData.MailData.StrPopServerName = source.SystemSettingData.MailData.StrPopServerName;
                    // The POP port type is copied.
                    destination.SystemSettingData.MailData.IPopPortType = source.SystemSettingData.MailData.IPopPortType;
                    // The custom POP port is copied.
                    destination.SystemSettingData.MailData.IPopPortOther = source.SystemSettingData.MailData.IPopPortOther;
                }
            }

            // メール送信先のインポート
            if (bRet)
            {
                // メール送信先の表示があるかどうか
                bool existMailTarget = batch.ImportBatchExist(SettingTypeOfImport.MailTarget);
                // Mail targets are copied by index pairs, and then every destination group name is
                // checked.
                if (existMailTarget)
                {
                    // メール送信先をインポートする
                    List<ImportBatch> listImportBatch = batch.GetImportBatchListOfMailTarget();

                    // Each batch entry overwrites its mapped destination slot.
                    foreach (ImportBatch dat in listImportBatch)
                    {
                        // データのコピー
                        destination.SystemSettingData.MailData.MailDetailDataArray[dat.IndexOfDestination]
                                                = source.SystemSettingData.MailData.MailDetailDataArray[dat.IndexOfSource];
                    }
                }

                // 文字
                for (int index = 0; index < destination.SystemSettingData.MailData.MailDetailDataArray.Length; index++)
                {
                    // メールデータ
                    MailDetailData mailDetailData = destination.SystemSettingData.MailData.MailDetailDataArray[index];
                    // bRet takes the check result directly; it was true to enter this block, so a
                    // pass leaves it true and a failure sets it false.
                    if (null != mailDetailData)
                    {
                        // 確認
                        bRet = this.CheckStringAndUpdateOfCodepade(mailDetailData.StrGroupName);
                        // The failure was already recorded in bRet by the assignment above.
                        if (!bRet)
                        {
                            // パスを得る
                            List<string> listLocation = new List<string>();
                            // The location path starts at the system settings.
                            listLocation.Add(ImportProject.GetAddQuoteStringOfSetting(Resources.CompareText_SystemSettingData));
                            // Next comes the mail section.
                            listLocation.Add(ImportProject.GetAddQuoteStringOfSetting(Resources.CompareText_MailData));
                            // Then the recipient list.
                            listLocation.Add(ImportProject.GetAddQuoteStringOfSetting(Resources.CompareText_MailDetailDataArray));
                            // The access CPU label helper is reused here, so the group slot gets
                            // the same two-digit, 1-based label.
                            listLocation.Add(ImportProject.GetAccessCpuLocText(index, mailDetailData.StrGroupName));
                            // The path ends at the group name field.
                            listLocation.Add(ImportProject.GetAddQuoteStringOfSetting(Resources.CompareText_StrGroupName));

                            // インポート失敗エラー
                            string messageText = string.Format(Resources.ImportText_ImportFailed_DifferLangMessage
                                                                    , ImportProject.GetSettingLocationText(listLocation));
                            // The path is placed in the language-mismatch message.
                            CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, messageText);
                            // The message is shown to the owner window.
                            error.ShowMessageBox(this.owner);
                            // bRet is already false, so leaving the loop also skips the mail
                            // option section.
                            break;
                        }
                    }
                }
            }

            // メールオプションのインポート
            if (bRet)
            {
                // メールオプションの表示があるかどうか
                bool existMailOption = batch.ImportBatchExist(SettingTypeOfImport.MailOption);
                // Only the resend flag and its buffer setting are imported here.
                if (existMailOption)
                {
                    // The resend flag is copied.
                    destination.SystemSettingData.MailData.BResend = source.SystemSettingData.MailData.BResend;
                    // The resend buffer size goes with the resend flag.
                    destination.SystemSettingData.MailData.IResendBuffer = source.SystemSettingData.MailData.IResendBuffer;
                }
            }

            // 完了
            return bRet;
        }
        #endregion
    }
}
