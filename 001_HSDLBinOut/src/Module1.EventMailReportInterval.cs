/*
 * Converts event, mail, transfer, report-interval and layout settings to and from fixed-size
 * packed byte blocks through raw pointers, with each Write/Read pair sharing hard-coded byte
 * offsets. Most writers first fill every field from a freshly constructed default object and then
 * overwrite only the parts the source enables, so disabled sections hold defaults rather than
 * whatever the buffer held before. WriteEventSettingData places the smaller writers at fixed
 * offsets inside one large record, and ReadEventSettingData walks the same offsets back. Offsets
 * in a Write method and its Read counterpart must change together, because nothing else ties them.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
using Common = GalleRex.QD81DL96.HSDLUtil.Data.Common;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

// プロジェクトファイルのデータ管理クラスのサブモジュールです。

internal partial class Module1
{
    // これより
    // {EventTransferDataを返す処理}

    internal static unsafe _EVENTTRANSFERDATASTRUCT* WriteEventTransferData(_EVENTTRANSFERDATASTRUCT* t, EventTransferData src)
    {
        // Packed 26-byte layout with no alignment padding: FTP flag at 0, three FTP indexes at 1,
        // 5 and 9, mail flag at 13, and three mail-detail indexes at 14, 18 and 22. Defaults are
        // written first so that a cleared flag leaves default indexes in the block.
        var nullData = new EventTransferData();

        *(sbyte*)t = (sbyte)(nullData.BFtpTransfer ? 1 : 0);
        *(int*)((byte*)t + 1) = nullData.IFtpDataIndex1;
        *(int*)((byte*)t + 5) = nullData.IFtpDataIndex2;
        *(int*)((byte*)t + 9) = nullData.IFtpDataIndex3;
        *(sbyte*)((byte*)t + 13) = (sbyte)(nullData.BMailSend ? 1 : 0);
        *(int*)((byte*)t + 14) = nullData.IMailDetailDataIndex1;
        *(int*)((byte*)t + 18) = nullData.IMailDetailDataIndex2;
        *(int*)((byte*)t + 22) = nullData.IMailDetailDataIndex3;

        *(sbyte*)t = (sbyte)(src.BFtpTransfer ? 1 : 0);
        // The indexes are copied only when the flag is set; with BFtpTransfer false the slots keep
        // the defaults written above, not the values in src.
        if (src.BFtpTransfer)
        {
            *(int*)((byte*)t + 1) = src.IFtpDataIndex1;
            *(int*)((byte*)t + 5) = src.IFtpDataIndex2;
            *(int*)((byte*)t + 9) = src.IFtpDataIndex3;
        }
        *(sbyte*)((byte*)t + 13) = (sbyte)(src.BMailSend ? 1 : 0);
        if (src.BMailSend)
        {
            *(int*)((byte*)t + 14) = src.IMailDetailDataIndex1;
            *(int*)((byte*)t + 18) = src.IMailDetailDataIndex2;
            *(int*)((byte*)t + 22) = src.IMailDetailDataIndex3;
        }

        // Returns the pointer it was given; the caller owns the buffer and must supply at least 26
        // writable bytes.
        return t;
    }

    /// <summary>
    /// Reads every slot whatever the flags say, so a block written with a cleared flag yields the
    /// default indexes.
    /// </summary>
    internal static unsafe EventTransferData ReadEventTransferData(_EVENTTRANSFERDATASTRUCT* t)
    {
        var ret = new EventTransferData();

        // Any nonzero byte reads as true, not only the 1 that the writer stores.
        ret.BFtpTransfer = *(sbyte*)t != 0;
        ret.IFtpDataIndex1 = *(int*)((byte*)t + 1);
        ret.IFtpDataIndex2 = *(int*)((byte*)t + 5);
        ret.IFtpDataIndex3 = *(int*)((byte*)t + 9);
        ret.BMailSend = *(sbyte*)((byte*)t + 13) != 0;
        ret.IMailDetailDataIndex1 = *(int*)((byte*)t + 14);
        ret.IMailDetailDataIndex2 = *(int*)((byte*)t + 18);
        ret.IMailDetailDataIndex3 = *(int*)((byte*)t + 22);

        return ret;
    }

    // これまで
    // {EventTransferDataを返す処理}


    // これより
    // {EventMailDataを返す処理}

    internal static unsafe _EVENTMAILDATASTRUCT* WriteEventMailData(_EVENTMAILDATASTRUCT* t, EventMailData src)
    {
        // Layout is a flag at 0, a 64-byte title at 1, a 512-byte header at 65, a 512-byte footer
        // at 577 and three ints at 1089, 1093 and 1097, for 1101 bytes in all; for example 1 + 64
        // = 65, 65 + 512 = 577 and 577 + 512 = 1089.
        var nullData = new EventMailData();

        *(sbyte*)t = (sbyte)(nullData.BMailSend ? 1 : 0);
        WriteText64((Text64*)((byte*)t + 1), nullData.StrMailTitle);
        // mh and mf only hold offsets that the src pass reuses; their declared struct type does
        // not matter because each is cast to Text512* before use.
        _EVENTMAILDATASTRUCT* mh = (_EVENTMAILDATASTRUCT*)((byte*)t + 65);
        WriteText512((Text512*)mh, nullData.StrMailHeader);
        _EVENTMAILDATASTRUCT* mf = (_EVENTMAILDATASTRUCT*)((byte*)t + 577);
        WriteText512((Text512*)mf, nullData.StrMailFooter);
        *(int*)((byte*)t + 1089) = nullData.IMailDetailDataIndex1;
        *(int*)((byte*)t + 1093) = nullData.IMailDetailDataIndex2;
        *(int*)((byte*)t + 1097) = nullData.IMailDetailDataIndex3;

        *(sbyte*)t = (sbyte)(src.BMailSend ? 1 : 0);
        // Title, header, footer and indexes come from src only when mail sending is on; otherwise
        // the default text and indexes written above stay in place.
        if (src.BMailSend)
        {
            WriteText64((Text64*)((byte*)t + 1), src.StrMailTitle);
            WriteText512((Text512*)mh, src.StrMailHeader);
            WriteText512((Text512*)mf, src.StrMailFooter);
            *(int*)((byte*)t + 1089) = src.IMailDetailDataIndex1;
            *(int*)((byte*)t + 1093) = src.IMailDetailDataIndex2;
            *(int*)((byte*)t + 1097) = src.IMailDetailDataIndex3;
        }

        return t;
    }

    internal static unsafe EventMailData ReadEventMailData(_EVENTMAILDATASTRUCT* t)
    {
        var ret = new EventMailData();

        ret.BMailSend = *(sbyte*)t != 0;
        ret.StrMailTitle = ReadText64((Text64*)((byte*)t + 1));
        ret.StrMailHeader = ReadText512((Text512*)((byte*)t + 65));
        ret.StrMailFooter = ReadText512((Text512*)((byte*)t + 577));
        ret.IMailDetailDataIndex1 = *(int*)((byte*)t + 1089);
        ret.IMailDetailDataIndex2 = *(int*)((byte*)t + 1093);
        ret.IMailDetailDataIndex3 = *(int*)((byte*)t + 1097);

        // When mail sending is on, the returned object always has BTag false; when it is off, BTag
        // keeps whatever the constructor gave it.
        if (ret.BMailSend)
        {
            ret.BTag = false;
        }

        return ret;
    }

    // これまで
    // {EventMailDataを返す処理}


    // これより
    // {EventSettingDataを返す処理}

    internal static unsafe _EVENTSETTINGDATASTRUCT* WriteEventSettingData(_EVENTSETTINGDATASTRUCT* t, EventSettingData src)
    {
        // NULLの場合。(そのまま出力)
        if ((object)src == null)
        {
            *(sbyte*)t = 0;
            // Only the marker byte is touched for a null source, and ReadEventSettingData turns
            // that zero marker back into null; the rest of the block is left as it was.
            return t;
        }

        *(sbyte*)t = 1;

        // Marker 1 is followed by the default pass: every section from offset 1 through the mail
        // block at 63437 is filled from a new EventSettingData before the src values are written
        // over it.
        var nullData = new EventSettingData();

        WriteText32((Text32*)((byte*)t + 1), nullData.StrEventName);
        *(int*)((byte*)t + 33) = nullData.ISameTimeForwardGroupNo;

        // There are 256 device records of 111 bytes each, starting at 37 and ending at 37 + 256 ×
        // 111 = 28453, where the two file-type flag bytes begin.
        byte* dd = (byte*)t + 37;
        for (int loopCounter = 0; loopCounter < 256; loopCounter++)
        {
            SetDeviceData((_DEVICEDATASTRUCT*)dd, nullData.DeviceDataArray[loopCounter]);
            dd += 111;
        }

        // The file-type flags occupy 28453 and 28454, and the interval block at 28455 runs 12
        // bytes up to the conditions at 28467.
        _FILETYPEDATASTRUCT* ft = (_FILETYPEDATASTRUCT*)((byte*)t + 28453);
        var ftData = nullData.FileTypeData;
        *((sbyte*)ft + 0) = (sbyte) (ftData.BCsv    ? 1 : 0);
        *((sbyte*)ft + 1) = (sbyte) (ftData.BBinary ? 1 : 0);
        WriteEventIntervalData((_EVENTINTERVALDATASTRUCT*)((byte*)t + 28455), nullData.EventIntervalData);

        // There are 64 condition records of 536 bytes each, running from 28467 to 28467 + 64 × 536
        // = 62771, which is the filter block's offset.
        byte* ec = (byte*)t + 28467;
        for (int loopCounter = 0; loopCounter < 64; loopCounter++)
        {
            WriteEventConditionData((_EVENTCONDTIONDATASTRUCT*)ec, nullData.EventConditionDataArray[loopCounter]);
            ec += 536;
        }

        // Filter runs 62771–63221 (450 bytes), CSV 63221–63288 (67), binary options 63288–63293
        // (five bytes), save 63293–63411 (118), transfer 63411–63437 (26), and mail starts at
        // 63437.
        WriteEventFilterData((_EVENTFILTERDATASTRUCT*)((byte*)t + 62771), nullData.EventFilterData);
        WriteEventCsvData((_EVENTCSVDATASTRUCT*)((byte*)t + 63221), nullData.EventCsvData);
        var ebd = nullData.EventBinaryData;
        _EVENTBINARYDATASTRUCT* ebdt = (_EVENTBINARYDATASTRUCT*)((byte*)t + 63288);
        *((sbyte*)ebdt + 0) = (sbyte)(ebd.BHeaderEventNameOutput ? 1 : 0);
        *((sbyte*)ebdt + 1) = (sbyte)(ebd.BRecordEventNameOutput ? 1 : 0);
        *((sbyte*)ebdt + 2) = (sbyte)(ebd.BDataNameOutput ? 1 : 0);
        *((sbyte*)ebdt + 3) = (sbyte)(ebd.BCommentOutput ? 1 : 0);
        *((sbyte*)ebdt + 4) = (sbyte)ebd.UnitType;

        WriteEventSaveData((_EVENTSAVEDATASTRUCT*)((byte*)t + 63293), nullData.EventSaveData);
        WriteEventTransferData((_EVENTTRANSFERDATASTRUCT*)((byte*)t + 63411), nullData.EventTransferData);
        WriteEventMailData((_EVENTMAILDATASTRUCT*)((byte*)t + 63437), nullData.EventMailData);

        // これより
        // {値入力時の処理}

        WriteText32((Text32*)((byte*)t + 1), src.StrEventName);
        *(int*)((byte*)t + 33) = src.ISameTimeForwardGroupNo;

        // The src pass repeats the same offsets; the name and group number are written
        // unconditionally, then every device slot.
        dd = (byte*)t + 37;
        for (int loopCounter = 0; loopCounter < 256; loopCounter++)
        {
            SetDeviceData((_DEVICEDATASTRUCT*)dd, src.DeviceDataArray[loopCounter]);
            dd += 111;
        }

        // If the transfer settings send mail with BTag set, each attached mail-content entry
        // rewrites its device's output-type bytes at index × 111 + 109 (index 2 gives 331). That
        // spot lies inside device slot index's record, so this must run after the device loop
        // above or the loop would overwrite it.
        var std = src.EventTransferData;
        if (std.BMailSend && std.MailContentData.BTag)
        {
            for (int loopCounter = 0; loopCounter < std.MailContentData.MailContentDetailDataArray.Length; loopCounter++)
            {
                if (std.MailContentData.MailContentDetailDataArray[loopCounter].BAttached)
                {
                    var deviceDataIndex = std.MailContentData.MailContentDetailDataArray[loopCounter].IDeviceDataIndex;

                    // A negative device index marks an entry with no device and is skipped.
                    if (deviceDataIndex >= 0)
                    {
                        var deviceData = src.DeviceDataArray[deviceDataIndex];

                        // Null device slots are skipped, leaving the bytes SetDeviceData already
                        // wrote for them.
                        if ((object)deviceData != null)
                        {
                            SetOutputTypeData((_OUTPUTTYPEDATASTRUCT*)((byte*)t + (deviceDataIndex * 111 + 109)), deviceData.OutputTypeData);
                        }
                    }
                }
            }
        }

        {
            // The event mail settings get the same treatment on their own, so a device attached in
            // both lists is written twice from the same data.
            var med = src.EventMailData;
            if (med.BMailSend && med.BTag)
            {
                for (int loopCounter = 0; loopCounter < med.MailContentDetailDataArray.Length; loopCounter++)
                {
                    if (med.MailContentDetailDataArray[loopCounter].BAttached)
                    {
                        var deviceDataIndex = med.MailContentDetailDataArray[loopCounter].IDeviceDataIndex;

                        if (deviceDataIndex >= 0)
                        {
                            var deviceData = src.DeviceDataArray[deviceDataIndex];

                            if ((object)deviceData != null)
                            {
                                SetOutputTypeData((_OUTPUTTYPEDATASTRUCT*)((byte*)t + (deviceDataIndex * 111 + 109)), deviceData.OutputTypeData);
                            }
                        }
                    }
                }
            }
        }

        // File-type flags, the interval, all 64 conditions and the filter come from src
        // unconditionally.
        var ftData1 = src.FileTypeData;
        ft = (_FILETYPEDATASTRUCT*)((byte*)t + 28453);
        *((sbyte*)ft + 0) = (sbyte)(ftData1.BCsv    ? 1 : 0);
        *((sbyte*)ft + 1) = (sbyte)(ftData1.BBinary ? 1 : 0);
        WriteEventIntervalData((_EVENTINTERVALDATASTRUCT*)((byte*)t + 28455), src.EventIntervalData);

        ec = (byte*)t + 28467;
        for (int loopCounter = 0; loopCounter < 64; loopCounter++)
        {
            WriteEventConditionData((_EVENTCONDTIONDATASTRUCT*)ec, src.EventConditionDataArray[loopCounter]);
            ec += 536;
        }

        WriteEventFilterData((_EVENTFILTERDATASTRUCT*)((byte*)t + 62771), src.EventFilterData);

        // CSV and binary options are written only for the enabled output formats; a disabled
        // format keeps the defaults from the first pass.
        if (src.FileTypeData.BCsv)
        {
            WriteEventCsvData((_EVENTCSVDATASTRUCT*)((byte*)t + 63221), src.EventCsvData);
        }

        if (src.FileTypeData.BBinary)
        {
            var ebddata = src.EventBinaryData;
            _EVENTBINARYDATASTRUCT* ebdt1 = (_EVENTBINARYDATASTRUCT*)((byte*)t + 63288);
            *((sbyte*)ebdt1 + 0) = (sbyte)(ebddata.BHeaderEventNameOutput ? 1 : 0);
            *((sbyte*)ebdt1 + 1) = (sbyte)(ebddata.BRecordEventNameOutput ? 1 : 0);
            *((sbyte*)ebdt1 + 2) = (sbyte)(ebddata.BDataNameOutput ? 1 : 0);
            *((sbyte*)ebdt1 + 3) = (sbyte)(ebddata.BCommentOutput ? 1 : 0);
            *((sbyte*)ebdt1 + 4) = (sbyte)ebddata.UnitType;
        }

        // The nested writers apply their own flag checks, so disabled transfer or mail parts stay
        // at defaults.
        WriteEventSaveData((_EVENTSAVEDATASTRUCT*)((byte*)t + 63293), src.EventSaveData);
        WriteEventTransferData((_EVENTTRANSFERDATASTRUCT*)((byte*)t + 63411), src.EventTransferData);
        WriteEventMailData((_EVENTMAILDATASTRUCT*)((byte*)t + 63437), src.EventMailData);

        // これまで
        // {値入力時の処理}

        return t;
    }

    /// <summary>
    /// Mirrors WriteEventSettingData offset for offset; a zero marker byte returns null instead of
    /// an object.
    /// </summary>
    internal static unsafe EventSettingData ReadEventSettingData(_EVENTSETTINGDATASTRUCT* t)
    {
        // NULLの場合。
        if (*(sbyte*)t == 0)
        {
            return null;
        }

        var ret     = new EventSettingData();

        ret.StrEventName          = ReadText32((Text32*)((byte*)t + 1));
        ret.ISameTimeForwardGroupNo = *(int*)((byte*)t + 33);


        byte* dd = (byte*)t + 37;
        for (int loopCounter = 0; loopCounter < 256; loopCounter++)
        {
            ret.DeviceDataArray[loopCounter] = GetDeviceData((_DEVICEDATASTRUCT*)dd);
            dd += 111;
        }

        ret.FileTypeData          = new FileTypeData();
        // The file-type flags are read as raw bytes at 28453 and 28454 into a new FileTypeData.
        ret.FileTypeData.BCsv     = *((sbyte*)t + 28453) != 0;
        ret.FileTypeData.BBinary  = *((sbyte*)t + 28453 + 1) != 0;
        ret.EventIntervalData     = ReadEventIntervalData((_EVENTINTERVALDATASTRUCT*)((byte*)t + 28455));

        byte* ec = (byte*)t + 28467;
        for (int loopCounter = 0; loopCounter < 64; loopCounter++)
        {
            ret.EventConditionDataArray[loopCounter] = ReadEventConditionData((_EVENTCONDTIONDATASTRUCT*)ec);
            ec += 536;
        }

        ret.EventFilterData = ReadEventFilterData((_EVENTFILTERDATASTRUCT*)((byte*)t + 62771));
        // The CSV and binary blocks are read whatever the file-type flags say; for a disabled
        // format they hold the defaults written by the first pass.
        ret.EventCsvData    = ReadEventCsvData((_EVENTCSVDATASTRUCT*)((byte*)t + 63221));
        ret.EventBinaryData = ReadEventBinaryData((_EVENTBINARYDATASTRUCT*)((byte*)t + 63288));
        ret.EventSaveData   = ReadEventSaveData((_EVENTSAVEDATASTRUCT*)((byte*)t + 63293));
        ret.EventTransferData = ReadEventTransferData((_EVENTTRANSFERDATASTRUCT*)((byte*)t + 63411));
        ret.EventMailData = ReadEventMailData((_EVENTMAILDATASTRUCT*)((byte*)t + 63437));

        return ret;
    }

    // これまで
    // {EventSettingDataを返す処理}


    // これより
    // {ReportIntervalDataを返す処理}

    internal static unsafe _REPORTINTERVALDATASTRUCT* WriteReportIntervalData(_REPORTINTERVALDATASTRUCT* t, ReportIntervalData src)
    {
        // Twelve-byte layout: collection interval type at 0, check interval at 1, unit at 2,
        // millisecond int at 3, second int at 7 and the continuous flag at 11.
        var nullData = new ReportIntervalData();

        *((sbyte*)t + 0) = (sbyte)nullData.CollectionIntervalType;
        *((sbyte*)t + 1) = (sbyte)nullData.CheckIntervalType;
        *((sbyte*)t + 2) = (sbyte)nullData.CollectionUnitType;
        *(int*)((byte*)t + 3) = nullData.IMilliSecond;
        *((sbyte*)t + 11) = (sbyte)(nullData.BContinuous ? 1 : 0);
        *(int*)((byte*)t + 7) = nullData.ISecond;

        *((sbyte*)t + 1) = (sbyte)src.CheckIntervalType;
        *((sbyte*)t + 0) = (sbyte)src.CollectionIntervalType;

        // High speed stores the unit and the continuous flag, and writes milliseconds only for the
        // millisecond unit; Normal writes only the seconds; any other type leaves all these slots
        // at their defaults.
        if (src.CollectionIntervalType == Common.CollectionIntervalType.HighSpeed)
        {
            *((sbyte*)t + 2) = (sbyte)src.CollectionUnitType;

            if (src.CollectionUnitType == Common.CollectionUnitType.MilliSecond)
            {
                *(int*)((byte*)t + 3) = src.IMilliSecond;
            }

            *((sbyte*)t + 11) = (sbyte)(src.BContinuous ? 1 : 0);
        }
        else if (src.CollectionIntervalType == Common.CollectionIntervalType.Normal)
        {
            *(int*)((byte*)t + 7) = src.ISecond;
        }

        return t;
    }

    internal static unsafe ReportIntervalData ReadReportIntervalData(_REPORTINTERVALDATASTRUCT* t)
    {
        var ret = new ReportIntervalData();

        // The enum bytes are read as sbyte and then cast, so a stored byte above 127 becomes a
        // negative enum value.
        ret.CollectionIntervalType = (Common.CollectionIntervalType)(int)*((sbyte*)t + 0);
        ret.CheckIntervalType      = (Common.CheckIntervalType)(int)*((sbyte*)t + 1);
        ret.CollectionUnitType     = (Common.CollectionUnitType)(int)*((sbyte*)t + 2);
        ret.IMilliSecond           = *(int*)((byte*)t + 3);
        ret.ISecond                = *(int*)((byte*)t + 7);
        ret.BContinuous            = *((sbyte*)t + 11) != 0;

        return ret;
    }

    // これまで
    // {ReportIntervalDataを返す処理}

    // これより
    // {LoggingLayoutDataを返す処理}

    internal static unsafe LoggingLayoutData ReadLoggingLayoutData(_LOGGINGLAYOUTDATASTRUCT* t)
    {
        var ret = new LoggingLayoutData();

        ret.LoggingDirectionType = (Common.LoggingDirectionType)(int)*((sbyte*)t + 0);
        ret.OutputDirectionType = (Common.OutputDirectionType)(int)*((sbyte*)t + 1);
        ret.BOutputTitle = *((sbyte*)t + 2) != 0;
        // Byte 3 is mapped explicitly: 0 gives Both, 1 Saved and 2 Accumulating; any other value
        // leaves the constructor's OutputSourceFileType.
        switch (*((byte*)t + 3))
        {
            case 0:
                ret.OutputSourceFileType = Common.OutputSourceFileType.Both;
                break;
            case 1:
                ret.OutputSourceFileType = Common.OutputSourceFileType.Saved;
                break;
            case 2:
                ret.OutputSourceFileType = Common.OutputSourceFileType.Accumulating;
                break;
            default:
                break;
        }

        ret.ILoggingNum = *(int*)((byte*)t + 7);

        // The count int at 1067 is capped at the number of slots between 11 and 1067: (1067 − 11)
        // / 4 = 264, so a stored 300 reads only 264 entries, and a zero or negative count reads
        // none.
        int outputDeviceCount = *(int*)((byte*)t + 1067);
        const int outputDeviceCapacity = (1067 - 11) / 4;
        if (outputDeviceCount > outputDeviceCapacity)
        {
            outputDeviceCount = outputDeviceCapacity;
        }

        for (int loopCounter = 0; loopCounter < outputDeviceCount; loopCounter++)
        {
            // Entry i is the int at 11 + 4i; for example, entry 2 is at 19.
            ret.OutputDeviceDataList.Add(*(int*)((byte*)t + 11 + (loopCounter * 4)));
        }

        return ret;
    }

    // これまで
    // {LoggingLayoutDataを返す処理}

    // これより
    // {PresentDataLayoutDataを返す処理}

    internal static unsafe _PRESENTDATALAYOUTDATASTRUCT* WritePresentDataLayoutData(_PRESENTDATALAYOUTDATASTRUCT* t, PresentDataLayoutData src)
    {
        *(int*)((byte*)t + 0) = src.IDeviceDataIndex;
        *((sbyte*)t + 4) = (sbyte)src.OutputDirectionType;
        *(int*)((byte*)t + 5) = src.IOutputCount;

        // All nine bytes (index at 0, direction at 4, count at 5) come straight from src with no
        // default pass.
        return t;
    }

    /// <summary>
    /// Reads the nine-byte layout written above; the direction byte is sign-extended like the other
    /// enum reads.
    /// </summary>
    internal static unsafe PresentDataLayoutData ReadPresentDataLayoutData(_PRESENTDATALAYOUTDATASTRUCT* t)
    {
        var ret = new PresentDataLayoutData();

        ret.IDeviceDataIndex = *(int*)((byte*)t + 0);
        ret.OutputDirectionType = (Common.OutputDirectionType)(int)*((sbyte*)t + 4);
        ret.IOutputCount = *(int*)((byte*)t + 5);

        return ret;
    }

    // これまで
    // {PresentDataLayoutDataを返す処理}
}
}
