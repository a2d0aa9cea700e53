/*
 * Converts logging and event settings between managed objects and a packed byte layout, addressed
 * through raw pointers at fixed byte offsets. Read methods build a new object from the bytes.
 * Write methods fill the bytes from an object and return the same pointer. Most writers run two
 * passes: they first stamp the values of a freshly constructed object over every field, then
 * overwrite only the fields that the source's type and flags make relevant, so skipped fields hold
 * default values rather than leftover bytes.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

unsafe partial class Module1
{
    /// <summary>
    /// Reads a packed 26-byte record: an FTP flag byte at 0, three ints at 1, 5 and 9, a mail flag
    /// byte at 13, and three ints at 14, 18 and 22. Mail content data is not part of this layout,
    /// so it is left as the new object sets it.
    /// </summary>
    internal static LoggingTransferData ReadLoggingTransferData(ProjectFileVer1._LOGGINGTRANSFERDATASTRUCT* t)
    {
        LoggingTransferData loggingTransferData = new LoggingTransferData();
        // Any nonzero byte reads as true; the matching writers store booleans as exactly 1 or 0.
        loggingTransferData.BFtpTransfer = ((*(sbyte*)t)) != 0;
        loggingTransferData.IFtpDataIndex1 = *(int*)((byte*)t + 1);
        loggingTransferData.IFtpDataIndex2 = *(int*)((byte*)t + 5);
        loggingTransferData.IFtpDataIndex3 = *(int*)((byte*)t + 9);
        loggingTransferData.BMailSend = ((*(sbyte*)((byte*)t + 13))) != 0;
        loggingTransferData.IMailDetailDataIndex1 = *(int*)((byte*)t + 14);
        loggingTransferData.IMailDetailDataIndex2 = *(int*)((byte*)t + 18);
        loggingTransferData.IMailDetailDataIndex3 = *(int*)((byte*)t + 22);
        return loggingTransferData;
    }
    /// <summary>
    /// Fills a logging-setting block whose sections sit back to back. Each offset equals the
    /// previous offset plus that section's size; for example, 256 device records of 111 bytes
    /// starting at 38 end at 38 + 28416 = 28454, which is where the logging type starts.
    /// </summary>
    internal static ProjectFileVer1._LOGGINGSETTINGDATASTRUCT* WriteLoggingSettingData(ProjectFileVer1._LOGGINGSETTINGDATASTRUCT* t, LoggingSettingData src)
    {
        // The leading byte is a presence flag. A null source writes only a 0 there and leaves the
        // rest of the block untouched; ReadLoggingSettingData returns null when it sees that 0.
        if (((object)(src)) == null)
        {
            *(sbyte*)t = 0;
            return t;
        }
        else
        {
            *(sbyte*)t = 1;
        }
        // First pass: every section is written from a default object, so the sections that the
        // second pass writes only conditionally (trigger, line, CSV, binary) never keep stale
        // contents.
        LoggingSettingData loggingSettingData = new LoggingSettingData();
        WriteText32((Text32*)((byte*)t + 1), loggingSettingData.StrLoggingName);
        *(int*)((byte*)t + 33) = loggingSettingData.ISameTimeForwardGroupNo;
        *(sbyte*)((byte*)t + 37) = ((sbyte)((loggingSettingData.BIndexOutput ? 1 : 0)));
        for (int i = 0; i < 256; ++i)
        {
            SetDeviceData((ProjectFileVer1._DEVICEDATASTRUCT*)((byte*)t + 38 + i * 111), loggingSettingData.DeviceDataArray[i]);
        }
        LoggingTypeData defaultTypeData = loggingSettingData.LoggingTypeData;
        // The logging-type block is three bytes (type, CSV flag, binary flag), which is why the
        // interval block starts at 28457.
        ProjectFileVer1._LOGGINGTYPEDATASTRUCT* defaultTypePtr = ((ProjectFileVer1._LOGGINGTYPEDATASTRUCT*)((byte*)t + 28454));
        *(sbyte*)defaultTypePtr = (sbyte)defaultTypeData.LoggingType;
        FileTypeData defaultFileTypeData = defaultTypeData.FileTypeData;
        *(sbyte*)((byte*)defaultTypePtr + 1) = ((sbyte)((defaultFileTypeData.BCsv ? 1 : 0)));
        *(sbyte*)((byte*)defaultTypePtr + 1 + 1) = ((sbyte)((defaultFileTypeData.BBinary ? 1 : 0)));
        SetLoggingIntervalStruct((ProjectFileVer1._LOGGINGINTERVALDATASTRUCT*)((byte*)t + 28457), loggingSettingData.LoggingIntervalData);
        LoggingDeviceData defaultDeviceData = loggingSettingData.LoggingDeviceData;
        // The index table is 256 ints, 28469 + 1024 = 29493, the start of the trigger block.
        int* defaultIndexPtr = (int*)((byte*)t + 28469);
        for (int i = 0; i < 256; ++i)
        {
            defaultIndexPtr[i] = defaultDeviceData.IDeviceDataIndexArray[i];
        }
        WriteLoggingTriggerData((ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT*)((byte*)t + 29493), loggingSettingData.LoggingTriggerData);
        WriteLoggingFilterData((ProjectFileVer1._LOGGINGFILTERDATASTRUCT*)((byte*)t + 30362), loggingSettingData.LoggingFilterData);
        WriteLoggingLineData((ProjectFileVer1._LOGGINGLINEDATASTRUCT*)((byte*)t + 30812), loggingSettingData.LoggingLineData);
        WriteLoggingCsvData((ProjectFileVer1._LOGGINGCSVDATASTRUCT*)((byte*)t + 30829), loggingSettingData.LoggingCsvData);
        WriteLoggingBinaryData((ProjectFileVer1._LOGGINGBINARYDATASTRUCT*)((byte*)t + 30995), loggingSettingData.LoggingBinaryData);
        WriteLoggingSaveData((ProjectFileVer1._LOGGINGSAVEDATASTRUCT*)((byte*)t + 30999), loggingSettingData.LoggingSaveData);
        WriteLoggingTransferData((ProjectFileVer1._LOGGINGTRANSFERDATASTRUCT*)((byte*)t + 31117), loggingSettingData.LoggingTransferData);
        // Second pass: the source's values overwrite the defaults in the same order and at the
        // same offsets.
        WriteText32((Text32*)((byte*)t + 1), src.StrLoggingName);
        *(int*)((byte*)t + 33) = src.ISameTimeForwardGroupNo;
        *(sbyte*)((byte*)t + 37) = ((sbyte)((src.BIndexOutput ? 1 : 0)));
        int deviceIndex = 0;
        byte* ptr = (byte*)t + 38;
        // Walks the same 256 device records as the first pass by stepping a byte pointer 111 bytes
        // per record instead of multiplying the index.
        do
        {
            SetDeviceData((ProjectFileVer1._DEVICEDATASTRUCT*)ptr, src.DeviceDataArray[deviceIndex]);
            ++deviceIndex;
            ptr = ptr + 111;
        }
        while (deviceIndex < 256);
        LoggingTransferData loggingTransferData = src.LoggingTransferData;
        // When mail sending and the mail content tag are both on, each attached mail entry with a
        // non-negative device index gets the output-type data of that device written at offset
        // index * 111 + 110. Entries with a negative index or a null device are skipped.
        if (loggingTransferData.BMailSend && loggingTransferData.MailContentData.BTag)
        {
            for (int i = 0; i < loggingTransferData.MailContentData.MailContentDetailDataArray.Length; i++)
            {
                if (loggingTransferData.MailContentData.MailContentDetailDataArray[i].BAttached)
                {
                    int iDeviceDataIndex = loggingTransferData.MailContentData.MailContentDetailDataArray[i].IDeviceDataIndex;
                    if (iDeviceDataIndex >= 0)
                    {
                        DeviceData deviceData = src.DeviceDataArray[iDeviceDataIndex];
                        if (deviceData != null)
                        {
                            SetOutputTypeData((ProjectFileVer1._OUTPUTTYPEDATASTRUCT*)((byte*)t + iDeviceDataIndex * 111 + 110), deviceData.OutputTypeData);
                        }
                    }
                }
            }
        }
        // Writes the type and file-type flags before the conditional sections below, which depend
        // on the same values.
        LoggingTypeData loggingTypeData = src.LoggingTypeData;
        ProjectFileVer1._LOGGINGTYPEDATASTRUCT* ptr2 = ((ProjectFileVer1._LOGGINGTYPEDATASTRUCT*)((byte*)t + 28454));
        *(sbyte*)ptr2 = (sbyte)loggingTypeData.LoggingType;
        FileTypeData fileTypeData = loggingTypeData.FileTypeData;
        *(sbyte*)((byte*)ptr2 + 1) = ((sbyte)((fileTypeData.BCsv ? 1 : 0)));
        *(sbyte*)((byte*)ptr2 + 1 + 1) = ((sbyte)((fileTypeData.BBinary ? 1 : 0)));
        SetLoggingIntervalStruct((ProjectFileVer1._LOGGINGINTERVALDATASTRUCT*)((byte*)t + 28457), src.LoggingIntervalData);
        LoggingDeviceData loggingDeviceData = src.LoggingDeviceData;
        int* ptr3 = (int*)((byte*)t + 28469);
        for (int i = 0; i < (256); ++i)
        {
            ptr3[i] = loggingDeviceData.IDeviceDataIndexArray[i];
        }
        // Trigger data is written only for trigger logging. For any other type, the defaults from
        // the first pass stay in this section.
        if (src.LoggingTypeData.LoggingType == LoggingType.Trigger)
        {
            WriteLoggingTriggerData((ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT*)((byte*)t + 29493), src.LoggingTriggerData);
        }
        WriteLoggingFilterData((ProjectFileVer1._LOGGINGFILTERDATASTRUCT*)((byte*)t + 30362), src.LoggingFilterData);
        // Line data follows the same rule as trigger data.
        if (src.LoggingTypeData.LoggingType == LoggingType.Trigger)
        {
            WriteLoggingLineData((ProjectFileVer1._LOGGINGLINEDATASTRUCT*)((byte*)t + 30812), src.LoggingLineData);
        }
        // CSV and binary sections are written independently, so both, either or neither may hold
        // real values.
        if (src.LoggingTypeData.FileTypeData.BCsv)
        {
            WriteLoggingCsvData((ProjectFileVer1._LOGGINGCSVDATASTRUCT*)((byte*)t + 30829), src.LoggingCsvData);
        }
        if (src.LoggingTypeData.FileTypeData.BBinary)
        {
            WriteLoggingBinaryData((ProjectFileVer1._LOGGINGBINARYDATASTRUCT*)((byte*)t + 30995), src.LoggingBinaryData);
        }
        // Save and transfer data are written for every logging type.
        WriteLoggingSaveData((ProjectFileVer1._LOGGINGSAVEDATASTRUCT*)((byte*)t + 30999), src.LoggingSaveData);
        WriteLoggingTransferData((ProjectFileVer1._LOGGINGTRANSFERDATASTRUCT*)((byte*)t + 31117), src.LoggingTransferData);
        return t;
    }
    /// <summary>
    /// Reads every section regardless of logging type or file flags. Sections skipped on write come
    /// back holding the defaults the writer stamped there.
    /// </summary>
    internal static LoggingSettingData ReadLoggingSettingData(ProjectFileVer1._LOGGINGSETTINGDATASTRUCT* t)
    {
        // A zero presence byte yields null and nothing else is read.
        if (((*(sbyte*)t)) == 0) return null;
        LoggingSettingData loggingSettingData = new LoggingSettingData();
        loggingSettingData.StrLoggingName = ReadText32(((Text32*)((byte*)t + 1)));
        loggingSettingData.ISameTimeForwardGroupNo = *(int*)((byte*)t + 33);
        loggingSettingData.BIndexOutput = *(sbyte*)((byte*)t + 37) != 0;
        for (int i = 0; i < (256); ++i)
        {
            loggingSettingData.DeviceDataArray[i] = GetDeviceData(((ProjectFileVer1._DEVICEDATASTRUCT*)((byte*)t + 38 + 111 * i)));
        }
        loggingSettingData.LoggingTypeData = GetLoggingTypeData(((ProjectFileVer1._LOGGINGTYPEDATASTRUCT*)((byte*)t + 28454)));
        loggingSettingData.LoggingIntervalData = GetLoggingIntervalData(((ProjectFileVer1._LOGGINGINTERVALDATASTRUCT*)((byte*)t + 28457)));
        // The 256-entry index table is read directly at 4-byte steps from offset 28469, mirroring
        // the writer's int pointer loop.
        LoggingDeviceData loggingDeviceData = new LoggingDeviceData();
        for (int i = 0; i < (256); ++i)
        {
            loggingDeviceData.IDeviceDataIndexArray[i] = *(int*)((byte*)t + 28469 + 4 * i);
        }
        loggingSettingData.LoggingDeviceData = loggingDeviceData;
        loggingSettingData.LoggingTriggerData = ReadLoggingTriggerData(((ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT*)((byte*)t + 29493)));
        loggingSettingData.LoggingFilterData = ReadLoggingFilterData(((ProjectFileVer1._LOGGINGFILTERDATASTRUCT*)((byte*)t + 30362)));
        // Line data is decoded inline as a 17-byte record: a flag byte at 30812, then four ints at
        // +1, +5, +9 and +13, ending exactly at the CSV offset 30829.
        LoggingLineData loggingLineData = new LoggingLineData();
        loggingLineData.BAfterCancel = *(sbyte*)((byte*)t + 30812) != 0;
        loggingLineData.IBufferSize = *(int*)((byte*)t + 30812 + 1);
        loggingLineData.IBeforeTrigger = *(int*)((byte*)t + 30812 + 5);
        loggingLineData.IAfterTirgger = *(int*)((byte*)t + 30812 + 9);
        loggingLineData.IAfterCancel = *(int*)((byte*)t + 30812 + 13);
        loggingSettingData.LoggingLineData = loggingLineData;
        loggingSettingData.LoggingCsvData = ReadLoggingCsvData(((ProjectFileVer1._LOGGINGCSVDATASTRUCT*)((byte*)t + 30829)));
        loggingSettingData.LoggingBinaryData = ReadLoggingBinaryData(((ProjectFileVer1._LOGGINGBINARYDATASTRUCT*)((byte*)t + 30995)));
        loggingSettingData.LoggingSaveData = ReadLoggingSaveData(((ProjectFileVer1._LOGGINGSAVEDATASTRUCT*)((byte*)t + 30999)));
        loggingSettingData.LoggingTransferData = ReadLoggingTransferData(((ProjectFileVer1._LOGGINGTRANSFERDATASTRUCT*)((byte*)t + 31117)));
        return loggingSettingData;
    }
    /// <summary>
    /// Writes a 12-byte interval record: interval type at 0, unit at 1, milliseconds int at 2,
    /// continuous flag at 6, seconds int at 7 and check type at 11. There is no presence byte, so a
    /// null source is not handled as it is in the other writers.
    /// </summary>
    internal static ProjectFileVer1._EVENTINTERVALDATASTRUCT* WriteEventIntervalData(ProjectFileVer1._EVENTINTERVALDATASTRUCT* t, EventIntervalData src)
    {
        // Default pass, so fields that the chosen interval type does not use hold default values.
        EventIntervalData eventIntervalData = new EventIntervalData();
        *(sbyte*)t = (sbyte)eventIntervalData.EventIntervalType;
        *(sbyte*)((byte*)t + 1) = (sbyte)eventIntervalData.EventUnitType;
        *(int*)((byte*)t + 1 + 1) = eventIntervalData.IMilliSecond;
        *(sbyte*)((byte*)t + 1 + 1 + 4) = ((sbyte)((eventIntervalData.BContinuous ? 1 : 0)));
        *(int*)((byte*)t + 1 + 1 + 4 + 1) = eventIntervalData.ISecond;
        *(sbyte*)((byte*)t + 1 + 1 + 4 + 1 + 4) = (sbyte)eventIntervalData.CheckIntervalType;
        *(sbyte*)t = (sbyte)src.EventIntervalType;
        // High speed writes unit and continuous flag, plus milliseconds only when the unit is
        // milliseconds. Normal writes only seconds. Any other type keeps the defaults except the
        // check type written last.
        if (src.EventIntervalType == EventIntervalType.HighSpeed)
        {
            *(sbyte*)((byte*)t + 1) = (sbyte)src.EventUnitType;
            if (src.EventUnitType == EventUnitType.MilliSecond)
            {
                *(int*)((byte*)t + 1 + 1) = src.IMilliSecond;
            }
            *(sbyte*)((byte*)t + 1 + 1 + 4) = ((sbyte)((src.BContinuous ? 1 : 0)));
        }
        else if (src.EventIntervalType == EventIntervalType.Normal)
        {
            *(int*)((byte*)t + 1 + 1 + 4 + 1) = src.ISecond;
        }
        *(sbyte*)((byte*)t + 1 + 1 + 4 + 1 + 4) = (sbyte)src.CheckIntervalType;
        return t;
    }
    /// <summary>
    /// Reads all six fields unconditionally, so unused fields return whatever the writer's default
    /// pass stored.
    /// </summary>
    internal static EventIntervalData ReadEventIntervalData(ProjectFileVer1._EVENTINTERVALDATASTRUCT* t)
    {
        EventIntervalData eventIntervalData = new EventIntervalData();
        eventIntervalData.EventIntervalType = (EventIntervalType)((*(sbyte*)t));
        eventIntervalData.EventUnitType = (EventUnitType)((*(sbyte*)((byte*)t + 1)));
        eventIntervalData.IMilliSecond = *(int*)((byte*)t + 1 + 1);
        eventIntervalData.BContinuous = *(sbyte*)((byte*)t + 1 + 1 + 4) != 0;
        eventIntervalData.ISecond = *(int*)((byte*)t + 1 + 1 + 4 + 1);
        eventIntervalData.CheckIntervalType = (CheckIntervalType)((*(sbyte*)((byte*)t + 1 + 1 + 4 + 1 + 4)));
        return eventIntervalData;
    }
    /// <summary>
    /// Writes a 38-byte record: presence byte at 0, device index as a short at 1, condition at 3,
    /// 16-byte observed text at 4, bit value at 20, restore flag at 21 and 16-byte restored text at
    /// 22.
    /// </summary>
    internal static ProjectFileVer1._EVENTCONDITIONCOMPAREDATASTRUCT* WriteEventConditionCompareData(ProjectFileVer1._EVENTCONDITIONCOMPAREDATASTRUCT* t, EventConditionCompareData src)
    {
        CSettingBinary cSettingBinary;
        CSettingBinary cSettingBinary2;
        CSettingBinary cSettingBinary3;
        if (((object)(src)) == null)
        {
            *(sbyte*)t = 0;
            return t;
        }
        else
        {
            *(sbyte*)t = 1;
        }
        // Default pass over every field after the presence byte, so the early returns below still
        // leave a fully initialised record.
        EventConditionCompareData eventConditionCompareData = new EventConditionCompareData();
        *(short*)((byte*)t + 1) = ((short)(eventConditionCompareData.IDeviceDataIndex));
        *(sbyte*)((byte*)t + 1 + 2) = (sbyte)(eventConditionCompareData.CompareConditionType);
        WriteText16(((Text16*)((byte*)t + 1 + 2 + 1)), eventConditionCompareData.StrObservedValue);
        *(sbyte*)((byte*)t + 1 + 2 + 1 + 16) = ((sbyte)(eventConditionCompareData.BitObservedValueType));
        *(sbyte*)((byte*)t + 1 + 2 + 1 + 16 + 1) = ((sbyte)((eventConditionCompareData.BRestore ? 1 : 0)));
        WriteText16(((Text16*)((byte*)t + 1 + 2 + 1 + 16 + 1 + 1)), eventConditionCompareData.StrRestoredValue);
        // An index of -1 means no device is selected, and the record keeps only the presence flag
        // and defaults.
        if (src.IDeviceDataIndex == -1)
        {
            return t;
        }
        *(short*)((byte*)t + 1) = ((short)(src.IDeviceDataIndex));
        *(sbyte*)((byte*)t + 1 + 2) = (sbyte)(src.CompareConditionType);
        // With condition None, only the index and condition are real; the value fields stay at
        // their defaults.
        if (src.CompareConditionType != CompareConditionType.None)
        {
            DeviceData deviceData = null;
            // The device is looked up in the static setting data that matches
            // CSettingBinary._settingType, so that type and its setting data must be set before
            // this call, and the index must be valid in that array.
            switch (CSettingBinary._settingType)
            {
                case SettingType.Logging:
                    using (cSettingBinary3 = new CSettingBinary())
                    {
                        deviceData = CSettingBinary.loggingSettingData.DeviceDataArray[src.IDeviceDataIndex];
                    }
                    break;
                case SettingType.Event:
                    using (cSettingBinary2 = new CSettingBinary())
                    {
                        deviceData = CSettingBinary.eventSettingData.DeviceDataArray[src.IDeviceDataIndex];
                    }
                    break;
                case SettingType.Report:
                    using (cSettingBinary = new CSettingBinary())
                    {
                        deviceData = CSettingBinary.reportSettingData.DeviceDataArray[src.IDeviceDataIndex];
                    }
                    break;
            }
            // Bit devices store only the bit value type. Other devices store the observed text
            // and, for the four listed conditions, the restore flag, plus the restored text when
            // restore is on.
            if (deviceData.DataType == DataType.Bit)
            {
                *(sbyte*)((byte*)t + 1 + 2 + 1 + 16) = (sbyte)(src.BitObservedValueType);
            }
            else
            {
                WriteText16(((Text16*)((byte*)t + 1 + 2 + 1)), src.StrObservedValue);
                if (src.CompareConditionType == CompareConditionType.NotEqual
                            || src.CompareConditionType == CompareConditionType.GreaterThanOrEqual
                            || src.CompareConditionType == CompareConditionType.LessThanOrEqual
                            || src.CompareConditionType == CompareConditionType.GreaterThan)
                {
                    *(sbyte*)((byte*)t + 1 + 2 + 1 + 16 + 1) = ((sbyte)((src.BRestore ? 1 : 0)));
                    if (src.BRestore)
                    {
                        WriteText16(((Text16*)((byte*)t + 1 + 2 + 1 + 16 + 1 + 1)), src.StrRestoredValue);
                    }
                }
            }
        }
        return t;
    }
    /// <summary>
    /// Returns null when the presence byte is 0; otherwise reads every field as stored, including
    /// defaults that the writer left for unused fields.
    /// </summary>
    internal static EventConditionCompareData ReadEventConditionCompareData(ProjectFileVer1._EVENTCONDITIONCOMPAREDATASTRUCT* t)
    {
        if (((*(sbyte*)t)) == 0) return null;
        EventConditionCompareData eventConditionCompareData = new EventConditionCompareData();
        eventConditionCompareData.IDeviceDataIndex = ((int)(*(short*)((byte*)t + 1)));
        eventConditionCompareData.CompareConditionType = (CompareConditionType)((*(sbyte*)((byte*)t + 1 + 2)));
        eventConditionCompareData.StrObservedValue = ReadText16(((Text16*)((byte*)t + 1 + 2 + 1)));
        eventConditionCompareData.BitObservedValueType = (BitValueType)((*(sbyte*)((byte*)t + 1 + 2 + 1 + 16)));
        eventConditionCompareData.BRestore = *(sbyte*)((byte*)t + 1 + 2 + 1 + 16 + 1) != 0;
        eventConditionCompareData.StrRestoredValue = ReadText16(((Text16*)((byte*)t + 1 + 2 + 1 + 16 + 1 + 1)));
        return eventConditionCompareData;
    }
}
}
