/*
 * Defines the byte-exact Ver2 extension records, which sit alongside the Ver1 layouts and in
 * places embed the Ver1 trigger struct. Most records begin with a 4-byte int at offset 0, named
 * uSize, iBinType or _ISIZE. Nested records are placed at explicit offsets equal to the running
 * sum of the sizes before them, so a FieldOffset and the Size values before it must change
 * together. Repeated entries appear as one typed first element, either followed by unnamed bytes
 * up to the next offset or by a fixed byte buffer.
 */
using System.Runtime.InteropServices;

// ユニット設定ファイル(*.CFG) Ver2 の拡張構造体 (1バイト境界, 先頭 4 バイトはサイズ)
// 大きさは変換コードが書くサイズ値、フィールド位置はその代入順とオフセットから
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2
{
    /// <summary>
    /// 8 bytes; this is the stride of the 256-entry device area in the logging and event
    /// extensions.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)] internal struct tag_DEVICEDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)]
    internal struct tag_MAILSUBJECTCONFINGDATASTRUCT
    {
        /// <summary>
        /// Type and length occupy bytes 0 and 1 of the 8-byte entry; bytes 2 to 7 are unnamed.
        /// </summary>
        [FieldOffset(0)] public sbyte bType;
        [FieldOffset(1)] public sbyte sLen;
    }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)] internal struct tag_MAILBODYCONFINGDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 12)] internal struct tag_CAPACITYSETTINGDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 12)] internal struct tagMailSettingReSendStruct { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 12)] internal struct tagMailSettingDataStruct { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 12)] internal struct tagFTPSettingReTransDataStruct { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 56)] internal struct tagFTPSettingTransCompleteDataStruct { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 68)] internal struct tagFTPSettingDataStruct { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 9)] internal struct tagAccountDetailDataExStruct { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 248)] internal struct tag_SYSTEMSETTINGDATAEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 6040)] internal struct tag_REPORTSETTINGDATASTRUCTEX { }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)]
    internal struct tag_NAMECONFINGDATASTRUCT
    {
        /// <summary>
        /// 8 bytes per name entry; 32 of them fill bytes 80 to 335 of tag_LOGGINGSAVEDATASTRUCTEX.
        /// </summary>
        [FieldOffset(0)] public sbyte bType;
        [FieldOffset(1)] public sbyte sLen;
        [FieldOffset(2)] public sbyte chReserve;
    }

    /// <summary>保存ファイル名: 書式, デバイス 2 点, 名前構成 32 件</summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 336)]
    internal unsafe struct tag_LOGGINGSAVEDATASTRUCTEX
    {
        /// <summary>
        /// iBinType takes 0 to 3, chFileFormat 4 to 71, iD1 72 and iD2 76, so the named fields end
        /// at 80. 80 + 32 × 8 = 336 gives the declared Size.
        /// </summary>
        [FieldOffset(0)] public int iBinType;
        [FieldOffset(4)] public fixed sbyte chFileFormat[68];
        [FieldOffset(72)] public int iD1;
        [FieldOffset(76)] public int iD2;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 4103)]
    internal unsafe struct tag_LOGGINGCSVDATASTRUCTEX
    {
        /// <summary>
        /// 4 + 1 + 4098 = 4103 bytes; the event CSV extension below has the identical layout.
        /// </summary>
        [FieldOffset(0)] public int iBinType;
        [FieldOffset(4)] public sbyte bCsvHeader;
        [FieldOffset(5)] public fixed sbyte chHeader[4098];
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 4103)]
    internal unsafe struct tag_EVENTCSVDATASTRUCTEX
    {
        [FieldOffset(0)] public int iBinType;
        [FieldOffset(4)] public sbyte bCsvHeader;
        [FieldOffset(5)] public fixed sbyte chHeader[4098];
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 9)]
    internal struct tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX
    {
        /// <summary>
        /// The logging variant is 9 bytes because it adds bFileChangeTriggerLogging at offset 8.
        /// The event variant stops at 8 bytes, so the two cannot be swapped.
        /// </summary>
        [FieldOffset(0)] public int iBinType;
        [FieldOffset(4)] public sbyte bFileNameAdd;
        [FieldOffset(5)] public sbyte bFileChangeLine;
        [FieldOffset(6)] public sbyte bFileChangeFileSize;
        [FieldOffset(7)] public sbyte bFileChangeCondition;
        [FieldOffset(8)] public sbyte bFileChangeTriggerLogging;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)]
    internal struct tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX
    {
        [FieldOffset(0)] public int iBinType;
        [FieldOffset(4)] public sbyte bFileNameAdd;
        [FieldOffset(5)] public sbyte bFileChangeLine;
        [FieldOffset(6)] public sbyte bFileChangeFileSize;
        [FieldOffset(7)] public sbyte bFileChangeCondition;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 16)]
    internal unsafe struct tag_EXEVENTTARGETDEVICESTRUCT
    {
        [FieldOffset(0)] public fixed sbyte chDeviceHead[16];
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 23)]
    internal struct tag_EXEVENTCONDITIONDEVICEBATCHREADSTRUCT
    {
        /// <summary>
        /// 4 + 1 + 16 + 2 = 23 bytes, with sEventRangeDataCnt unaligned at offset 21.
        /// </summary>
        [FieldOffset(0)] public int iBinType;
        [FieldOffset(4)] public sbyte bEventRangeUseType;
        [FieldOffset(5)] public tag_EXEVENTTARGETDEVICESTRUCT stTargetDeviceData;
        [FieldOffset(21)] public short sEventRangeDataCnt;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 592)]
    internal struct tag_MAILSUBJECTDATASTRUCTEX
    {
        [FieldOffset(0)] public int uSize;
        [FieldOffset(4)] public sbyte bMailSubjectType;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2384)]
    internal unsafe struct tag_MAILBODYDATASTRUCTEX
    {
        [FieldOffset(0)] public int uSize;
        [FieldOffset(4)] public sbyte bMailBodyType;
        [FieldOffset(5)] public sbyte aMailBodyType;
        /// <summary>
        /// idataNumber occupies bytes 2056 to 2063 of the 2384-byte body; the bytes in between have
        /// no names.
        /// </summary>
        [FieldOffset(2056)] public fixed int idataNumber[2];
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2984)]
    internal struct tag_MAILDATASTRUCTEX
    {
        /// <summary>
        /// The subject starts at 8 and ends at 8 + 592 = 600, where the body starts. 600 + 2384 =
        /// 2984 gives the declared Size. Bytes 5 and 6 are unnamed.
        /// </summary>
        [FieldOffset(0)] public int uSize;
        [FieldOffset(4)] public sbyte bMailSend;
        [FieldOffset(7)] public sbyte anMailContentType;
        [FieldOffset(8)] public tag_MAILSUBJECTDATASTRUCTEX stMailSubject;
        [FieldOffset(600)] public tag_MAILBODYDATASTRUCTEX stMailBody;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 664)]
    internal struct tag_LOGGINGINTERVALDATASTRUCTEX
    {
        /// <summary>
        /// stTriggerData is the 650-byte Ver1 trigger placed at 6. It ends at 656, leaving 8
        /// unnamed bytes up to 664.
        /// </summary>
        [FieldOffset(0)] public int uSize;
        [FieldOffset(4)] public sbyte BLoggingTriggerConditionCompare;
        [FieldOffset(5)] public sbyte ALoggingTriggerConditionType;
        [FieldOffset(6)] public UnitFileVer1._LOGGINGTRIGGERDATASTRUCT stTriggerData;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 664)]
    internal struct tag_LOGGINGSAVEDATACONDITIONEX
    {
        /// <summary>
        /// Same shape as the interval extension, except that byte 5 carries no name here.
        /// </summary>
        [FieldOffset(0)] public int uSize;
        [FieldOffset(4)] public sbyte BLoggingSaveDataCondition;
        [FieldOffset(6)] public UnitFileVer1._LOGGINGTRIGGERDATASTRUCT stTriggerData;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 10816)]
    internal struct tag_LOGGINGSETTINGDATASTRUCTEX
    {
        /// <summary>
        /// The save data runs from 4 to 340 (4 + 336), and the device count sits at 340. The device
        /// area runs from 344 to 2392 (256 × 8). Then come mail (2392 + 2984 = 5376), interval
        /// (+664 = 6040), save condition (+664 = 6704), timing (+9 = 6713) and CSV (+4103 = 10816).
        /// </summary>
        [FieldOffset(0)] public int uSize;
        [FieldOffset(4)] public tag_LOGGINGSAVEDATASTRUCTEX stLoggingSaveData;
        [FieldOffset(340)] public int uNumberOfDevices;
        /// <summary>
        /// Only the first 8-byte device entry is typed; the rest of the area up to 2392 has no
        /// name.
        /// </summary>
        [FieldOffset(344)] public tag_DEVICEDATASTRUCTEX stDeviceData;
        [FieldOffset(2392)] public tag_MAILDATASTRUCTEX stLoggingTransferData;
        [FieldOffset(5376)] public tag_LOGGINGINTERVALDATASTRUCTEX stLoggingIntervalData;
        [FieldOffset(6040)] public tag_LOGGINGSAVEDATACONDITIONEX stLoggingSaveDataCondition;
        [FieldOffset(6704)] public tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX stSaveFilesWitingTimingData;
        [FieldOffset(6713)] public tag_LOGGINGCSVDATASTRUCTEX stLoggingCsvData;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 13799)]
    internal struct tag_EVENTSETTINGDATASTRUCTEX
    {
        /// <summary>
        /// This reuses the logging save layout at 4. It then holds two 2984-byte mail blocks (2392,
        /// 5376, 8360) and two 664-byte blocks (9024, 9688). An 8-byte timing block ends at 9696,
        /// and the 4103-byte CSV block ends at 13799.
        /// </summary>
        [FieldOffset(0)] public int uSize;
        [FieldOffset(4)] public tag_LOGGINGSAVEDATASTRUCTEX stEventSaveData;
        [FieldOffset(340)] public int uNumberOfDevices;
        [FieldOffset(344)] public tag_DEVICEDATASTRUCTEX stDeviceData;
        [FieldOffset(2392)] public tag_MAILDATASTRUCTEX stEventTransferData;
        [FieldOffset(5376)] public tag_MAILDATASTRUCTEX stEventMailData;
        [FieldOffset(8360)] public tag_LOGGINGINTERVALDATASTRUCTEX stEventIntervalData;
        [FieldOffset(9024)] public tag_LOGGINGSAVEDATACONDITIONEX stEventSaveDataCondition;
        [FieldOffset(9688)] public tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX stEventSaveFilesWitingTimingData;
        [FieldOffset(9696)] public tag_EVENTCSVDATASTRUCTEX stEventCsvData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tag_OPERATIONMODEDATASTRUCT
    {
        /// <summary>
        /// 4 + 1 = 5 bytes.
        /// </summary>
        public int _ISIZE;
        public sbyte _BEXEVENTMODE;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT
    {
        /// <summary>
        /// 1 + 4 = 5 bytes, with _IDIGIT unaligned at offset 1.
        /// </summary>
        public sbyte _INUMBERCSVOUTPUTTYPE;
        public int _IDIGIT;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tag_EXEVENTCONDITIONCURRENTVALUESTRUCT
    {
        /// <summary>
        /// 4 + 1 + 16 + 1 + 2 + 5 = 29 bytes, the stride of _REST below.
        /// </summary>
        public int _ISIZE;
        public sbyte _BUSED;
        public fixed sbyte _DEVICESTR[16];
        public sbyte _IDATATYPE;
        public short _ISTRLEN;
        public tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT _OUTPUTTYPEDATASTRUCT;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tag_EXEVENTCONDITIONMONITORINGSTRUCT
    {
        /// <summary>
        /// 4 + 16 + 1 + 1 + 4 + 1 + 32 + 1 + 2 + 1 + 2 + 2 = 67 bytes.
        /// </summary>
        public int _ISIZE;
        public fixed sbyte _DEVICESTR[16];
        public sbyte _IDATATYPE;
        public sbyte _ICOMPARECONDITIONTYPE;
        public int _IWORDVAL;
        public sbyte _IBITVALUETYPE;
        public fixed sbyte _SZCOMMENT[32];
        public sbyte _IMONITORINGDEVICEREADTYPE;
        public short _IRANDOMREADGROUPREFERENCEINDEX;
        public sbyte _IRANDOMREADGROUPREFERENCETYPE;
        public short _IBATCHREADGROUPINDEX;
        public short _IBATCHREADDEVICEOFFSET;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tag_EXEVENTCURRENTVALUEARRAYSTRUCT
    {
        /// <summary>
        /// Ten entries in all: one typed entry plus 9 × 29 bytes, 290 bytes in total.
        /// </summary>
        public tag_EXEVENTCONDITIONCURRENTVALUESTRUCT _VALSTRUCT;
        public fixed byte _REST[9 * 29];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tag_EXEVENTCONDITIONSTRUCT
    {
        /// <summary>
        /// 4 + 1 + 32 + 67 + 67 + 290 = 461 bytes.
        /// </summary>
        public int _ISIZE;
        public sbyte _BUSED;
        public fixed sbyte _SZEVENTNAME[32];
        public tag_EXEVENTCONDITIONMONITORINGSTRUCT _MONITORDATA1;
        public tag_EXEVENTCONDITIONMONITORINGSTRUCT _MONITORDATA2;
        public tag_EXEVENTCURRENTVALUEARRAYSTRUCT _CURRENTVALUEDATA;
    }
}
