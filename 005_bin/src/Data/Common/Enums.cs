/*
 * Declares the enumerated setting values for this data namespace, with no methods or shared state.
 * Every member has an explicit number, so a cast yields that number and not the member's position.
 * Most members carry a System.ComponentModel Description whose text can differ from the member
 * name, so code that reads the attribute sees that text. Most enums use sbyte storage and start at
 * 1, adding None at 0 or -1 where an unset state is named. TimeType and TimeZoneType use int
 * because their minute-based values go past sbyte's limit of 127.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    using System.ComponentModel;

    /// <summary>
    /// サーバタイプ定義
    /// </summary>
    public enum DnsServerType : sbyte
    {
        /// <summary>
        /// Auto and Specify have the same numbers as in IpAddressType, so casting between the two
        /// enums maps each member to the one with the same name.
        /// </summary>
        [Description("Auto")]
        Auto = 1,

        [Description("Specify")]
        Specify = 2
    };

    /// <summary>
    /// イベント単位定義
    /// </summary>
    public enum EventGeneralUnitType : sbyte
    {
        /// <summary>
        /// Same names and values as LoggingGeneralUnitType, so a cast between the event and logging
        /// forms keeps Second as Second and Interval as Interval.
        /// </summary>
        [Description("Second")]
        Second = 1,

        [Description("Interval")]
        Interval = 2
    };

    /// <summary>
    /// イベント収集単位定義
    /// </summary>
    public enum EventIntervalType : sbyte
    {
        /// <summary>
        /// Numbered the same as LoggingIntervalType: HighSpeed is 1 and Normal is 2 in both.
        /// </summary>
        [Description("HighSpeed")]
        HighSpeed = 1,

        [Description("Normal")]
        Normal = 2
    };

    /// <summary>
    /// イベント単位定義
    /// </summary>
    public enum EventUnitType : sbyte
    {
        /// <summary>
        /// Matches LoggingUnitType member for member. UnitType also has 2, but there it means
        /// NanoSecond, so a cast from this enum to UnitType changes the meaning of 2.
        /// </summary>
        [Description("Scan")]
        Scan = 1,

        [Description("MilliSecond")]
        MilliSecond = 2,
    };

    /// <summary>
    /// 拡張イベント収集デバイス表記定義
    /// </summary>
    public enum ExDeviceExpressionType : int
    {
        /// <summary>
        /// None has no Description, unlike its siblings, so an attribute lookup on None finds
        /// nothing. Because None is 0, default(ExDeviceExpressionType) and a zero-filled field read
        /// as None.
        /// </summary>
        None = 0,

        [Description("Normal")]
        Normal = 1,

        [Description("BitExpression")]
        BitExpression = 2,

        [Description("DigitSpecify")]
        DigitSpecify = 3
    }

    /// <summary>
    /// ロギングトリガデバイスタイプ定義
    /// </summary>
    public enum ExEventConditionType : int
    {
        None = 0,

        /// <summary>
        /// The default of this int enum is 0, which is None, so an unassigned field never reads as
        /// Monitoring1.
        /// </summary>
        [Description("Monitoring1")]
        Monitoring1 = 1,

        [Description("Monitoring2")]
        Monitoring2 = 2,

        [Description("CurrentValue")]
        CurrentValue = 3
    }

    /// <summary>
    /// 拡張イベントパラメータ設定タイプ定義
    /// </summary>
    public enum ExEventDataType : int
    {
        None = 0,

        /// <summary>
        /// Members come in Group/Data pairs. Each Group value is odd and its Data partner is one
        /// higher: MonitoringBatch is 1/2, MonitoringRandom 3/4, CurrentValue 5/6 and FileName 7/8.
        /// </summary>
        [Description("MonitoringBatchGroup")]
        MonitoringBatchGroup = 1,

        [Description("MonitoringBatchData")]
        MonitoringBatchData = 2,

        [Description("MonitoringRandomGroup")]
        MonitoringRandomGroup = 3,

        [Description("MonitoringRandomData")]
        MonitoringRandomData = 4,

        [Description("CurrentValueGroup")]
        CurrentValueGroup = 5,

        [Description("CurrentValueData")]
        CurrentValueData = 6,

        [Description("FileNameGroup")]
        FileNameGroup = 7,

        [Description("FileNameData")]
        FileNameData = 8
    }

    /// <summary>
    /// 拡張イベント収集デバイスタイプ定義
    /// </summary>
    public enum ExEventDeviceType : int
    {
        None = 0,

        /// <summary>
        /// These numbers do not line up with ExEventDataType. CurrentValue is 2 here, while
        /// CurrentValueGroup is 5 there, so going from one enum to the other needs an explicit
        /// mapping rather than a cast.
        /// </summary>
        [Description("Monitoring")]
        Monitoring = 1,

        [Description("CurrentValue")]
        CurrentValue = 2,

        [Description("FileName")]
        FileName = 3
    }

    /// <summary>
    /// イベントデバイスパラメータ条件タイプ定義
    /// </summary>
    public enum ExEventMonitoringConditionType : sbyte
    {
        /// <summary>
        /// None is -1 because 0 already belongs to Condition1. As a result,
        /// default(ExEventMonitoringConditionType) and a zero-filled field read as Condition1, not
        /// None.
        /// </summary>
        [Description("None")]
        None = -1,

        [Description("Condition1")]
        Condition1 = 0,

        [Description("Condition2")]
        Condition2 = 1
    }

    /// <summary>
    /// 数値タイプ定義
    /// </summary>
    public enum ExNumberType : int
    {
        None = 0,

        /// <summary>
        /// Dec and Hex equal the radix they name, so (int)ExNumberType.Hex is 16. PointType numbers
        /// the same two choices 1 and 2, so a cast between these two enums does not preserve
        /// meaning.
        /// </summary>
        [Description("Dec")]
        Dec = 10,

        [Description("Hex")]
        Hex = 16
    }

    /// <summary>
    /// 実行タイプ定義
    /// </summary>
    public enum ExeType : sbyte
    {
        /// <summary>
        /// No member is 0, so default(ExeType) is an unnamed value for which Enum.IsDefined returns
        /// false. The same holds for each enum here whose members start at 1 with no zero member.
        /// </summary>
        [Description("Exe")]
        Exe = 1,

        [Description("NotExe")]
        NotExe = 2
    }

    /// <summary>
    /// ファイル変更タイプ定義
    /// </summary>
    public enum FileChangeType : sbyte
    {
        /// <summary>
        /// The Description text "10000Lines" differs from the member name Line. Code that reads
        /// descriptions gets that text, not "Line".
        /// </summary>
        [Description("10000Lines")]
        Line = 1,

        [Description("FileSize")]
        FileSize = 2,

        [Description("Condition")]
        Condition = 3,

        [Description("TriggerLogging")]
        TriggerLogging = 4,
    }

    /// <summary>
    /// ファイル超過時タイプ定義
    /// </summary>
    public enum FileExcessType : sbyte
    {
        [Description("Overwrite")]
        Overwrite = 1,

        /// <summary>
        /// The member is Stop, but its Description is "StopLogging".
        /// </summary>
        [Description("StopLogging")]
        Stop = 2
    }

    /// <summary>
    /// ファイルタイプ定義
    /// </summary>
    public enum FileType : sbyte
    {
        /// <summary>
        /// Csv and Binary start at 1, so zero is not a valid file type.
        /// </summary>
        [Description("CSV")]
        Csv = 1,

        [Description("Binary")]
        Binary = 2,
    }

    /// <summary>
    /// ロギングフィルタタイプ定義
    /// </summary>
    public enum FilterCombinationType : sbyte
    {
        /// <summary>
        /// None is 0 and has no Description, while Or and And do.
        /// </summary>
        None = 0,

        [Description("Or")]
        Or = 1,

        [Description("And")]
        And = 2
    }

    /// <summary>
    /// ロギングフィルタタイプ定義
    /// </summary>
    public enum FilterType : sbyte
    {
        /// <summary>
        /// Four filter kinds numbered 1 to 4. No member stands for 0 or for no filter.
        /// </summary>
        [Description("Device")]
        Device = 1,

        [Description("Date")]
        Date = 2,

        [Description("Time")]
        Time = 3,

        [Description("Week")]
        Week = 4
    }

    /// <summary>
    /// 空き容量タイプ定義
    /// </summary>
    public enum FreeSpaceType : sbyte
    {
        /// <summary>
        /// The fixed amounts live only in the Description texts, "10%" and "400MB". The member
        /// names Percent and Size carry just the kind of limit.
        /// </summary>
        [Description("10%")]
        Percent = 1,

        [Description("400MB")]
        Size = 2
    }

    /// <summary>
    /// FTPモードタイプ定義
    /// </summary>
    public enum FtpModeType : sbyte
    {
        [Description("None")]
        None = 0,

        /// <summary>
        /// The member Port is described as "Active". Unlike several other enums here, None has its
        /// own "None" Description.
        /// </summary>
        [Description("Active")]
        Port = 1,

        [Description("Passive")]
        Passive = 2
    }

    /// <summary>
    /// IPアドレスタイプ定義
    /// </summary>
    public enum IpAddressType : sbyte
    {
        [Description("Auto")]
        Auto = 1,

        [Description("Specify")]
        Specify = 2
    }

    /// <summary>
    /// ラベル関連デバイスデータ更新タイプ定義
    /// </summary>
    public enum LabelRelationDeviceDataUpdateType : sbyte
    {
        /// <summary>
        /// Zero is None, so an unset update type defaults to no update rather than Update or
        /// Release.
        /// </summary>
        [Description("None")]
        None = 0,

        [Description("Update")]
        Update = 1,

        [Description("Release")]
        Release = 2
    }

    /// <summary>
    /// Normal is 0, so default(LabelRelationStructDataType) reads as Normal. Each numbered member
    /// has a Description matching its name.
    /// </summary>
    public enum LabelRelationStructDataType : sbyte
    {
        [Description("Normal")]
        Normal = 0,

        [Description("Array")]
        Array = 1,

        [Description("Struct")]
        Struct = 2,

        [Description("StructArray")]
        StructArray = 3
    }

    /// <summary>
    /// ラベル関連タイプ定義
    /// </summary>
    public enum LabelRelationType : sbyte
    {
        /// <summary>
        /// Three of the Description texts contain a "::" separator: None's text puts it before the
        /// word, while Label's and Comment's put it after a .csv file name. Ex's text has no
        /// separator.
        /// </summary>
        [Description("::NONE")]
        None = 0,

        [Description("Label.csv::")]
        Label = 1,

        [Description("DLComment.csv::")]
        Comment = 2,

        [Description("Ex")]
        Ex = 3
    }

    /// <summary>
    /// 更新method指定
    /// </summary>
    public enum LabelRelationUpdateType : sbyte
    {
        /// <summary>
        /// All is 1 and Specify is 2, with no member for 0.
        /// </summary>
        [Description("All")]
        All = 1,

        [Description("Specify")]
        Specify = 2
    }

    /// <summary>
    /// ロギング方向タイプ定義
    /// </summary>
    public enum LoggingDirectionType : sbyte
    {
        [Description("Old")]
        Old = 1,

        [Description("New")]
        New = 2
    }

    /// <summary>
    /// ロギング単位定義
    /// </summary>
    public enum LoggingGeneralUnitType : sbyte
    {
        [Description("Second")]
        Second = 1,

        [Description("Interval")]
        Interval = 2
    };

    /// <summary>
    /// ロギング収集単位定義
    /// </summary>
    public enum LoggingIntervalType : sbyte
    {
        [Description("HighSpeed")]
        HighSpeed = 1,

        [Description("Normal")]
        Normal = 2
    };

    /// <summary>
    /// ロギングタイプ定義
    /// </summary>
    public enum LoggingType : sbyte
    {
        /// <summary>
        /// None is 0 and has no Description, so attribute lookup fails only for None.
        /// </summary>
        None = 0,
        [Description("Always")]
        Always = 1,

        [Description("Trigger")]
        Trigger = 2,
    }

    /// <summary>
    /// ロギング単位定義
    /// </summary>
    public enum LoggingUnitType : sbyte
    {
        /// <summary>
        /// Same numbering as EventUnitType, with Scan as 1 and MilliSecond as 2.
        /// </summary>
        [Description("Scan")]
        Scan = 1,

        [Description("MilliSecond")]
        MilliSecond = 2,
    };

    /// <summary>
    /// メールコンテンツタイプ定義
    /// </summary>
    public enum MailContentType : sbyte
    {
        [Description("Simple")]
        Simple = 1,

        [Description("Detail")]
        Detail = 2
    }

    /// <summary>
    /// メールタイプ定義
    /// </summary>
    public enum MailType : sbyte
    {
        /// <summary>
        /// Transfer's Description is "DataTransfer", so the member name and its text differ.
        /// </summary>
        [Description("DataTransfer")]
        Transfer = 1,

        [Description("EventMail")]
        EventMail = 2
    }

    /// <summary>
    /// モニタデバイスデータ収集タイプ定義
    /// </summary>
    public enum MonitoringDeviceReadType : int
    {
        /// <summary>
        /// An int enum whose default is None (0). The read modes Batch, Random and RandomDuplicate
        /// are 1 to 3.
        /// </summary>
        None = 0,

        [Description("Batch")]
        Batch = 1,

        [Description("Random")]
        Random = 2,

        [Description("RandomDuplicate")]
        RandomDuplicate = 3
    }

    /// <summary>
    /// マルチCPU定義
    /// </summary>
    public enum MultiCpuType : sbyte
    {
        /// <summary>
        /// Each member's value equals its ordinal: First is 1 and Fourth is 4. NoSpecify takes 0,
        /// which is also the default.
        /// </summary>
        [Description("NoSpecify")]
        NoSpecify = 0,

        [Description("First")]
        First = 1,

        [Description("Second")]
        Second = 2,

        [Description("Third")]
        Third = 3,

        [Description("Fourth")]
        Fourth = 4
    };

    /// <summary>
    /// 数値バイナリ出力タイプ定義
    /// </summary>
    public enum NumberBinaryOutputType : sbyte
    {
        /// <summary>
        /// Member names give a bit width while Descriptions give a digit count. With four bits per
        /// BCD digit, Bcd16 is "BCD4Digit" (4 × 4 = 16) and Bcd32 is "BCD8Digit" (8 × 4 = 32).
        /// </summary>
        [Description("int")]
        Int = 1,

        [Description("dint")]
        DInt = 2,

        [Description("word")]
        Word = 3,

        [Description("dword")]
        DWord = 4,

        [Description("real")]
        Real = 5,

        [Description("dreal")]
        DReal = 6,

        [Description("BCD4Digit")]
        Bcd16 = 7,

        [Description("BCD8Digit")]
        Bcd32 = 8
    }

    /// <summary>
    /// 数値CSV出力タイプ定義
    /// </summary>
    public enum NumberCsvOutputType : sbyte
    {
        /// <summary>
        /// Here Hex is 3, while in SaveFileOutputType Hex is 2, so values of the two enums cannot
        /// be cast into each other.
        /// </summary>
        [Description("Decimal")]
        Decimal = 1,

        [Description("Index")]
        Index = 2,

        [Description("Hex")]
        Hex = 3,

        [Description("Binary")]
        Binary = 4,

        [Description("PacketFix")]
        PacketFix = 5
    }

    /// <summary>
    /// 変換式演算子定義
    /// </summary>
    public enum OperatorType : sbyte
    {
        /// <summary>
        /// None is 0 and the five operators are 1 to 5, so a default OperatorType names no
        /// operation.
        /// </summary>
        [Description("None")]
        None = 0,

        [Description("Multiplication")]
        Multiplication = 1,

        [Description("Division")]
        Division = 2,

        [Description("Remainder")]
        Remainder = 3,

        [Description("Plus")]
        Plus = 4,

        [Description("Minus")]
        Minus = 5
    }

    /// <summary>
    /// 収集順序保証タイプ定義
    /// </summary>
    public enum OrderType : sbyte
    {
        [Description("DifferentOrder")]
        DifferentOrder = 1,

        [Description("Complete")]
        Complete = 2
    };

    /// <summary>
    /// その他ユニットタイプ定義
    /// </summary>
    public enum OtherUnitType : sbyte
    {
        /// <summary>
        /// Numbers here do not match OwnUnitType: InternalEthernet is 1 here but 6 there, and
        /// Ethernet is 2 here but 4 there.
        /// </summary>
        [Description("InternalEthernet")]
        InternalEthernet = 1,

        [Description("Ethernet")]
        Ethernet = 2,

        [Description("Other")]
        Other = 3,

        [Description("CCLink")]
        CcLink = 4
    };

    /// <summary>
    /// PDF出力方向タイプ定義
    /// </summary>
    public enum OutputDirectionType : sbyte
    {
        [Description("Portrait")]
        Portrait = 1,

        [Description("Landscape")]
        Landscape = 2
    }

    /// <summary>
    /// 出力ソースファイルタイプ定義
    /// </summary>
    public enum OutputSourceFileType : sbyte
    {
        [Description("Saved")]
        Saved = 1,

        [Description("Accumulating")]
        Accumulating = 2,

        [Description("Both")]
        Both = 3
    }

    /// <summary>
    /// 自局ユニットタイプ定義
    /// </summary>
    public enum OwnUnitType : sbyte
    {
        /// <summary>
        /// Twenty-two members numbered 1 to 22 without gaps, all within sbyte range. Several
        /// Descriptions, such as "CCLINK_IE", differ in form from their member names.
        /// </summary>
        [Description("CCLINK_IE")]
        CclinkIe = 1,

        [Description("MELSECNET")]
        Melsecnet = 2,

        [Description("CCLINK")]
        Cclink = 3,

        [Description("Ethernet")]
        Ethernet = 4,

        [Description("Serial")]
        Serial = 5,

        [Description("InternalEthernet")]
        InternalEthernet = 6,

        [Description("CCLINK_FIELD")]
        CclinkField = 7,

        [Description("QCPU")]
        Qcpu = 8,

        [Description("LCPU")]
        Lcpu = 9,

        [Description("FXCPU")]
        FxCpu = 10,

        [Description("ACPU")]
        Acpu = 11,

        [Description("CNCInternal")]
        CncInternal = 12,

        [Description("Motion")]
        Motion = 13,

        [Description("MultiCpu")]
        MultiCpu = 14,

        [Description("Direct")]
        Direct = 15,

        [Description("Other")]
        Other = 16,

        [Description("GOT")]
        Got = 17,

        [Description("QnACPU")]
        QnaCpu = 18,

        [Description("Cpu")]
        Cpu = 19,

        [Description("Redundant")]
        Redundant = 20,

        [Description("MultipleCpu")]
        MultipleCpu = 21,

        [Description("CContSerial")]
        CContSerial = 22,
    };

    /// <summary>
    /// PCシリーズタイプ定義
    /// </summary>
    public enum PcSeriesType : sbyte
    {
        /// <summary>
        /// Max (7) is one past the last series member, AnS (6), and has no Description like the
        /// rest of this enum.
        /// </summary>
        None = 0,
        QCpuQ = 1,
        QCpuA = 2,
        QnaCpu = 3,
        ACpu = 4,
        FxCpu = 5,
        AnS = 6,
        Max = 7
    };

    /// <summary>
    /// 表示モードタイプ定義
    /// </summary>
    public enum PointType : sbyte
    {
        [Description("None")]
        None = 0,

        [Description("Dec")]
        Dec = 1,

        [Description("Hex")]
        Hex = 2
    }

    /// <summary>
    /// POPポートタイプ定義
    /// </summary>
    public enum PopPortType : sbyte
    {
        [Description("Normal")]
        Normal = 1,

        [Description("Other")]
        Other = 2
    }

    /// <summary>
    /// レポート設定タイプ定義
    /// </summary>
    public enum ReportSettingType : sbyte
    {
        [Description("LoggingSetting")]
        Logging = 1,

        [Description("EventSetting")]
        Event = 2,

        [Description("ShowPresentData")]
        PresentData = 3,

        [Description("ShowLastUpdateTime")]
        CreateTime = 4
    }

    /// <summary>
    /// 保存ファイル名日時タイプ定義
    /// </summary>
    public enum SaveFileNameDateType : sbyte
    {
        [Description("FileCreate")]
        FileCreate = 1,

        [Description("Condition")]
        Condition = 2,
    }

    /// <summary>
    /// 保存ファイル名タイプ定義
    /// </summary>
    public enum SaveFileNameType : sbyte
    {
        [Description("Simple")]
        Simple = 1,

        [Description("Detail")]
        Detail = 2,
    }

    /// <summary>
    /// 保存ファイル出力タイプ定義
    /// </summary>
    public enum SaveFileOutputType : sbyte
    {
        [Description("Decimal")]
        Decimal = 1,

        [Description("Hex")]
        Hex = 2,
    }

    /// <summary>
    /// 送信スキャンタイプ定義
    /// </summary>
    public enum ScanType : sbyte
    {
        /// <summary>
        /// Descriptions differ from member names: One is "ScanOnce" and Trigger is "ScanTogether".
        /// </summary>
        [Description("ScanOnce")]
        One = 1,

        [Description("ScanTogether")]
        Trigger = 2,

        [Description("ScanAll")]
        All = 3
    };

    /// <summary>
    /// イベントスケジュール指定時定義
    /// </summary>
    public enum SecondType : sbyte
    {
        /// <summary>
        /// Each SecondNN member's value equals its second, 0 to 59. None has to be -1 because 0 is
        /// already Second00.
        /// </summary>
        None = -1,
        Second00 = 0,
        Second01 = 1,
        Second02 = 2,
        Second03 = 3,
        Second04 = 4,
        Second05 = 5,
        Second06 = 6,
        Second07 = 7,
        Second08 = 8,
        Second09 = 9,
        Second10 = 10,
        Second11 = 11,
        Second12 = 12,
        Second13 = 13,
        Second14 = 14,
        Second15 = 15,
        Second16 = 16,
        Second17 = 17,
        Second18 = 18,
        Second19 = 19,
        Second20 = 20,
        Second21 = 21,
        Second22 = 22,
        Second23 = 23,
        Second24 = 24,
        Second25 = 25,
        Second26 = 26,
        Second27 = 27,
        Second28 = 28,
        Second29 = 29,
        Second30 = 30,
        Second31 = 31,
        Second32 = 32,
        Second33 = 33,
        Second34 = 34,
        Second35 = 35,
        Second36 = 36,
        Second37 = 37,
        Second38 = 38,
        Second39 = 39,
        Second40 = 40,
        Second41 = 41,
        Second42 = 42,
        Second43 = 43,
        Second44 = 44,
        Second45 = 45,
        Second46 = 46,
        Second47 = 47,
        Second48 = 48,
        Second49 = 49,
        Second50 = 50,
        Second51 = 51,
        Second52 = 52,
        Second53 = 53,
        Second54 = 54,
        Second55 = 55,
        Second56 = 56,
        Second57 = 57,
        Second58 = 58,
        Second59 = 59
    }

    /// <summary>
    /// 設定タイプ定義
    /// </summary>
    public enum SettingType : sbyte
    {
        [Description("None")]
        None = 0,

        /// <summary>
        /// Description numbering does not follow value order. Event (2) is "EventSetting2", while
        /// ExEvent (4) is "EventSetting1", and Logging is described as "CommonSetting".
        /// </summary>
        [Description("CommonSetting")]
        Logging = 1,

        [Description("EventSetting2")]
        Event = 2,

        [Description("ReportSetting")]
        Report = 3,

        [Description("EventSetting1")]
        ExEvent = 4,
    }

    /// <summary>
    /// SMTPポートタイプ定義
    /// </summary>
    public enum SmtpPortType : sbyte
    {
        [Description("Normal")]
        Normal = 1,

        [Description("Submission")]
        Submission = 2,

        [Description("Other")]
        Other = 3
    }

    /// <summary>
    /// ロギング停止条件タイプ定義
    /// </summary>
    public enum StopType : sbyte
    {
        /// <summary>
        /// The member AnyStop is described as "PartStop".
        /// </summary>
        [Description("AllStop")]
        AllStop = 1,

        [Description("PartStop")]
        AnyStop = 2,
    }

    /// <summary>
    /// サマータイム指定タイプ定義
    /// </summary>
    public enum SummerTimeType : sbyte
    {
        [Description("Week")]
        Week = 1,

        [Description("Date")]
        Date = 2
    }

    /// <summary>
    /// 同期時刻設定タイプ定義
    /// </summary>
    public enum SynchronousTimingType : sbyte
    {
        /// <summary>
        /// Cycle and Time, numbered 1 and 2, with no zero member.
        /// </summary>
        [Description("Cycle")]
        Cycle = 1,

        [Description("Time")]
        Time = 2
    }

    /// <summary>
    /// 同期時刻設定タイプ定義
    /// </summary>
    public enum SynchronousType : sbyte
    {
        /// <summary>
        /// Cpu and Sntp have Descriptions in upper case, "CPU" and "SNTP".
        /// </summary>
        [Description("CPU")]
        Cpu = 1,

        [Description("SNTP")]
        Sntp = 2
    }

    /// <summary>
    /// 収集対象機器タイプ定義
    /// </summary>
    public enum TargetType : sbyte
    {
        /// <summary>
        /// Pc is 3 and is described as "PC".
        /// </summary>
        [Description("Gateway")]
        Gateway = 1,

        [Description("OtherUnit")]
        OtherUnit = 2,

        [Description("PC")]
        Pc = 3
    };

    /// <summary>
    /// 時定義
    /// </summary>
    public enum TimeType : int
    {
        None = 0,
        /// <summary>
        /// Each value is (24 + hour) × 60. For example, Time0100 is 25 × 60 = 1500, and subtracting
        /// 1440 gives 60 minutes past midnight. Time2300 reaches 2820, which is why the storage is
        /// int. Time0000 is 1440, the same number as TimeZoneType.GmtPlus0000.
        /// </summary>
        Time0000 = 24 * 60,
        Time0100 = 25 * 60,
        Time0200 = 26 * 60,
        Time0300 = 27 * 60,
        Time0400 = 28 * 60,
        Time0500 = 29 * 60,
        Time0600 = 30 * 60,
        Time0700 = 31 * 60,
        Time0800 = 32 * 60,
        Time0900 = 33 * 60,
        Time1000 = 34 * 60,
        Time1100 = 35 * 60,
        Time1200 = 36 * 60,
        Time1300 = 37 * 60,
        Time1400 = 38 * 60,
        Time1500 = 39 * 60,
        Time1600 = 40 * 60,
        Time1700 = 41 * 60,
        Time1800 = 42 * 60,
        Time1900 = 43 * 60,
        Time2000 = 44 * 60,
        Time2100 = 45 * 60,
        Time2200 = 46 * 60,
        Time2300 = 47 * 60
    };

    /// <summary>
    /// PC時間定義
    /// </summary>
    public enum TimeUnitType : sbyte
    {
        None = 0,
        /// <summary>
        /// Hour, Minute and Second are numbered 1 to 3, and None is 0.
        /// </summary>
        Hour = 1,
        Minute = 2,
        Second = 3
    };

    /// <summary>
    /// PC時間単位定義
    /// </summary>
    public enum TimeValueType : sbyte
    {
        None = 0,
        /// <summary>
        /// The values are the divisors of 60 together with 8 and 24, which divide 24. Numbers such
        /// as 7, 9 and 11 have no member.
        /// </summary>
        Value01 = 1,
        Value02 = 2,
        Value03 = 3,
        Value04 = 4,
        Value05 = 5,
        Value06 = 6,
        Value08 = 8,
        Value10 = 10,
        Value12 = 12,
        Value15 = 15,
        Value20 = 20,
        Value24 = 24,
        Value30 = 30,
        Value60 = 60
    };

    /// <summary>
    /// タイムゾーン定義
    /// </summary>
    public enum TimeZoneType : int
    {
        None = 0,
        /// <summary>
        /// Each value is 1440 plus the offset in minutes. For example, GmtMinus0330 is 1440 − 210 =
        /// 1230 and GmtPlus0545 is 1440 + 345 = 1785. This keeps the range from 720 to 2220
        /// positive, so no zone can collide with None at 0.
        /// </summary>
        GmtMinus1200 = 720,
        GmtMinus1100 = 780,
        GmtMinus1000 = 840,
        GmtMinus0900 = 900,
        GmtMinus0800 = 960,
        GmtMinus0700 = 1020,
        GmtMinus0600 = 1080,
        GmtMinus0500 = 1140,
        GmtMinus0400 = 1200,
        GmtMinus0330 = 1230,
        GmtMinus0300 = 1260,
        GmtMinus0200 = 1320,
        GmtMinus0100 = 1380,
        GmtPlus0000 = 1440,
        GmtPlus0100 = 1500,
        GmtPlus0200 = 1560,
        GmtPlus0300 = 1620,
        GmtPlus0330 = 1650,
        GmtPlus0400 = 1680,
        GmtPlus0430 = 1710,
        GmtPlus0500 = 1740,
        GmtPlus0530 = 1770,
        GmtPlus0545 = 1785,
        GmtPlus0600 = 1800,
        GmtPlus0630 = 1830,
        GmtPlus0700 = 1860,
        GmtPlus0800 = 1920,
        GmtPlus0900 = 1980,
        GmtPlus0930 = 2010,
        GmtPlus1000 = 2040,
        GmtPlus1100 = 2100,
        GmtPlus1200 = 2160,
        GmtPlus1300 = 2220
    };

    /// <summary>
    /// ロギング条件トリガタイプ定義
    /// </summary>
    public enum TriggerConditionType : sbyte
    {
        /// <summary>
        /// Eight trigger kinds numbered 1 to 8, with no zero member. Each Description matches its
        /// member name.
        /// </summary>
        [Description("Device")]
        Device = 1,

        [Description("Cycle")]
        Cycle = 2,

        [Description("Time")]
        Time = 3,

        [Description("Unit")]
        Unit = 4,

        [Description("Event")]
        Event = 5,

        [Description("Trigger")]
        Trigger = 6,

        [Description("Logging")]
        Logging = 7,

        [Description("Interval")]
        Interval = 8
    }

    /// <summary>
    /// トリガ条件単位定義
    /// </summary>
    public enum UnitType : sbyte
    {
        /// <summary>
        /// NanoSecond takes the value 2, which EventUnitType and LoggingUnitType use for
        /// MilliSecond.
        /// </summary>
        [Description("Second")]
        Second = 1,

        [Description("NanoSecond")]
        NanoSecond = 2
    };

    /// <summary>
    /// 週種別定義
    /// </summary>
    public enum WeekType : sbyte
    {
        None = 0,
        /// <summary>
        /// First to Fourth equal the week ordinal, and Last is 5, directly after Fourth.
        /// </summary>
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Last = 5
    }
}
