/*
 * Defines the capacity of 64 each for logging, event and report settings, and the kinds of
 * settings a project file holds. SettingDataInformation is a read-only record describing one
 * setting section: its kind, index, size and version. Its kind is held as a plain int rather than
 * as ProjectSettingType.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// 設定件数定義
    /// </summary>
    public static class SIZEDEFINE
    {
        /// <summary>
        /// ロギング設定数
        /// </summary>
        public const int LOGGING_SETTING_SIZE = 64;

        /// <summary>
        /// イベント設定数
        /// </summary>
        public const int EVENT_SETTING_SIZE = 64;

        /// <summary>
        /// レポート設定数
        /// </summary>
        public const int REPORT_SETTING_SIZE = 64;
    }

    /// <summary>
    /// プロジェクトファイルの設定情報種別
    /// </summary>
    public enum ProjectSettingType
    {
        /// <summary>
        /// The numbers are explicit because DataType stores them as plain ints. Renumbering would
        /// change what an existing value means.
        /// </summary>
        COMMENT = 0,
        SYSTEM = 1,
        LOGGING = 2,
        EVENT = 3,
        REPORT = 4,
        EXCEL = 5,
        CONNECT = 6,
        ASSERT = 7,
        EXEVENT = 8,
    }

    /// <summary>
    /// プロジェクトファイルの設定情報（種別・番号・サイズ・バージョン）
    /// </summary>
    public class SettingDataInformation
    {
        private int _dataType;
        private int _index;
        private int _size;
        private byte _version;

        /// <summary>
        /// No validation is done. Any int is accepted as a kind, index or size, and none of the
        /// values can change after construction.
        /// </summary>
        public SettingDataInformation(int dataType, int index, int size, byte version)
        {
            this._dataType = dataType;
            this._index = index;
            this._size = size;
            this._version = version;
        }

        /// <summary>
        /// 種別（ProjectSettingType）
        /// </summary>
        public int DataType
        {
            get { return this._dataType; }
        }

        /// <summary>
        /// 番号
        /// </summary>
        public int Index
        {
            get { return this._index; }
        }

        /// <summary>
        /// サイズ
        /// </summary>
        public int Size
        {
            get { return this._size; }
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public byte Version
        {
            get { return this._version; }
        }
    }
}
