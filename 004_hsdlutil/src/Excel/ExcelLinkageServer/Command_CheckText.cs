/*
 * Validates a text string for the CheckText command and reports OK (0) or NG (1), together with
 * the text's encoded byte count. The text must encode under the project check mode. Every
 * character not listed in the exclusion string must pass DataManager.IsKeyEnabled and must not be
 * CR, LF or a backslash. If the text passes, the project header's code page is 1252 and the check
 * mode differs, then text that cannot be encoded in 1252 switches the header to the check mode.
 * That change stays in the DataManager instance after this call.
 */
using System.Linq;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil;
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    class Command_CheckText : BaseCommand
    {
        // チェック結果：正常
        private const int STATUS_OK = 0;
        // チェック結果：異常
        private const int STATUS_NG = 1;
        // 比較に使用するコードページ
        private const int CODE_PAGE_1252 = 1252;

        #region BaseCommand protected override abstract メソッド

        protected override string getCommandName()
        {
            // メソッド名を返却する。
            return "CheckText";
        }

        #endregion

        #region BaseCommand override abstract メソッド

        /// <summary>
        /// commandLine[1] is the text and commandLine[2] holds the exclusion characters, so
        /// commandLine needs at least three entries. The response holds exactly one group with one
        /// value, and that value is filled even when Status is NG.
        /// </summary>
        public override ResponseParameter execute(string[] commandLine
            , DataManager dataManager
            , int iReportIndex
            , CommandParameter parameter)
        {
            ResponseParameter response = new ResponseParameter();
            int parameterGroupCount = 1;
            int parameterCount = 1;

            response.parameter = new string[parameterGroupCount][];
            response.Status = STATUS_OK;

            byte[] textBytes;
            string strCheckText = commandLine[1];
            string strExcludeChars = commandLine[2];

            bool bValidBytes = AppUtil.GetTextBytes(strCheckText, AppUtil.GetProjectCheckMode(), out textBytes);
            if (!bValidBytes)
            {
                // 文字数OVERのエラー 
                response.Status = STATUS_NG;

            }
            else
            {
                // The first failing character sets NG and ends the loop. Example: with no
                // exclusions and the text "AB\", where A and B pass IsKeyEnabled, the loop stops
                // at the backslash.
                foreach (char ch in strCheckText.ToCharArray())
                {
                    // Excludeの文字列ならばチェックしない
                    if (string.IsNullOrEmpty(strExcludeChars) || !strExcludeChars.Contains(ch.ToString()))
                    {
                        // Reached only for characters outside strExcludeChars, so an excluded CR,
                        // LF or backslash skips all three tests.
                        if (!DataManager.IsKeyEnabled(ch))
                        {
                            // 使用不可能文字
                            response.Status = STATUS_NG;
                            break;
                        }

                        if (ch == '\r' || ch == '\n')
                        {
                            // 改行不可能文字
                            response.Status = STATUS_NG;
                            break;
                        }

                        if (ch == '\\')
                        {
                            // \使用不可能文字
                            response.Status = STATUS_NG;
                            break;
                        }

                    }
                }
            }

            // Runs only when nothing was rejected, so a failing text never changes the header code
            // page.
            if (response.Status == STATUS_OK)
            {
                // CheckText対象のコードページ
                DataManager dataManager2 = DataManager.GetInstance();
                // このダイアログで使用するコードページ
                int currentEncode = dataManager2.ProjectFileHeaderData.ICodePage;

                // 英数字はコードページが違うと表示がことなるのでその対応を入れる
                if (currentEncode == CODE_PAGE_1252
                     && AppUtil.GetProjectCheckMode() != CODE_PAGE_1252)
                {
                    // この表示の場合は コードページ1252化できない文字列がある
                    byte[] tempByteCount;

                    if (!AppUtil.GetTextBytes(strCheckText, CODE_PAGE_1252, out tempByteCount))
                    {
                        // 本ダイアログのコードページをCheckText対象のコードページにする
                        dataManager2.ProjectFileHeaderData.ICodePage = AppUtil.GetProjectCheckMode();
                    }
                }
            }

            response.appCheckResult = new AppCheckResult();
            response.parameter[0] = new string[parameterCount];
            response.parameter[0][0] = textBytes.Length.ToString();
                
            return response;
        }

        #endregion
    }
}
