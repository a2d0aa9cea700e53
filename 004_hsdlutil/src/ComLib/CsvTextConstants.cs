/*
 * Fixed text and number limits for CSV import: heading strings for the file's columns, plus the
 * allowed ranges and pad widths for numeric values. All members are const, so each value is fixed
 * where it is used.
 */
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVファイルの項目名（CsvFileExportの出力する見出しと同じ）
    /// </summary>
    internal static class CsvTextConstants
    {
        /// <summary>PRDセクションの使用有無の項目</summary>
        public const string ORDER_TYPE_COLUMN_TEXT_SAMPLING = "PRD";
        /// <summary>使用有</summary>
        public const string ARRAY_USE_YES = "YES";

        /// <summary>
        /// NO is the one heading named COMMON; every other heading below is named SAMPLING. The
        /// value of each constant is the heading text itself.
        /// </summary>
        public const string COMMON_COLUMN_TEXT_FILTER_NO = "NO";
        public const string SAMPLING_COLUMN_TEXT_FILTER_TYPE = "TYPE";
        public const string SAMPLING_COLUMN_TEXT_FILTER_DATA1 = "DATA1";
        public const string SAMPLING_COLUMN_TEXT_FILTER_DATAOPE = "DATAOPE";
        public const string SAMPLING_COLUMN_TEXT_FILTER_DATA2TYPE = "DATA2TYPE";
        public const string SAMPLING_COLUMN_TEXT_FILTER_DATA2 = "DATA2";
        public const string SAMPLING_COLUMN_TEXT_FILTER_DATA2CONST = "DATA2CONST";
        /// <summary>
        /// The DATES and DATEE groups each split a date into month and day columns, and the TIMES
        /// and TIMEE groups split a time into hour, minute and second columns.
        /// </summary>
        public const string SAMPLING_COLUMN_TEXT_FILTER_DATES_MONTH = "DATES_MONTH";
        public const string SAMPLING_COLUMN_TEXT_FILTER_DATES_DAY = "DATES_DAY";
        public const string SAMPLING_COLUMN_TEXT_FILTER_DATEE_MONTH = "DATEE_MONTH";
        public const string SAMPLING_COLUMN_TEXT_FILTER_DATEE_DAY = "DATEE_DAY";
        public const string SAMPLING_COLUMN_TEXT_FILTER_TIMES_HOUR = "TIMES_HOUR";
        public const string SAMPLING_COLUMN_TEXT_FILTER_TIMES_MIN = "TIMES_MIN";
        public const string SAMPLING_COLUMN_TEXT_FILTER_TIMES_SEC = "TIMES_SEC";
        public const string SAMPLING_COLUMN_TEXT_FILTER_TIMEE_HOUR = "TIMEE_HOUR";
        public const string SAMPLING_COLUMN_TEXT_FILTER_TIMEE_MIN = "TIMEE_MIN";
        public const string SAMPLING_COLUMN_TEXT_FILTER_TIMEE_SEC = "TIMEE_SEC";
        /// <summary>
        /// Seven columns run from WEEKSUN to WEEKSAT, followed by WEEKSPECIFY and five more from
        /// WEEK1ST to WEEKLAST.
        /// </summary>
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEKSUN = "WEEKSUN";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEKMON = "WEEKMON";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEKTUE = "WEEKTUE";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEKWED = "WEEKWED";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEKTHU = "WEEKTHU";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEKFRI = "WEEKFRI";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEKSAT = "WEEKSAT";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEKSPECIFY = "WEEKSPECIFY";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEK1ST = "WEEK1ST";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEK2ND = "WEEK2ND";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEK3RD = "WEEK3RD";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEK4TH = "WEEK4TH";
        public const string SAMPLING_COLUMN_TEXT_FILTER_WEEKLAST = "WEEKLAST";
    }

    /// <summary>
    /// CSVインポートの値範囲
    /// </summary>
    internal static class ConstantDefine
    {
        /// <summary>抽出条件番号（FilterDetailDataArrayは8件）</summary>
        public const int FILTER_NO_MIN = 1;
        /// <summary>
        /// Both bounds are inclusive, which gives exactly eight valid numbers: 1 through 8.
        /// </summary>
        public const int FILTER_NO_MAX = 8;
        /// <summary>ログ項目番号の最小</summary>
        public const int DATA_NO_MIN = 1;
        /// <summary>定数の文字数（抽出条件画面の入力は16文字まで）</summary>
        public const int CONSTANTS_LENGTH_MIN = 1;
        /// <summary>
        /// A constant must have 1 to 16 characters, so an empty text and a 17-character text both
        /// fall outside the range.
        /// </summary>
        public const int CONSTANTS_LENGTH_MAX = 16;
        /// <summary>
        /// Day bounds are 1 to 31 inclusive. Hours run 0 to 23 and minutes and seconds 0 to 59, so
        /// the first second of a day is 00:00:00 and the last is 23:59:59.
        /// </summary>
        public const int DATE_DAY_MIN = 1;
        public const int DATE_DAY_MAX = 31;
        public const int TIME_HOUR_MIN = 0;
        public const int TIME_HOUR_MAX = 23;
        public const int TIME_MINUTE_MIN = 0;
        public const int TIME_MINUTE_MAX = 59;
        public const int TIME_SECOND_MIN = 0;
        public const int TIME_SECOND_MAX = 59;
        /// <summary>ゼロパディングの桁数</summary>
        public const int DATA_TEXT_INT_DAY_LENGTH = 2;
        /// <summary>
        /// Each time part is also padded to two digits; for example hour 7, minute 5 and second 0
        /// become 07, 05 and 00.
        /// </summary>
        public const int DATA_TEXT_INT_TIME_HOUR_LENGTH = 2;
        public const int DATA_TEXT_INT_TIME_MINUTE_LENGTH = 2;
        public const int DATA_TEXT_INT_TIME_SECOND_LENGTH = 2;
    }
}
