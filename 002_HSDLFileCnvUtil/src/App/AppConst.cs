// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      萔
// -----------------------------------------------------------------------------
using GalleRex.QD81DL96.HSDLFileCnvUtil.Info;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.App
{
    // ------------------------------------------------------------------
    // 萔`C^[tF[X
    // @: 544018-004-10
    // ------------------------------------------------------------------
    public static class AppConst
    {
        // ------------------------------------------------------------------
        // cʔRosgp
        // ------------------------------------------------------------------
        // XTCY(r1)
        public const int DataBitOnMaxLength = 16;

        // XTCY(r0)
        public const int DataBitOffMaxLength = 16;

        // eLXgTCY
        public const int DateNameMaxLength = 32;

        // Rt@Ct
        public const int DateFormatMaxLength = 32;

        // gK
        public const int TriggerNameMaxLength = 32;

        // xTCY(UP)
        public const int TriggerRiseMaxLength = 32;

        // xTCY(DN)
        public const int TriggerFallMaxLength = 32;

        // ŏlxԍ
        public const int DataNumberDigitMinValue = 0;

        // ő̌lxԍ
        public const int DataNumberDigitMaxValue = 14;

        // r1̃fHTgLXg
        public const string DataBitOnDefaultText = "1";

        // r0̃fHTgLXg
        public const string DataBitOffDefaultText = "0";

        // eOpLXgp
        public const string DateNameDefaultText = "TIME";

        // tH[}bguRp
        public const string DateFormatDefaultText = "YYYY/MM/DD hh:mm:ss.s";

        // gKOpLXgp
        public const string TriggerNameDefaultText = "Trigger";

        // xUPpLXgp
        public const string TriggerRiseDefaultText = "*";

        // xDNpLXgp
        public const string TriggerFallDefaultText = "-";

        // gt@CŐϊō 256
        public const int CnvListMaxCount = 256;

        // tH_p
        public const int FilePathTextMaxLength = 256;

        /// <summary>
        /// Extension names without a leading dot, in upper case, kept alongside the dotted forms
        /// below so code can use whichever shape it needs without adding or removing the dot.
        /// </summary>
        public const string BinFileExtName = "BIN";
        public const string CsvFileExtName = "CSV";
        /// <summary>
        /// Dotted, upper-case forms of the same two extensions; ".BIN" is BinFileExtName with a
        /// period in front.
        /// </summary>
        public const string BinFileExtension = ".BIN";
        public const string CsvFileExtension = ".CSV";

        /// <summary>
        /// Lowest tool binary logging file version accepted; together with the maximum below it
        /// forms an inclusive range.
        /// </summary>
        public const byte ToolBinLoggingFileVersionMin = 1;
        /// <summary>
        /// Both bounds are 1, so the inclusive range holds a single value, the same value as
        /// BinLoggingFileVersionType.Version1.
        /// </summary>
        public const byte ToolBinLoggingFileVersionMax = 1;

        // L[
        public const string KeyTextDoubleQuote = "\"";
        /// <summary>
        /// Single-character strings for text building and splitting: tab, carriage return and line
        /// feed each on their own.
        /// </summary>
        public const string KeyTextTab = "\t";
        public const string KeyTextCR = "\r";
        public const string KeyTextLF = "\n";
        /// <summary>
        /// CR followed by LF as one two-character string, distinct from KeyTextCR and KeyTextLF
        /// used alone.
        /// </summary>
        public const string KeyTextCrlf = "\r\n";
        /// <summary>
        /// Period, comma and semicolon as strings, for calls that take string separators or
        /// concatenation.
        /// </summary>
        public const string KeyTextPeriod = ".";
        public const string KeyTextComma = ",";
        public const string KeyTextSemicolon = ";";
        /// <summary>
        /// Char forms of the double quote, comma and semicolon, for APIs that take a char rather
        /// than a string; the quote matches KeyTextDoubleQuote.
        /// </summary>
        public const char KeyCharDoubleQuotation = '"';
        public const char KeyCharComma = ',';
        public const char KeyCharSemicolon = ';';
    }
}
