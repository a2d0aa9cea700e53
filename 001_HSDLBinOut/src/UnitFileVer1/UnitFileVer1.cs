/*
 * Defines the byte-exact layouts of the Ver1 unit configuration records, so a whole record can be
 * read from or written to memory as one block. Every struct uses Pack = 1, so fields follow each
 * other with no padding. Structs that declare only a Size reserve that many bytes without naming
 * their contents. Repeated records appear either as fixed byte buffers sized count × record size,
 * or as one typed first element followed by a byte buffer for the rest. An offset therefore
 * depends on the sizes of every earlier member, and changing any record's size shifts every struct
 * that contains it.
 */
using System.Runtime.InteropServices;

// ユニット設定ファイル(*.CFG) Ver1 の構造体 (1バイト境界)
// 大きさとフィールド位置は HSDLBinOut の変換コードが書き込むオフセットと代入順から
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer1
{
    /// <summary>1 バイトのフラグ (0/1 を int のまま代入できる)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct BOOLB
    {
        /// <summary>
        /// Value holds the flag as one signed byte. With Size = 1 and Pack = 1, a BOOLB takes
        /// exactly one byte inside any containing layout.
        /// </summary>
        public sbyte Value;
        /// <summary>
        /// The int is narrowed with a plain cast, so in the default unchecked context only the low
        /// byte is kept: 0 and 1 are stored as written, 255 becomes -1 and 256 becomes 0.
        /// </summary>
        public static implicit operator BOOLB(int value) { return new BOOLB { Value = (sbyte)value }; }
        /// <summary>
        /// Converting back yields the stored sbyte rather than a bool, so a flag reads as its byte
        /// value.
        /// </summary>
        public static implicit operator sbyte(BOOLB value) { return value.Value; }
    }

    /// <summary>
    /// These explicit structs declare a byte size and no fields. A containing struct reserves
    /// exactly that many bytes for each of them, but their contents cannot be reached by name. Each
    /// Size must match the stored record, or every later offset shifts.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 97)] internal struct tagNetworkData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 4)] internal struct tagWeekSpecifyData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 3)] internal struct tagDateSpecifyData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 38)] internal struct tagTimeData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 59)] internal struct tagAccessCpuData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 178)] internal struct tagFtpData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 289)] internal struct tagMailDetailData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 4874)] internal struct tagMailData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 54)] internal struct tagAccountDetailData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 865)] internal struct tagAccountData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)] internal struct tagAutoStartData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 1)] internal struct tagScanData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 16608)] internal struct tagSystemSettingData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 17)] internal struct _SCALETRANSFORMSTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 33)] internal struct _OUTPUTBITTYPEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 5)] internal struct _OUTPUTWORDTYPEDATASTRUCT { }
    /// <summary>
    /// 86 bytes is the stride of the device buffers below: 256 × 86 in the logging and event
    /// settings, and one typed entry plus 255 × 86 in the report settings.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 86)] internal struct _DEVICEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2)] internal struct _FILETYPEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 3)] internal struct _LOGGINGTYPEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 12)] internal struct _LOGGINGINTERVALDATASTRUCT { }
    /// <summary>
    /// 21 bytes is the stride of the condition compare and condition count arrays in the event
    /// condition and report trigger layouts.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 21)] internal struct _CONDITIONDATASTRUCT { }
    /// <summary>
    /// 59 bytes per compare condition; eight of them span 472 bytes in both trigger layouts.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 59)] internal struct _TRIGGERCONDITIONCOMPAREDATASTRUCT { }
    /// <summary>
    /// 26 bytes per order entry; the trigger layouts and the event condition each hold four of
    /// them, 104 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 26)] internal struct _CONDITIONORDERDATASTRUCT { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGDEVICEDATASTRUCT
    {
        /// <summary>
        /// 256 ints make 1024 bytes; being a fixed buffer, it needs unsafe code enabled.
        /// </summary>
        public fixed int IDeviceDataIndexArray[256];
    }

    /// <summary>
    /// Only the first 70 bytes are named. The declared 650 equals 11 + 8 × 59 + 3 × 21 + 4 × 26,
    /// which is one byte less than _REPORTTRIGGERDATASTRUCT; that struct adds _BSYNCHRONOUS at
    /// offset 0.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 650)]
    internal struct _LOGGINGTRIGGERDATASTRUCT
    {
        [FieldOffset(0)] public BOOLB BComplex;
        [FieldOffset(1)] public sbyte ComplexType;
        [FieldOffset(2)] public sbyte CombinationType;
        [FieldOffset(3)] public sbyte CountType;
        [FieldOffset(4)] public sbyte CountConditionType;
        /// <summary>
        /// Because of Pack = 1, ICount sits at the odd offset 5 with no padding, so accesses
        /// through this field are unaligned.
        /// </summary>
        [FieldOffset(5)] public int ICount;
        [FieldOffset(9)] public sbyte OrderType;
        [FieldOffset(10)] public BOOLB BTimeout;
        /// <summary>
        /// SimpleData covers bytes 11 to 69, the first 59-byte compare entry.
        /// </summary>
        [FieldOffset(11)] public _TRIGGERCONDITIONCOMPAREDATASTRUCT SimpleData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _DATERANGEDATASTRUCT
    {
        public sbyte MonthType;
        public sbyte DayType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _TIMERANGEDATASTRUCT
    {
        public sbyte HourType;
        public sbyte MinuteType;
        public sbyte SecondType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _RANGEDATASTRUCT
    {
        /// <summary>
        /// 8 bytes; the filter detail uses this layout for both Date and Time.
        /// </summary>
        public int Start;
        public int End;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _WEEKDATASTRUCT
    {
        /// <summary>
        /// Thirteen one-byte flags, stored in declaration order, so the struct is 13 bytes.
        /// </summary>
        public BOOLB BMonday;
        public BOOLB BTuesday;
        public BOOLB BWednesday;
        public BOOLB BThursday;
        public BOOLB BFriday;
        public BOOLB BSaturday;
        public BOOLB BSunday;
        public BOOLB BWeek;
        public BOOLB BWeek1;
        public BOOLB BWeek2;
        public BOOLB BWeek3;
        public BOOLB BWeek4;
        public BOOLB BWeek5;
    }

    /// <summary>
    /// The filter detail totals 1 + 1 + 21 + 8 + 8 + 13 = 52 bytes, which is the stride of
    /// filterDetailDataArray and of the report filter details.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _FILTERDETAILDATASTRUCT
    {
        public BOOLB BUse;
        public sbyte FilterType;
        public _CONDITIONDATASTRUCT ConditionData;
        public _RANGEDATASTRUCT Date;
        public _RANGEDATASTRUCT Time;
        public _WEEKDATASTRUCT Week;
    }

    /// <summary>
    /// 418 = 2 header bytes + 8 × 52 filter-detail bytes; only the two header bytes are named.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 418)]
    internal struct _LOGGINGFILTERDATASTRUCT
    {
        [FieldOffset(0)] public sbyte ExeType;
        [FieldOffset(1)] public sbyte FilterCombinationType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGLINEDATASTRUCT
    {
        /// <summary>
        /// 1 + 4 × 4 = 17 bytes. The ints start at odd offsets because of the leading flag.
        /// </summary>
        public BOOLB BAfterCancel;
        public int IBufferSize;
        public int IBeforeTrigger;
        public int IAfterTirgger;
        public int IAfterCancel;
    }

    /// <summary>
    /// The CSV block is 166 bytes. Each text field is a fixed 32-byte sbyte buffer, so longer text
    /// cannot be stored in it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGCSVDATASTRUCT
    {
        public BOOLB BDateOutput;
        public BOOLB BDateFormat;
        public fixed sbyte StrDateTitle[32];
        public fixed sbyte StrDateFormat[32];
        public BOOLB BTriggerOutput;
        public fixed sbyte StrTriggerTitle[32];
        public fixed sbyte StrTriggerOccurrence[32];
        public fixed sbyte StrTriggerCancel[32];
        public BOOLB BDataTypeOutput;
        public BOOLB BDataHeaderOutput;
        public BOOLB BIndexOutput;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGBINARYDATASTRUCT
    {
        /// <summary>
        /// Four one-byte fields, 4 bytes in all.
        /// </summary>
        public BOOLB BDateOutput;
        public sbyte UnitType;
        public BOOLB BIndexOutput;
        public BOOLB BTriggerOutput;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSAVEDATASTRUCT
    {
        /// <summary>
        /// StrFileName takes bytes 0 to 31 and BFileChange byte 32. ILineSize starts at 33,
        /// IFileSize at 37 and Condiotion at 41, which fills bytes up to 99. The total is 108
        /// bytes, the same field sizes in the same order as _EVENTSAVEDATASTRUCT.
        /// </summary>
        public fixed sbyte StrFileName[32];
        public sbyte BFileChange;
        public int ILineSize;
        public int IFileSize;
        public _TRIGGERCONDITIONCOMPAREDATASTRUCT Condiotion;
        public BOOLB BNomeAdd;
        public BOOLB BDateAdd;
        public sbyte Reserved;
        public int FileCount;
        public sbyte OverType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGTRANSFERDATASTRUCT
    {
        /// <summary>
        /// 1 + 3 × 4 + 1 + 3 × 4 = 26 bytes; the event and report transfer structs have the same
        /// byte shape.
        /// </summary>
        public BOOLB BFtpTransfer;
        public int IFtpDataIndex1;
        public int IFtpDataIndex2;
        public int IFtpDataIndex3;
        public BOOLB BMailSend;
        public int IMailDetailDataIndex1;
        public int IMailDetailDataIndex2;
        public int IMailDetailDataIndex3;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT
    {
        /// <summary>
        /// DeviceDataArray holds 256 device records of 86 bytes (22016 bytes) as untyped bytes;
        /// entry n starts at n × 86 within the buffer. LoggingDeviceData follows later with 256
        /// ints.
        /// </summary>
        public BOOLB BUse;
        public fixed sbyte StrLoggingName[32];
        public int ISameTimeForwardGroupNo;
        public BOOLB BIndexOutput;
        public fixed byte DeviceDataArray[256 * 86];
        public sbyte LoggingType;
        public BOOLB BUseCsv;
        public BOOLB BUseBinary;
        public sbyte LoggingIntervalType;
        public sbyte CheckIntervalType;
        public sbyte LoggingUnitType;
        /// <summary>
        /// The order here is IMilliSecond, ISecond, BContinuous. In the event settings the flag
        /// sits between the two ints, so the two interval layouts cannot be swapped.
        /// </summary>
        public int IMilliSecond;
        public int ISecond;
        public BOOLB BContinuous;
        public _LOGGINGDEVICEDATASTRUCT LoggingDeviceData;
        public _LOGGINGTRIGGERDATASTRUCT LoggingTriggerData;
        public _LOGGINGFILTERDATASTRUCT LoggingFilterData;
        public _LOGGINGLINEDATASTRUCT LoggingLineData;
        public _LOGGINGCSVDATASTRUCT LoggingCsvData;
        public _LOGGINGBINARYDATASTRUCT LoggingBinaryData;
        public _LOGGINGSAVEDATASTRUCT LoggingSaveData;
        public _LOGGINGTRANSFERDATASTRUCT LoggingTransferData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _EVENTINTERVALDATASTRUCT
    {
        /// <summary>
        /// 3 + 4 + 1 + 4 = 12 bytes.
        /// </summary>
        public sbyte EventIntervalType;
        public sbyte CheckIntervalType;
        public sbyte EventUnitType;
        public int IMilliSecond;
        public BOOLB BContinuous;
        public int ISecond;
    }

    /// <summary>
    /// 1 + 2 + 1 + 1 + 8 + 8 = 21 bytes, the same as _CONDITIONDATASTRUCT, so one compare fills one
    /// condition slot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _EVENTCONDITIONCOMPAREDATASTRUCT
    {
        public sbyte bSomeMessage;
        public short iDeviceDataIndex;
        public sbyte nCompareConditionType;
        public sbyte bRestore;
        public double dObservedValue;
        public double dRestoredValue;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _EVENTSIMPLECONDITIONSTRUCT
    {
        /// <summary>
        /// The wrapper adds no bytes and stays 21 bytes.
        /// </summary>
        public _EVENTCONDITIONCOMPAREDATASTRUCT simpleConditionCompareData;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 444)]
    internal unsafe struct _EVENTCONDTIONDATASTRUCT
    {
        /// <summary>
        /// Three 32-byte strings fill offsets 1 to 96. Flags take 97 to 102, iCount 103 to 106, and
        /// two more flags 107 and 108. Then come the compare array (109 + 8 × 21 = 277), the count
        /// array (277 + 3 × 21 = 340) and the order array (340 + 4 × 26 = 444), ending exactly at
        /// Size.
        /// </summary>
        [FieldOffset(0)] public sbyte bSomeMessage;
        [FieldOffset(1)] public fixed sbyte strEventName[32];
        [FieldOffset(33)] public fixed sbyte strOccurrenceComment[32];
        [FieldOffset(65)] public fixed sbyte strRestorationComment[32];
        [FieldOffset(97)] public sbyte bOutput;
        [FieldOffset(98)] public sbyte bComplex;
        [FieldOffset(99)] public sbyte nComplexType;
        [FieldOffset(100)] public sbyte nCombinationType;
        [FieldOffset(101)] public sbyte nCountType;
        [FieldOffset(102)] public sbyte nCountConditionType;
        [FieldOffset(103)] public int iCount;
        [FieldOffset(107)] public sbyte nOrderType;
        [FieldOffset(108)] public sbyte bTimeout;
        /// <summary>
        /// EventConditionCompareData lies over the first 21-byte entry of conditionCompareDataArray
        /// at the same offset, so writing through either name changes the other.
        /// </summary>
        [FieldOffset(109)] public _EVENTSIMPLECONDITIONSTRUCT EventConditionCompareData;
        [FieldOffset(109)] public fixed byte conditionCompareDataArray[8 * 21];
        [FieldOffset(277)] public fixed byte conditionCountDataArray[3 * 21];
        [FieldOffset(340)] public fixed byte conditionOrderDataArray[4 * 26];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _EVENTFILTERDATASTRUCT
    {
        /// <summary>
        /// 2 + 8 × 52 = 418 bytes, the same as _LOGGINGFILTERDATASTRUCT's Size.
        /// </summary>
        public sbyte nExeType;
        public sbyte nFilterCombinationType;
        public fixed byte filterDetailDataArray[8 * 52];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _EVENTCSVDATASTRUCT
    {
        /// <summary>
        /// 1 + 32 + 32 + 1 + 1 = 67 bytes.
        /// </summary>
        public sbyte bDateFormat;
        public fixed sbyte strDateTitle[32];
        public fixed sbyte strDateFormat[32];
        public sbyte bDataTypeOutput;
        public sbyte bDataHeaderOutput;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _EVENTBINARYDATASTRUCT
    {
        public sbyte bHeaderEventNameOutput;
        public sbyte bRecordEventNameOutput;
        public sbyte bDataNameOutput;
        public sbyte bCommentOutput;
        public sbyte nUnitType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _EVENTSAVEDATASTRUCT
    {
        public fixed sbyte strFileName[32];
        public sbyte nFileChangeCondition;
        public int iLineSize;
        public int iFileSize;
        public _TRIGGERCONDITIONCOMPAREDATASTRUCT simpleConditionCompareData;
        public sbyte bAddFileName;
        public sbyte bAddDate;
        public sbyte bAddTime;
        public int iFileCount;
        public sbyte nFileExcessType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _EVENTTRANSFERDATASTRUCT
    {
        public sbyte bFtpTransfer;
        public int iFtpDataIndex1;
        public int iFtpDataIndex2;
        public int iFtpDataIndex3;
        public sbyte bMailSend;
        public int iMailDetailDataIndex1;
        public int iMailDetailDataIndex2;
        public int iMailDetailDataIndex3;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _EVENTMAILDATASTRUCT
    {
        /// <summary>
        /// 1 + 64 + 512 + 512 + 12 = 1101 bytes.
        /// </summary>
        public sbyte bMailSend;
        public fixed sbyte strMailTitle[64];
        public fixed sbyte strMailHeader[512];
        public fixed sbyte strMailFooter[512];
        public int iMailDetailDataIndex1;
        public int iMailDetailDataIndex2;
        public int iMailDetailDataIndex3;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _EVENTSETTINGDATASTRUCT
    {
        /// <summary>
        /// deviceDataArray has the same 256 × 86 shape as in the logging settings.
        /// eventConditionDataArray holds 64 records of 444 bytes (28416 bytes), with entry n at n ×
        /// 444.
        /// </summary>
        public sbyte nSomeMessage;
        public fixed sbyte strEventName[32];
        public int iSameTimeForwardGroupNo;
        public sbyte bIndexOutput;
        public fixed byte deviceDataArray[256 * 86];
        public sbyte bCsv;
        public sbyte bBinary;
        public sbyte nEventIntervalType;
        public sbyte nCheckIntervalType;
        public sbyte nEventUnitType;
        public int iMilliSecond;
        public sbyte bContinuous;
        public int iSecond;
        public fixed byte eventConditionDataArray[64 * 444];
        public _EVENTFILTERDATASTRUCT eventFilterData;
        public _EVENTCSVDATASTRUCT eventCsvData;
        /// <summary>
        /// These five bytes have the same order and size as _EVENTBINARYDATASTRUCT, but they are
        /// written out here instead of embedding that struct.
        /// </summary>
        public sbyte bHeaderEventNameOutput;
        public sbyte bRecordEventNameOutput;
        public sbyte bDataNameOutput;
        public sbyte bCommentOutput;
        public sbyte nBinaryUnitType;
        public _EVENTSAVEDATASTRUCT eventSaveData;
        public _EVENTTRANSFERDATASTRUCT eventTransferData;
        public _EVENTMAILDATASTRUCT eventMailData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _REPORTINTERVALDATASTRUCT
    {
        /// <summary>
        /// 3 + 4 + 4 + 1 = 12 bytes.
        /// </summary>
        public sbyte nCollectionIntervalType;
        public sbyte nCheckIntervalType;
        public sbyte nCollectionUnitType;
        public int iMilliSecond;
        public int iSecond;
        public sbyte bContinuous;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _PRESENTDATALAYOUTDATASTRUCT
    {
        /// <summary>
        /// 4 + 1 + 4 = 9 bytes, with iOutputCount unaligned at offset 5.
        /// </summary>
        public int iDeviceDataIndex;
        public sbyte nOutputDirectionType;
        public int iOutputCount;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 539)] internal struct _LOGGINGLAYOUTDATASTRUCT { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _REPORTLAYOUTDATASTRUCT
    {
        /// <summary>
        /// 1 + 539 + 9 + 16 + 1 = 566 bytes, the stride of _REPORTLAYOUT_REST.
        /// </summary>
        public sbyte bSomeMessage;
        public _LOGGINGLAYOUTDATASTRUCT loggingLayoutData;
        public _PRESENTDATALAYOUTDATASTRUCT presentData;
        public int iCellRangeRowStart;
        public int iCellRangeColStart;
        public int iCellRangeRowCount;
        public int iCellRangeColCount;
        public sbyte nReportSettingType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _CONDITIONCOUNTARRAYSTRUCT
    {
        /// <summary>
        /// One 21-byte condition; the report trigger types only the first count entry with it.
        /// </summary>
        public _CONDITIONDATASTRUCT _CONDITION;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 651)]
    internal struct _REPORTTRIGGERDATASTRUCT
    {
        /// <summary>
        /// The compare area runs from 12 to 483 (8 × 59 = 472). The count area starts at 484 (3 ×
        /// 21 brings it to 547), and the order area starts at 547 (4 × 26 brings it to the declared
        /// 651).
        /// </summary>
        [FieldOffset(0)] public sbyte _BSYNCHRONOUS;
        [FieldOffset(1)] public sbyte _BCOMPLEX;
        [FieldOffset(2)] public sbyte _ICOMPLEXTYPE;
        [FieldOffset(3)] public sbyte _ICOMBINATIONTYPE;
        [FieldOffset(4)] public sbyte _ICOUNTTYPE;
        [FieldOffset(5)] public sbyte _ICOUNTCONDITIONTYPE;
        [FieldOffset(6)] public int _ICOUNT;
        [FieldOffset(10)] public sbyte _IORDERTYPE;
        [FieldOffset(11)] public sbyte _IRESERVE3;
        [FieldOffset(12)] public _TRIGGERCONDITIONCOMPAREDATASTRUCT SC;
        /// <summary>
        /// SC and _COMPARE_ARRAY are two names over the same bytes at offset 12, so both read and
        /// write the first compare entry.
        /// </summary>
        [FieldOffset(12)] public _TRIGGERCONDITIONCOMPAREDATASTRUCT _COMPARE_ARRAY;
        /// <summary>
        /// Only the first count and order entries are typed; the other entries lie unnamed inside
        /// the declared Size.
        /// </summary>
        [FieldOffset(484)] public _CONDITIONCOUNTARRAYSTRUCT _CONDITIONCOUNT_ARRAY;
        [FieldOffset(547)] public _CONDITIONORDERDATASTRUCT _CONDITIONORDER_ARRAY;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 418)]
    internal struct _REPORTFILTERDATASTRUCT
    {
        [FieldOffset(0)] public sbyte _IEXETYPE;
        [FieldOffset(1)] public sbyte _IFILTERCOMBINATIONTYPE;
        /// <summary>
        /// _DETAIL is the first of eight 52-byte details, which together fill 2 + 8 × 52 = 418.
        /// </summary>
        [FieldOffset(2)] public _FILTERDETAILDATASTRUCT _DETAIL;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _REPORTFILENAMEDATASTRUCT
    {
        /// <summary>
        /// Three one-byte fields, 3 bytes in all.
        /// </summary>
        public sbyte _BADDNAME;
        public sbyte _IRESERVE1;
        public sbyte _SZADDSTRING;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _REPORTSAVEDATASTRUCT
    {
        /// <summary>
        /// 32 + 3 + 4 + 1 = 40 bytes.
        /// </summary>
        public fixed sbyte _SZFILENAME[32];
        public _REPORTFILENAMEDATASTRUCT _FILENAMEDATA;
        public int _IFILECOUNT;
        public sbyte _IFILEEXCESSTYPE;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _REPORTTRANSFERDATASTRUCT
    {
        public sbyte _BFTPTRANSFER;
        public int _IFTPDATAINDEX1;
        public int _IFTPDATAINDEX2;
        public int _IFTPDATAINDEX3;
        public sbyte _BMAILSEND;
        public int _IMAILDETAILDATAINDEX1;
        public int _IMAILDETAILDATAINDEX2;
        public int _IMAILDETAILDATAINDEX3;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _REPORTEXCELINFOSTRUCT
    {
        /// <summary>
        /// 1 + 7 × 4 = 29 bytes; every int after the leading flag is unaligned.
        /// </summary>
        public sbyte _B1904DATE;
        public int _ISSTOFFSET;
        public int _ISTRINGADDOFFSET;
        public int _IWORKBOOKSIZEOFFSET;
        public int _IWORKBOOKCURRENTSIZE;
        public int _IWORKBOOKLIMITSIZE;
        public int _IWORKBOOKSHEETOFFSET;
        public int _IEXTSSTOFFSET;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _REPORTEXCELDATASTRUCT
    {
        /// <summary>
        /// 64 ints (256 bytes) followed by the 29-byte info block, 285 bytes in total.
        /// </summary>
        public fixed int _FILEOFFSET_ARRAY[64];
        public _REPORTEXCELINFOSTRUCT _EXCELINFO;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _REPORTSETTINGDATASTRUCT
    {
        public fixed sbyte _SZREPORTNAME[32];
        public int _ISAMETIMEFORWARDGROUPNO;
        /// <summary>
        /// Devices and layouts each use one typed first element followed by a byte buffer. That
        /// gives 1 + 255 = 256 devices of 86 bytes and 1 + 63 = 64 layouts of 566 bytes. Element n
        /// &gt; 0 starts at (n - 1) × stride inside the matching _REST buffer.
        /// </summary>
        public _DEVICEDATASTRUCT _DEVSETTINGS_ARRAY;
        public fixed byte _DEVSETTINGS_REST[255 * 86];
        /// <summary>
        /// Three sbytes, then two ints, then one sbyte; _IMILLISEC starts unaligned.
        /// </summary>
        public sbyte _IREPORTINTERVALTIME;
        public sbyte _ITESTINTERVALTIME;
        public sbyte _ITIMINGUNIT;
        public int _IMILLISEC;
        public int _ISEC;
        public sbyte _IEVENTREPEATSETTING;
        public _REPORTLAYOUTDATASTRUCT _REPORTLAYOUT_ARRAY;
        public fixed byte _REPORTLAYOUT_REST[63 * 566];
        public _REPORTTRIGGERDATASTRUCT _REPORTTRIGGERDATA;
        public _REPORTFILTERDATASTRUCT _REPORTFILTERDATA;
        public _REPORTSAVEDATASTRUCT _REPORTSAVEDATA;
        public _REPORTTRANSFERDATASTRUCT _REPORTTRANSFERDATA;
        public _REPORTEXCELDATASTRUCT _REPORTEXCELDATA;
    }
}
