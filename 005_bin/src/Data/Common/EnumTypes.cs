using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    #region データ管理ライブラリ用
    /// <summary>
    /// Projectコメント種別
    /// </summary>
    public enum CommentProjectType : sbyte
    {
        /// <summary>
        /// Every enum in this file is based on sbyte, so any value added to them must fit between
        /// -128 and 127.
        /// </summary>
        None = 0,       //!< 無し
        Gd1 = 1,        //!< 初号機
        Gd2 = 2,        //!< GD2
    }

    /// <summary>
    /// 認証種別
    /// </summary>
    public enum AuthenticationType : sbyte
    {
        /// <summary>
        /// No member is 0, so a field of this type that is never assigned holds a value with no
        /// name here. The same holds for every enum in this file whose first member is 1.
        /// </summary>
        SmtpAuth = 1,       //!< SMTP認証
        PopBeforSmtp = 2    //!< POP before SMTP
    }

    /// <summary>
    /// 利用者種別
    /// </summary>
    public enum AuthorityType : sbyte
    {
        Administrator = 1,  //!< 管理者
        ReadWrite = 2,      //!< 読込書込
        ReadOnly = 3        //!< 読込
    }

    /// <summary>
    /// ビット出力形式種別
    /// </summary>
    public enum BitOutputType : sbyte
    {
        Default = 1,    //!< 規定値
        Specify = 2     //!< 指定
    }

    /// <summary>
    /// ビット値種別
    /// </summary>
    public enum BitValueType : sbyte
    {
        None = 0,   //!< 無し
        On = 1,     //!< ON
        Off = 2     //!< OFF
    }

    /// <summary>
    /// 監視間隔種別
    /// </summary>
    public enum CheckIntervalType : sbyte
    {
        HighSpeed = 1,  //!< 高速タグ
        Normal = 2,     //!< 通常タグ
    }

    /// <summary>
    /// 収集間隔単位（全体）
    /// </summary>
    public enum CollectionGeneralUnitType : sbyte
    {
        Second = 1,     //!< 秒
        Interval = 2    //!< 収集間隔
    }

    /// <summary>
    /// 収集間隔
    /// </summary>
    public enum CollectionIntervalType : sbyte
    {
        HighSpeed = 1,  //!< 高速データ
        Normal = 2      //!< 通常データ
    }

    /// <summary>
    /// 収集間隔単位
    /// </summary>
    public enum CollectionUnitType : sbyte
    {
        Scan = 1,       //!< タグ毎の間隔
        MilliSecond = 2 //!< ms単位の間隔
    }

    /// <summary>
    /// 比較条件および条件成立時
    /// </summary>
    public enum CombinationType : sbyte
    {
        /// <summary>
        /// None is 0, so an unassigned combination reads as not used.
        /// </summary>
        None = 0,   //!< 使用しない
        Or = 1,     //!< OR
        And = 2,    //!< AND
        Record = 3  //!< 記録 (004 の CSV 取込が指定不可とする値)
    }

    /// <summary>
    /// 比較条件種別
    /// </summary>
    public enum CompareConditionType : sbyte
    {
        None = 0,                   //!< 使用しない
        Equal = 1,                  //!< =（等しい）
        NotEqual = 2,               //!< !=（等しくない）
        GreaterThanOrEqual = 3,     //!< >=（以上)
        GreaterThan = 4,            //!< >（超)
        LessThanOrEqual = 5,        //!< <=（以下)
        LessThan = 6,               //!< <（未満)
        ValueChanged = 7,           //!< 値変化
        Bit = 8,                    //!< ビット (拡張イベントの外部機器チェックが使う値)
        CSE = 9                     //!< CSE (拡張イベント比較がワード値を比べない値)
    }

    /// <summary>
    /// 比較データ種別
    /// </summary>
    public enum CompareDataType : sbyte
    {
        None = 0,       //!< 使用しない
        Bit = 1,        //!< ビット
        Number = 2,     //!< 数値
        String = 3,     //!< 文字列
        Binary = 4      //!< ２進
    }

    /// <summary>
    /// 比較対象
    /// </summary>
    public enum CompareTargetType : sbyte
    {
        None = 0,       //!< 使用しない
        DeviceData = 1, //!< デバイスデータ
        Constant = 2    //!< 定数
    }

    /// <summary>
    /// 比較方法
    /// </summary>
    public enum CompareType : sbyte
    {
        Compare = 1,    //!< 比較条件
        ValueChanged = 2    //!< 値変化
    }

    /// <summary>
    /// 組合せ条件種別
    /// </summary>
    public enum ComplexType : sbyte
    {
        None = 0,       //!< 使用しない
        Compare = 1,    //!< 比較条件
        Count = 2,      //!< 回数条件
        Order = 3,      //!< 順序条件
        Ex = 4          //!< 拡張 (Excel保存条件の複合条件フォームに渡す値)
    }

    /// <summary>
    /// 回数条件種別
    /// </summary>
    public enum CountType : sbyte
    {
        EndCondition = 1,   //!< 終了条件成立
        CountOver = 2,      //!< 回数オーバー
    }

    /// <summary>
    /// データ管理ステータス種別
    /// </summary>
    public enum DataManagerStatusType : sbyte
    {
        /// <summary>
        /// Confirmed is 0, so a new instance whose status is never set reads as confirmed.
        /// </summary>
        Confirmed = 0,  //!< インスタンスが保持するデータは確定しているデータ。
        Changing = 1    //!< インスタンスが保持するデータは、確定して初めて有効となる変更していたデータ。
    }

    /// <summary>
    /// データ種別
    /// </summary>
    public enum DataType : sbyte
    {
        /// <summary>
        /// Each number is written out, so reordering the members leaves their values alone. Only
        /// editing a number changes which member that number maps to.
        /// </summary>
        None = 0,       //!< 無し
        Bit = 1,        //!< ビット
        Int = 2,        //!< 符号付BIN16ビット
        DInt = 3,       //!< 符号付BIN32ビット
        Word = 4,       //!< BIN16ビット
        DWord = 5,      //!< BIN32ビット
        Real = 6,       //!< 単精度実数
        DReal = 7,      //!< 倍精度実数
        Bcd16 = 8,      //!< BCD4桁
        Bcd32 = 9,      //!< BCD8桁
        String = 10,    //!< 文字列
        Binary = 11,    //!< ２進
        Int64 = 12,     //!< 符号付BIN64ビット
        UInt64 = 13,    //!< BIN64ビット
        Address = 14,   //!< アドレス形式
    }

    /// <summary>
    /// 日付種別
    /// </summary>
    public enum DayType : sbyte
    {
        /// <summary>
        /// Day01 to Day31 equal the day of the month, so a day number from 1 to 31 converts by a
        /// plain cast. Last (32) and Any (127) lie outside that range, and 127 is the largest sbyte
        /// value.
        /// </summary>
        None = 0,   //!< 無し
        Day01 = 1,  //!< 日附
        Day02 = 2,  //!< 日附
        Day03 = 3,  //!< 日附
        Day04 = 4,  //!< 日附
        Day05 = 5,  //!< 日附
        Day06 = 6,  //!< 日附
        Day07 = 7,  //!< 日附
        Day08 = 8,  //!< 日附
        Day09 = 9,  //!< 日附
        Day10 = 10, //!< 日附
        Day11 = 11, //!< 日附
        Day12 = 12, //!< 日附
        Day13 = 13, //!< 日附
        Day14 = 14, //!< 日附
        Day15 = 15, //!< 日附
        Day16 = 16, //!< 日附
        Day17 = 17, //!< 日附
        Day18 = 18, //!< 日附
        Day19 = 19, //!< 日附
        Day20 = 20, //!< 日附
        Day21 = 21, //!< 日附
        Day22 = 22, //!< 日附
        Day23 = 23, //!< 日附
        Day24 = 24, //!< 日附
        Day25 = 25, //!< 日附
        Day26 = 26, //!< 日附
        Day27 = 27, //!< 日附
        Day28 = 28, //!< 日附
        Day29 = 29, //!< 日附
        Day30 = 30, //!< 日附
        Day31 = 31, //!< 日附
        Last = 32,  //!< 末日
        Any = 127   //!< 全月
    }

    /// <summary>
    /// デバイス条件種別
    /// </summary>
    public enum DeviceConditionType : sbyte
    {
        /// <summary>
        /// None is 0, the value of a field that is never assigned.
        /// </summary>
        None = 0,   //!< どのデバイスにも接続していない
        Trigger = 1,//!< トリガ条件
        Filter = 2, //!< フィルタ条件
        Save = 3    //!< Excel保存条件
    }

    /// <summary>
    /// デバイスデータ種別
    /// </summary>
    public enum DeviceDataType : sbyte
    {
        None = 0,           //!< 無し
        Logging = 1,        //!< データ収集
        Event = 2,          //!< イベント
        Now = 3,            //!< リアルタイムモニタ
        Condition = 4,      //!< 任意動作条件
        SaveFileName = 5,   //!< Save名格納
        MailContent = 6,    //!< メール件名・本文格納
        Bit64 = 7,          //!< ビット列
        Busy = 8,           //!< Busyビット
        Local = 9,          //!< ローカルラベル
        ErrorLog = 10,      //!< エラーログ
        OperationLog = 11,  //!< 操作ログ
        System = 12,        //!< システム
        HsFileInfo = 13,    //!< 高速ファイル情報
        HsPollngStatus = 14,//!< 高速ポーリング状態
        Timestamp = 15,     //!< タイムスタンプ
        NoChangeData = 16,  //!< 無変化データ
        NoChangeControlData = 17,   //!< 無変化制御データ
    }

    /// <summary>
    /// デバイス種別
    /// </summary>
    public enum DeviceType : sbyte
    {
        None = 0,   //!< 無し
        Bit = 1,    //!< ビットデバイス
        Word = 2,   //!< ワードデバイス
        ExternalDevice = 3  //!< 外部機器
    }

    /// <summary>
    /// 他ネットワークユニット種別
    /// </summary>
    public enum DifferentNetworkUnitType : sbyte
    {
        /// <summary>
        /// 無し
        /// </summary>
        None = 0,

        /// <summary>
        /// CC-Link IE
        /// </summary>
        CclinkIe = 1,

        /// <summary>
        /// MELSECNET
        /// </summary>
        Melsecnet = 2,

        /// <summary>
        /// CC-Link
        /// </summary>
        Cclink = 3,

        /// <summary>
        /// Ethernet
        /// </summary>
        Ethernet = 4,

        /// <summary>
        /// シリアル通信
        /// </summary>
        Serial = 5,

        /// <summary>
        /// CC-Link(IE Field)
        /// </summary>
        CclinkField = 7,

        /// <summary>
        /// QCPU
        /// </summary>
        Qcpu = 8,

        /// <summary>
        /// LCPU
        /// </summary>
        Lcpu = 9,

        /// <summary>
        /// FXCPU
        /// </summary>
        FxCpu = 10,

        /// <summary>
        /// ACPU
        /// </summary>
        Acpu = 11,

        /// <summary>
        /// CNC内蔵
        /// </summary>
        CncInternal = 12,

        /// <summary>
        /// モーション
        /// </summary>
        Motion = 13,

        /// <summary>
        /// マルチCPU
        /// </summary>
        MultiCpu = 14,

        /// <summary>
        /// ダイレクト
        /// </summary>
        Direct = 15,

        /// <summary>
        /// 他局
        /// </summary>
        Other = 16,

        /// <summary>
        /// CPU
        /// </summary>
        Cpu = 19,

        /// <summary>
        /// 二重化
        /// </summary>
        Redundant = 20,

        /// <summary>
        /// マルチCPU (複数CPU)
        /// </summary>
        MultipleCpu = 21,

        /// <summary>
        /// Cコントローラ (シリアル)
        /// </summary>
        CContSerial = 22,
    }
    #endregion

    #region 通信用
    /// <summary>
    /// Access CPU種別
    /// </summary>
    public enum AccessCpuType : sbyte
    {
        /// <summary>
        /// There is no zero member, and two of these values name CPUs while the other two name a
        /// connection or control choice.
        /// </summary>
        Own = 1,    //!< 接続先CPU
        Other = 2,  //!< 接続先同一系統他CPU
        Ethernet = 3,   //!< 接続方式=イーサネット
        Offline = 4,    //!< 制御対象選択=オフライン
    }

    /// <summary>
    /// Access CPU接続方式種別
    /// </summary>
    public enum ConnectType : sbyte
    {
        /// <summary>
        /// There is no zero member, so a ConnectType that is never assigned is neither Ip nor
        /// Direct.
        /// </summary>
        Ip = 1,         //!< UDP/IP接続
        Direct = 2      //!< 直接接続
    }
    #endregion
}
