using System;

namespace GalleRex.QD81DL96.HSDLUtil
{
    /// <summary>
    /// Application constants.
    /// </summary>
    public static class AppConst
    {
        #region Data space constraints constants
        /// <summary>
        /// Valid version of utility.
        /// </summary>
        public const int UNIT_SUPPORT_VERSION = 1;

        /// <summary>
        /// Number of weeks specified data maximum value.
        /// </summary>
        public const int WEEK_SPECIFY_DATA_MAX = 2;

        /// <summary>
        /// Number of dates specified data maximum value.
        /// </summary>
        public const int DATE_SPECIFY_DATA_MAX = 2;

        /// <summary>
        /// Number of monitoring targets data maximum value.
        /// </summary>
        public const int ACCESS_CPU_DATA_MAX = 64;

        /// <summary>
        /// FTP sending setting maximum value.
        /// </summary>
        public const int FTP_DATA_MAX = 16;

        /// <summary>
        /// Mail target person maximum value.
        /// </summary>
        public const int MAIL_DETAIL_DATA_MAX = 16;
        
        /// <summary>
        /// Account Mail Address maximum value.
        /// </summary>
        public const int ACCOUNT_DETAIL_DATA_MAX = 16;

        /// <summary>
        /// Logging save condition maximum value.
        /// </summary>
        public const int LOGGING_SETTING_DATA_MAX = 64;

        /// <summary>
        /// Device monitoring maximum value.
        /// </summary>
        public const int DEVICE_DATA_MAX = 256;

        /// <summary>
        /// Trigger detail maximum value per 1 device monitoring.
        /// </summary>
        public const int TRIGGER_CONDITION_COMPARE_DATA_MAX = 8;

        /// <summary>
        /// Event detail maximum value per 1 device monitoring.
        /// </summary>
        public const int EVENT_CONDITION_COMPARE_DATA_MAX = 4;

        /// <summary>
        /// Count condition maximum value per 1 device monitoring.
        /// </summary>
        public const int CONDITION_COUNT_DATA_MAX = 3;

        /// <summary>
        /// Condition order determine detail maximum value per 1 device monitoring.
        /// </summary>
        public const int CONDITION_ORDER_DATA_MAX = 4;

        /// <summary>
        /// Event filter detail upper limit per 1 device monitoring.
        /// </summary>
        public const int FILTER_DETAIL_DATA_MAX = 8;

        /// <summary>
        /// Date determine per 1 event filter file judgement of maximum value.
        /// </summary>
        public const int DATE_RANGE_DATA_MAX = 2;

        /// <summary>
        /// Time determine per 1 event filter file judgement of maximum value.
        /// </summary>
        public const int TIME_RANGE_DATA_MAX = 2;

        /// <summary>
        /// Event detail maximum value.
        /// </summary>
        public const int EVENT_SETTING_DATA_MAX = 64;

        /// <summary>
        /// Event condition maximum value.
        /// </summary>
        public const int EVENT_CONDITION_DATA_MAX = 64;

        /// <summary>
        /// Report creation maximum value.
        /// </summary>
        public const int REPORT_SETTING_DATA_MAX = 64;

        /// <summary>
        /// Report layout maximum value.
        /// </summary>
        public const int REPORT_LAYOUT_DATA_MAX = 64;

        /// <summary>
        /// Report layout output signal maximum value.
        /// </summary>
        public const int REPORT_LAYOUT_OUTPUTDATA_MAX = 64;

        /// <summary>
        /// Number of setting data maximum value.
        /// </summary>
        public const int SETTING_DATA_MAX = 64;

        /// <summary>
        /// Number of DeviceReplaceDetailInfo maximum value.
        /// </summary>
        public const int DEVICE_REPLACE_DETAIL_INFO_MAX = 32;
        #endregion

        #region Constants
        /// <summary>
        /// Combo box index: 未選択。
        /// </summary>
        public const int COMBOBOX_INDEX_NONE = -1;

        /// <summary>
        /// Combo box index: 「追加...」。
        /// </summary>
        public const int COMBOBOX_INDEX_ADD = int.MaxValue;

        /// <summary>
        /// Project comment maximum length.
        /// </summary>
        public const int PROJECT_COMMENT_TEXT_MAXLENGTH = 2048;

        /// <summary>
        /// User name maximum length.
        /// </summary>
        public const int USER_NAME_TEXT_MAXLENGTH = 20;

