/*
 * Holds integer constants for the online diagnosis screens: page indexes, buffer sizes, thread
 * wait settings, message display levels, request type codes, CF status codes, and the byte lengths
 * of the received CF, FTP, mail and unit information.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// A static class holding only const fields, so every value is fixed when the code is compiled
    /// and the class has no instances or state.
    /// </summary>
    public static class OnlineDiagnosisConst
    {
        /// <summary>
        /// ページ要素
        /// </summary>
        public const int UNIT_INFORMATION_PAGE = 0;
        public const int CPU_STATSU_PAGE = 1;
        public const int FTP_STATSU_PAGE = 2;
        public const int MAIL_STATSU_PAGE = 3;
        public const int UNIT_CONTROL_PAGE = 5;
        public const int LOGGING_PAGE = 6;
        public const int EVENT_PAGE = 7;
        public const int REPORT_PAGE = 8;
        /// <summary>
        /// PRODUCT_INFORMATION_PAGE is 4 although it is declared after pages 5 to 8, so declaration
        /// order does not give index order.
        /// </summary>
        public const int PRODUCT_INFORMATION_PAGE = 4;
        public const int PING_PAGE = 9;
        public const int EX_EVENT_PAGE = 10;
        /// <summary>
        /// PAGE_MAX is 11, one past the highest index EX_EVENT_PAGE = 10, which equals the count of
        /// pages 0 to 10.
        /// </summary>
        public const int PAGE_MAX = 11;
        
        /// <summary>
        /// バッファ数
        /// </summary>
        public const int BUFFER_MIN = 16;
        public const int BUFFER_MAX = 8192;
        /// <summary>
        /// BUFFER_ErrHistoryFile_MAX (128128) is a separate bound, much larger than BUFFER_MAX
        /// (8192).
        /// </summary>
        public const int BUFFER_ErrHistoryFile_MAX = 128128;
        
        /// <summary>
        /// スレッドループ回数
        /// </summary>
        public const int THREAD_WAIT_LOOP = 30;

        /// <summary>
        /// Together with THREAD_WAIT_LOOP, 30 waits of 100 each add up to 3000 in whatever time
        /// unit THREAD_WAIT_TIME is read as.
        /// </summary>
        public const int THREAD_WAIT_TIME = 100;
        
        /// <summary>
        /// エラー履歴確認ログ読込み行数（オンライン時）
        /// </summary>
        public const int ERRORHISTORY_ONLINE_ROW = 16 + 1; //ヘッダ分追加

        /// <summary>
        /// メッセージ表示区分
        /// </summary>
        public const int NO_MESSAGE     = 0x00;        //表示なし
        public const int ERROR_MESSAGE  = 0x01;        //エラーのみ
        /// <summary>
        /// The levels rise 0, 1, 2, and each shows more than the one before: nothing, then errors
        /// only, then errors plus successes.
        /// </summary>
        public const int ALL_MESSAGE    = 0x02;        //エラー＋成功

        /// <summary>
        /// リクエスト種別
        /// </summary>
        public const int REQ_FILE_READ  = 0x0001;
        /// <summary>
        /// File requests share high byte 0x00 (0x0001 to 0x0003); the groups below share their high
        /// byte in the same way.
        /// </summary>
        public const int REQ_FILE_DELETE = 0x0002;
        public const int REQ_FILE_DELETE_CONFIG = 0x0003;

        /// <summary>
        /// Request codes are grouped by high byte: unit 0x01, CPU 0x02, FTP 0x03, mail 0x04, unit
        /// control and CF 0x05, logging 0x06, event 0x07, report 0x08, product 0x09, ping 0x0C,
        /// extended event 0x0E.
        /// </summary>
        public const int REQ_UNIT_INFO = 0x0101;
        public const int REQ_UNIT_TIME = 0x0106;
        public const int REQ_UNIT_MODE = 0x0107;

        public const int REQ_CPU_STATSU_INFO = 0x0201;

        public const int REQ_FTP_STATSU_INFO = 0x0301;
        public const int REQ_FTP_RESEND_BUF_CLEAR = 0x0302;

        public const int REQ_MAIL_STATSU_INFO = 0x0401;
        public const int REQ_MAIL_RESEND_BUF_CLEAR = 0x0402;

        public const int REQ_UNIT_CONTROL_STOP = 0x0501;
        public const int REQ_UNIT_CONTROL_START = 0x0502;
        public const int REQ_UNIT_CONTROL_UPDATE = 0x0503;
        public const int REQ_UNIT_CONTROL_CLEAR = 0x0504;
        public const int REQ_CF_INFO = 0x0506;
        public const int REQ_CF_STOP = 0x0507;
        public const int REQ_CF_START = 0x0508;
        public const int REQ_CF_FORMAT = 0x0509;

        public const int REQ_LOGGING_INFO = 0x0601;
        public const int REQ_LOGGING_LIST = 0x0602;
        public const int REQ_LOGGING_STOP = 0x0603;
        public const int REQ_LOGGING_START = 0x0604;
        public const int REQ_LOGGING_TRIGGER = 0x0605;

        public const int REQ_EVENT_INFO = 0x0701;
        public const int REQ_EVENT_LIST = 0x0702;
        public const int REQ_EVENT_STOP = 0x0703;
        public const int REQ_EVENT_START = 0x0704;

        public const int REQ_REPORT_INFO = 0x0801;
        public const int REQ_REPORT_LIST = 0x0802;
        public const int REQ_REPORT_STOP = 0x0803;
        public const int REQ_REPORT_START = 0x0804;
        public const int REQ_REPORT_TRIGGER = 0x0805;
        public const int REQ_REPORT_1SHOT = 0x0806;

        public const int REQ_PRODUCT_INFO = 0x0901;
        public const int REQ_PING = 0x0C01;

        //拡張イベント履歴モード
        public const int REQ_EX_EVENT_INFO = 0x0E01;

        /// <summary>
        /// ＣＦ取得情報の定義
        /// </summary>
        public const int CF_INFO_LENGTH = 8;
        public const int CF_INFO_DIGIT = 3;

        // オンライン接続時での使用定数
        public const int CF_FORMATTING = -7;
        public const int CF_IOCTL_ERROR = -6;
        public const int CF_FREE_ERROR = -8;
        public const int CF_MOUNTTING = -9;

        /// <summary>
        /// ＦＴＰ取得情報の定義
        /// </summary>
        public const int FTP_INFO_LENGTH = 1542;


        /// <summary>
        /// Mail取得情報の定義
        /// </summary>
        public const int MAIL_INFO_LENGTH = 16;

        /// <summary>
        /// ＣＭＯＳ取得情報の定義
        /// </summary>
        public const int UNIT_INFO_LENGTH = 556;

    }
}
