/*
 * Builds lookup tables that turn the fixed text tokens of an import file into enum values, with
 * one private method per enum type. Each method creates a new SortedList<string, T>, adds every
 * accepted token with its enum value and returns it. No state is shared between calls, so a caller
 * may change a returned list without affecting later calls. Keys are compared with the list's
 * default string comparer, which is case-sensitive, so a token must match the stored spelling
 * exactly: "PORT" is found but "port" is not. Because Add throws ArgumentException on a duplicate
 * key, each token must be unique within one map, though the same token may appear in different
 * maps with different meanings.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib {
    /// <summary>
    /// Csvインポートユーティリティ
    /// </summary>
    internal static partial class CsvImportUtil {
        #region "列挙型のMapを取得するメソッド"
        /// <summary>
        /// 分型Mapを取得する
        /// </summary>
        /// <param name="isEvery">tureの場合、EVERYを分に使用する。</param>
        private static SortedList<string, MinuteType> GetMinuteTypeMap(bool isEvery) {
            // Keys are two-digit, zero-padded strings, so "07" maps to Minute07 and "7" has no
            // entry. The 60 keys run from "00" to "59", and the list keeps them in key order
            // whatever the order of the Add calls.
            SortedList<string, MinuteType> map = new SortedList<string, MinuteType>();
            map.Add("00", MinuteType.Minute00);
            map.Add("01", MinuteType.Minute01);
            map.Add("02", MinuteType.Minute02);
            map.Add("03", MinuteType.Minute03);
            map.Add("04", MinuteType.Minute04);
            map.Add("05", MinuteType.Minute05);
            map.Add("06", MinuteType.Minute06);
            map.Add("07", MinuteType.Minute07);
            map.Add("08", MinuteType.Minute08);
            map.Add("09", MinuteType.Minute09);
            map.Add("10", MinuteType.Minute10);
            map.Add("11", MinuteType.Minute11);
            map.Add("12", MinuteType.Minute12);
            map.Add("13", MinuteType.Minute13);
            map.Add("14", MinuteType.Minute14);
            map.Add("15", MinuteType.Minute15);
            map.Add("16", MinuteType.Minute16);
            map.Add("17", MinuteType.Minute17);
            map.Add("18", MinuteType.Minute18);
            map.Add("19", MinuteType.Minute19);
            map.Add("20", MinuteType.Minute20);
            map.Add("21", MinuteType.Minute21);
            map.Add("22", MinuteType.Minute22);
            map.Add("23", MinuteType.Minute23);
            map.Add("24", MinuteType.Minute24);
            map.Add("25", MinuteType.Minute25);
            map.Add("26", MinuteType.Minute26);
            map.Add("27", MinuteType.Minute27);
            map.Add("28", MinuteType.Minute28);
            map.Add("29", MinuteType.Minute29);
            map.Add("30", MinuteType.Minute30);
            map.Add("31", MinuteType.Minute31);
            map.Add("32", MinuteType.Minute32);
            map.Add("33", MinuteType.Minute33);
            map.Add("34", MinuteType.Minute34);
            map.Add("35", MinuteType.Minute35);
            map.Add("36", MinuteType.Minute36);
            map.Add("37", MinuteType.Minute37);
            map.Add("38", MinuteType.Minute38);
            map.Add("39", MinuteType.Minute39);
            map.Add("40", MinuteType.Minute40);
            map.Add("41", MinuteType.Minute41);
            map.Add("42", MinuteType.Minute42);
            map.Add("43", MinuteType.Minute43);
            map.Add("44", MinuteType.Minute44);
            map.Add("45", MinuteType.Minute45);
            map.Add("46", MinuteType.Minute46);
            map.Add("47", MinuteType.Minute47);
            map.Add("48", MinuteType.Minute48);
            map.Add("49", MinuteType.Minute49);
            map.Add("50", MinuteType.Minute50);
            map.Add("51", MinuteType.Minute51);
            map.Add("52", MinuteType.Minute52);
            map.Add("53", MinuteType.Minute53);
            map.Add("54", MinuteType.Minute54);
            map.Add("55", MinuteType.Minute55);
            map.Add("56", MinuteType.Minute56);
            map.Add("57", MinuteType.Minute57);
            map.Add("58", MinuteType.Minute58);
            map.Add("59", MinuteType.Minute59);
            // The wildcard entry is added only when isEvery is true, which gives 61 entries
            // instead of 60. With false, a lookup of "EVERY" simply finds nothing.
            if (isEvery) {
                // Under the default comparer, letters sort after digits, so "EVERY" becomes the
                // last key, after "59".
                map.Add("EVERY", MinuteType.Any);
            }
            return map;
        }

        /// <summary>
        /// 秒型Mapを取得する
        /// </summary>
        private static SortedList<string, SecondType> GetSecondTypeMap() {
            // Uses the same two-digit scheme as the minute map, "00" to "59" for 60 entries, but
            // has no wildcard option, so every second value must be spelled out.
            SortedList<string, SecondType> map = new SortedList<string, SecondType>();
            map.Add("00", SecondType.Second00);
            map.Add("01", SecondType.Second01);
            map.Add("02", SecondType.Second02);
            map.Add("03", SecondType.Second03);
            map.Add("04", SecondType.Second04);
            map.Add("05", SecondType.Second05);
            map.Add("06", SecondType.Second06);
            map.Add("07", SecondType.Second07);
            map.Add("08", SecondType.Second08);
            map.Add("09", SecondType.Second09);
            map.Add("10", SecondType.Second10);
            map.Add("11", SecondType.Second11);
            map.Add("12", SecondType.Second12);
            map.Add("13", SecondType.Second13);
            map.Add("14", SecondType.Second14);
            map.Add("15", SecondType.Second15);
            map.Add("16", SecondType.Second16);
            map.Add("17", SecondType.Second17);
            map.Add("18", SecondType.Second18);
            map.Add("19", SecondType.Second19);
            map.Add("20", SecondType.Second20);
            map.Add("21", SecondType.Second21);
            map.Add("22", SecondType.Second22);
            map.Add("23", SecondType.Second23);
            map.Add("24", SecondType.Second24);
            map.Add("25", SecondType.Second25);
            map.Add("26", SecondType.Second26);
            map.Add("27", SecondType.Second27);
            map.Add("28", SecondType.Second28);
            map.Add("29", SecondType.Second29);
            map.Add("30", SecondType.Second30);
            map.Add("31", SecondType.Second31);
            map.Add("32", SecondType.Second32);
            map.Add("33", SecondType.Second33);
            map.Add("34", SecondType.Second34);
            map.Add("35", SecondType.Second35);
            map.Add("36", SecondType.Second36);
            map.Add("37", SecondType.Second37);
            map.Add("38", SecondType.Second38);
            map.Add("39", SecondType.Second39);
            map.Add("40", SecondType.Second40);
            map.Add("41", SecondType.Second41);
            map.Add("42", SecondType.Second42);
            map.Add("43", SecondType.Second43);
            map.Add("44", SecondType.Second44);
            map.Add("45", SecondType.Second45);
            map.Add("46", SecondType.Second46);
            map.Add("47", SecondType.Second47);
            map.Add("48", SecondType.Second48);
            map.Add("49", SecondType.Second49);
            map.Add("50", SecondType.Second50);
            map.Add("51", SecondType.Second51);
            map.Add("52", SecondType.Second52);
            map.Add("53", SecondType.Second53);
            map.Add("54", SecondType.Second54);
            map.Add("55", SecondType.Second55);
            map.Add("56", SecondType.Second56);
            map.Add("57", SecondType.Second57);
            map.Add("58", SecondType.Second58);
            map.Add("59", SecondType.Second59);
            return map;
        }

        /// <summary>
        /// アクセスCPU種別Mapを取得する
        /// </summary>
        private static SortedList<string, AccessCpuType> GetAccessCpuTypeMap() {
            // Holds two tokens only, so any other text, including lowercase "own", is absent from
            // the map.
            SortedList<string, AccessCpuType> map = new SortedList<string, AccessCpuType>();
            map.Add("OWN", AccessCpuType.Own);
            map.Add("OTHER", AccessCpuType.Other);
            return map;
        }

        /// <summary>
        /// 自局ユニット種別Mapを取得する
        /// </summary>
        private static SortedList<string, OwnUnitType> GetOwnUnitTypeMap() {
            // Seven tokens map to the own-unit enum. The same spellings, except "HSDL", also
            // appear in GetDifferentNetworkUnitTypeMap, where they produce a different enum type,
            // so a token's meaning depends on which map the caller looks it up in.
            SortedList<string, OwnUnitType> map = new SortedList<string, OwnUnitType>();
            map.Add("CCIEC", OwnUnitType.CclinkIe);
            map.Add("CCIEF", OwnUnitType.CclinkField);
            map.Add("NETH", OwnUnitType.Melsecnet);
            map.Add("CCLINK", OwnUnitType.Cclink);
            map.Add("ETHER", OwnUnitType.Ethernet);
            map.Add("SERIAL", OwnUnitType.Serial);
            // "HSDL" maps to InternalEthernet. The token and the member name share no spelling, so
            // renaming either one leaves the other unchanged.
            map.Add("HSDL", OwnUnitType.InternalEthernet);
            return map;
        }

        /// <summary>
        /// 相手局ユニット種別Mapを取得する
        /// </summary>
        private static SortedList<string, OtherUnitType> GetOtherUnitTypeMap() {
            // Here InternalEthernet is keyed by "ETHERCPU", not by "HSDL" as in the own-unit map,
            // so similarly named members of the two enums are reached through different tokens.
            // "ETHER" on its own is not a key here; only the full "ETHERCPU" and "ETHERMOD" are.
            SortedList<string, OtherUnitType> map = new SortedList<string, OtherUnitType>();
            map.Add("ETHERCPU", OtherUnitType.InternalEthernet);
            map.Add("ETHERMOD", OtherUnitType.Ethernet);
            return map;
        }

        /// <summary>
        /// 他ネットワーク介しユニット種別Mapを取得する
        /// </summary>
        private static SortedList<string, DifferentNetworkUnitType> GetDifferentNetworkUnitTypeMap() {
            // Holds six of the seven own-unit tokens. "HSDL" has no entry, so that token is not
            // found when looked up in this map.
            SortedList<string, DifferentNetworkUnitType> map = new SortedList<string, DifferentNetworkUnitType>();
            map.Add("CCIEC", DifferentNetworkUnitType.CclinkIe);
            map.Add("CCIEF", DifferentNetworkUnitType.CclinkField);
            map.Add("NETH", DifferentNetworkUnitType.Melsecnet);
            map.Add("CCLINK", DifferentNetworkUnitType.Cclink);
            map.Add("ETHER", DifferentNetworkUnitType.Ethernet);
            map.Add("SERIAL", DifferentNetworkUnitType.Serial);
            return map;
        }

        /// <summary>
        /// マルチCPU対象CPUMapを取得する
        /// </summary>
        private static SortedList<string, MultiCpuType> GetMultiCpuTypeMap() {
            // Unlike the other maps in this file, the ordinal keys contain lowercase letters, so
            // with the case-sensitive comparer "1st" matches but "1ST" does not. "NOTSPECIFY" uses
            // uppercase and maps to NoSpecify.
            SortedList<string, MultiCpuType> map = new SortedList<string, MultiCpuType>();
            map.Add("NOTSPECIFY", MultiCpuType.NoSpecify);
            map.Add("1st", MultiCpuType.First);
            map.Add("2nd", MultiCpuType.Second);
            map.Add("3rd", MultiCpuType.Third);
            map.Add("4th", MultiCpuType.Fourth);
            return map;
        }

        /// <summary>
        /// コメントプロジェクト種別Mapを取得する
        /// </summary>
        private static SortedList<string, CommentProjectType> GetCommentProjectTypeMap() {
            // "GD" maps to Gd1 and "GXW2" maps to Gd2. The member names cannot be derived from the
            // token text, so the mapping has to be read from these lines.
            SortedList<string, CommentProjectType> map = new SortedList<string, CommentProjectType>();
            map.Add("GD", CommentProjectType.Gd1);
            map.Add("GXW2", CommentProjectType.Gd2);
            return map;
        }

        /// <summary>
        /// FTPモード種別Mapを取得する
        /// </summary>
        private static SortedList<string, FtpModeType> GetFtpModeTypeMap() {
            // "PASV" maps to Passive and "PORT" maps to Port. Only these two exact spellings are
            // accepted.
            SortedList<string, FtpModeType> map = new SortedList<string, FtpModeType>();
            map.Add("PORT", FtpModeType.Port);
            map.Add("PASV", FtpModeType.Passive);
            return map;
        }

        /// <summary>
        /// 権限種別Mapを取得する
        /// </summary>
        private static SortedList<string, AuthorityType> GetAuthorityTypeMap() {
            // Three tokens map to the authority levels: "ADMIN" to Administrator, "MAINTE" to
            // ReadWrite and "NORMAL" to ReadOnly. No key shares its spelling with its member name,
            // so the pairs must be changed together.
            SortedList<string, AuthorityType> map = new SortedList<string, AuthorityType>();
            map.Add("ADMIN", AuthorityType.Administrator);
            map.Add("MAINTE", AuthorityType.ReadWrite);
            map.Add("NORMAL", AuthorityType.ReadOnly);
            return map;
        }

        /// <summary>
        /// 停止種別Mapを取得する
        /// </summary>
        private static SortedList<string, StopType> GetStopTypeMap() {
            // "ALL" maps to AllStop and "ANY" maps to AnyStop. The wildcard word differs from the
            // minute map, which uses "EVERY".
            SortedList<string, StopType> map = new SortedList<string, StopType>();
            map.Add("ALL", StopType.AllStop);
            map.Add("ANY", StopType.AnyStop);
            return map;
        }

        /// <summary>
        /// 周期毎収集種別Mapを取得する
        /// </summary>
        private static SortedList<string, ScanType> GetScanTypeMap() {
            // "BATCH" maps to ScanType.All and "SPLIT" maps to ScanType.One. The tokens and member
            // names share no spelling, so neither can be worked out from the other.
            SortedList<string, ScanType> map = new SortedList<string, ScanType>();
            map.Add("BATCH", ScanType.All);
            map.Add("SPLIT", ScanType.One);
            return map;
        }

        /// <summary>
        /// ファイル空き容量種別Mapを取得する
        /// </summary>
        private static SortedList<string, FreeSpaceType> GetFreeSpaceTypeMap() {
            // "PERCENT" and "SIZE" are the only accepted tokens, mapping to the members of the
            // same names.
            SortedList<string, FreeSpaceType> map = new SortedList<string, FreeSpaceType>();
            map.Add("PERCENT", FreeSpaceType.Percent);
            map.Add("SIZE", FreeSpaceType.Size);
            return map;
        }

        /// <summary>
        /// 収集種別Mapを取得する
        /// </summary>
        private static SortedList<string, LoggingType> GetLoggingTypeMap() {
            // "CONT" maps to LoggingType.Always and "TRIGGER" maps to LoggingType.Trigger.
            SortedList<string, LoggingType> map = new SortedList<string, LoggingType>();
            map.Add("CONT", LoggingType.Always);
            map.Add("TRIGGER", LoggingType.Trigger);
            return map;
        }

        /// <summary>
        /// ファイル形式種別Mapを取得する
        /// </summary>
        private static SortedList<string, FileType> GetFileTypeMap() {
            // "CSV" and "BINARY" map to Csv and Binary. "RAW", which means Binary in
            // GetDataTypeMap, is not a key here.
            SortedList<string, FileType> map = new SortedList<string, FileType>();
            map.Add("CSV", FileType.Csv);
            map.Add("BINARY", FileType.Binary);
            return map;
        }

        /// <summary>
        /// ラベル連関種別Mapを取得する
        /// </summary>
        private static SortedList<string, LabelRelationType> GetLabelRelationTypeMap() {
            // "NO" maps to None and "YES" maps to Label, so this map works as a yes/no switch
            // keyed by those two words.
            SortedList<string, LabelRelationType> map = new SortedList<string, LabelRelationType>();
            map.Add("NO", LabelRelationType.None);
            map.Add("YES", LabelRelationType.Label);
            return map;
        }

        /// <summary>
        /// データ型Mapを取得する
        /// </summary>
        private static SortedList<string, DataType> GetDataTypeMap() {
            // Holds eleven tokens, two of which start with digits. Under the default comparer,
            // "16BCD" and "32BCD" sort ahead of the keys that start with letters. The S and U
            // prefixes select signed and unsigned members, for example "SWORD" to Int and "UWORD"
            // to Word, and the D prefix selects the double-width member, as in "SDWORD" to DInt.
            SortedList<string, DataType> map = new SortedList<string, DataType>();
            map.Add("BIT", DataType.Bit);
            map.Add("SWORD", DataType.Int);
            map.Add("SDWORD", DataType.DInt);
            map.Add("UWORD", DataType.Word);
            map.Add("UDWORD", DataType.DWord);
            map.Add("FLOAT", DataType.Real);
            map.Add("DFLOAT", DataType.DReal);
            map.Add("16BCD", DataType.Bcd16);
            map.Add("32BCD", DataType.Bcd32);
            map.Add("STRING", DataType.String);
            // "RAW" maps to DataType.Binary, a member whose name shares no spelling with its
            // token.
            map.Add("RAW", DataType.Binary);
            return map;
        }

        /// <summary>
        /// CSV数値出力種別Mapを取得する
        /// </summary>
        private static SortedList<string, NumberCsvOutputType> GetNumberCsvOutputTypeMap() {
            // "EXPONENTIAL" maps to NumberCsvOutputType.Index. "HEXADECIMAL" also appears in
            // GetSaveFileOutputTypeMap, where it produces a SaveFileOutputType instead.
            SortedList<string, NumberCsvOutputType> map = new SortedList<string, NumberCsvOutputType>();
            map.Add("DECIMAL", NumberCsvOutputType.Decimal);
            map.Add("EXPONENTIAL", NumberCsvOutputType.Index);
            map.Add("HEXADECIMAL", NumberCsvOutputType.Hex);
            return map;
        }

        /// <summary>
        /// 2値数値出力種別Mapを取得する
        /// </summary>
        private static SortedList<string, NumberBinaryOutputType> GetNumberBinaryOutputTypeMap() {
            // Holds the eight numeric tokens of GetDataTypeMap but not "BIT", "STRING" or "RAW",
            // so those three tokens are not found here even though they are valid in the data type
            // map.
            SortedList<string, NumberBinaryOutputType> map = new SortedList<string, NumberBinaryOutputType>();
            map.Add("SWORD", NumberBinaryOutputType.Int);
            map.Add("SDWORD", NumberBinaryOutputType.DInt);
            map.Add("UWORD", NumberBinaryOutputType.Word);
            map.Add("UDWORD", NumberBinaryOutputType.DWord);
            map.Add("FLOAT", NumberBinaryOutputType.Real);
            map.Add("DFLOAT", NumberBinaryOutputType.DReal);
            map.Add("16BCD", NumberBinaryOutputType.Bcd16);
            map.Add("32BCD", NumberBinaryOutputType.Bcd32);
            return map;
        }

        /// <summary>
        /// BIT出力種別Mapを取得する
        /// </summary>
        private static SortedList<string, BitOutputType> GetBitOutputTypeMap() {
            // "DEFAULT" and "SPECIFY" are the only keys, mapping to Default and Specify.
            SortedList<string, BitOutputType> map = new SortedList<string, BitOutputType>();
            map.Add("DEFAULT", BitOutputType.Default);
            map.Add("SPECIFY", BitOutputType.Specify);
            return map;
        }

        /// <summary>
        /// 保存時ファイル出力種別Mapを取得する
        /// </summary>
        private static SortedList<string, SaveFileOutputType> GetSaveFileOutputTypeMap() {
            // The decimal token here is "DECIMALINT", not the "DECIMAL" used in
            // GetNumberCsvOutputTypeMap, so a "DECIMAL" lookup in this map finds nothing, while
            // "HEXADECIMAL" is accepted in both maps.
            SortedList<string, SaveFileOutputType> map = new SortedList<string, SaveFileOutputType>();
            map.Add("DECIMALINT", SaveFileOutputType.Decimal);
            map.Add("HEXADECIMAL", SaveFileOutputType.Hex);
            return map;
        }

        /// <summary>
        /// フィルタ種別Mapを取得する
        /// </summary>
        private static SortedList<string, FilterType> GetFilterTypeMap() {
            // "DATA" maps to FilterType.Device and "DATE" maps to Date. The two keys differ by one
            // letter, so only exact whole-key matching keeps them apart.
            SortedList<string, FilterType> map = new SortedList<string, FilterType>();
            map.Add("DATA", FilterType.Device);
            map.Add("DATE", FilterType.Date);
            map.Add("TIME", FilterType.Time);
            map.Add("WEEK", FilterType.Week);
            return map;
        }

        /// <summary>
        /// 比較条件種別Mapを取得する
        /// </summary>
        private static SortedList<string, CompareConditionType> GetCompareConditionTypeMap() {
            // "GREATERTHAN" and "GREATERTHANEQUAL" are separate keys, and lookup compares whole
            // keys, so the shorter key never matches the longer text. In sorted order
            // "GREATERTHAN" comes first. The two LESSTHAN keys behave the same way.
            SortedList<string, CompareConditionType> map = new SortedList<string, CompareConditionType>();
            map.Add("EQUAL", CompareConditionType.Equal);
            map.Add("NOTEQUAL", CompareConditionType.NotEqual);
            map.Add("GREATERTHANEQUAL", CompareConditionType.GreaterThanOrEqual);
            map.Add("GREATERTHAN", CompareConditionType.GreaterThan);
            map.Add("LESSTHANEQUAL", CompareConditionType.LessThanOrEqual);
            map.Add("LESSTHAN", CompareConditionType.LessThan);
            return map;
        }
        #endregion
    }
}