        /// <summary>
        /// Login user name maximum length.
        /// </summary>
        public const int LOGIN_USER_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Mail user name maximum length.
        /// </summary>
        public const int MAIL_USER_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Password maximum length.
        /// </summary>
        public const int PASSWORD_TEXT_MAXLENGTH = 16;

        /// <summary>
        /// Password minimal length.
        /// </summary>
        public const int PASSWORD_TEXT_MINLENGTH = 8;

        /// <summary>
        /// Login password maximum length.
        /// </summary>
        public const int LOGIN_PASSWORD_TEXT_MAXLENGTH = 16;

        /// <summary>
        /// Login password minimal length.
        /// </summary>
        public const int LOGIN_PASSWORD_TEXT_MINLENGTH = 8;

        /// <summary>
        /// Mail password maximum length.
        /// </summary>
        public const int MAIL_PASSWORD_TEXT_MAXLENGTH = 16;

        /// <summary>
        /// Mail password minimal length.
        /// </summary>
        public const int MAIL_PASSWORD_TEXT_MINLENGTH = 8;

        /// <summary>
        /// Host name text maximum length.
        /// </summary>
        public const int HOST_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Target unit text maximum length.
        /// </summary>
        public const int TARGET_UNIT_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Monitoring target name maximum length.
        /// </summary>
        public const int ACCESS_CPU_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// GX-Project path maximum length.
        /// </summary>
        public const int GX_PROJECT_PATH_TEXT_MAXLENGTH = 256;

        /// <summary>
        /// FTP server maximum length.
        /// </summary>
        public const int FTP_SERVER_NAME_TEXT_MAXLENGTH = 64;

        /// <summary>
        /// Directory maximum length.
        /// </summary>
        public const int DIRECTRY_TEXT_MAXLENGTH = 64;

        /// <summary>
        /// SMTP server maximum length.
        /// </summary>
        public const int SMTP_SERVER_NAME_TEXT_MAXLENGTH = 64;

        /// <summary>
        /// Account Mail Address maximum length.
        /// </summary>
        public const int ACOUNT_MAIL_ADDRESS_TEXT_MAXLENGTH = 64;

        /// <summary>
        /// Mail Address maximum length.
        /// </summary>
        public const int MAIL_ADDRESS_TEXT_MAXLENGTH = 128;

        /// <summary>
        /// POP server maximum length.
        /// </summary>
        public const int POP_SERVER_NAME_TEXT_MAXLENGTH = 64;

        /// <summary>
        /// Group name maximum length.
        /// </summary>
        public const int GROUP_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Detail maximum length.
        /// </summary>
        public const int SETTING_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Logging name maximum length.
        /// </summary>
        public const int LOGGING_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Device data name maximum length.
        /// </summary>
        public const int DEVICE_DATA_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Device to start maximum length.
        /// </summary>
        public const int DEVICE_START_TEXT_MAXLENGTH = 16;

        /// <summary>
        /// Bit output ON specification maximum length.
        /// </summary>
        public const int BIT_OUTPUT_ON_TEXT_MAXLENGTH = 16;

        /// <summary>
        /// Bit output OFF specification maximum length.
        /// </summary>
        public const int BIT_OUTPUT_OFF_TEXT_MAXLENGTH = 16;

        /// <summary>
        /// Date title strings maximum length.
        /// </summary>
        public const int DATE_TITLE_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Date format maximum length.
        /// </summary>
        public const int DATE_FORMAT_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Trigger title maximum length.
        /// </summary>
        public const int TRIGGER_TITLE_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Trigger occurrence comment maximum length.
        /// </summary>
        public const int TRIGGER_OCCURRENCE_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Cancel maximum length.
        /// </summary>
        public const int TRIGGER_CANCEL_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// CSV header maximum length.
        /// </summary>
        public const int CSV_HEADER1_TEXT_MAXLENGTH = 4096;

        /// <summary>
        /// CSV header maximum length.
        /// </summary>
        public const int CSV_HEADER2_TEXT_MAXLENGTH = 4096;

        /// <summary>
        /// CSV header maximum length (合計).
        /// </summary>
        public const int CSV_HEADER_TEXT_TOTAL_MAXLENGTH = 4096;

        /// <summary>
        /// File Name maximum length.
        /// </summary>
        public const int FILE_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Event detail maximum length.
        /// </summary>
        public const int EVENT_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Event condition maximum length.
        /// </summary>
        public const int EVENT_CONDITION_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Occurrence comments maximum length.
        /// </summary>
        public const int OCCURRENCE_COMMENT_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Restoration comments maximum length.
        /// </summary>
        public const int RESTORATION_COMMENT_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Found value maximum length.
        /// </summary>
        public const int OBSERVED_VALUE_TEXT_MAXLENGTH = 16;

