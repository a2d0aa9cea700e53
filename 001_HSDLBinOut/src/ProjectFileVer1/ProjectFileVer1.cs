/*
 * Declares the byte-exact layouts of the Ver1 project file setting blocks so pointer code can
 * address them. Every type uses explicit layout with one-byte packing and a fixed Size, so sizeof
 * equals the byte count in the file and pointer steps over consecutive blocks advance by exactly
 * that amount. Types with fields name only some offsets, and the gaps between them stay inside the
 * declared size as unnamed bytes. Empty types carry only a size and act as opaque blocks that are
 * stepped over or copied as raw bytes.
 */
using System.Runtime.InteropServices;

// プロジェクトファイル(.dlp) Ver1 の設定ブロック構造体 (1バイト境界)
// 大きさとフィールド位置は HSDLBinOut の変換コードが読み書きするオフセットから
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1
{
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 5)]
    internal struct tagIpAddressData
    {
        /// <summary>
        /// Four-byte address followed by a one-byte enable flag, giving the 5-byte size with no
        /// padding.
        /// </summary>
        [FieldOffset(0)] public uint ipaddress;
        [FieldOffset(4)] public sbyte bEnabled;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 97)] internal struct tagNetworkData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 7)] internal struct tagWeekSpecifyData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 6)] internal struct tagDateSpecifyData { }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 50)]
    internal struct tagTimeData
    {
        /// <summary>
        /// Four repeating groups of type bytes and a four-byte time value occupy 0 to 6, 7 to 13,
        /// 14 to 19 and 20 to 25; the third and fourth groups have a single day byte in place of
        /// the week and weekday pair.
        /// </summary>
        [FieldOffset(0)] public sbyte MonthType;
        [FieldOffset(1)] public sbyte WeekType;
        [FieldOffset(2)] public sbyte WeekdayType;
        /// <summary>
        /// This int at offset 3 is not four-byte aligned; Pack = 1 with explicit offsets allows it,
        /// so access through the struct is unaligned.
        /// </summary>
        [FieldOffset(3)] public int TimeType;
        [FieldOffset(7)] public sbyte MonthType1;
        [FieldOffset(8)] public sbyte WeekType1;
        [FieldOffset(9)] public sbyte WeekdayType1;
        [FieldOffset(10)] public int TimeType1;
        [FieldOffset(14)] public sbyte MonthType2;
        [FieldOffset(15)] public sbyte Daytype;
        [FieldOffset(16)] public int TimeType2;
        [FieldOffset(20)] public sbyte MonthType3;
        [FieldOffset(21)] public sbyte Daytype1;
        [FieldOffset(22)] public int TimeType3;
        [FieldOffset(26)] public sbyte Synchronous;
        /// <summary>
        /// Address and enable flag are laid out like tagIpAddressData but kept as separate fields
        /// at 27 and 31.
        /// </summary>
        [FieldOffset(27)] public uint UiIpAddress;
        [FieldOffset(31)] public sbyte BEnabled;
        [FieldOffset(32)] public short iTimeZone;
        [FieldOffset(34)] public sbyte bSummerTime;
        [FieldOffset(35)] public sbyte SummerTime;
        [FieldOffset(36)] public sbyte SynchronousTiming;
        [FieldOffset(37)] public int iInterval;
        [FieldOffset(41)] public sbyte Hour;
        [FieldOffset(42)] public sbyte Minute;
        /// <summary>
        /// Seven one-byte day flags at 43 to 49 close the block at 50 bytes.
        /// </summary>
        [FieldOffset(43)] public sbyte Monday;
        [FieldOffset(44)] public sbyte Tuesday;
        [FieldOffset(45)] public sbyte Wednesday;
        [FieldOffset(46)] public sbyte Thursday;
        [FieldOffset(47)] public sbyte Friday;
        [FieldOffset(48)] public sbyte Saturday;
        [FieldOffset(49)] public sbyte Sunday;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 315)]
    internal unsafe struct tagAccessCpuData
    {
        [FieldOffset(0)] public sbyte Data;
        /// <summary>
        /// Fixed buffers require the unsafe struct; this name occupies bytes 1 to 32, so the next
        /// field starts at 33.
        /// </summary>
        [FieldOffset(1)] public fixed sbyte szAccessCpuName[32];
        [FieldOffset(33)] public sbyte iAccessCpuType;
        [FieldOffset(34)] public sbyte ePcSeriesType;
        [FieldOffset(35)] public sbyte iOwnUnitType;
        [FieldOffset(36)] public ushort UiOwnUnitIo;
        [FieldOffset(38)] public ushort IOwnUnitStationNo;
        [FieldOffset(40)] public sbyte iOtherUnitType;
        /// <summary>
        /// Embeds the 5-byte tagIpAddressData at 41 to 45, which is why the next field starts at
        /// 46.
        /// </summary>
        [FieldOffset(41)] public tagIpAddressData ipaddress;
        [FieldOffset(46)] public ushort IOtherUnitNetworkNo;
        [FieldOffset(48)] public ushort IOtherUnitStationNo;
        [FieldOffset(50)] public sbyte bRelay;
        [FieldOffset(51)] public sbyte DifferentNetworkUnitType;
        [FieldOffset(52)] public ushort UiDifferentNetworkUnitIo;
        [FieldOffset(54)] public ushort IDifferentNetworkUnitNetworkNo;
        [FieldOffset(56)] public ushort IDifferentNetworkUnitStationNo;
        [FieldOffset(58)] public sbyte eMultiCpuType;
        /// <summary>
        /// 256 bytes from offset 59 end exactly at the declared size of 315.
        /// </summary>
        [FieldOffset(59)] public fixed sbyte szGxProjectPath[256];
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 178)]
    internal unsafe struct tagFtpData
    {
        [FieldOffset(0)] public sbyte Data;
        /// <summary>
        /// The strings sit back to back: 64 + 32 + 16 + 64 bytes after the leading byte reach 177,
        /// where the mode byte ends the 178-byte block.
        /// </summary>
        [FieldOffset(1)] public fixed sbyte szFtpServerName[64];
        [FieldOffset(65)] public fixed sbyte szLoginUserName[32];
        [FieldOffset(97)] public fixed sbyte szLoginPassword[16];
        [FieldOffset(113)] public fixed sbyte szDirectry[64];
        [FieldOffset(177)] public sbyte eFtpModeType;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 289)]
    internal unsafe struct tagMailDetailData
    {
        [FieldOffset(0)] public sbyte Data;
        /// <summary>
        /// 1 + 32 + 256 = 289, so the address buffer runs to the end of the block.
        /// </summary>
        [FieldOffset(1)] public fixed sbyte szGroupName[32];
        [FieldOffset(33)] public fixed sbyte szMailAddress[256];
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 4876)]
    internal unsafe struct tagMailData
    {
        /// <summary>
        /// Bytes 0 to 4623 have no named fields; only the server and account part from 4624 on is
        /// mapped.
        /// </summary>
        [FieldOffset(4624)] public fixed sbyte szSmtpServerName[64];
        [FieldOffset(4688)] public sbyte iSmtpPortType;
        [FieldOffset(4689)] public int iSmtpPortOther;
        [FieldOffset(4693)] public fixed sbyte szMailAddress[64];
        [FieldOffset(4757)] public sbyte bAuthentication;
        [FieldOffset(4758)] public sbyte iAuthenticationType;
        [FieldOffset(4759)] public fixed sbyte szUserName[32];
        [FieldOffset(4791)] public fixed sbyte szPassword[16];
        [FieldOffset(4807)] public fixed sbyte szPopServerName[64];
        [FieldOffset(4871)] public sbyte iPopPortType;
        /// <summary>
        /// The four-byte value at 4872 ends at 4876, the full size.
        /// </summary>
        [FieldOffset(4872)] public int iPopPortOther;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 54)]
    internal struct tagAccountDetailData
    {
        [FieldOffset(0)] public sbyte BExist;
        /// <summary>
        /// Bytes 1 to 48 are unnamed; the authority type and four flag bytes fill 49 to 53.
        /// </summary>
        [FieldOffset(49)] public sbyte AuthorityType;
        [FieldOffset(50)] public sbyte BReport;
        [FieldOffset(51)] public sbyte BUser;
        [FieldOffset(52)] public sbyte BLogging;
        [FieldOffset(53)] public sbyte BEvent;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 865)]
    internal struct tagAccountData
    {
        /// <summary>
        /// Only the last byte of the 865-byte block is mapped.
        /// </summary>
        [FieldOffset(864)] public sbyte BAuthentication;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)]
    internal struct tagAutoStartData
    {
        [FieldOffset(0)] public sbyte BAutoStart;
        [FieldOffset(1)] public sbyte BLoggingStop;
        [FieldOffset(2)] public sbyte StopType;
        [FieldOffset(3)] public sbyte BTimerStop;
        /// <summary>
        /// Four one-byte values precede the four-byte time value at 4, giving 8 bytes.
        /// </summary>
        [FieldOffset(4)] public int ITime;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 1)]
    internal struct tagScanData
    {
        [FieldOffset(0)] public sbyte ScanType;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 28909)]
    internal struct tagSystemSettingData
    {
        [FieldOffset(0)] public int ICodePage;
        /// <summary>
        /// Code page at the start and scan type in the final byte 28908; the bytes between are not
        /// mapped.
        /// </summary>
        [FieldOffset(28908)] public sbyte ScanType;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 18)]
    internal struct _SCALETRANSFORMSTRUCT
    {
        [FieldOffset(0)] public sbyte Operator1;
        /// <summary>
        /// Each operator byte is followed by a signed 64-bit value: 1 + 8 + 1 + 8 = 18.
        /// </summary>
        [FieldOffset(1)] public long LValue1;
        [FieldOffset(9)] public sbyte Operator2;
        [FieldOffset(10)] public long LValue2;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 39)]
    internal struct _OUTPUTTYPEDATASTRUCT
    {
        [FieldOffset(0)] public sbyte BitOutputType;
        /// <summary>
        /// Bytes 1 to 32 are unmapped, and the four-byte digit value at 34 to 37 sits between two
        /// one-byte types.
        /// </summary>
        [FieldOffset(33)] public sbyte NumberCsvOutputType;
        [FieldOffset(34)] public int IDigit;
        [FieldOffset(38)] public sbyte NumberBinaryOutputType;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 111)]
    internal struct tagDeviceData
    {
        [FieldOffset(0)] public sbyte BExist;
        [FieldOffset(1)] public sbyte DeviceDataType;
        /// <summary>
        /// Offsets follow field sizes: 32-byte name at 2, 16-byte start text at 34, then the CPU
        /// index at 50.
        /// </summary>
        [FieldOffset(2)] public String32Struct SingleStrDataName;
        [FieldOffset(34)] public String16Struct SingleStrDeviceStart;
        [FieldOffset(50)] public sbyte IAccessCpuIndex;
        [FieldOffset(51)] public sbyte DataType;
        [FieldOffset(52)] public short ISize;
        /// <summary>
        /// The 18-byte scale block covers 54 to 71 and the 39-byte output block 72 to 110, ending
        /// at 111.
        /// </summary>
        [FieldOffset(54)] public _SCALETRANSFORMSTRUCT TagScaletransform;
        [FieldOffset(72)] public _OUTPUTTYPEDATASTRUCT TagOutputtypedata;
    }

    /// <summary>
    /// Same 111-byte size as tagDeviceData, so pointer steps of either type advance by the same
    /// amount.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 111)] internal struct _DEVICEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2)] internal struct _FILETYPEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 3)] internal struct _LOGGINGTYPEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 12)] internal struct _LOGGINGINTERVALDATASTRUCT { }
    /// <summary>
    /// Placeholders for the logging blocks; their sizes are the whole contract and must match the
    /// file exactly, since changing one shifts every offset computed from it with sizeof.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 1024)] internal struct _LOGGINGDEVICEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 31)] internal struct _CONDITIONDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 69)] internal struct _TRIGGERCONDITIONCOMPAREDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 36)] internal struct _CONDITIONORDERDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 869)] internal struct _LOGGINGTRIGGERDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2)] internal struct _DATERANGEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2)] internal struct _TIMERANGEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 56)] internal struct _FILTERDETAILDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 450)] internal struct _LOGGINGFILTERDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 17)] internal struct _LOGGINGLINEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 166)] internal struct _LOGGINGCSVDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 4)] internal struct _LOGGINGBINARYDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 118)] internal struct _LOGGINGSAVEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 26)] internal struct _LOGGINGTRANSFERDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 31143)] internal struct _LOGGINGSETTINGDATASTRUCT { }

    /// <summary>
    /// The event blocks follow the same rule: only their sizes are declared.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 12)] internal struct _EVENTINTERVALDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 536)] internal struct _EVENTCONDTIONDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 69)] internal struct _EVENTCONDITIONCOMPAREDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 450)] internal struct _EVENTFILTERDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 67)] internal struct _EVENTCSVDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 5)] internal struct _EVENTBINARYDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 118)] internal struct _EVENTSAVEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 26)] internal struct _EVENTTRANSFERDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 1101)] internal struct _EVENTMAILDATASTRUCT { }
    /// <summary>
    /// This 64538-byte size is also the declared size of the head of the Ver2 extended event
    /// setting.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 64538)] internal struct _EVENTSETTINGDATASTRUCT { }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 12)] internal struct _REPORTINTERVALDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 1450)] internal struct _REPORTLAYOUTDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 1071)] internal struct _LOGGINGLAYOUTDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 9)] internal struct _PRESENTDATALAYOUTDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 870)] internal struct _REPORTTRIGGERDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 450)] internal struct _REPORTFILTERDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 40)] internal struct _REPORTSAVEDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 26)] internal struct _REPORTTRANSFERDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 29)] internal struct _REPORTEXCELINFOSTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 285)] internal struct _REPORTEXCELDATASTRUCT { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 122936)] internal struct _REPORTSETTINGDATASTRUCT { }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 39)] internal struct tagConnectSettingData { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 2117)] internal struct tagAssertInfo { }
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 42352)] internal struct tagAssertData { }
}
