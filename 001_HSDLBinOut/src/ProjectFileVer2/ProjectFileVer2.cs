/*
 * Declares the Ver2 extended blocks, most as opaque one-byte-packed sizes and a few with named
 * fields. Sequential types take their size from their fields under Pack = 1, while explicit ones
 * carry a declared Size, so sizeof on either gives the byte count that the initializers and
 * writers store in the leading size field.
 */
using System.Runtime.InteropServices;

// プロジェクトファイル(.dlp) Ver2 の拡張ブロック構造体 (1バイト境界, 先頭 4 バイトはサイズ)
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer2
{
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)] internal struct tag_OPERATIONMODEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 12)] internal struct tag_CAPACITYSETTINGDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 6152)] internal struct tagAccessCpuLabelDataStruct { }
    /// <summary>
    /// These three sizes, 12, 60 and 8, are what the mail, FTP and account writers store at offset
    /// 0.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 12)] internal struct tagMailSettingDataStruct { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 60)] internal struct tagFTPSettingDataStruct { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)] internal struct tagAccountDetailData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 394210)] internal struct tag_SYSTEMSETTINGDATAEX { }
    /// <summary>
    /// Eight bytes, of which the device writers set only the first.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)] internal struct tag_DEVICEDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 806)] internal struct tag_DEVICEDATALABELRELATIONSTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 15)] internal struct tag_LOGGINGINTERVALDATESTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 15)] internal struct tag_EVENTINTERVALDATESTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 15)] internal struct tag_REPORTINTERVALDATESTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 10)] internal struct tag_MAILCONTENTDETAILDATA { }
    /// <summary>
    /// 2348 bytes: WriteMailContentData ends its two 10-byte detail slots exactly here.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2348)] internal struct tag_MAILDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 14)] internal struct tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 130)] internal struct tag_LOGGINGTRIGGERDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 130)] internal struct tag_REPORTTRIGGERDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2352)] internal struct tag_LOGGINGTRANSFERDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2352)] internal struct tag_EVENTTRANSFERDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2352)] internal struct tag_REPORTTRANSFERDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 25)] internal struct tag_EVENTMAILDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 684)] internal struct tag_LOGGINGSAVEDATACONDITIONEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 684)] internal struct tag_EVENTSAVEDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 210975)] internal struct tag_REPORTSETTINGDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 5)] internal struct tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 29)] internal struct tag_EXEVENTCONDITIONCURRENTVALUESTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 59)] internal struct tag_EXEVENTCONDITIONMONITORINGSTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 445)]
    internal unsafe struct tag_EXEVENTCONDITIONSTRUCT
    {
        /// <summary>
        /// Fields follow back to back: size 0 to 3, flag 4, 32-byte name 5 to 36, and two 59-byte
        /// monitoring blocks at 37 and 96.
        /// </summary>
        [FieldOffset(0)] public int nSize;
        [FieldOffset(4)] public sbyte bEnabled;
        [FieldOffset(5)] public tag_AD_STR_32 EventName;
        [FieldOffset(37)] public tag_EXEVENTCONDITIONMONITORINGSTRUCT MonitoringData1;
        [FieldOffset(96)] public tag_EXEVENTCONDITIONMONITORINGSTRUCT MonitoringData2;
        /// <summary>
        /// Fixed buffers can hold only primitive types, so ten 29-byte current-value entries are
        /// kept as 290 raw bytes, 155 to 444, reaching the 445-byte size.
        /// </summary>
        [FieldOffset(155)] public fixed byte CurrentValue[10 * 29];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 64)] internal struct SaveFileNameText { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 4098)] internal struct CsvHeaderText { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tag_SAVEFILENAMEDETAILDATASTRUCT
    {
        /// <summary>
        /// Two bytes followed by two four-byte ints, 10 bytes in all with Pack = 1.
        /// </summary>
        public fixed byte SaveFolder[2];
        public fixed int SaveFileName[2];
    }

    /// <summary>保存ファイル名 (種別, 名前・日付・時刻付加, 書式, デバイス 2 点)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tag_LOGGINGSAVEDATASTRUCTEX
    {
        /// <summary>
        /// Adds up to 4 + 4 + 64 + 4 + 10 = 86 bytes, the value InitializeLoggingSaveDataStruct
        /// puts in nSize.
        /// </summary>
        public int nSize;
        public byte SaveFileNameType;
        public byte SaveAddName;
        public byte SaveAddDate;
        public byte SaveAddTime;
        /// <summary>
        /// A 64-byte text area, written by MarshalCopy with at most 63 bytes plus a zero
        /// terminator.
        /// </summary>
        public SaveFileNameText SaveFileName;
        public int nDeviceDataCount;
        public tag_SAVEFILENAMEDETAILDATASTRUCT SaveFileNameDetailData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tag_LOGGINGCSVDATASTRUCTEX
    {
        /// <summary>
        /// 4 + 1 + 4098 = 4103 bytes; the header text holds at most 4097 bytes before its zero
        /// terminator.
        /// </summary>
        public int nSize;
        public byte CsvHeader;
        public CsvHeaderText Header;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tag_EVENTCSVDATASTRUCTEX
    {
        public int nSize;
        public byte CsvHeader;
        public CsvHeaderText Header;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX
    {
        /// <summary>
        /// A four-byte size and five flag bytes make 9 bytes; the event variant below has no
        /// trigger flag and is 8.
        /// </summary>
        public int nSize;
        public byte SaveFileNameDataType;
        public byte SaveFileChangingChkLine;
        public byte SaveFileChangingChkFileSize;
        public byte SaveFileChangingChkCondition;
        public byte SaveFileChangingChkTriggerLogging;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX
    {
        public int nSize;
        public byte SaveFileNameDataType;
        public byte SaveFileChangingChkLine;
        public byte SaveFileChangingChkFileSize;
        public byte SaveFileChangingChkCondition;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 215771)] internal struct tag_LOGGINGSETTINGDATASTRUCTEX { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 215665)] internal struct tag_EVENTSETTINGDATASTRUCTEX { }

    /// <summary>拡張イベント設定の先頭: イベント設定(Ver1) に拡張イベント条件 10000 件が続く (1MB を超えるため型の大きさは持たない)</summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 64538)] internal struct tag_EXEVENTSETTINGDATASTRUCT { }
}