        /// <summary>
        /// Restored value maximum length.
        /// </summary>
        public const int RESTORED_VALUE_TEXT_MAXLENGTH = 16;

        /// <summary>
        /// Condition value maximum length.
        /// </summary>
        public const int CONDITION_VALUE_TEXT_MAXLENGTH = 16;

        /// <summary>
        /// Mail title character string maximum length.
        /// </summary>
        public const int MAIL_TITLE_TEXT_MAXLENGTH = 64;

        /// <summary>
        /// Mail header character string maximum length.
        /// </summary>
        public const int MAIL_HEADER_TEXT_MAXLENGTH = 512;

        /// <summary>
        /// Mail footer character string maximum length.
        /// </summary>
        public const int MAIL_FOOTER_TEXT_MAXLENGTH = 512;

        /// <summary>
        /// Report name maximum length.
        /// </summary>
        public const int REPORT_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Sheet name maximum length.
        /// </summary>
        public const int SHEET_NAME_TEXT_MAXLENGTH = 31;

        /// <summary>
        /// Cell range maximum length.
        /// </summary>
        public const int CELL_RANGE_TEXT_MAXLENGTH = 81;

        /// <summary>
        /// Layout data comments maximum length.
        /// </summary>
        public const int LAYOUT_DATA_COMMENT_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Numerical conversion character string maximum length.
        /// </summary>
        public const int SCALE_TRANSFORM_TEXT_MAXLENGTH = 22;

        /// <summary>
        /// Assert expression string maximum length.
        /// </summary>
        public const int ASSERT_TEXT_MAXLENGTH = 256;

        /// <summary>
        /// Numerical conversion value number of characters.
        /// </summary>
        public const int SCALE_TRANSFORM_VALUE_TEXT_MAXLENGTH = 10;

        /// <summary>
        /// File name.
        /// </summary>
        public const int FILE_BROWSE_FILENAME_TEXT_MAXLENGTH = 63;

        /// <summary>
        /// File path.
        /// </summary>
        public const int FILE_BROWSE_PATH_TEXT_MAXLENGTH = 150;

        /// <summary>
        /// Upper limit of number of Recent File List.
        /// </summary>
        public const int RECENT_FILELIST_MAX = 5;

        /// <summary>
        /// Upper limit of online unit search.
        /// </summary>
        public const int ONLINE_UNIT_SEARCH_NUM_MAX = 1024;

        /// <summary>
        /// Setting files: Latest Version.
        /// </summary>
        public const ushort SETTING_UTILITY_VERSION = 6;

        /// <summary>
        /// Serial number: FuncVer2C対応版製造完了年月日。
        /// </summary>
        public const int SERIALNUMBER_FUNCVER2 = 11102;

        /// <summary>
        /// Serial number: FuncVer3C対応版製造完了年月日。
        /// </summary>
        public const int SERIALNUMBER_FUNCVER3 = 12062;

        /// <summary>
        /// Serial number: FuncVer4C対応版製造完了年月日。
        /// </summary>
        public const int SERIALNUMBER_FUNCVER4 = 14042;

        /// <summary>
        /// Serial number: FuncVer5C対応版製造完了年月日。
        /// </summary>
        public const int SERIALNUMBER_FUNCVER5 = 14122;

        /// <summary>
        /// Serial number: FuncVer6C対応版製造完了年月日。
        /// </summary>
        public const int SERIALNUMBER_FUNCVER6 = 16082;

        /// <summary>
        /// Application running monitoring: Retrial count。
        /// </summary>
        public const int RUN_APPLICATION_COUNT = 5;

        /// <summary>
        /// SMTP Port Number: Normal。
        /// </summary>
        public const int SMTP_PORT_NUMBER_NORMAL = 25;

        /// <summary>
        /// SMTP Port Number: Submission。
        /// </summary>
        public const int SMTP_PORT_NUMBER_SUBMISSION = 587;

        /// <summary>
        /// POP Port Number: Normal。
        /// </summary>
        public const int POP_PORT_NUMBER_NORMAL = 110;

        /// <summary>
        /// Report EXCEL cell edit item param maximum value: 65535。
        /// </summary>
        public const int REPORT_EXCEL_CELL_EDIT_ITEM_MAX = 65535;

        /// <summary>
        /// 添付ファイル最大総サイズ。
        /// </summary>
        public const int EXCEL_FILE_TOTAL_MAX_SIZE = 10485760;

