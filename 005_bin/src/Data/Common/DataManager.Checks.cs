/*
 * Validates three kinds of user input: the save file name format, the extended normal logging
 * period, and the trigger buffer size. Each check returns a DataManagerCheckResult that is empty
 * on success or carries one application error. The first two are pure string checks. The trigger
 * buffer check reads the shared DataManager instance's setting data, returns the current and total
 * buffer sizes as text, and derives the largest IBufferSize that still fits under
 * TRIGGER_BUFFER_MAX.
 */
using System;
using System.Text.RegularExpressions;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス（入力チェック）
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// トリガバッファの最大サイズ（バイト）
        /// </summary>
        private const long TRIGGER_BUFFER_MAX = 8388608;

        /// <summary>
        /// 保存ファイル名書式のタグ（長いものから照合）
        /// </summary>
        private static readonly string[] SAVE_FILE_NAME_FORMAT_TAGS = { "YYYY", "YY", "MM", "DD", "ddd", "hh", "mm", "ss", "<DATA1>", "<DATA2>" };

        /// <summary>
        /// 保存ファイル名書式のチェックを行います。
        /// 書式はタグと「""」で括った文字列からなります。
        /// </summary>
        /// <param name="text">保存ファイル名書式</param>
        /// <returns>チェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckSaveFileNameFormat(string text)
        {
            // A null or empty format is rejected with the general format error, whereas the number
            // check below accepts empty input.
            if (string.IsNullOrEmpty(text))
            {
                return new DataManagerCheckResult(new SaveFileNameFormatCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            // 引用符の対が正しいか
            if ((text.Split('"').Length % 2) == 0)
            {
                // Split yields one more piece than there are quote characters, so an even piece
                // count means an odd number of quotes; for example a"b splits into 2 pieces and
                // fails here.
                return new DataManagerCheckResult(new SaveFileNameFormatCheckQuotationConsistencyError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            // Consumes the text from the front one token at a time, either a quoted literal or a
            // tag, until nothing is left or an error returns; YYYY"_"MM is consumed as YYYY, then
            // "_", then MM.
            while (text.Length > 0)
            {
                // 「""」で括られた文字列
                Match match = Regex.Match(text, "^\"([^\"]*)\"");
                // The pattern is anchored at position 0, so it matches only when the remaining
                // text starts with a quote and has a closing quote with no quote in between.
                if (match.Success)
                {
                    // 空の引用符
                    if (match.Groups[1].Value.Length == 0)
                    {
                        // A pair of quotes with nothing inside gets its own error.
                        return new DataManagerCheckResult(new SaveFileNameFormatCheckQuotationError(new DataManagerErrorCode(CLASS_CODE, 0)));
                    }
                    // ファイル名に使用できない文字
                    if (match.Groups[1].Value.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '<', '>', '|' }) >= 0)
                    {
                        // A literal containing any of these characters, which cannot appear in a
                        // file name, is reported with the general format error rather than a
                        // quotation error.
                        return new DataManagerCheckResult(new SaveFileNameFormatCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
                    }
                    // Drops the whole match, both quotes included, and restarts the loop on the
                    // rest.
                    text = text.Substring(match.Value.Length);
                    continue;
                }

                // タグ
                string tag = Array.Find(SAVE_FILE_NAME_FORMAT_TAGS, key => text.StartsWith(key, StringComparison.Ordinal));
                // Array.Find returns the first tag in array order that prefixes the text, so YYYY
                // is tried before YY; the comparison is ordinal, so MM and mm, or DD and ddd, are
                // distinct tags.
                if (tag == null)
                {
                    // タグ以外の文字列は「""」で括る必要がある
                    return new DataManagerCheckResult(new SaveFileNameFormatCheckQuotationRequiredError(new DataManagerErrorCode(CLASS_CODE, 0)));
                }
                // Advances past exactly the tag that matched.
                text = text.Substring(tag.Length);
            }

            // Reaching the end with every token accepted means success.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 拡張ロギング標準（周期）の数字のチェックを行います。
        /// </summary>
        /// <param name="text">数値文字列（0.1単位）</param>
        /// <param name="value">戻り値が正常時の時のみ数値を1000倍した値。それ以外は0。</param>
        /// <returns>チェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckNumberExNormalLogging(string text, out int value)
        {
            // value stays 0 on every error path and on empty input.
            value = 0;
            if (string.IsNullOrEmpty(text))
            {
                // Empty input is accepted as valid with value 0.
                return new DataManagerCheckResult();
            }

            decimal number;
            // The pattern allows 1 to 5 integer digits and at most one decimal digit, so "12.34"
            // and "123456" fail before parsing.
            if (!Regex.IsMatch(text, "^[0-9]{1,5}(\\.[0-9])?$") || !decimal.TryParse(text, out number))
            {
                return new DataManagerCheckResult(new NumberExGeneralLoggingCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            // Range is 0.1 to 32767 inclusive; "0" and "0.0" pass the pattern but fail here.
            if ((number < (new decimal(0.1))) || (number > (new decimal(32767))))
            {
                return new DataManagerCheckResult(new NumberExGeneralLoggingCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            // Scales by 1000 and truncates: "2.5" gives 2500, and the maximum 32767 gives
            // 32767000, which fits in an int.
            value = (int)(number * 1000);
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// トリガバッファ（トリガロギングの前後行を保持する領域）のチェックを行います。
        /// </summary>
        /// <param name="settingType">設定データ種別</param>
        /// <param name="settingIndex">設定データインデックス</param>
        /// <param name="triggerBufferText">トリガーバッファ（バイト）</param>
        /// <param name="totalTriggerBufferText">総トリガーバッファ（バイト）</param>
        /// <param name="loggingLineDataMaxSetting">収集最大データ設定（IBufferSize に設定可能な最大行数）</param>
        /// <returns>チェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckTriggerBuffer(SettingType settingType, int settingIndex, out string triggerBufferText, out string totalTriggerBufferText, out LoggingLineData loggingLineDataMaxSetting)
        {
            // All figures come from the shared instance's current SettingData.
            DataManager dataManager = GetInstance();
            SettingData settingData = dataManager.SettingData;
            // Only a Logging setting has its own entry; for any other type loggingSettingData is
            // null and the max-setting output stays a new LoggingLineData.
            LoggingSettingData loggingSettingData = (settingType == SettingType.Logging) ? settingData.LoggingSettingDataArray[settingIndex] : null;

            // One overload sizes this setting alone and the other sizes all of SettingData; the
            // difference is the buffer used by the other settings.
            long triggerBuffer = AppUtil.GetTriggerBufferSize(loggingSettingData);
            long totalTriggerBuffer = AppUtil.GetTriggerBufferSize(settingData);
            // Both texts are filled before the limit check, so the caller gets them even when an
            // error is returned.
            triggerBufferText = triggerBuffer.ToString();
            totalTriggerBufferText = totalTriggerBuffer.ToString();

            loggingLineDataMaxSetting = new LoggingLineData();
            if (loggingSettingData != null)
            {
                // IBufferSize is written on the object returned by Clone, not assigned on the
                // stored LoggingLineData reference.
                loggingLineDataMaxSetting = (LoggingLineData)loggingSettingData.LoggingLineData.Clone();
                long lines = loggingLineDataMaxSetting.IBeforeTrigger + loggingLineDataMaxSetting.IAfterTirgger;
                if (lines > 0 && triggerBuffer > 0)
                {
                    // Bytes per line by integer division of this setting's buffer over its before
                    // plus after line count.
                    long lineSize = triggerBuffer / lines;
                    // Room left under TRIGGER_BUFFER_MAX after other settings, in lines, clamped
                    // at 0; for example buffer 1000 over 10 lines gives 100 bytes per line, total
                    // 3000 leaves others at 2000, and (8388608 - 2000) / 100 = 83866.
                    loggingLineDataMaxSetting.IBufferSize = (int)Math.Max(0, (TRIGGER_BUFFER_MAX - (totalTriggerBuffer - triggerBuffer)) / lineSize);
                }
            }

            // The limit applies to the total across all settings, not to this setting alone.
            if (totalTriggerBuffer > TRIGGER_BUFFER_MAX)
            {
                return new DataManagerCheckResult(new TriggerBufferCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }
            return new DataManagerCheckResult();
        }
    }
}
