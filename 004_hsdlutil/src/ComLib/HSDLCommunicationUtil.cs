/*
 * Static helpers for the communication layer that share no state. CheckKey validates text typed
 * for a user name, password or ping target one character at a time: each character is converted
 * with code page 1252, and the text is rejected if a character is not single-byte, falls outside
 * the allowed byte ranges, or is on that input type's forbidden list. ByteToString decodes a
 * received buffer with a given code page and keeps only the text before the first NUL.
 * GetUnitManageClientError translates a UnitManageClientError into an HSDLCommunicationResult and
 * falls back to a general error code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalleRex.HsDataLoggerUnit;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib {
    /// <summary>
    /// The class has no fields, and each call builds its own arrays or dictionary, so the methods
    /// can be called in any order and from any caller.
    /// </summary>
    static class HSDLCommunicationUtil {

        /// <summary>
        /// ユーザ名、パスワード、疎通確認対象に入力された文字列がチェック
        /// （WindowsOS付属メモ帳で入力可能な文字へ制限）
        /// </summary>
        /// <param name="text">入力値文字列</param>
        /// <param name="checkKeyType">チェックキータイプ</param>
        /// <returns>true：OK false：NG</returns>
        internal static bool CheckKey(String text, CheckKeyType checkKeyType) {

            // ユーザ名の判定（"、：；,を検出、改行を検出したらＮＧ）
            char[] userCheckKey = { '"', ',', ':', ';', '\r', '\n' };

            // パスワードの判定（改行を検出したらＮＧ）
            char[] passCheckKey = { '\r', '\n' };

            // 疎通確認対象の判定（"、；,を検出、改行を検出したらＮＧ）
            char[] inetCheckKey = { '"', ',', ';', '\r', '\n' };

            // Every branch of the switch below assigns this variable, including default, so it is
            // always set before the loop reads it.
            char[] checkKeyList;

            // 入力タイプによって、使用キーを選択
            switch (checkKeyType) {
                // User names reject double quote, comma, colon, semicolon, CR and LF.
                case (CheckKeyType.UserName):
                    checkKeyList = userCheckKey;
                    break;

                // Passwords reject only CR and LF, so punctuation such as ';' or ':' is accepted
                // here.
                case (CheckKeyType.Password):
                    checkKeyList = passCheckKey;
                    break;

                // PingTestTarget and any other enum value use this list, which differs from the
                // user name list only in allowing ':'.
                case (CheckKeyType.PingTestTarget):
                default:
                    checkKeyList = inetCheckKey;
                    break;
            }

            // text must not be null, because ToCharArray is called on it. An empty string skips
            // the loop and returns true.
            foreach (char ch in text.ToCharArray()) {
                byte[] outBytes;
                // Each character is converted on its own, and a false return from the conversion
                // rejects the whole text at once.
                if (AppUtil.GetTextBytes(ch.ToString(), 1252, out outBytes) == false) {
                    // 文字コード自体が不正値
                    return false;
                }
                // 半角文字の判定
                if (outBytes.Length == 1) {
                    // Example: 'A' becomes 0x41, which is inside 0x20 to 0x7E and on no list, so
                    // it passes. ';' becomes 0x3B and passes the range test, but it is then
                    // rejected for UserName and PingTestTarget and accepted for Password.
                    byte outByte = outBytes[0];
                    // CR and LF skip the range test and always reach the forbidden-list check,
                    // which rejects them because all three lists contain them. Other control
                    // bytes, such as tab 0x09, fall to the final else and are rejected.
                    if (outByte == 0x0A || outByte == 0x0D) {
                        // \n \r は使用禁止キーチェックへ
                    } else if (0x20 <= outByte && outByte <= 0x7e) {
                        // 英数字記号なのでＯＫ
                    } else if (0xA1 <= outByte && outByte <= 0xdf) {
                        // 0xA1～0xDFの文字なのでＯＫ
                    } else {
                        // その他の文字なのでＮＧ
                        return false;
                    }
                    // 使用禁止キー入力チェック
                    if (Array.Exists(checkKeyList, delegate(char checkKey) { return (checkKey == outByte); })) {
                        // 使用禁止キーを検出したのでＮＧ
                        return false;
                    }
                } else {
                    // 全角文字なのでＮＧ
                    return false;
                }
            }
            // 半角チェック以外は正常
            return true;
        }

        /// <summary>
        /// Byteから指定文字列への変換処理
        /// </summary>
        /// <param name="bytes">byte[]</param>
        /// <param name="codepage">コードページ</param>
        /// <returns>stringに変換された文字列</returns>
        internal static string ByteToString(byte[] bytes, int codepage) {
            // byteで受け取った値を指定コードページで文字列に変換する
            String tmpString = System.Text.Encoding.GetEncoding(codepage).GetString(bytes);
            // ゼロ文字以降を切り捨てする
            int index = tmpString.IndexOf("\0");
            // IndexOf returns -1 when there is no NUL. Otherwise Remove drops the NUL and
            // everything after it: bytes for "AB\0CD" give "AB", and a buffer starting with NUL
            // gives an empty string.
            if (index != -1) {
                tmpString = tmpString.Remove(index);
            }
            // A buffer with no NUL is returned exactly as decoded, at its full length.
            return tmpString;
        }

        /// <summary>
        /// UnitManageClientErrorが示すエラーがどのHSDLCommunicationResult相当か判定
        /// </summary>
        /// <param name="unitManageClientError">判定したい UnitManageClientError</param>
        /// <returns>該当する HSDLCommunicationResult</returns>
        internal static HSDLCommunicationResult GetUnitManageClientError(UnitManageClientError unitManageClientError) {
            // The table is rebuilt on every call. Add throws on a duplicate key, so each
            // UnitManageClientError value may appear only once below.
            System.Collections.Generic.SortedDictionary<UnitManageClientError, HSDLCommunicationResult> unitManageClientErrorDic = new System.Collections.Generic.SortedDictionary<UnitManageClientError, HSDLCommunicationResult>();

            // エラーコードの対比
            unitManageClientErrorDic.Add(UnitManageClientError.TIMEOUT, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_TIMEOUT));
            unitManageClientErrorDic.Add(UnitManageClientError.IO_ERROR, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_IO_ERROR));
            unitManageClientErrorDic.Add(UnitManageClientError.INVALID_USER, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_INVALID_USER));
            unitManageClientErrorDic.Add(UnitManageClientError.INVALID_PASSWORD, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_INVALID_PASSWORD));
            unitManageClientErrorDic.Add(UnitManageClientError.CONNECT_OVER, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_CONNECT_OVER));
            // Unit-side errors map to the MODULE-named return codes.
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_NOT_FOUND, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_NOT_FOUND));
            unitManageClientErrorDic.Add(UnitManageClientError.MANY_UNIT_FOUND, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MANY_MODULE_FOUND));
            unitManageClientErrorDic.Add(UnitManageClientError.CONNECT_ALREADY, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_CONNECT_ALREADY));
            unitManageClientErrorDic.Add(UnitManageClientError.CONNECT_REFUSED, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_CONNECT_REFUSED));
            unitManageClientErrorDic.Add(UnitManageClientError.DISCONNECTED, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_DISCONNECTED));
            unitManageClientErrorDic.Add(UnitManageClientError.ABORTED_BY_PEER, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_ABORTED_BY_PEER));
            // Four host-side file errors (I/O, not found, bad path name, path too long) all map to
            // UMC_PC_FILE_ERROR, so callers cannot tell them apart from the result.
            unitManageClientErrorDic.Add(UnitManageClientError.HOST_FILE_IO_ERROR, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_PC_FILE_ERROR));
            unitManageClientErrorDic.Add(UnitManageClientError.HOST_FILE_NOT_FOUND, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_PC_FILE_ERROR));
            unitManageClientErrorDic.Add(UnitManageClientError.HOST_BAD_PATHNAME, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_PC_FILE_ERROR));
            unitManageClientErrorDic.Add(UnitManageClientError.HOST_PATH_TOO_LONG, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_PC_FILE_ERROR));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_FILE_NOT_FOUND, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_FILE_NOT_FOUND));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_PATH_TOO_LONG, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_PATH_TOO_LONG));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_BAD_PATHNAME, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_BAD_PATHNAME));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_IS_NOT_FILE, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_IS_NOT_FILE));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_IS_NOT_DIR, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_IS_NOT_DIR));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_FILE_NOT_OPENED, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_FILE_NOT_OPENED));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_FILE_ACCESS_DENIED, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_FILE_ACCESS_DENIED));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_DIR_EXIST, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_DIR_EXIST));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_FILE_IO_ERROR, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_FILE_IO_ERROR));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_DISK_FULL, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_DISK_FULL));
            unitManageClientErrorDic.Add(UnitManageClientError.UNIT_DISK_DISABLE, new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_MODULE_DISK_DISABLE));

            // The lookup needs the key present, and ContainsKey guards the indexer, which would
            // throw on a missing key.
            if (unitManageClientErrorDic.ContainsKey(unitManageClientError)) {
                return unitManageClientErrorDic[unitManageClientError];
            } else {
                // Any enum value without a table entry yields a new UMC_GENERAL_ERROR result.
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.UMC_GENERAL_ERROR);
            }
        }
    }
}