        /// <summary>
        /// Excelファイル最大添付送信サイズ。
        /// </summary>
        public const int EXCEL_FILE_MAIL_MAX_SIZE = 524288;

        /// <summary>
        /// Condition order timeout initial value: 高速タグ。
        /// </summary>
        public const int CONDITION_ORDER_DATA_TIMEOUT_INIT_HIGHSPEED = 60000;

        /// <summary>
        /// Condition order timeout initial value: 通常タグ。
        /// </summary>
        public const int CONDITION_ORDER_DATA_TIMEOUT_INIT_NORMAL = 60000;

        /// <summary>
        /// Interval timeout initial value: 通常タグ。
        /// </summary>
        public const int INTERVAL_DATA_TIMEOUT_INIT_NORMAL = 1000;

        /// <summary>
        /// Monitoring target Index: Control CPUのAccessCPUIndex値。
        /// </summary>
        public const int ACCESS_CPU_CONTOROL_INDEX = 0;

        /// <summary>
        /// Upper limit. Condition data:高速タグ。
        /// </summary>
        public const int CONDITION_DATA_HIGHSPEED_MAX = 4;

        /// <summary>
        /// Upper limit. Filter detail data:高速タグ。
        /// </summary>
        public const int FILTER_DETAIL_DATA_HIGHSPEED_MAX = 4;

        /// <summary>
        /// Code Page: ja-JP。
        /// </summary>
        public const int CODE_PAGE_JA = 932;

        /// <summary>
        /// Code Page: en-US。
        /// </summary>
        public const int CODE_PAGE_EN = 1252;

        /// <summary>
        /// Save FileName: Detail data maximum value.
        /// </summary>
        public const int SAVE_FILE_NAME_DETAIL_DATA_MAX = 2;

        /// <summary>
        /// Save format maximum length.
        /// </summary>
        public const int SAVE_FILE_FORMAT_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// DeviceReplacePoint maximum length.
        /// </summary>
        public const int DEVICE_REPLACE_POINT_MAXLENGTH = 7;

        /// <summary>
        /// File name format data item 1 text.
        /// </summary>
        public const string SAVE_FILE_FORMAT_ATTACH_DATA_TEXT_1 = "<DATA1>";

        /// <summary>
        /// File name format data item 2 text.
        /// </summary>
        public const string SAVE_FILE_FORMAT_ATTACH_DATA_TEXT_2 = "<DATA2>";

        /// <summary>
        /// Combo box internal index: 未選択。
        /// </summary>
        public const int COMBOBOX_INTERNAL_INDEX_NONE = int.MinValue;

        /// <summary>
        /// Combo box internal index: 「追加...」。
        /// </summary>
        public const int COMBOBOX_INTERNAL_INDEX_ADD = COMBOBOX_INTERNAL_INDEX_NONE + 1;

        /// <summary>
        /// Access CPU name: 初期値。
        /// </summary>
        public const string ACCESS_CPU_NAME_INIT_TEXT = "Control CPU";

        /// <summary>
        /// Occurrence Comment: 初期値。
        /// </summary>
        public const string OCCURRENCE_COMMENT_INIT_TEXT = @"Occurrence";

        /// <summary>
        /// Restoration Comment: 初期値。
        /// </summary>
        public const string RESTORATION_COMMENT_INIT_TEXT = @"Restoration";

        /// <summary>
        /// Label relation project home path maximum length.
        /// </summary>
        public const int LABEL_RELATION_PROJECT_HOME_PATH_TEXT_MAXLENGTH = 200;

        /// <summary>
        /// Label relation project path maximum length.
        /// </summary>
        public const int LABEL_RELATION_PROJECT_PATH_TEXT_MAXLENGTH = 200;

        /// <summary>
        /// Mail content detail data maximum value.
        /// </summary>
        public const int MAIL_CONTENT_DETAIL_DATA_MAX = 2;

        /// <summary>
        /// Mail content title maximum length.
        /// </summary>
        public const int MAIL_CONTENT_TITLE_TEXT_MAXLENGTH = 64;

        /// <summary>
        /// Mail content body maximum length.
        /// </summary>
        public const int MAIL_CONTENT_BODY_TEXT_MAXLENGTH = 2048;

        /// <summary>
        /// Mail content detail data: 無効データ追加数。
        /// </summary>
        public const int MAIL_CONTENT_TAG_MAX = 16;

