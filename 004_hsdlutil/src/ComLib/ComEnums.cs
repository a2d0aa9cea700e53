namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CFアクセス状態
    /// </summary>
    public enum CompactFlashAccessState : ushort
    {
        /// <summary>
        /// The underlying type is ushort, so values outside 0 to 65535 cannot be stored. NONE is 0,
        /// so a default or unassigned value reads as NONE. Each member has a fixed number, and
        /// changing a number changes what any stored or exchanged value means. Casting an unlisted
        /// number gives an unnamed value, not an exception.
        /// </summary>
        NONE               = 0,        // NONE
        ACCESSIBLE         = 1,        // アクセス可能
        ACCESS_STOP        = 2,        // CF STOP
        FORMATTING         = 3,        // FORMAT中
        PREPARING_ACCESS   = 4,        // CF起動中
        CARD_ERROR_DETECTED= 5         // CFエラー
    };

    /// <summary>
    /// モジュールステータス(RUN_LEDの状態)
    /// </summary>
    public enum ModuleState : ushort
    {
        /// <summary>
        /// NONE is 65535, the largest ushort. It is kept apart from the real states, which run 0 to
        /// 3.
        /// </summary>
        NONE                = 65535,   // None
        /// <summary>
        /// INITIAL is 0, so default(ModuleState) and any unassigned field read as INITIAL, not
        /// NONE. Code that needs "no state yet" has to assign NONE explicitly.
        /// </summary>
        INITIAL             = 0        ,   // イニシャル動作中
        IN_OPERATION        = 1        ,   // 運転中
        STOP_PROCESSING     = 2        ,   // 停止処理中
        STOP                = 3            // 停止
    };

    /// <summary>
    /// モジュールモード状態
    /// </summary>
    public enum ModuleMode : uint
    {
        /// <summary>
        /// NONE sets all 32 bits, the largest uint, so it cannot clash with NORMAL (0) or EX_EVENT
        /// (1).
        /// </summary>
        NONE                = 0xffffffff,
        /// <summary>
        /// This is decimal zero written with leading zeros. C# has no octal literals, so the value
        /// is 0. Because it is 0, it is also the default, so an unassigned ModuleMode reads as
        /// NORMAL rather than NONE.
        /// </summary>
        NORMAL              = 0000000000,   // Normal Mode 
        EX_EVENT            = 0x00000001    // Ex-Event Mode 
    };

    /// <summary>
    /// モジュールステータス(ERROR_LEDの状態)
    /// </summary>
    public enum ErrorState : ushort
    {
        /// <summary>
        /// NONE is 0 and means no error, so a default or unassigned ErrorState reads as normal.
        /// </summary>
        NONE                       = 0,     // 正常
        CONTINUE_ERROR             = 1,     // コンテニュー
        STOP_ERROR                 = 2      // ストップ
    };

    /// <summary>
    /// エラー履歴消去時の対象種別
    /// </summary>
    public enum OnlineErrorClearType : byte
    {
        /// <summary>
        /// The underlying type is byte, and CURRENT is 0, so a default value selects the
        /// latest-error target. There is no [Flags] attribute. Because 3 equals 1 | 2, OR-ing
        /// HISTORY with LOG_FILE gives GENERAL_ERR, not a combination of both.
        /// </summary>
        CURRENT          = 0X00,        //最新エラー
        HISTORY          = 0X01,        //エラー履歴
        LOG_FILE         = 0X02,        //イベントログ
        GENERAL_ERR      = 0X03,        //一般エラー
        MODULE_ERR       = 0X04         //ユニットエラー
    }

    /// <summary>
    /// Ping試験結果
    /// </summary>
    public enum PingTestResultType : byte
    {
        /// <summary>
        /// NONE is 0 and is the default, so a result not yet filled in reads as "no result" rather
        /// than OK or TIMEOUT.
        /// </summary>
        NONE             = 0X00,        //なし
        OK               = 0X01,        //OK
        TIMEOUT          = 0X02         //タイムアウト
    }

    /// <summary>
    /// QD81DL96返却コード
    /// </summary>
    public enum HSDLCommunicationReturnCode : uint
    {
        /// <summary>
        /// OK is 0, so default(HSDLCommunicationReturnCode) and any unassigned result read as
        /// success. Every member has an explicit value, so reordering the lines changes nothing.
        /// Changing a number does change the meaning of existing values. The values run from 0 to
        /// 191 with no gaps or duplicates.
        /// </summary>
        OK                                      = 0,           //OK
        /// <summary>
        /// The ONLINE_ codes occupy 1 to 38 without gaps.
        /// </summary>
        ONLINE_CONNECT_IP_ADDRESS_ERROR         = 1,           //オンライン接続 IPアドレス不正エラー
        ONLINE_CONNECT_USER_NAME_ERROR          = 2,           //オンライン接続 ユーザー名不正エラー
        ONLINE_CONNECT_PASSWORD_ERROR           = 3,           //オンライン接続 パスワード不正エラー
        ONLINE_CONNECT_USER_NAME_PASSWORD_ERROR = 4,           //オンライン接続 ユーザー名&パスワード不正エラー
        ONLINE_CONNECT_ALREADY                  = 5,           //オンライン接続 既に接続エラー
        ONLINE_CONNECT_MODULE_ERROR             = 6,           //オンライン接続 モジュール種別不正エラー
        ONLINE_PING_TEST_TARGET_ERROR           = 7,           //オンライン Pingテスト対象不正エラー
        ONLINE_PING_TEST_TIMEOUT_ERROR          = 8,           //オンライン Pingテストタイムアウトエラー
        ONLINE_NOT_CONNECTED                    = 9,           //オンライン 未接続
        ONLINE_NOT_IMPORTED                     = 10,          //オンライン プロジェクト未取込み
        ONLINE_WRITE_MODULE_VERSION_ERROR       = 11,          //オンライン現在ライトエラー version_error
        ONLINE_NORMAL_MODE_REQUEST_ERROR        = 12,          //オンライン通常モードで要求エラー
        ONLINE_EX_EVENT_MODE_REQUEST_ERROR      = 13,          //オンライン拡張イベント履歴モードで要求エラー
        ONLINE_REQUEST_FILE_READ_ERROR          = 14,          //オンライン  プロジェクト取り込み、最新ログファイル取得時  ファイル読込失敗エラー
        ONLINE_REQUEST_FILE_VERSION_ERROR       = 15,          //オンライン  プロジェクト取り込み、最新ログファイル取得時    取得ファイルバージョン不一致エラー
        ONLINE_REQUEST_IN_PROCESS_ERROR         = 16,          //オンライン  要求実行中  in_processng_error
        ONLINE_REQUEST_ALREADY_STOP_ERROR       = 17,         //オンライン  エラー履歴消去時    already_stop_error 
        ONLINE_REQUEST_ALREADY_START_ERROR      = 18,          //オンライン   already_startup_error
        ONLINE_REQUEST_NO_SETTING_ERROR         = 19,          //オンライン   no_setting_error
        ONLINE_REQUEST_NOT_UPDATED_ERROR        = 20,          //オンライン   not_updated_error
        ONLINE_REQUEST_MODULE_ERROR             = 21,          //オンライン   module_error
        ONLINE_REQUEST_CF_NOT_PUT_ERROR         = 22,          //オンライン   CF not put error
        ONLINE_REQUEST_PING_TEST_GET_TIME_ERROR = 23,          //オンライン   Pingテスト 対象時間取得  ping_test_get_time_error
        ONLINE_REQUEST_ALREADY_CF_START_ERROR   = 24,          //オンライン   CF起動要求でCF起動済みエラー
        ONLINE_REQUEST_ALREADY_CF_STOP_ERROR    = 25,          //オンライン   CF停止要求でCF停止済みエラー
        ONLINE_REQUEST_NO_FILE_ERROR            = 26,          //オンライン   最新ログファイル取得時 ファイル無し
        ONLINE_REQUEST_PING_TEST_TARGET_NAME_ERROR = 27,           //オンライン Ping対象名不正エラー
        ONLINE_REQUEST_AUTHORITY_ERROR          = 28,          //オンライン アクセス権限がないエラー
        ONLINE_REQUEST_CF_PREPARING_ERROR       = 29,          //オンライン CFマウント中フォーマット要求エラー
        ONLINE_REQUEST_CF_FAULTY_ERROR          = 30,          //オンライン CF故障時フォーマット要求エラー
        ONLINE_REQUEST_CF_STOP_ERROR            = 31,          //オンライン CF アンマウント時フォーマット要求エラー
        ONLINE_REQUEST_CF_NOT_FORMAT_ERROR      = 32,          //オンライン フォーマット済みでないCF時要求エラー
        ONLINE_REQUEST_MODULE_STATUS_ERROR      = 33,          //オンライン モジュール状態がフォーマッティング完了待ち状態時要求エラー
        ONLINE_REQUEST_FORMATTING_ERROR         = 34,          //オンライン フォーマッティング要求エラー
        ONLINE_REQUEST_FILE_CLEAR_FAILED_ERROR  = 35,          //オンライン ファイルクリア失敗
        ONLINE_REQUEST_CF_ACCESS_FAILED_ERROR   = 36,          //オンライン CFアクセス失敗
        ONLINE_REQUEST_MODULE_VERSION_ERROR     = 37,           //オンライン モジュールバージョン不一致
        /// <summary>
        /// This is the catch-all for online return codes that have no member of their own. It is
        /// the last value of the ONLINE_ range.
        /// </summary>
        ONLINE_REQUEST_ERROR                    = 38,          //オンライン  その他返却コード
        /// <summary>
        /// The UMC_ codes occupy 39 to 62 without gaps, directly after the ONLINE_ range.
        /// </summary>
        UMC_GENERAL_ERROR                       = 39,          //ユニット管理_汎用エラー response comm_error
        UMC_TIMEOUT                             = 40,          //ユニット管理_タイムアウト response time_out
        UMC_IO_ERROR                            = 41,          //ユニット管理_IOエラー io_error
        UMC_INVALID_USER                        = 42,          //ユニット管理_不正ユーザ
        UMC_INVALID_PASSWORD                    = 43,          //ユニット管理_不正パスワード invalid_password
        UMC_CONNECT_OVER                        = 44,          //ユニット管理_TCPコネクションオーバー connect_over
        UMC_MODULE_NOT_FOUND                    = 45,          //ユニット管理_モジュール検索結果が0個 module_not_found
        UMC_MANY_MODULE_FOUND                   = 46,          //ユニット管理_ モジュール検索結果が1個以上 many_module_found
        UMC_CONNECT_ALREADY                     = 47,          //ユニット管理_既に接続 response connect_already
        UMC_CONNECT_REFUSED                     = 48,          //ユニット管理_リクエストを接受できなかった connect_refuesed
        UMC_DISCONNECTED                        = 49,          //ユニット管理_接続が切断された disconnected
        UMC_ABORTED_BY_PEER                     = 50,          //ユニット管理_peerにより中止された aborted_by_peer
        UMC_PC_FILE_ERROR                       = 51,          //ユニット管理_PC files error
        UMC_MODULE_FILE_NOT_FOUND               = 52,          //ユニット管理_module files error file_not_found
        UMC_MODULE_PATH_TOO_LONG                = 53,          //ユニット管理_module files error path_too_long
        UMC_MODULE_BAD_PATHNAME                 = 54,          //ユニット管理_module files error bad_pathname
        UMC_MODULE_IS_NOT_FILE                  = 55,          //ユニット管理_module files error  is_not_file
        UMC_MODULE_IS_NOT_DIR                   = 56,          //ユニット管理_module files error is_not_dir
        UMC_MODULE_FILE_NOT_OPENED              = 57,          //ユニット管理_module files error  file_not_opened
        UMC_MODULE_FILE_ACCESS_DENIED           = 58,          //ユニット管理_module files error  file_access_denied
        UMC_MODULE_DIR_EXIST                    = 59,          //ユニット管理_module files error  dir_exist
        UMC_MODULE_FILE_IO_ERROR                = 60,          //ユニット管理_module files error file_io_error
        UMC_MODULE_DISK_FULL                    = 61,          //ユニット管理_module files error  disk_full
        UMC_MODULE_DISK_DISABLE                 = 62,          //ユニット管理_module files error disk_disable
        /// <summary>
        /// The CSV_IMPORT_ codes occupy 63 to 190 without gaps. Inside that range the NETWORK_,
        /// ACCESSCPU_, LOG_ and EXEVT_ subgroups are interleaved, so no subgroup can be picked out
        /// by a single numeric range.
        /// </summary>
        CSV_IMPORT_VERSION_ERROR                = 63,          //CSV取込ﾊﾞｰｼﾞｮﾝ不正
        CSV_IMPORT_FILE_NOT_FOUND_ERROR         = 64,         //CSVﾌｧｲﾙなし
        CSV_IMPORT_FILE_OPEN_ERROR              = 65,         //CSVﾌｧｲﾙを開けない
        CSV_IMPORT_FILE_SIZE_OVER_ERROR         = 66,         //CSVﾌｧｲﾙｻｲｽﾞが1MB超過
        CSV_IMPORT_ITEM_NOT_FOUND_ERROR         = 67,         //項目が見つからない
        CSV_IMPORT_ITEM_CHAR_INVALID_ERROR      = 68,        //項目名記号相違
        CSV_IMPORT_ITEM_LENGTH_OVER_ERROR       = 69,        //項目値が長すぎる
        CSV_IMPORT_ITEM_LENGTH_LESS_ERROR       = 70,        //項目値が短い
        CSV_IMPORT_ITEM_VALUE_BLANK_ERROR       = 71,        //項目値なし
        CSV_IMPORT_ITEM_VALUE_INVALID_ERROR     = 72,        //項目値不正
        CSV_IMPORT_ITEM_DUPLICATE_ERROR         = 73,        //項目名重複
        CSV_IMPORT_ARRAY_AREA_NOT_FOUND_ERROR   = 74,        //配列エリア指定なし
        CSV_IMPORT_ARRAY_AREA_INVALID_ERROR     = 75,        //配列エリア指定不正
        CSV_IMPORT_ARRAY_AREA_DUPLICATE_ERROR   = 76,        //配列エリア指定重複
        CSV_IMPORT_ARRAY_HEADER_NOT_FOUND_ERROR = 77,        //ACCESS_CPU配列ヘッダなし
        CSV_IMPORT_ARRAY_NUMBER_DUPLICATE_ERROR = 78,        //配列行の番号重複
        CSV_IMPORT_ROW_COUNT_OVER_ERROR         = 79,        //行数超過
        CSV_IMPORT_COLUMN_COUNT_LESS_ERROR      = 80,        //列数不足
        CSV_IMPORT_COLUMN_COUNT_OVER_ERROR      = 81,       //列数超過
        /// <summary>
        /// This network code is numbered after the EXEVT_ block, not next to the other network
        /// codes at 82 to 84.
        /// </summary>
        CSV_IMPORT_NETWORK_IPADTYPE_SPECIFY_ERROR = 82,      //ネットワーク速度切換指示時IP自動取得モード不正
        /// <summary>
        /// This ACCESSCPU_ code sits apart from the 88 to 94 block.
        /// </summary>
        CSV_IMPORT_NETWORK_IPADSUBNET_ERROR     = 83,       //サブネットマスクアドレス不正
        /// <summary>
        /// This LOG_ code follows the EXEVT_ block, apart from the 97 to 155 run of LOG_ codes.
        /// </summary>
        CSV_IMPORT_NETWORK_IPADGATEWAY_ERROR    = 84,       //デフォルトゲートウェイアドレス不正
        CSV_IMPORT_TIME_SNTP_START_MONTH_DAY_ERROR  = 85,    //時刻合わせ日付時刻周期開始月日不正
        /// <summary>
        /// These EXEVENT_ names use a different spelling from the EXEVT_ codes at 156 to 178. A
        /// search by prefix has to cover both.
        /// </summary>
        CSV_IMPORT_TIME_SNTP_END_MONTH_DAY_ERROR    = 86,    //時刻合わせ日付時刻周期終了月日不正
        CSV_IMPORT_TIME_SNTP_TYPE_ERROR             = 87,    //時刻合わせ時刻ずれ補正不正
        CSV_IMPORT_ACCESSCPU_CTRLCPU_NOT_FOUND_ERROR = 88,    //アクセスCPU_UnitManageAccessCPU有無
        /// <summary>
        /// Codes 186 to 190 are limits checked across the whole import, not within a single setting
        /// row.
        /// </summary>
        CSV_IMPORT_ACCESSCPU_CTRLCPU_OTHETYPE_ERROR = 89,    //アクセスCPU_ネットワーク種別
        CSV_IMPORT_ACCESSCPU_CTRLCPU_MLTCPU_ERROR   = 90,    //アクセスCPU_マルチCPUシステム構成指定
        CSV_IMPORT_ACCESSCPU_NT1_STNO_ERROR         = 91,   //アクセスCPU_種別E:自局局番
        CSV_IMPORT_ACCESSCPU_NT1_MOD_STNO_ERROR     = 92,   //アクセスCPU_0ネットワーク状態
        CSV_IMPORT_ACCESSCPU_NT2_MOD_STNO_ERROR     = 93,   //アクセスCPU_1ネットワーク状態
        CSV_IMPORT_ACCESSCPU_NT1_NT2_MOD_ERROR      = 94,   //アクセスCPU_0,1ネットワーク状態
        CSV_IMPORT_ACCOUNT_ADMIN_NOT_FOUND_ERROR    = 95,    //アカウント管理 AdminName有無
        CSV_IMPORT_ACCOUNT_USRNAME_DUPLICATE_ERROR  = 96,    //ユーザ管理_ユーザ名重複
        CSV_IMPORT_LOG_DATA_NONE_ERROR              = 97,    //データ記録_データ記録 データ記録設定なし
        CSV_IMPORT_LOG_DATA_COUNT_OVER_ERROR        = 98,    //データ記録_データ記録数超過
        CSV_IMPORT_LOG_NUMBER_NOT_FOUND_ERROR       = 99,    //データ記録_番号
        CSV_IMPORT_LOG_DEVICE_TYPE_ERROR            = 100,    //データ記録_ビット切換接点:接点種別
        CSV_IMPORT_LOG_DEVICE_END_ERROR             = 101,    //データ記録_ビット切換接点:終了接点
        CSV_IMPORT_LOG_BIT_OUTPUTTYPE_ON_OFF_SAME_ERROR = 102, //データ記録_ビット切換接点:ON/OFF出力選択同一
        CSV_IMPORT_LOG_WORD_OUTWORDBINTYPE_ERROR    = 103,    //データ記録_ワード出力数:BIN16 or BIN32
        CSV_IMPORT_LOG_SAVEFILE_DATA_TYPE_INVALID_ERROR = 104,//データ記録_CSVファイル保存:区切りコード種別不整合
        CSV_IMPORT_LOG_SAVEFILE_SIZE_INVALID_ERROR  = 105,    //データ記録_CSVファイル保存サイズエラー
        CSV_IMPORT_LOG_HIGHSPEED_DEVICE_POINT_ERROR = 106,    //データ記録_継続高速ログ記録トリガ設定:デバイス点数超過 
        CSV_IMPORT_LOG_HIGHSPEED_DEVICE_ERROR       = 107,    //データ記録_継続高速ログ記録トリガ設定:自局CPUUnit指定
        CSV_IMPORT_LOG_HIGHSPEED_CPU_ERROR          = 108,    //データ記録_継続高速ログ記録トリガ設定:アクセス先CPUUnit指定
        CSV_IMPORT_LOG_HIGHSPEED_CONDITION_TOTAL_COUNT_OVER_ERROR = 109,     //データ記録_継続高速ログ記録トリガ設定:継続高速ログ記録トリガ設定数超過
        CSV_IMPORT_LOG_HIGHSPEED_TRIGGER_CONDITION_COUNT_OVER_ERROR = 110, //データ記録_継続高速ログ記録トリガ設定:トリガ条件数超過
        CSV_IMPORT_LOG_HIGHSPEED_PERIOD_CONDITION_COUNT_OVER_ERROR  = 111, //データ記録_継続高速ログ記録トリガ設定:トリガ期間数超過
        CSV_IMPORT_LOG_HIGHSPEED_SAVE_CONDITION_COUNT_OVER_ERROR    = 112,//データ記録_継続高速ログ記録トリガ設定:トリガ取込データ条件数超過
        CSV_IMPORT_LOG_CONTINUOUS_DEVICE_ERROR      = 113,         //データ記録_継続ログ記録設定:自局CPUUnit指定
        CSV_IMPORT_LOG_CONTINUOUS_CONDITION_DATA_ERROR                  = 114,   //データ記録_継続ログ記録設定:条件式１,2設定
        CSV_IMPORT_LOG_CONTINUOUS_CONDITION_COMPOUND_ERROR              = 115,   //データ記録_継続記録データ保存条件:条件合成アンドのみ可能
        CSV_IMPORT_LOG_GENERAL_DEVICE_POINT_ERROR                       = 116,//データ記録_一般ログ記録条件:デバイス点数超過
        CSV_IMPORT_LOG_GENERAL_CONDITION_COUNT_OVER_ERROR               = 117,   //データ記録_一般ログ記録条件数超過
        CSV_IMPORT_LOG_CONTINUOUS_LOGGING_HIGHSPEED_INTERVAL_ERROR      = 118,//データ記録_継続ログ記録_高速ログ記録取込周期
        CSV_IMPORT_LOG_CONTINUOUS_LOGGING_SAVSWICTMNTYPE_ERROR          = 119,//データ記録_継続ログ記録_区分:継続ログ記録_データ保存条件
        CSV_IMPORT_LOG_SMPGNRLONHR_ERROR                                = 120,   //データ記録_一般ログ記録取込タイミング
        CSV_IMPORT_LOG_TRGCOND_SINGLE_COUNT_ERROR                       = 121, //データ記録_継続高速ログ記録トリガ設定_単一条件
        CSV_IMPORT_LOG_TRGCOND_COMPARE_COUNT_ERROR                      = 122, //データ記録_継続高速ログ記録トリガ設定_比較条件
        CSV_IMPORT_LOG_TRGCOND_TIMES_COUNT_ERROR                        = 123, //データ記録_継続高速ログ記録トリガ設定_条件クリア
        CSV_IMPORT_LOG_TRGCOND_ORDER_COUNT_ERROR                        = 124, //データ記録_継続高速ログ記録トリガ設定_順序条件
        CSV_IMPORT_LOG_TRGCOND_ORDER_SECOND_CONDITION_NOT_FOUND_ERROR   = 125, //データ記録_継続高速ログ記録トリガ設定_順序条件_2番目1回分の条件なし
        CSV_IMPORT_LOG_TRGCOND_ONHR_ERROR                               = 126, //データ記録_継続高速ログ記録トリガ設定_毎時取込周期分
        CSV_IMPORT_LOG_TRGCOND_MONTH_DAY_ERROR                          = 127, //データ記録_継続高速ログ記録トリガ設定_毎月な日時取込周期の指定月日
        CSV_IMPORT_LOG_TRGCOND_TIME_EVERY_ERROR                         = 128, //データ記録_継続高速ログ記録トリガ設定_毎時刻値（毎時分）取込周期分
        CSV_IMPORT_LOG_TRGCOND_TIMES_ERROR                              = 129, //データ記録_継続高速ログ記録トリガ設定_条件値 倍数値
        CSV_IMPORT_LOG_TRGCOND_ORDER_ERROR                              = 130, //データ記録_継続高速ログ記録トリガ設定_時間指定
        CSV_IMPORT_LOG_CONDITION_AND_ERROR                              = 131, //データ記録_単一条件合成 アンド可能数事項
        CSV_IMPORT_LOG_CONDITION_DATAOPE_ERROR                          = 132, //データ記録_単一条件 データ種別
        CSV_IMPORT_LOG_CONDITION_DATA_RAW_ERROR                         = 133, //データ記録_単一条件 対象データ - 対象データ_特殊リレー、特殊レジスタ未サポートCPU指定
        CSV_IMPORT_LOG_CONDITION_DEVICE_TYPE_ERROR                      = 134, //データ記録_単一条件 対象データ - 接点種別
        CSV_IMPORT_LOG_CONDITION_DATA2CONST_ERROR                       = 135, //データ記録_単一条件 対象データ - 対象データ2 - 定数値不正
        CSV_IMPORT_LOG_LLNTYPE_ERROR                                    = 136, //データ記録_電線種類
        CSV_IMPORT_LOG_LLNTOTAL_ERROR                                   = 137, //データ記録_総心線数
        CSV_IMPORT_LOG_TOTAL_LINE_OVER_ERROR                            = 138, //総行数超過
        CSV_IMPORT_LOG_PRDCOND_COUNT_ERROR                              = 139, //期間条件数超過
        CSV_IMPORT_LOG_PRDCOND_START_MONTH_DAY_ERROR                    = 140, //期間指定 開始指定の月日
        CSV_IMPORT_LOG_PRDCOND_END_MONTH_DAY_ERROR                      = 141, //期間指定 終了指定の月日
        CSV_IMPORT_LOG_PRDCOND_DATE_EVERY_ERROR                         = 142, //登録周期 日付（日時）
        CSV_IMPORT_LOG_PRDCOND_TIME_EVERY_ERROR                         = 143, //登録周期 時刻（分秒）
        CSV_IMPORT_LOG_PRDCOND_TIME_MIN_EVERY_ERROR                     = 144, //登録周期 時刻（時分）
        CSV_IMPORT_LOG_PRDCOND_WEEKDAY_ERROR                            = 145, //登録周期 曜日指定
        CSV_IMPORT_LOG_PRDCOND_WEEK_ERROR                               = 146, //登録周期 曜日指定
        CSV_IMPORT_LOG_CSVDATE_COMMA_ERROR                              = 147, //データ取込 CSVファイル保存”の場合は｢のみ
        CSV_IMPORT_LOG_SAVSWICTMNTYPE_MULTI_ERROR                       = 148, //データ保存条件 複数条件存在
        CSV_IMPORT_LOG_SAVSWICTMNTYPE_COND_TRIG_ERROR                   = 149, //データ保存条件 継続記録・トリガ記録条件設定存在
        CSV_IMPORT_LOG_SAVSWICTMNCOND_SINGLE_COUNT_ERROR                = 150, //データ記録_継続高速ログ記録トリガ設定_データ保存条件_単一条件
        CSV_IMPORT_LOG_SAVSWICTMNCOND_COMPARE_COUNT_ERROR               = 151, //データ記録_継続高速ログ記録トリガ設定_データ保存条件_比較条件
        CSV_IMPORT_LOG_SAVSWICTMNCOND_AND_ERROR                         = 152, //データ記録_継続高速ログ記録トリガ設定_データ保存条件_条件数
        CSV_IMPORT_LOG_SAVNAMEDETLDAT_ERROR                             = 153, //保存先ファイル指定詳細（日時以外）
        CSV_IMPORT_LOG_SAVNAMEDETLDAT_DUPLICATE_ERROR                   = 154, //保存先ファイル指定詳細（日時以外）重複
        CSV_IMPORT_LOG_SAVFTPT_ERROR                                    = 155, //ログデータファイル再送許可区分
        CSV_IMPORT_EXEVT_NUMBER_NOT_FOUND_ERROR                         = 156, //拡張イベント履歴設定_番号
        CSV_IMPORT_EXEVT_DEVICE_TYPE_ERROR                              = 157, //拡張イベント履歴設定_接点種別
        CSV_IMPORT_EXEVT_DEVICE_END_ERROR                               = 158, //拡張イベント履歴設定_終了接点
        CSV_IMPORT_EXEVT_DAT_LBL_ERROR                                  = 159, //拡張イベント履歴設定_対象データ_ラベル指定不正
        CSV_IMPORT_EXEVT_DAT_CPU_ERROR                                  = 160, //拡張イベント履歴設定_対象データ_特殊リレー、特殊レジスタ未サポートCPU指定
        CSV_IMPORT_EXEVT_OUTWORDCSVTYPE_ERROR                           = 161, //拡張イベント履歴設定_ワード出力 CSVライト時16進数表記指定不可
        CSV_IMPORT_EXEVT_SAVEFILE_DATA_TYPE_INVALID_ERROR               = 162, //拡張イベント履歴設定_CSVファイル保存 区切りコード種別不整合
        CSV_IMPORT_EXEVT_SAVEFILE_SIZE_INVALID_ERROR                    = 163, //拡張イベント履歴設定_CSVファイル保存サイズエラー
        CSV_IMPORT_EXEVT_EXEVT_COUNT_ERROR                              = 164, //拡張イベント条件_拡張イベント条件設定数超過
        CSV_IMPORT_EXEVT_EXEVTDAT_EXEVT_NOT_FOUND_ERROR                 = 165, //拡張イベント条件_拡張イベント取込データなし
        CSV_IMPORT_EXEVT_TYPE_CND1_ERROR                                = 166, //拡張イベント履歴設定_拡張イベント条件_条件値1-データ種別不正
        CSV_IMPORT_EXEVT_DATAOPE_CND1_ERROR                             = 167, //拡張イベント履歴設定_拡張イベント条件_条件値1-比較演算子不正
        CSV_IMPORT_EXEVT_DATAVALUE_CND1_ERROR                           = 168, //拡張イベント履歴設定_拡張イベント条件_条件値1-定数値不正
        CSV_IMPORT_EXEVT_TYPE_CND2_ERROR                                = 169, //拡張イベント履歴設定_拡張イベント条件_条件値2-データ種別不正
        CSV_IMPORT_EXEVT_DATAOPE_CND2_ERROR                             = 170, //拡張イベント履歴設定_拡張イベント条件_条件値2-比較演算子不正
        CSV_IMPORT_EXEVT_DATAVALUE_CND2_ERROR                           = 171, //拡張イベント履歴設定_拡張イベント条件_条件値2-定数値不正
        CSV_IMPORT_EXEVT_WORD_DEVICE_COUNT_ERROR                        = 172, //拡張イベント履歴ワードデバイス出力設定数超過
        CSV_IMPORT_EXEVT_CSVDATE_COMMA_ERROR                            = 173, //データ取込 CSVファイル保存”の場合は｢のみ
        CSV_IMPORT_EXEVT_SAVSWICTMNTYPE_MULTI_ERROR                     = 174, //拡張イベント条件 記録条件複数
        CSV_IMPORT_EXEVT_SAVSWICTMNCOND_SINGLE_COUNT_ERROR              = 175, //拡張イベント条件_拡張イベント条件_記録条件_単一条件
        CSV_IMPORT_EXEVT_SAVSWICTMNCOND_COMPARE_COUNT_ERROR             = 176, //拡張イベント条件_拡張イベント条件_記録条件_比較条件
        CSV_IMPORT_EXEVT_SAVNAMEDETLDAT_ERROR                           = 177, //拡張イベント条件 保存先ファイル指定詳細（日時以外）
        CSV_IMPORT_EXEVT_SAVFTPT_ERROR                                  = 178, //拡張イベント条件 ログデータファイル再送許可区分
        CSV_IMPORT_NETWORK_IPADTYPE_AUTO_ERROR                          = 179, //ネットワーク速度切換指示時IP自動取得モードイネーブル不正
        CSV_IMPORT_ACCESSCPU_NO_NOT_FOUND_ERROR                         = 180, //アクセスCPU_No0存在なし 
        CSV_IMPORT_LOG_ACCESSCPU_CMPGLABL_ERROR                         = 181, //データ記録 対象データラベル指定時 アクセス先CPUUnit指定（アクセス対象CPU)存在不正
        CSV_IMPORT_FTP_NO_NOT_FOUND_ERROR                               = 182, //FTP_CSVファイルの2行目が存在しない
        CSV_IMPORT_EXEVENT_ACCESSCPU_NO_ERROR                           = 183, //拡張イベント 対象アクセスCPUNO指定 範囲外
        CSV_IMPORT_EXEVENT_ACCESSCPU_CMPGLABL_ERROR                     = 184, //拡張イベント 対象データラベル指定時 アクセス先CPUUnit指定（アクセス対象CPU）存在不正
        CSV_IMPORT_EXEVENT_ACCESSCPU_CMPDCMNT_ERROR                     = 185,  //拡張イベント 対象データCOMMENT指定時 アクセス先CPUUnit指定（アクセス対象CPU）存在不正
        CSV_IMPORT_SETTING_HIGHSPEED_MAX_COUNT_OVER_ERROR               = 186,//高速ログ記録全体最大設定数オーバー
        CSV_IMPORT_SETTING_HIGHSPEED_NOT_CONTINUOUS_MAX_COUNT_OVER_ERROR = 187,//高速ログ記録上限設定数（継続記録以外合計）オーバー
        CSV_IMPORT_LOG_NAME_DUPLICATE_ERROR                             = 188,  //データ記録名重複
        CSV_IMPORT_LOG_SAVDEST_DUPLICATE_ERROR                          = 189,  //保存先フォルダ名重複
        CSV_IMPORT_LOG_TOTAL_TRIGGER_BUFFER_MAX_OVER_ERROR              = 190, //全ての高速ログトリガ継続バッファ使用量超過
        /// <summary>
        /// ERROR has the highest value, 191. A new code needs a number no member already uses.
        /// Numbering a new code above 191 would stop ERROR from being the maximum.
        /// </summary>
        ERROR                    = 191,          //エラー
    }
}
