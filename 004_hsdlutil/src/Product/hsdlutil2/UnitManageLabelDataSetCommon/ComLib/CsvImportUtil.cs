using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Dataset;
using GalleRex.QD81DL96.HSDLUtil.Data.DataAccess;
using GalleRex.QD81DL96.HSDLUtil.Common;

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
            SortedList<string, MinuteType> map = new SortedList<string, MinuteType>();
            map.Add("00", MinuteType._0);
            map.Add("01", MinuteType._1);
            map.Add("02", MinuteType._2);
            map.Add("03", MinuteType._3);
            map.Add("04", MinuteType._4);
            map.Add("05", MinuteType._5);
            map.Add("06", MinuteType._6);
            map.Add("07", MinuteType._7);
            map.Add("08", MinuteType._8);
            map.Add("09", MinuteType._9);
            map.Add("10", MinuteType._10);
            map.Add("11", MinuteType._11);
            map.Add("12", MinuteType._12);
            map.Add("13", MinuteType._13);
            map.Add("14", MinuteType._14);
            map.Add("15", MinuteType._15);
            map.Add("16", MinuteType._16);
            map.Add("17", MinuteType._17);
            map.Add("18", MinuteType._18);
            map.Add("19", MinuteType._19);
            map.Add("20", MinuteType._20);
            map.Add("21", MinuteType._21);
            map.Add("22", MinuteType._22);
            map.Add("23", MinuteType._23);
            map.Add("24", MinuteType._24);
            map.Add("25", MinuteType._25);
            map.Add("26", MinuteType._26);
            map.Add("27", MinuteType._27);
            map.Add("28", MinuteType._28);
            map.Add("29", MinuteType._29);
            map.Add("30", MinuteType._30);
            map.Add("31", MinuteType._31);
            map.Add("32", MinuteType._32);
            map.Add("33", MinuteType._33);
            map.Add("34", MinuteType._34);
            map.Add("35", MinuteType._35);
            map.Add("36", MinuteType._36);
            map.Add("37", MinuteType._37);
            map.Add("38", MinuteType._38);
            map.Add("39", MinuteType._39);
            map.Add("40", MinuteType._40);
            map.Add("41", MinuteType._41);
            map.Add("42", MinuteType._42);
            map.Add("43", MinuteType._43);
            map.Add("44", MinuteType._44);
            map.Add("45", MinuteType._45);
            map.Add("46", MinuteType._46);
            map.Add("47", MinuteType._47);
            map.Add("48", MinuteType._48);
            map.Add("49", MinuteType._49);
            map.Add("50", MinuteType._50);
            map.Add("51", MinuteType._51);
            map.Add("52", MinuteType._52);
            map.Add("53", MinuteType._53);
            map.Add("54", MinuteType._54);
            map.Add("55", MinuteType._55);
            map.Add("56", MinuteType._56);
            map.Add("57", MinuteType._57);
            map.Add("58", MinuteType._58);
            map.Add("59", MinuteType._59);
            if (isEvery) {
                map.Add("EVERY", MinuteType.EVERY);
            }
            return map;
        }

        /// <summary>
        /// 秒型Mapを取得する
        /// </summary>
        private static SortedList<string, SecondType> GetSecondTypeMap() {
            SortedList<string, SecondType> map = new SortedList<string, SecondType>();
            map.Add("00", SecondType._0);
            map.Add("01", SecondType._1);
            map.Add("02", SecondType._2);
            map.Add("03", SecondType._3);
            map.Add("04", SecondType._4);
            map.Add("05", SecondType._5);
            map.Add("06", SecondType._6);
            map.Add("07", SecondType._7);
            map.Add("08", SecondType._8);
            map.Add("09", SecondType._9);
            map.Add("10", SecondType._10);
            map.Add("11", SecondType._11);
            map.Add("12", SecondType._12);
            map.Add("13", SecondType._13);
            map.Add("14", SecondType._14);
            map.Add("15", SecondType._15);
            map.Add("16", SecondType._16);
            map.Add("17", SecondType._17);
            map.Add("18", SecondType._18);
            map.Add("19", SecondType._19);
            map.Add("20", SecondType._20);
            map.Add("21", SecondType._21);
            map.Add("22", SecondType._22);
            map.Add("23", SecondType._23);
            map.Add("24", SecondType._24);
            map.Add("25", SecondType._25);
            map.Add("26", SecondType._26);
            map.Add("27", SecondType._27);
            map.Add("28", SecondType._28);
            map.Add("29", SecondType._29);
            map.Add("30", SecondType._30);
            map.Add("31", SecondType._31);
            map.Add("32", SecondType._32);
            map.Add("33", SecondType._33);
            map.Add("34", SecondType._34);
            map.Add("35", SecondType._35);
            map.Add("36", SecondType._36);
            map.Add("37", SecondType._37);
            map.Add("38", SecondType._38);
            map.Add("39", SecondType._39);
            map.Add("40", SecondType._40);
            map.Add("41", SecondType._41);
            map.Add("42", SecondType._42);
            map.Add("43", SecondType._43);
            map.Add("44", SecondType._44);
            map.Add("45", SecondType._45);
            map.Add("46", SecondType._46);
            map.Add("47", SecondType._47);
            map.Add("48", SecondType._48);
            map.Add("49", SecondType._49);
            map.Add("50", SecondType._50);
            map.Add("51", SecondType._51);
            map.Add("52", SecondType._52);
            map.Add("53", SecondType._53);
            map.Add("54", SecondType._54);
            map.Add("55", SecondType._55);
            map.Add("56", SecondType._56);
            map.Add("57", SecondType._57);
            map.Add("58", SecondType._58);
            map.Add("59", SecondType._59);
            return map;
        }

        /// <summary>
        /// アクセスCPU種別Mapを取得する
        /// </summary>
        private static SortedList<string, AccessCpuType> GetAccessCpuTypeMap() {
            SortedList<string, AccessCpuType> map = new SortedList<string, AccessCpuType>();
            map.Add("OWN", AccessCpuType.OWN);
            map.Add("OTHER", AccessCpuType.OTHER);
            return map;
        }

        /// <summary>
        /// 自局ユニット種別Mapを取得する
        /// </summary>
        private static SortedList<string, OwnUnitType> GetOwnUnitTypeMap() {
            SortedList<string, OwnUnitType> map = new SortedList<string, OwnUnitType>();
            map.Add("CCIEC", OwnUnitType.CCIEC);
            map.Add("CCIEF", OwnUnitType.CCIEF);
            map.Add("NETH", OwnUnitType.NETH);
            map.Add("CCLINK", OwnUnitType.CCLINK);
            map.Add("ETHER", OwnUnitType.ETHER);
            map.Add("SERIAL", OwnUnitType.SERIAL);
            map.Add("HSDL", OwnUnitType.HSDL);
            return map;
        }

        /// <summary>
        /// 相手局ユニット種別Mapを取得する
        /// </summary>
        private static SortedList<string, OtherUnitType> GetOtherUnitTypeMap() {
            SortedList<string, OtherUnitType> map = new SortedList<string, OtherUnitType>();
            map.Add("ETHERCPU", OtherUnitType.ETHERCPU);
            map.Add("ETHERMOD", OtherUnitType.ETHERMOD);
            return map;
        }

        /// <summary>
        /// 他ネットワーク介しユニット種別Mapを取得する
        /// </summary>
        private static SortedList<string, DifferentNetworkUnitType> GetDifferentNetworkUnitTypeMap() {
            SortedList<string, DifferentNetworkUnitType> map = new SortedList<string, DifferentNetworkUnitType>();
            map.Add("CCIEC", DifferentNetworkUnitType.CCIEC);
            map.Add("CCIEF", DifferentNetworkUnitType.CCIEF);
            map.Add("NETH", DifferentNetworkUnitType.NETH);
            map.Add("CCLINK", DifferentNetworkUnitType.CCLINK);
            map.Add("ETHER", DifferentNetworkUnitType.ETHER);
            map.Add("SERIAL", DifferentNetworkUnitType.SERIAL);
            return map;
        }

        /// <summary>
        /// マルチCPU対象CPUMapを取得する
        /// </summary>
        private static SortedList<string, MultiCpuType> GetMultiCpuTypeMap() {
            SortedList<string, MultiCpuType> map = new SortedList<string, MultiCpuType>();
            map.Add("NOTSPECIFY", MultiCpuType.NOTSPECIFY);
            map.Add("1st", MultiCpuType._1st);
            map.Add("2nd", MultiCpuType._2nd);
            map.Add("3rd", MultiCpuType._3rd);
            map.Add("4th", MultiCpuType._4th);
            return map;
        }

        /// <summary>
        /// コメントプロジェクト種別Mapを取得する
        /// </summary>
        private static SortedList<string, CommentProjectType> GetCommentProjectTypeMap() {
            SortedList<string, CommentProjectType> map = new SortedList<string, CommentProjectType>();
            map.Add("GD", CommentProjectType.GD);
            map.Add("GXW2", CommentProjectType.GXW2);
            return map;
        }

        /// <summary>
        /// FTPモード種別Mapを取得する
        /// </summary>
        private static SortedList<string, FtpModeType> GetFtpModeTypeMap() {
            SortedList<string, FtpModeType> map = new SortedList<string, FtpModeType>();
            map.Add("PORT", FtpModeType.PORT);
            map.Add("PASV", FtpModeType.PASV);
            return map;
        }

        /// <summary>
        /// 権限種別Mapを取得する
        /// </summary>
        private static SortedList<string, AuthorityType> GetAuthorityTypeMap() {
            SortedList<string, AuthorityType> map = new SortedList<string, AuthorityType>();
            map.Add("ADMIN", AuthorityType.ADMIN);
            map.Add("MAINTE", AuthorityType.MAINTE);
            map.Add("NORMAL", AuthorityType.NORMAL);
            return map;
        }

        /// <summary>
        /// 停止種別Mapを取得する
        /// </summary>
        private static SortedList<string, StopType> GetStopTypeMap() {
            SortedList<string, StopType> map = new SortedList<string, StopType>();
            map.Add("ALL", StopType.ALL);
            map.Add("ANY", StopType.ANY);
            return map;
        }

        /// <summary>
        /// 周期毎収集種別Mapを取得する
        /// </summary>
        private static SortedList<string, ScanType> GetScanTypeMap() {
            SortedList<string, ScanType> map = new SortedList<string, ScanType>();
            map.Add("BATCH", ScanType.BATCH);
            map.Add("SPLIT", ScanType.SPLIT);
            return map;
        }

        /// <summary>
        /// ファイル空き容量種別Mapを取得する
        /// </summary>
        private static SortedList<string, FreeSpaceType> GetFreeSpaceTypeMap() {
            SortedList<string, FreeSpaceType> map = new SortedList<string, FreeSpaceType>();
            map.Add("PERCENT", FreeSpaceType.PERCENT);
            map.Add("SIZE", FreeSpaceType.SIZE);
            return map;
        }

        /// <summary>
        /// 収集種別Mapを取得する
        /// </summary>
        private static SortedList<string, LoggingType> GetLoggingTypeMap() {
            SortedList<string, LoggingType> map = new SortedList<string, LoggingType>();
            map.Add("CONT", LoggingType.CONT);
            map.Add("TRIGGER", LoggingType.TRIGGER);
            return map;
        }

        /// <summary>
        /// ファイル形式種別Mapを取得する
        /// </summary>
        private static SortedList<string, FileType> GetFileTypeMap() {
            SortedList<string, FileType> map = new SortedList<string, FileType>();
            map.Add("CSV", FileType.CSV);
            map.Add("BINARY", FileType.BINARY);
            return map;
        }

        /// <summary>
        /// ラベル連関種別Mapを取得する
        /// </summary>
        private static SortedList<string, LabelRelationType> GetLabelRelationTypeMap() {
            SortedList<string, LabelRelationType> map = new SortedList<string, LabelRelationType>();
            map.Add("NO", LabelRelationType.NO);
            map.Add("YES", LabelRelationType.YES);
            return map;
        }

        /// <summary>
        /// データ型Mapを取得する
        /// </summary>
        private static SortedList<string, DataType> GetDataTypeMap() {
            SortedList<string, DataType> map = new SortedList<string, DataType>();
            map.Add("BIT", DataType.BIT);
            map.Add("SWORD", DataType.SWORD);
            map.Add("SDWORD", DataType.SDWORD);
            map.Add("UWORD", DataType.UWORD);
            map.Add("UDWORD", DataType.UDWORD);
            map.Add("FLOAT", DataType.FLOAT);
            map.Add("DFLOAT", DataType.DFLOAT);
            map.Add("16BCD", DataType.BCD16);
            map.Add("32BCD", DataType.BCD32);
            map.Add("STRING", DataType.STRING);
            map.Add("RAW", DataType.RAW);
            return map;
        }

        /// <summary>
        /// CSV数値出力種別Mapを取得する
        /// </summary>
        private static SortedList<string, NumberCsvOutputType> GetNumberCsvOutputTypeMap() {
            SortedList<string, NumberCsvOutputType> map = new SortedList<string, NumberCsvOutputType>();
            map.Add("DECIMAL", NumberCsvOutputType.DECIMAL);
            map.Add("EXPONENTIAL", NumberCsvOutputType.EXPONENTIAL);
            map.Add("HEXADECIMAL", NumberCsvOutputType.HEXADECIMAL);
            return map;
        }

        /// <summary>
        /// 2値数値出力種別Mapを取得する
        /// </summary>
        private static SortedList<string, NumberBinaryOutputType> GetNumberBinaryOutputTypeMap() {
            SortedList<string, NumberBinaryOutputType> map = new SortedList<string, NumberBinaryOutputType>();
            map.Add("SWORD", NumberBinaryOutputType.SWORD);
            map.Add("SDWORD", NumberBinaryOutputType.SDWORD);
            map.Add("UWORD", NumberBinaryOutputType.UWORD);
            map.Add("UDWORD", NumberBinaryOutputType.UDWORD);
            map.Add("FLOAT", NumberBinaryOutputType.FLOAT);
            map.Add("DFLOAT", NumberBinaryOutputType.DFLOAT);
            map.Add("16BCD", NumberBinaryOutputType.BCD16);
            map.Add("32BCD", NumberBinaryOutputType.BCD32);
            return map;
        }

        /// <summary>
        /// BIT出力種別Mapを取得する
        /// </summary>
        private static SortedList<string, BitOutputType> GetBitOutputTypeMap() {
            SortedList<string, BitOutputType> map = new SortedList<string, BitOutputType>();
            map.Add("DEFAULT", BitOutputType.DEFAULT);
            map.Add("SPECIFY", BitOutputType.SPECIFY);
            return map;
        }

        /// <summary>
        /// 保存時ファイル出力種別Mapを取得する
        /// </summary>
        private static SortedList<string, SaveFileOutputType> GetSaveFileOutputTypeMap() {
            SortedList<string, SaveFileOutputType> map = new SortedList<string, SaveFileOutputType>();
            map.Add("DECIMALINT", SaveFileOutputType.DECIMALINT);
            map.Add("HEXADECIMAL", SaveFileOutputType.HEXADECIMAL);
            return map;
        }

        /// <summary>
        /// フィルタ種別Mapを取得する
        /// </summary>
        private static SortedList<string, FilterType> GetFilterTypeMap() {
            SortedList<string, FilterType> map = new SortedList<string, FilterType>();
            map.Add("DATA", FilterType.DATA);
            map.Add("DATE", FilterType.DATE);
            map.Add("TIME", FilterType.TIME);
            map.Add("WEEK", FilterType.WEEK);
            return map;
        }

        /// <summary>
        /// 比較条件種別Mapを取得する
        /// </summary>
        private static SortedList<string, CompareConditionType> GetCompareConditionTypeMap() {
            SortedList<string, CompareConditionType> map = new SortedList<string, CompareConditionType>();
            map.Add("EQUAL", CompareConditionType.EQUAL);
            map.Add("NOTEQUAL", CompareConditionType.NOTEQUAL);
            map.Add("GREATERTHANEQUAL", CompareConditionType.GREATERTHANEQUAL);
            map.Add("GREATERTHAN", CompareConditionType.GREATERTHAN);
            map.Add("LESSTHANEQUAL", CompareConditionType.LESSTHANEQUAL);
            map.Add("LESSTHAN", CompareConditionType.LESSTHAN);
            return map;
        }
        #endregion
    }
}
