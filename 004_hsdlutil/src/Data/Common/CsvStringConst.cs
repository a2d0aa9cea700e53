/*
 * Holds the fixed text of the program's CSV setting files as compile-time string constants: file
 * names, bracketed table markers, row labels, and the values those labels may hold. A file name
 * picks a file, a START/END marker pair bounds a table inside it, a label names a setting, and a
 * DAT value is what that setting holds. Several label and value texts are equal, so code that
 * compares a cell's text must already know which kind it expects. The file also declares a struct
 * pairing a report name with its layout names, and an enum of numbered error codes for
 * setting-file output.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// The class declares only constants, so it has no state and needs no setup. Each field is
    /// public const, so its text is copied into every assembly that uses it at compile time; after
    /// changing a value, every project that references it must be rebuilt or it keeps the old text.
    /// The prefixes split the fields into four groups: FL file names, TBL table markers, LBL row
    /// labels and DAT setting values. The last region adds operation-mode and execution-event
    /// members of all four kinds.
    /// </summary>
    public static class CsvFileStringConst
    {
        #region constant 
        #region FL(CsvFileName)

        /// <summary>
        /// Each FL name starts with a backslash and has no folder, so a folder path with no
        /// trailing separator must come before it by plain concatenation, giving
        /// folder\QD81DL96.csv. Path.Combine treats a second argument that begins with a backslash
        /// as rooted and drops the folder, so it returns only \QD81DL96.csv.
        /// </summary>
        public const string FL_QD81DL96 = @"\QD81DL96.csv";
        public const string FL_NETWORK = @"\NETWORK.csv";
        public const string FL_TIME = @"\TIME.csv";
        public const string FL_ACCESSCPU = @"\ACCESSCPU.csv";
        public const string FL_FTP = @"\FTP.csv";
        public const string FL_EMAIL = @"\EMAIL.csv";
        public const string FL_ACCOUNT = @"\ACCOUNT.csv";
        public const string FL_AUTOLOGGING = @"\AUTOLOGGING.csv";
        public const string FL_HIGHSPEEDSAMP = @"\HIGHSPEEDSAMP.csv";
        public const string FL_COMPACTFLASH = @"\COMPACTFLASH.csv";
        /// <summary>
        /// This is a composite format pattern, not a finished name. string.Format(FL_CFG_LOG, 3)
        /// gives \CFG_LOG03.csv and 12 gives \CFG_LOG12.csv. The d2 specifier sets a minimum of two
        /// digits, not a maximum, so 123 gives \CFG_LOG123.csv and -4 gives \CFG_LOG-04.csv. A
        /// double argument throws FormatException, and used unformatted the braces stay in the
        /// text.
        /// </summary>
        public const string FL_CFG_LOG = @"\CFG_LOG{0:d2}.csv";
        /// <summary>
        /// Uses the same two-digit numbering as FL_CFG_LOG, so file number 7 becomes
        /// \CFG_EVT07.csv.
        /// </summary>
        public const string FL_CFG_EVT = @"\CFG_EVT{0:d2}.csv";
        /// <summary>
        /// Also numbered with d2, so 1 formats as \CFG_REP01.csv.
        /// </summary>
        public const string FL_CFG_REP = @"\CFG_REP{0:d2}.csv";
        #endregion
        #region TBL(TableName)
        /// <summary>
        /// TBL markers come in START/END pairs whose text differs only in the suffix, and they
        /// include the square brackets. A comparison must therefore use the whole bracketed token;
        /// a cell with its brackets trimmed would not match. Within this region END is declared
        /// before START for each table, which is only declaration order and says nothing about
        /// order in a file.
        /// </summary>
        public const string TBL_ACCESSCPU_END = "[ACCESSCPU_END]";
        public const string TBL_ACCESSCPU_START = "[ACCESSCPU_START]";
        public const string TBL_ACCOUNT_END = "[ACCOUNT_END]";
        public const string TBL_ACCOUNT_START = "[ACCOUNT_START]";
        public const string TBL_DAT_END = "[DAT_END]";
        public const string TBL_DAT_START = "[DAT_START]";
        public const string TBL_EVT_END = "[EVT_END]";
        public const string TBL_EVT_START = "[EVT_START]";
        public const string TBL_EVTCOND_END = "[EVTCOND_END]";
        public const string TBL_EVTCOND_START = "[EVTCOND_START]";
        public const string TBL_FTP_END = "[FTP_END]";
        public const string TBL_FTP_START = "[FTP_START]";
        public const string TBL_LAYOUT_END = "[LAYOUT_END]";
        public const string TBL_LAYOUT_START = "[LAYOUT_START]";
        public const string TBL_MAILTARGET_END = "[MAILTARGET_END]";
        public const string TBL_MAILTARGET_START = "[MAILTARGET_START]";
        public const string TBL_PRDCOND_END = "[PRDCOND_END]";
        public const string TBL_PRDCOND_START = "[PRDCOND_START]";
        public const string TBL_SAVSWICTMN_END = "[SAVSWICTMN_END]";
        public const string TBL_SAVSWICTMN_START = "[SAVSWICTMN_START]";
        public const string TBL_SAVSWICTMNCOND_END = "[SAVSWICTMNCOND_END]";
        public const string TBL_SAVSWICTMNCOND_START = "[SAVSWICTMNCOND_START]";
        public const string TBL_TRG_END = "[TRG_END]";
        public const string TBL_TRG_START = "[TRG_START]";
        public const string TBL_TRGCOND_END = "[TRGCOND_END]";
        public const string TBL_TRGCOND_START = "[TRGCOND_START]";
        #endregion
        #region LBL(LabelName)
        //共通
        public const string LBL_CMNT = "CMNT";//コメント

        //ネットワーク
        public const string LBL_IPADTYPE = "IPADTYPE";//IPアドレス設定方式
        /// <summary>
        /// LBL values are the exact keys of setting rows and are upper-case ASCII. String == and
        /// string.Equals without options compare ordinally and case-sensitively, so a row labelled
        /// ipadadrs would not match. Most label texts equal the constant name after LBL_, but a few
        /// differ, and files hold the text, not the name.
        /// </summary>
        public const string LBL_IPADADRS = "IPADADRS";//IPアドレス
        public const string LBL_IPADSUBNET = "IPADSUBNET";//サブネットマスク
        public const string LBL_IPADGATEWAY = "IPADGATEWAY";//デフォルトゲートウェイ
        public const string LBL_DNSSTYPE = "DNSSTYPE";//DNSサーバアドレス設定方式
        public const string LBL_DNSSPRI = "DNSSPRI";//優先DNSゲートウェイアドレス
        public const string LBL_DNSSSEC = "DNSSSEC";//代替DNSゲートウェイアドレス
        public const string LBL_HOSTNAME = "HOSTNAME";//ホストネーム
        public const string LBL_DIAGNOSIS = "DIAGNOSIS";//ネットワーク診断機能
        public const string LBL_DIAGINTV = "DIAGINTV";//OPTパケット送信間隔
        public const string LBL_DIAGDEST = "DIAGDEST";//診断宛先
        public const string LBL_DIAGDEVICE = "DIAGDEVICE";//接続機器監視用
        public const string LBL_SYNCTYPE = "SYNCTYPE";//タイム同期設定
        public const string LBL_SNTPADRS = "SNTPADRS";//SNTPサーバアドレス
        public const string LBL_SNTPTIMEZONE = "SNTPTIMEZONE";//タイムゾーンの設定
        public const string LBL_SNTPDST = "SNTPDST";//夏時間(DST)の設定
        /// <summary>
        /// The SNTPS_ and SNTPE_ groups mirror each other label for label (MONTH, TYPE, WEEKNUM,
        /// DAYWEEK, DAY, HOUR). The start point and the end point are each stored as six separate
        /// labels, not as one date string.
        /// </summary>
        public const string LBL_SNTPS_MONTH = "SNTPS_MONTH";//開始時刻の月(MM)
        public const string LBL_SNTPS_TYPE = "SNTPS_TYPE";//開始時刻の日指定方法
        public const string LBL_SNTPS_WEEKNUM = "SNTPS_WEEKNUM";//開始時刻の日(第xx週目)(n)
        public const string LBL_SNTPS_DAYWEEK = "SNTPS_DAYWEEK";//開始時刻の日(曜日)
        public const string LBL_SNTPS_DAY = "SNTPS_DAY";//開始時刻の日(DD)
        public const string LBL_SNTPS_HOUR = "SNTPS_HOUR";//開始時刻の時(HH)
        public const string LBL_SNTPE_MONTH = "SNTPE_MONTH";//終了時刻の月(MM)
        public const string LBL_SNTPE_TYPE = "SNTPE_TYPE";//終了時刻の日指定方法
        public const string LBL_SNTPE_WEEKNUM = "SNTPE_WEEKNUM";//終了時刻の日(第xx週目)(n)
        public const string LBL_SNTPE_DAYWEEK = "SNTPE_DAYWEEK";//終了時刻の日(曜日)
        public const string LBL_SNTPE_DAY = "SNTPE_DAY";//終了時刻の日(DD)
        public const string LBL_SNTPE_HOUR = "SNTPE_HOUR";//終了時刻の時(HH)
        public const string LBL_SNTPTIMING = "SNTPTIMING";//自動補正タイミングの設定
        public const string LBL_SNTPINTERVAL = "SNTPINTERVAL";//自動補正間隔(m)
        public const string LBL_SNTPTIME = "SNTPTIME";//自動補正時刻
        /// <summary>
        /// There are seven labels, one per weekday from SUN to SAT. Each ends in the same three
        /// letters as the matching DAT value, so "SNTPDAYWEEK_" + DAT_SUN equals
        /// LBL_SNTPDAYWEEK_SUN; keeping that suffix matters to any code that builds labels this
        /// way.
        /// </summary>
        public const string LBL_SNTPDAYWEEK_SUN = "SNTPDAYWEEK_SUN";//自動補正の曜日の指定(SUN)
        public const string LBL_SNTPDAYWEEK_MON = "SNTPDAYWEEK_MON";//自動補正曜日の指定(MON)
        public const string LBL_SNTPDAYWEEK_TUE = "SNTPDAYWEEK_TUE";//自動補正曜日の指定(TUE)
        public const string LBL_SNTPDAYWEEK_WED = "SNTPDAYWEEK_WED";//自動補正曜日の指定(WED)
        public const string LBL_SNTPDAYWEEK_THU = "SNTPDAYWEEK_THU";//自動補正曜日の指定(THU)
        public const string LBL_SNTPDAYWEEK_FRI = "SNTPDAYWEEK_FRI";//自動補正曜日の指定(FRI)
        public const string LBL_SNTPDAYWEEK_SAT = "SNTPDAYWEEK_SAT";//自動補正曜日の指定(SAT)

        //収集対象PLC
        public const string LBL_NO = "NO";//CPU番号
        //Ethernetポート(CPU直結)
        public const string LBL_NAME = "NAME";//名称
        //Ethernetポート(CPU直結)
        public const string LBL_OTHETYPE = "OTHETYPE";
        //MELSECNET/H(標準)
        public const string LBL_NT1MOD1 = "NT1MOD1";
        /// <summary>
        /// NT1MOD1 is followed by IO and STNO forms, while NT1MOD2 and NT2MOD1 below also carry
        /// NETNO. Each base label and its suffixed forms share one prefix, so renaming a prefix
        /// means renaming its whole group.
        /// </summary>
        public const string LBL_NT1MOD1IO = "NT1MOD1IO";
        public const string LBL_NT1MOD1STNO = "NT1MOD1STNO";
        //MELSECNET/H(二重)
        public const string LBL_NT1MOD2 = "NT1MOD2";
        public const string LBL_NT1MOD2ADRS = "NT1MOD2ADRS";
        public const string LBL_NT1MOD2NETNO = "NT1MOD2NETNO";
        public const string LBL_NT1MOD2STNO = "NT1MOD2STNO";
        public const string LBL_NT1USECO = "NT1USECO";//使用編成
        //MELSECNET/10
        public const string LBL_NT2MOD1 = "NT2MOD1";
        public const string LBL_NT2MOD1IO = "NT2MOD1IO";
        public const string LBL_NT2MOD1NETNO = "NT2MOD1NETNO";
        public const string LBL_NT2MOD1STNO = "NT2MOD1STNO";
        public const string LBL_MLTCPU = "MLTCPU";//マルチCPU軸変換設定

        //CF連携
        public const string LBL_CMPGLABL = "CMPGLABL";//グローバルラベルコメント更新
        public const string LBL_CMPGLABLPATH = "CMPGLABLPATH";//ファイル登録されたグローバルラベルのフルパス
        public const string LBL_CMPDCMNT = "CMPDCMNT";//デバイスコメント更新
        public const string LBL_CMPDCMNTIMPTYPE = "CMPDCMNTIMPTYPE";//デバイスコメント更新方法
        public const string LBL_CMPDCMNTPATH = "CMPDCMNTPATH";//ファイル登録されたデバイスコメントのフルパス

        //再送機能
        public const string LBL_OPTRESEND = "OPTRESEND";//再送機能利用有無
        public const string LBL_OPTRESENDBUFNUM = "OPTRESENDBUFNUM";//再送可能なファイル数
        public const string LBL_OPTNOTICOMP = "OPTNOTICOMP";//初期ファイル名

        //ＦＴＰユーザ登録設定(設定は2つ固定)
        public const string LBL_SRVNAME = "SRVNAME";
        /// <summary>
        /// These labels describe one FTP user entry, and the same labels serve each user. The label
        /// text carries no user number, so which user a row belongs to cannot be read from the
        /// label alone.
        /// </summary>
        public const string LBL_USRNAME = "USRNAME";
        public const string LBL_PSWD = "PSWD";
        public const string LBL_DIRPASS = "DIRPASS";

        //クライアント設定
        public const string LBL_TRNMODE = "TRNMODE";
        /// <summary>
        /// SENDSMTPSRV with SENDSMTPPORT, and SENDPOPSRV with SENDPOPPORT, each pair a server label
        /// with a port label, one pair per protocol.
        /// </summary>
        public const string LBL_SENDSMTPSRV = "SENDSMTPSRV";
        public const string LBL_SENDEMAIL = "SENDEMAIL";
        public const string LBL_SENDSMTPPORT = "SENDSMTPPORT";
        public const string LBL_SENDAUTH = "SENDAUTH";
        public const string LBL_SENDTYPE = "SENDTYPE";
        public const string LBL_SENDUSRNAME = "SENDUSRNAME";
        public const string LBL_SENDPSWD = "SENDPSWD";
        public const string LBL_SENDPOPSRV = "SENDPOPSRV";
        public const string LBL_SENDPOPPORT = "SENDPOPPORT";

        //署名オプション
        public const string LBL_OPTSIGN = "OPTSIGN";
        public const string LBL_OPTSIGNCONT = "OPTSIGNCONT";

        //メールアドレス設定
        public const string LBL_EMAIL = "EMAIL";//順・宛先
        public const string LBL_AUTH = "AUTH";//順・認証

        //ファイル消却アクション
        public const string LBL_DELLOG = "DELLOG";
        /// <summary>
        /// These are four delete labels: DELLOG, DELEVT, DELRPT and DELRCP. DELEXEVT in the last
        /// region adds a fifth for execution events.
        /// </summary>
        public const string LBL_DELEVT = "DELEVT";
        public const string LBL_DELRPT = "DELRPT";
        public const string LBL_DELRCP = "DELRCP";

        //ラッチファイル出力
        public const string LBL_ATLG = "ATLG";//ラッチファイル出力の有無

        //停止(ファイル容量)
        public const string LBL_STOPFILEMAX = "STOPFILEMAX";//動作条件(ファイル容量)有無
        public const string LBL_STOPFILEMAXTYPE = "STOPFILEMAXTYPE";//動作条件(ファイル容量)種類

        //停止監視タイマ接続機器監視用
        public const string LBL_STOPTIMER = "STOPTIMER";//動作条件(停止監視タイマ)有無
        public const string LBL_STOPTIMERTIME = "STOPTIMERTIME";//動作条件(停止監視タイマ)時間

        //一つのCSVファイルにすべてのデータ格納
        public const string LBL_TFFLGTP = "TFFLGTP";//１つのCSVファイルにすべてのデータを格納するかどうか
        public const string LBL_TFFFILE = "TFFFILE";//１つのCSVファイルにデータがすでに在る場合の動作種別
        //高速サンプリングデータ収集対象データ
        public const string LBL_HSTYPE = "HSTYPE";
        public const string LBL_FRCP = "FRCP";
        //一般サンプリング
        public const string LBL_TYPE = "TYPE";//分割種別
        /// <summary>
        /// The text here is PERCENT, not the spelling of the constant's name, and it equals
        /// DAT_PERCENT. Likewise LBL_SIZE and DAT_SIZE are both SIZE. A string alone cannot tell
        /// such a label from such a value.
        /// </summary>
        public const string LBL_PERCNET = "PERCENT";//自動(バッチ)：％
        public const string LBL_SIZE = "SIZE";//指定サイズ

        //サンプリング
        public const string LBL_SMPTYPE = "SMPTYPE";
        /// <summary>
        /// The SMPHSPD labels belong to high-speed sampling and the SMPGNRL labels to general
        /// sampling. The general group adds a time-of-day label and a unit label that the
        /// high-speed group lacks.
        /// </summary>
        public const string LBL_SMPHSPDTYPE = "SMPHSPDTYPE";//高速共通：種別
        public const string LBL_SMPHSPDTIME = "SMPHSPDTIME";//高速共通：サンプリング周期
        public const string LBL_SMPHSPDCONT = "SMPHSPDCONT";//高速共通：サンプリング時間
        public const string LBL_SMPGNRLTYPE = "SMPGNRLTYPE";//一般共通：種別
        public const string LBL_SMPGNRLTIME = "SMPGNRLTIME";//一般共通：サンプリング周期
        public const string LBL_SMPGNRLONHRTIME = "SMPGNRLONHRTIME";//一般共通：サンプリング時刻
        public const string LBL_SMPGNRLONHRUNIT = "SMPGNRLONHRUNIT";//一般共通：サンプリング時刻の単位

        //サンプリング対象データ
        public const string LBL_PRD = "PRD";//詳細設定
        public const string LBL_PRDTYPE = "PRDTYPE";//データ収集種別
        public const string LBL_PRDCOMB = "PRDCOMB";//トリガ機能使用有/無

        //一つのCSVファイルにすべてのデータ格納
        public const string LBL_LLNTYPE = "LLNTYPE";//１つのCSVファイルにすべてのデータを格納するかどうか
        public const string LBL_LLNBEFOR = "LLNBEFOR";//１つのCSVファイルにデータがすでに在る場合の動作種別
        public const string LBL_LLNAFTER = "LLNAFTER";//１つのCSVファイルにデータがすでに在る場合の動作種別
        public const string LBL_LLNTOTAL = "LLNTOTAL";

        //CSV日付列出力
        public const string LBL_CSVDATE = "CSVDATE";//詳細フォーマットのデータセット番号
        public const string LBL_CSVDATESPFRMT = "CSVDATESPFRMT";//データ収集種別
        public const string LBL_CSVDATEDATSTR = "CSVDATEDATSTR";//詳細設定
        public const string LBL_CSVDATEFRMT = "CSVDATEFRMT";//データ収集種別

        //CSVトリガコメント列
        public const string LBL_CSVTRIG = "CSVTRIG";//フォーマットのデータ行
        public const string LBL_CSVTRIGDATSTR = "CSVTRIGDATSTR";//詳細設定
        /// <summary>
        /// Its text is CSVTRIGRISE, so searching a setting file for the constant's name would find
        /// nothing.
        /// </summary>
        public const string LBL_CSVTRIGRIZE = "CSVTRIGRISE";//詳細設定
        public const string LBL_CSVTRIGFALL = "CSVTRIGFALL";//データ収集種別

        //CSV軸別インデックス
        public const string LBL_CSVINDX = "CSVINDX";//毎スキャン収集時の軸別インデックスの出力有無

        //CSVヘッダ
        public const string LBL_CSVHEADER = "CSVHEADER";//ヘッダ出力有無
        public const string LBL_CSVHEADERTEXT1 = "CSVHEADERTEXT1";//ヘッダテキスト(左)
        public const string LBL_CSVHEADERTEXT2 = "CSVHEADERTEXT2";//ヘッダテキスト(右)

        //バイナリファイル
        public const string LBL_BINDATE = "BINDATE";//BIN日付
        public const string LBL_BINDATETYPE = "BINDATETYPE";//BIN日付種別
        #region CSV日付列
        //CSV縦計
        public const string LBL_OUTD = "OUTD";//縦計出力
        #endregion

        //BIN軸別インデックス
        public const string LBL_BININDX = "BININDX";//BIN軸別インデックス

        //BINトリガとコメント
        public const string LBL_BINTRIG = "BINTRIG";//BINトリガ

        //保存先
        public const string LBL_SAVDEST = "SAVDEST";//保存先設定

        //計測
        public const string LBL_SAVSWICTMNTYPE = "SAVSWICTMNTYPE";//詳細設定
        /// <summary>
        /// All seven labels here share the SAVSWICTMN prefix with the SAVSWICTMN table markers
        /// above, and with SAVSWICTMNCOMPTYPE and SAVSWICTMNCONDTYPE further down.
        /// </summary>
        public const string LBL_SAVSWICTMNTYPEREC = "SAVSWICTMNTYPEREC";//詳細設定
        public const string LBL_SAVSWICTMNTYPEFILE = "SAVSWICTMNTYPEFILE";//計測開始・終了トリガ設定
        public const string LBL_SAVSWICTMNTYPECOND = "SAVSWICTMNTYPECOND";//詳細設定
        public const string LBL_SAVSWICTMNTYPETRIG = "SAVSWICTMNTYPETRIG";//計測開始・終了トリガ設定
        public const string LBL_SAVSWICTMNRECNUM = "SAVSWICTMNRECNUM";//計測開始・終了トリガ設定
        public const string LBL_SAVSWICTMNFILESIZE = "SAVSWICTMNFILESIZE";//計測開始・終了トリガ設定

        //保存ファイル名
        public const string LBL_SAVNAMETYPE = "SAVNAMETYPE";//保存ファイル名
        /// <summary>
        /// Two sets of three follow SAVNAMETYPE: the SIMP labels NAME, DATE and TIME, and the DETL
        /// labels FRMT, DATA1 and DATA2.
        /// </summary>
        public const string LBL_SAVNAMESIMPNAME = "SAVNAMESIMPNAME";//保存ファイル名
        public const string LBL_SAVNAMESIMPDATE = "SAVNAMESIMPDATE";//保存ファイル名
        public const string LBL_SAVNAMESIMPTIME = "SAVNAMESIMPTIME";//保存ファイル名
        public const string LBL_SAVNAMEDETLFRMT = "SAVNAMEDETLFRMT";//保存ファイル名
        public const string LBL_SAVNAMEDETLDATA1 = "SAVNAMEDETLDATA1";//保存ファイル名
        public const string LBL_SAVNAMEDETLDATA2 = "SAVNAMEDETLDATA2";//保存ファイル名

        //保存ファイル名の付加日時
        public const string LBL_SAVNAMETIMETYPE = "SAVNAMETIMETYPE";//データ取得方法

        //保存ファイル削除条件
        public const string LBL_SAVFNUM = "SAVFNUM";//ファイル数の指定
        public const string LBL_SAVFNUMTYPE = "SAVFNUMTYPE";//詳細設定

        //FTPクライアント
        public const string LBL_SAVFTPT = "SAVFTPT";//FTP転送選択
        /// <summary>
        /// Three numbered FTP targets, SAVFTPT1 to SAVFTPT3, follow the SAVFTPT switch. The same
        /// 1-to-3 numbering appears in SAVMAIL1 to SAVMAIL3 and in MLNDEST1 to MLNDEST3.
        /// </summary>
        public const string LBL_SAVFTPT1 = "SAVFTPT1";//ユーザ1、2
        public const string LBL_SAVFTPT2 = "SAVFTPT2";
        public const string LBL_SAVFTPT3 = "SAVFTPT3";

        //メール送信
        public const string LBL_SAVMAIL = "SAVMAIL";//メール送信
        public const string LBL_SAVMAIL1 = "SAVMAIL1";//宛先テーブルX
        public const string LBL_SAVMAIL2 = "SAVMAIL2";
        public const string LBL_SAVMAIL3 = "SAVMAIL3";

        //e-mail送信
        public const string LBL_SAVMAILTYPE = "SAVMAILTYPE";//ファイル添付
        public const string LBL_SAVMAILADDFILE = "SAVMAILADDFILE";//ファイル添付
        public const string LBL_SAVMAILADDTIME = "SAVMAILADDTIME";//添付
        public const string LBL_SAVMAILSUB = "SAVMAILSUB";//デフォルト「QD81DL96 report」
        public const string LBL_SAVMAILBODY = "SAVMAILBODY";//デフォルト「This mail is report data file send.」
        public const string LBL_SAVMAILTAGUSE = "SAVMAILTAGUSE";//本文文字列有/無
        public const string LBL_SAVMAILDATA1 = "SAVMAILDATA1";//本文文字列

        //ユーザ文字列
        public const string LBL_SAVMAILDATA2 = "SAVMAILDATA2";//デフォルト「::FILENAME::」

        #region CSV軸別インデックス,データ(ダイレクトアクセスデバイス)
        //帳票でのラベル
        public const string LBL_LBL = "LBL";//ダイレクトアクセスリストラベル名
        public const string LBL_DEVICE = "DEVICE";//デバイス
        public const string LBL_CPU = "CPU";//CPU
        public const string LBL_SCAL = "SCAL";//スケーリング

        //帳票のCSV(出力データデフォルト値用)
        public const string LBL_OUTWORDCSVTYPE = "OUTWORDCSVTYPE";//データデフォルト値
        /// <summary>
        /// The text is OUTWORDCSVDIGIT, and LBL_OUTSAVEDISIT below holds OUTSAVEDIGIT. Each name
        /// differs from its text in one letter, and files hold the text.
        /// </summary>
        public const string LBL_OUTWORDCSVDISIT = "OUTWORDCSVDIGIT";//データ桁数
        public const string LBL_OUTWORDBINTYPE = "OUTWORDBINTYPE";//BINファイル出力種別
        public const string LBL_OUTBITCSVTYPE = "OUTBITCSVTYPE";//データデフォルト値
        public const string LBL_OUTBITCSVON = "OUTBITCSVON";
        public const string LBL_OUTBITCSVOFF = "OUTBITCSVOFF";
        public const string LBL_OUTSAVETYPE = "OUTSAVETYPE";//データデフォルト値
        public const string LBL_OUTSAVEZEROFILL = "OUTSAVEZEROFILL";
        public const string LBL_OUTSAVEDISIT = "OUTSAVEDIGIT";//データ桁数
        #endregion


        //計測開始・終了トリガ設定の計測終了特殊処理
        public const string LBL_LBLNAME = "LBLNAME";//名称

        //日付・時刻トリガ条件
        public const string LBL_DATA1 = "DATA1";//名称
        public const string LBL_DATAOPE = "DATAOPE";
        public const string LBL_DATA2TYPE = "DATA2TYPE";//w指定
        public const string LBL_DATA2 = "DATA2";//名称
        public const string LBL_DATA2CONST = "DATA2CONST";//定数c

        /// <summary>
        /// Start (DATES_) and end (DATEE_) month and day take four labels. The TIMES_ and TIMEE_
        /// labels below split hour, minute and second the same way, six labels in all.
        /// </summary>
        public const string LBL_DATES_MONTH = "DATES_MONTH";//開始月
        public const string LBL_DATES_DAY = "DATES_DAY";//開始日
        public const string LBL_DATEE_MONTH = "DATEE_MONTH";//終了月
        public const string LBL_DATEE_DAY = "DATEE_DAY";//終了日

        public const string LBL_TIMES_HOUR = "TIMES_HOUR";//開始時
        public const string LBL_TIMES_MIN = "TIMES_MIN";//開始分
        public const string LBL_TIMES_SEC = "TIMES_SEC";//開始秒
        public const string LBL_TIMEE_HOUR = "TIMEE_HOUR";//終了時
        public const string LBL_TIMEE_MIN = "TIMEE_MIN";//終了分
        public const string LBL_TIMEE_SEC = "TIMEE_SEC";//終了秒

        /// <summary>
        /// There are seven weekday labels from SUN to SAT, then WEEKSPECIFY and five week-of-month
        /// labels from WEEK1ST to WEEKLAST. These have no underscore, unlike LBL_SNTPDAYWEEK_SUN
        /// and its siblings.
        /// </summary>
        public const string LBL_WEEKSUN = "WEEKSUN";//日曜日
        public const string LBL_WEEKMON = "WEEKMON";//月曜日
        public const string LBL_WEEKTUE = "WEEKTUE";//火曜日
        public const string LBL_WEEKWED = "WEEKWED";//水曜日
        public const string LBL_WEEKTHU = "WEEKTHU";//木曜日
        public const string LBL_WEEKFRI = "WEEKFRI";//金曜日
        public const string LBL_WEEKSAT = "WEEKSAT";//土曜日
        public const string LBL_WEEKSPECIFY = "WEEKSPECIFY";//曜日指定
        public const string LBL_WEEK1ST = "WEEK1ST";//第１週
        public const string LBL_WEEK2ND = "WEEK2ND";//第２週
        public const string LBL_WEEK3RD = "WEEK3RD";//第３週
        public const string LBL_WEEK4TH = "WEEK4TH";//第４週
        public const string LBL_WEEKLAST = "WEEKLAST";//月末

        //計測開始・終了トリガ設定(ファイルサイズ)
        public const string LBL_SAVSWICTMNCOMPTYPE = "SAVSWICTMNCOMPTYPE";//詳細設定

        //トリガの詳細条件
        public const string LBL_TRGCOMPTYPE = "TRGCOMPTYPE";//詳細設定
        /// <summary>
        /// The TRGCOMP labels and the COMP labels under the next heading match one for one,
        /// differing only by the TRG prefix: TYPE, TIMESTYPE, TIMESNUMOPE, TIMESNUM, ORDERTYPE and
        /// ORDERTIMEOUT.
        /// </summary>
        public const string LBL_TRGCOMPTIMESTYPE = "TRGCOMPTIMESTYPE";//トリガの状態(回数による状態判定設定)
        public const string LBL_TRGCOMPTIMESNUMOPE = "TRGCOMPTIMESNUMOPE";//回数の指定(オペレーション)
        public const string LBL_TRGCOMPTIMESNUM = "TRGCOMPTIMESNUM";//回数の指定(回数)
        public const string LBL_TRGCOMPORDERTYPE = "TRGCOMPORDERTYPE";//トリガの認識(配置順設定)
        public const string LBL_TRGCOMPORDERTIMEOUT = "TRGCOMPORDERTIMEOUT";//トリガの認識(配置順設定)

        //収集完了の詳細条件
        public const string LBL_COMPTYPE = "COMPTYPE";//詳細設定
        public const string LBL_COMPTIMESTYPE = "COMPTIMESTYPE";//収集完了の状態(回数による状態判定設定)
        public const string LBL_COMPTIMESNUMOPE = "COMPTIMESNUMOPE";//回数の指定(オペレーション)
        public const string LBL_COMPTIMESNUM = "COMPTIMESNUM";//回数の指定(回数)
        public const string LBL_COMPORDERTYPE = "COMPORDERTYPE";//収集完了の認識(配置順設定)
        public const string LBL_COMPORDERTIMEOUT = "COMPORDERTIMEOUT";//収集完了の認識(配置順設定)

        //周期時刻条件
        public const string LBL_CYCL = "CYCL";//サンプリング周期
        /// <summary>
        /// ONHRTIME and ONHRUNIT repeat the time and unit pair of SMPGNRLONHRTIME and
        /// SMPGNRLONHRUNIT without the SMPGNRL prefix.
        /// </summary>
        public const string LBL_ONHRTIME = "ONHRTIME";//時刻
        public const string LBL_ONHRUNIT = "ONHRUNIT";//時刻単位(時・分・秒・ミリ秒・μ秒・ナノ秒)

        //時刻設定
        //サンプリングノードの周期時刻で時まで指定した場合を除く
        public const string LBL_TIMEMONTH = "TIMEMONTH";//月
        public const string LBL_TIMEDAY = "TIMEDAY";//日
        public const string LBL_TIMEHOUR = "TIMEHOUR";//時
        public const string LBL_TIMEMINUTE = "TIMEMINUTE";//分
        public const string LBL_TIMESECOND = "TIMESECOND";//秒

        //配置型の順序監視時の条件
        public const string LBL_ORDDTIMEOUT = "ORDDTIMEOUT";//配置型の順序監視時の条件

        //データロギングの信号入力種別
        public const string LBL_DATALOG = "DATALOG";//データロギングの信号入力種別

        //バイナリ形式のトリガコメント部
        public const string LBL_BINEVTNHEADLIST = "BINEVTNHEADLIST";//BINファイルのトリガコメント部共通ヘッダ部
        public const string LBL_BINEVTNRECEVTNAME = "BINEVTNRECEVTNAME";//BINファイルのトリガコメント部レコードイベント名
        public const string LBL_BINDATNHEADLIST = "BINDATNHEADLIST";//バイナリ形式ファイルの収集結果列のヘッダ
        public const string LBL_BINCMNTREC = "BINCMNTREC";//バイナリ形式ファイルのトリガコメント部

        //送信メール設定
        public const string LBL_MLN = "MLN";//メール送信設定・番号
        public const string LBL_MLNSUB = "MLNSUB";//メール送信設定・拡張子
        public const string LBL_MLNHEAD = "MLNHEAD";//メール送信設定・ヘッダ
        public const string LBL_MLNFOOT = "MLNFOOT";//メール送信設定・フッタ
        /// <summary>
        /// MLNDEST1 to MLNDEST3 give three destination labels. MLNDATA1 and MLNDATA2 follow the
        /// same pattern as SAVMAILDATA1 and SAVMAILDATA2, and each set has its own TAGUSE label.
        /// </summary>
        public const string LBL_MLNDEST1 = "MLNDEST1";//メール送信設定・宛先

        public const string LBL_MLNDEST2 = "MLNDEST2";//メール送信設定・宛先
        public const string LBL_MLNDEST3 = "MLNDEST3";//メール送信設定・宛先
        public const string LBL_MLNTAGUSE = "MLNTAGUSE";//メール送信設定タグ設定の有無
        public const string LBL_MLNDATA1 = "MLNDATA1";//メール送信設定タグ文字列
        public const string LBL_MLNDATA2 = "MLNDATA2";//メール送信設定タグ文字列

        //収集イベントのコメント
        public const string LBL_CMNTOCCUR = "CMNTOCCUR";//発生時コメント
        public const string LBL_CMNTRESTOR = "CMNTRESTOR";//解除時コメント

        //トリガ，計測開始・終了トリガ条件共通
        public const string LBL_CONDTYPE = "CONDTYPE";//条件入力種別

        /// <summary>
        /// CONDTYPE has two prefixed copies, one with TRG and one with SAVSWICTMN. They are
        /// distinct texts, so a row written with one is not found by looking for another.
        /// </summary>
        public const string LBL_TRGCONDTYPE = "TRGCONDTYPE";//条件入力種別
        public const string LBL_SAVSWICTMNCONDTYPE = "SAVSWICTMNCONDTYPE";//条件入力種別

        //--複雑条件用
        public const string LBL_DATA2REST = "DATA2REST";//w式/w指定
        public const string LBL_DATA2RESTVALUE = "DATA2RESTVALUE";//デバイス値/定数c

        //トリガ条件のトリガ種別
        public const string LBL_TRGSYSC = "TRGSYNC";//デバイス値/定数c

        public const string LBL_CELLRNG = "CELLRNG";//セル範囲
        public const string LBL_RECNUM = "RECNUM";//レコード番号
        public const string LBL_SRCFILE = "SRCFILE";//読込み対象ファイルのパス
        public const string LBL_DIRC = "DIRC";//転送モード

        /// <summary>
        /// Same text as DAT_ORDER, so ORDER can appear both as a label and as a value.
        /// </summary>
        public const string LBL_ORDER = "ORDER";//トリガの配置番号

        public const string LBL_DATALIST = "DATALIST";//データ種別(タグ)のリスト

        public const string LBL_OUTTITLE = "OUTTITLE";//タグで使用する文字列
        //データ種別(タグ)内のデータリスト
        public const string LBL_DATANUM = "DATANUM";//データ番号

        //計測開始・終了トリガ条件のトリガ種別
        public const string LBL_CURRENTDATA = "CURRENTDATA";//デバイス値/定数c
        #endregion constant
        #region DAT(DataStringName)
        /// <summary>
        /// DAT strings are the setting values. DAT_NO has the same text as LBL_NO; other label and
        /// value pairs that share text are SIZE, PERCENT, ORDER and DATALOG.
        /// </summary>
        public const string DAT_YES = "YES";
        public const string DAT_NO = "NO";
        public const string DAT_SIMPLE = "SIMPLE";
        public const string DAT_DETAILED = "DETAILED";
        /// <summary>
        /// There are twelve month values from JAN to DEC, declared in calendar order. They carry no
        /// number, so turning one into 1 to 12 needs a lookup on the text.
        /// </summary>
        public const string DAT_JAN = "JAN";
        public const string DAT_FEB = "FEB";
        public const string DAT_MAR = "MAR";
        public const string DAT_APR = "APR";
        public const string DAT_MAY = "MAY";
        public const string DAT_JUN = "JUN";
        public const string DAT_JUL = "JUL";//7
        public const string DAT_AUG = "AUG";
        public const string DAT_SEP = "SEP";
        public const string DAT_OCT = "OCT";
        public const string DAT_NOV = "NOV";
        public const string DAT_DEC = "DEC";
        public const string DAT_SPECIFY = "SPECIFY";
        public const string DAT_AUTO = "AUTO";
        public const string DAT_GATEWAY = "GATEWAY";
        public const string DAT_FOLLOWING = "FOLLOWING";
        public const string DAT_PLC = "PLC";
        public const string DAT_SNTP = "SNTP";
        public const string DAT_WEEK = "WEEK";
        public const string DAT_DATE = "DATE";
        public const string DAT_LAST = "LAST";
        /// <summary>
        /// There are seven weekday values. Appending one to SNTPDAYWEEK_ yields the text of the
        /// matching SNTP weekday label.
        /// </summary>
        public const string DAT_SUN = "SUN";
        public const string DAT_MON = "MON";
        public const string DAT_TUE = "TUE";
        public const string DAT_WED = "WED";
        public const string DAT_THU = "THU";
        public const string DAT_FRI = "FRI";
        public const string DAT_SAT = "SAT";

        public const string DAT_CYCLE = "CYCLE";
        public const string DAT_TIME = "TIME";

        public const string DAT_OWN = "OWN";     //自局
        public const string DAT_OTHER = "OTHER";    //他局
        public const string DAT_CCIEC = "CCIEC";   //CC-Link IE Controller Network
        public const string DAT_CCIEF = "CCIEF";   //CC-Link IE Field Network
        public const string DAT_NETH = "NETH";    //MELSECNET/H(二重)
        public const string DAT_CCLINK = "CCLINK";  //CC-Link
        public const string DAT_ETHER = "ETHER";   //Ethernetポート(CPU直結)
        public const string DAT_SERIAL = "SERIAL";  //シリアルポート(CPU直結)

        public const string DAT_HSDL = "HSDL";    //接続機器ＨＳＤＬ
        /// <summary>
        /// ETHER above and ETHERCPU here carry the same note but are different strings, so a value
        /// written as one does not equal the other.
        /// </summary>
        public const string DAT_ETHERCPU = "ETHERCPU";  //Ethernetポート(CPU直結)
        public const string DAT_ETHERMOD = "ETHERMOD";  //Ethernetユニット

        public const string DAT_NOTSPECIFY = "NOTSPECIFY";
        /// <summary>
        /// The week-of-month values 1st to 4th are mixed case, unlike the other DAT values.
        /// Upper-casing a read value would give 1ST and fail an ordinal comparison.
        /// </summary>
        public const string DAT_1st = "1st";
        public const string DAT_2nd = "2nd";
        public const string DAT_3rd = "3rd";
        public const string DAT_4th = "4th";

        public const string DAT_GXW2 = "GXW2";
        public const string DAT_GD = "GD";

        public const string DAT_PORT = "PORT";
        public const string DAT_PASV = "PASV";

        public const string DAT_SMTP = "SMTP";
        public const string DAT_POP = "POP";

        public const string DAT_ADMIN = "ADMIN";
        public const string DAT_MAINTE = "MAINTE";
        public const string DAT_NORMAL = "NORMAL";

        public const string DAT_ALL = "ALL";
        public const string DAT_ANY = "ANY";

        public const string DAT_BATCH = "BATCH";
        public const string DAT_SPLIT = "SPLIT";

        public const string DAT_PERCENT = "PERCENT";
        public const string DAT_SIZE = "SIZE";
        public const string DAT_CONT = "CONT";
        public const string DAT_TRIGGER = "TRIGGER";
        public const string DAT_CSV = "CSV";
        public const string DAT_BINARY = "BINARY";

        //サンプリング機能
        public const string DAT_HIGHSPEED = "HIGHSPEED";//高速サンプリング
        public const string DAT_GENERAL = "GENERAL";//一般サンプリング
        public const string DAT_EACHSCAN = "EACHSCAN";//毎スキャンサンプリング
        public const string DAT_ONHR = "ONHR";//時刻指定サンプリング
        public const string DAT_HOUR = "HOUR";//時単位
        public const string DAT_MIN = "MIN";//分単位
        public const string DAT_SEC = "SEC";//秒単位

        public const string DAT_CARRYOUT = "CARRYOUT";//実施する
        public const string DAT_NOTCARRYOUT = "NOTCARRYOUT";//実施しない

        public const string DAT_AND = "AND";
        public const string DAT_OR = "OR";

        public const string DAT_RIBERIAF = "RIBERIAF";//ﾘﾊﾞｰｻﾙ

        //正論理、負論理
        public const string DAT_RIBERIZEFLAF = "RIBERISEFLAF";//正論理/負論理
        public const string DAT_NANOSEC = "NANOSEC";//ナノ秒

        public const string DAT_MULTI = "MULTI";//複数
        public const string DAT_RECORD = "RECORD";//レコード

        public const string DAT_FILESIZE = "FILESIZE";//ファイルサイズ
        public const string DAT_CONDITION = "CONDITION";//条件

        public const string DAT_OVERWRITE = "OVERWRITE";//上書き
        public const string DAT_STOP = "STOP";//停止

        /// <summary>
        /// There are eleven data-type values, BIT through RAW. 16BCD and 32BCD begin with a digit,
        /// which is valid in the text even though each constant name needs the DAT_ prefix.
        /// </summary>
        public const string DAT_BIT = "BIT";		//ビット
        public const string DAT_SWORD = "SWORD";	//１６ビット符号付き２進数
        public const string DAT_SDWORD = "SDWORD";	//３２ビット符号付き２進数
        public const string DAT_UWORD = "UWORD";	//１６ビット符号無し２進数
        public const string DAT_UDWORD = "UDWORD";	//３２ビット符号無し２進数
        public const string DAT_FLOAT = "FLOAT";	//単精度実数
        public const string DAT_DFLOAT = "DFLOAT";	//倍精度実数
        public const string DAT_16BCD = "16BCD";	//１６ビットＢＣＤ
        public const string DAT_32BCD = "32BCD";	//３２ビットＢＣＤ
        public const string DAT_STRING = "STRING";	//文字列
        public const string DAT_RAW = "RAW";

        /// <summary>
        /// DECIMAL is a prefix of DECIMALINT, so a StartsWith test for DECIMAL also accepts
        /// DECIMALINT; only exact equality keeps them apart.
        /// </summary>
        public const string DAT_DECIMAL = "DECIMAL";//10進数
        public const string DAT_EXPONENTIAL = "EXPONENTIAL";//指数
        public const string DAT_HEXADECIMAL = "HEXADECIMAL";//16進数
        public const string DAT_DEFAULT = "DEFAULT";//デフォルト
        public const string DAT_DECIMALINT = "DECIMALINT";//デフォルト(64bit整数)

        //トリガ条件種別
        public const string DAT_DATA = "DATA";//データ

        /// <summary>
        /// These six comparison values are spelled as words, not as the symbols in the notes. As
        /// words they contain no comma or quote that CSV would need to escape.
        /// </summary>
        public const string DAT_EQUAL = "EQUAL";//=
        public const string DAT_NOTEQUAL = "NOTEQUAL";//≠
        public const string DAT_GREATERTHANEQUAL = "GREATERTHANEQUAL";//≧
        public const string DAT_GREATERTHAN = "GREATERTHAN";//＞
        public const string DAT_LESSTHANEQUAL = "LESSTHANEQUAL";//≦
        public const string DAT_LESSTHAN = "LESSTHAN";//＜

        public const string DAT_CONST = "CONST";//定数

        public const string DAT_EVERY = "EVERY";//トリガ条件の認識方法
        public const string DAT_SINGLE = "SINGLE";//トリガ条件の認識方法
        public const string DAT_COMBINE = "COMBINE";//トリガ条件の認識方法

        public const string DAT_TIMES = "TIMES";//トリガ状態判定
        public const string DAT_ORDER = "ORDER";//トリガ条件の認識方法
        public const string DAT_TERMINAL = "TERMINAL";//トリガ条件の認識方法

        public const string DAT_EXCEED = "EXCEED";
        public const string DAT_ABNORMAL = "ABNORMAL";
        public const string DAT_DATACOMP = "DATACOMP";
        public const string DAT_DATACHANGE = "DATACHANGE";

        public const string DAT_STARTMODULE = "STARTMODULE";

        /// <summary>
        /// データロギング信号入力種別
        /// </summary>
        public const string DAT_DATALOGCHANGE = "DATALOGCHANGE";
        /// <summary>
        /// Same text as LBL_DATALOG. DATALOGCHANGE starts with DATALOG, so only an exact comparison
        /// tells these two values apart.
        /// </summary>
        public const string DAT_DATALOG = "DATALOG";

        /// <summary>
        /// 計測開始・終了ﾄﾘｶ条件詳細設定
        /// </summary>
        public const string DAT_CURRENT = "CURRENT";//ﾌｧｲﾙが収集対象
        public const string DAT_CREATION = "CREATION";//ﾌｧｲﾙ作成後

        /// <summary>
        /// 保存ﾌｧｲﾙ削除ﾌｧｲﾙ数
        /// </summary>
        public const string DAT_SAVED = "SAVED";//保存されている全てのﾌｧｲﾙ
        public const string DAT_STORING = "STORING";//格納ﾌｧｲﾙ

        /// <summary>
        /// メール添付の表示形式
        /// </summary>
        public const string DAT_BOTH = "BOTH";//縦表示&横表示
        public const string DAT_VERTICAL = "VERTICAL";//縦表示
        public const string DAT_HORIZONTAL = "HORIZONTAL";//横表示

        /// <summary>
        /// 取得方法
        /// </summary>
        public const string DAT_CHRONO = "CHRONO";//正順
        public const string DAT_REVERSE = "REVERSE";//逆順

        public const string DAT_INDEX = "INDEX";        // 軸別インデックス

        /// <summary>
        /// saving file name additional date and time type
        /// </summary>
        public const string DAT_SAVNAMETIMETYPE_FILECREATE = "FILECREATE";
        /// <summary>
        /// Its text CONDITION equals DAT_CONDITION, so either constant matches the same cell.
        /// FILECREATE matches no other value in the class.
        /// </summary>
        public const string DAT_SAVNAMETIMETYPE_CONDITION = "CONDITION";
        #endregion
			#region Operation mode/Execution event
        /// <summary>
        /// This file name has the same leading backslash as the FL names at the top. CFG_EXEVT
        /// below is numbered with d2 like CFG_LOG, so 5 gives \CFG_EXEVT05.csv.
        /// </summary>
        public const string FL_OPERATIONMODE    = @"\OPERATIONMODE.csv";
        public const string FL_CFG_EXEVT        = @"\CFG_EXEVT{0:d2}.csv";

        /// <summary>
        /// The EXEVT and EXEVTDAT marker pairs use the same bracketed START/END form as the TBL
        /// markers above.
        /// </summary>
        public const string TBL_EXEVT_END       = "[EXEVT_END]";
        public const string TBL_EXEVT_START     = "[EXEVT_START]";
        public const string TBL_EXEVTDAT_END    = "[EXEVTDAT_END]";
        public const string TBL_EXEVTDAT_START  = "[EXEVTDAT_START]";

        public const string LBL_DELEXEVT        = "DELEXEVT";
        public const string LBL_EXEVENTMODE     = "EXEVENTMODE";

        /// <summary>
        /// Condition 1 and condition 2 use the same six fields (TYPE, DEVICE, DATATYPE, DATAOPE,
        /// DATAVALUE and CMNT), told apart only by the _CND1 or _CND2 suffix. A third condition
        /// would need six new labels.
        /// </summary>
        public const string LBL_TYPE_CND1       = "TYPE_CND1";
        public const string LBL_DEVICE_CND1     = "DEVICE_CND1";
        public const string LBL_DATATYPE_CND1   = "DATATYPE_CND1";
        public const string LBL_DATAOPE_CND1    = "DATAOPE_CND1";
        public const string LBL_DATAVALUE_CND1  = "DATAVALUE_CND1";
        public const string LBL_CMNT_CND1       = "CMNT_CND1";

        public const string LBL_TYPE_CND2       = "TYPE_CND2";
        public const string LBL_DEVICE_CND2     = "DEVICE_CND2";
        public const string LBL_DATATYPE_CND2   = "DATATYPE_CND2";
        public const string LBL_DATAOPE_CND2    = "DATAOPE_CND2";
        public const string LBL_DATAVALUE_CND2  = "DATAVALUE_CND2";
        public const string LBL_CMNT_CND2       = "CMNT_CND2";

        /// <summary>
        /// ONHR starts with ON, so a prefix test for ON also matches ONHR, and only equality
        /// separates them.
        /// </summary>
        public const string DAT_ON              = "ON";
        public const string DAT_OFF             = "OFF";
		#endregion
        #endregion
    }

    #region csv output treatment constants for Report
    /// <summary>
    /// CSV出力ではこの並び順に出力する
    /// The output is arranged to this sequence by CSV output.
    /// </summary>
    internal struct ReportSettingNamePair
    {
        /// <summary>
        /// Because this is a struct, assignment copies both fields, but the copy shares the same
        /// StrLayoutNames array, so changing an element through one copy changes it for the other.
        /// In default(ReportSettingNamePair) both fields are null.
        /// </summary>
        public string StrReportName;
        public string[] StrLayoutNames;
    }
    #endregion

    /// <summary>
    /// Explicit numbers group the errors by hundreds. PROJECTFILE_PARSE_VERSION_ERROR has no number
    /// of its own, so it takes 201, one more than the member before it. An unnumbered member added
    /// just after PARSE_CHECK_ERROR would take 201 and push the version error to 202.
    /// </summary>
    public enum SettingFileBinOutErrorType : int
    {
        /// <summary>
        /// 100番：プロジェクトファイル作成時エラー
        /// </summary>
        PROJECTFILE_CREATE_ERROR = 100,

        /// <summary>
        /// 200番：プロジェクトファイル検査のエラー
        /// </summary>
        PROJECTFILE_PARSE_CHECK_ERROR = 200,

        /// <summary>
        /// 201番：プロジェクトファイルバージョンエラー
        /// </summary>
        PROJECTFILE_PARSE_VERSION_ERROR,

        /// <summary>
        /// 400番：プロジェクトファイルの保存エラー
        /// </summary>
        PROJECTFILE_SAVE_ERROR = 400,

        /// <summary>
        /// 500番：ユニット設定ファイルの保存エラー
        /// </summary>
        UNITSETTINGFILE_SAVE_ERROR = 500

    }

}