        /// <summary>
        /// Recipe communicate device comment maximum length.
        /// </summary>
        public const int RECIPE_DEVICE_COMMENT_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Recipe record comment maximum length.
        /// </summary>
        public const int RECIPE_RECORD_COMMENT_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Recipe device value maximum length.
        /// </summary>
        public const int RECIPE_DEVICE_VALUE_TEXT_MAXLENGTH = 16;

        /// <summary>
        /// Recipe data: レシピ設定数の上限値。
        /// </summary>
        public const int RECIPE_BLOCK_DATA_MAX = 256;

        /// <summary>
        /// Recipe data: 交信デバイス設定数の上限値。
        /// </summary>
        public const int RECIPE_DEVICE_DATA_MAX = 256;

        /// <summary>
        /// Recipe data: レシピ登録数の上限値。
        /// </summary>
        public const int RECIPE_RECORD_DATA_MAX = 256;

        /// <summary>
        /// Detail data item 1 text.
        /// </summary>
        public const string MAIL_CONTENT_DETAIL_DATA_TEXT_1 = "<DATA1>";

        /// <summary>
        /// Detail data item 2 text.
        /// </summary>
        public const string MAIL_CONTENT_DETAIL_DATA_TEXT_2 = "<DATA2>";

        /// <summary>
        /// Number of conditions data maximum value: 通常文書。
        /// </summary>
        public const int CONDITION_DATA_TOTAL_NORMAL_MAX = 10;

        /// <summary>
        /// Number of conditions data maximum value: 高速文書。
        /// </summary>
        public const int CONDITION_DATA_TOTAL_HIGHSPEED_MAX = 5;

        /// <summary>
        /// ラベル連携デバイスデータ取込上限数、32768件。
        /// </summary>
        public const int LABEL_RELATION_IMPORT_DATA_MAX = 32768;

        /// <summary>
        /// Ex event setting data maximum value.
        /// </summary>
        public const int EX_EVENT_SETTING_DATA_MAX = 1;

        /// <summary>
        /// Ex event condition data maximum value.
        /// </summary>
        public const int EX_EVENT_CONDITION_DATA_MAX = 10000;

        /// <summary>
        /// Ex event batch read data maximum value.
        /// </summary>
        public const int EX_EVENT_BATCH_READ_DATA_MAX = 16;

        /// <summary>
        /// Ex event current value data maximum value.
        /// </summary>
        public const int EX_EVENT_CONDITION_CURRENT_VALUE_MAX = 10;

        /// <summary>
        /// Ping test data maximum value.
        /// </summary>
        public const int PING_TEST_DATA_MAX = 50;

        /// <summary>
        /// Ex event name maximum length.
        /// </summary>
        public const int EX_EVENT_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Ex event condition name maximum length.
        /// </summary>
        public const int EX_EVENT_CONDITION_NAME_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Ex event value maximum length.
        /// </summary>
        public const int EX_EVENT_VALUE_TEXT_MAXLENGTH = 6;

        /// <summary>
        /// Ex event comment maximum length.
        /// </summary>
        public const int EX_EVENT_COMMENT_TEXT_MAXLENGTH = 32;

        /// <summary>
        /// Ex event comment1: 初期値。
        /// </summary>
        public const string EX_EVENT_COMMENT1_INIT_TEXT = @"Start";

        /// <summary>
        /// Ex event comment2: 初期値。
        /// </summary>
        public const string EX_EVENT_COMMENT2_INIT_TEXT = @"End";
        #endregion
    }

    /// <summary>
    /// GUIアイコン種別
    /// </summary>
    public enum GuiIconIdType
    {
        /// <summary>
        /// None is the zero member, so a GuiIconIdType field that is never assigned holds None. The
        /// members have no explicit values, so inserting one before Question would renumber every
        /// member after it.
        /// </summary>
        None,           //!< 無し
        Error,          //!< エラー
        Warning,        //!< 警告
        Information,    //!< 情報
        Question,       //!< 問い合わせ
    }

    /// <summary>
    /// ライブラリ種別
    /// </summary>
    public enum LibraryIdType
    {
        /// <summary>
        /// なし
        /// </summary>
        None,

        /// <summary>
        /// データ管理ライブラリ
        /// </summary>
        Data,

        /// <summary>
        /// Excel用ライブラリ
        /// </summary>
        Excel,

        /// <summary>
        /// 通信ライブラリ
        /// </summary>
        Communication,

        /// <summary>
        /// 設定ファイル読込書込ライブラリ
        /// </summary>
        SettingFile
    }
}
