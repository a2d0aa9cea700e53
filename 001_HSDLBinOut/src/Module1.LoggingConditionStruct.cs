/*
 * Converts logging, event and report settings objects to and from fixed-layout native structs by
 * writing or reading each field at a hard-coded byte offset through raw pointers. Each Set method
 * takes a caller-supplied struct pointer, fills it, and returns the same pointer. Each Get method
 * builds a new managed object from the struct. Condition structs are nested inside trigger and
 * order structs, so those methods call SetConditionStruct and GetConditionData at fixed inner
 * offsets. Several Set methods first write a default-constructed object, then overwrite only the
 * fields that the selected type uses, so unused fields always hold known defaults.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{
    /// <summary>
    /// Writes a 31-byte condition layout: flag at 0, compare type at 1, a 16-bit device index at 2,
    /// condition and target types at 4 and 5, target index at 6–9, a 16-byte text at 10–25,
    /// value-changed index at 26–29 and bit value at 30. The trigger and order structs depend on
    /// this size, because their next fields start 31 bytes after the nested condition.
    /// </summary>
    internal static unsafe _CONDITIONDATASTRUCT* SetConditionStruct(_CONDITIONDATASTRUCT* t, ConditionData src)
    {
        byte* p = (byte*)t;
        // A null source is stored as presence flag 0, and GetConditionData turns it back into
        // null. The other bytes are left as they were.
        if (src == null)
        {
            *(sbyte*)p = 0;
            return t;
        }

        *(sbyte*)p = 1;
        // Writing every field from a fresh ConditionData first means each branch below only has to
        // overwrite the fields it uses.
        ConditionData defaults = new ConditionData();
        *(sbyte*)(p + 1) = (sbyte)defaults.CompareType;
        *(short*)(p + 2) = (short)defaults.IDeviceDataIndex;
        *(sbyte*)(p + 4) = (sbyte)defaults.CompareConditionType;
        *(sbyte*)(p + 5) = (sbyte)defaults.CompareTargetType;
        *(int*)(p + 6) = defaults.IDeviceDataTargetIndex;
        // The text is written with WriteText16 into the 16 bytes that end where the value-changed
        // index starts at offset 26.
        WriteText16((Text16*)(p + 10), defaults.StrValue);
        *(int*)(p + 26) = defaults.IDeviceDataValueChangedIndex;
        *(sbyte*)(p + 30) = (sbyte)defaults.BitValueType;

        // An unset device index (-1) exits with only defaults stored, including the default
        // compare type, so reading it back gives a ConditionData equal to a newly constructed one
        // rather than one with -1.
        if (src.CompareType == CompareType.Compare && src.IDeviceDataIndex == -1)
        {
            return t;
        }
        if (src.CompareType == CompareType.ValueChanged && src.IDeviceDataValueChangedIndex == -1)
        {
            return t;
        }

        *(sbyte*)(p + 1) = (sbyte)src.CompareType;
        // The device index is narrowed to 16 bits because the layout gives it only offsets 2–3.
        if (src.CompareType == CompareType.Compare)
        {
            *(short*)(p + 2) = (short)src.IDeviceDataIndex;
            *(sbyte*)(p + 4) = (sbyte)src.CompareConditionType;
            *(sbyte*)(p + 5) = (sbyte)src.CompareTargetType;
            if (src.CompareTargetType == CompareTargetType.DeviceData)
            {
                *(int*)(p + 6) = src.IDeviceDataTargetIndex;
            }
            else if (src.CompareTargetType == CompareTargetType.Constant)
            {
                // With a constant target, the stored value depends on the compared device's data
                // type. That device is found by IDeviceDataIndex in the device array of the
                // settings kind currently selected in CSettingBinary.
                DeviceData deviceData = null;
                switch (CSettingBinary._settingType)
                {
                    case SettingType.Logging:
                        deviceData = CSettingBinary.loggingSettingData.DeviceDataArray[src.IDeviceDataIndex];
                        break;
                    case SettingType.Event:
                        deviceData = CSettingBinary.eventSettingData.DeviceDataArray[src.IDeviceDataIndex];
                        break;
                    case SettingType.Report:
                        deviceData = CSettingBinary.reportSettingData.DeviceDataArray[src.IDeviceDataIndex];
                        break;
                }
                // Bit devices keep the constant as a BitValueType byte at 30, and other devices
                // keep it as text at 10. The field that is not used keeps its default.
                if (deviceData.DataType == DataType.Bit)
                {
                    *(sbyte*)(p + 30) = (sbyte)src.BitValueType;
                }
                else
                {
                    WriteText16((Text16*)(p + 10), src.StrValue);
                }
            }
        }
        else if (src.CompareType == CompareType.ValueChanged)
        {
            *(int*)(p + 26) = src.IDeviceDataValueChangedIndex;
        }
        return t;
    }

    internal static unsafe ConditionData GetConditionData(_CONDITIONDATASTRUCT* t)
    {
        byte* p = (byte*)t;
        // A zero presence flag means no condition was stored. Otherwise every field is read back,
        // including ones the writer left at defaults.
        if (*(sbyte*)p == 0)
        {
            return null;
        }

        ConditionData conditionData = new ConditionData();
        conditionData.CompareType = (CompareType)(*(sbyte*)(p + 1));
        conditionData.IDeviceDataIndex = *(short*)(p + 2);
        conditionData.CompareConditionType = (CompareConditionType)(*(sbyte*)(p + 4));
        conditionData.CompareTargetType = (CompareTargetType)(*(sbyte*)(p + 5));
        conditionData.IDeviceDataTargetIndex = *(int*)(p + 6);
        conditionData.StrValue = ReadText16((Text16*)(p + 10));
        conditionData.IDeviceDataValueChangedIndex = *(int*)(p + 26);
        conditionData.BitValueType = (BitValueType)(*(sbyte*)(p + 30));
        return conditionData;
    }

    /// <summary>
    /// Copies exactly 256 32-bit indices (1024 bytes), so the source array must have at least 256
    /// elements.
    /// </summary>
    internal static unsafe _LOGGINGDEVICEDATASTRUCT* SetLoggingDeviceStruct(_LOGGINGDEVICEDATASTRUCT* t, LoggingDeviceData src)
    {
        int* indexArray = (int*)t;
        for (int i = 0; i < 256; i++)
        {
            indexArray[i] = src.IDeviceDataIndexArray[i];
        }

        return t;
    }

    /// <summary>
    /// Fills entries 0–255 of the array that the new LoggingDeviceData provides, so that array must
    /// also hold at least 256 elements.
    /// </summary>
    internal static unsafe LoggingDeviceData GetLoggingDeviceData(_LOGGINGDEVICEDATASTRUCT* t)
    {
        int* indexArray = (int*)t;
        LoggingDeviceData loggingDeviceData = new LoggingDeviceData();
        for (int i = 0; i < 256; i++)
        {
            loggingDeviceData.IDeviceDataIndexArray[i] = indexArray[i];
        }

        return loggingDeviceData;
    }

    /// <summary>
    /// Two flag bytes, CSV at 0 and binary at 1, stored as 1 or 0 and read back as true for any
    /// nonzero byte.
    /// </summary>
    internal static unsafe _FILETYPEDATASTRUCT* SetFileTypeStruct(_FILETYPEDATASTRUCT* t, FileTypeData src)
    {
        byte* p = (byte*)t;
        *(sbyte*)p = (sbyte)(src.BCsv ? 1 : 0);
        *(sbyte*)(p + 1) = (sbyte)(src.BBinary ? 1 : 0);
        return t;
    }

    internal static unsafe FileTypeData GetFileTypeData(_FILETYPEDATASTRUCT* t)
    {
        byte* p = (byte*)t;
        FileTypeData fileTypeData = new FileTypeData();
        fileTypeData.BCsv = *(sbyte*)p != 0;
        fileTypeData.BBinary = *(sbyte*)(p + 1) != 0;
        return fileTypeData;
    }

    /// <summary>
    /// Uses the logging type at byte 0 and then the same two file-type flags as SetFileTypeStruct,
    /// moved up by one byte to offsets 1 and 2. It dereferences src.FileTypeData directly.
    /// </summary>
    internal static unsafe _LOGGINGTYPEDATASTRUCT* SetLoggingTypeStruct(_LOGGINGTYPEDATASTRUCT* t, LoggingTypeData src)
    {
        byte* p = (byte*)t;
        *(sbyte*)p = (sbyte)src.LoggingType;
        FileTypeData fileTypeData = src.FileTypeData;
        *(sbyte*)(p + 1) = (sbyte)(fileTypeData.BCsv ? 1 : 0);
        *(sbyte*)(p + 2) = (sbyte)(fileTypeData.BBinary ? 1 : 0);
        return t;
    }

    internal static unsafe LoggingTypeData GetLoggingTypeData(_LOGGINGTYPEDATASTRUCT* t)
    {
        byte* p = (byte*)t;
        LoggingTypeData loggingTypeData = new LoggingTypeData();
        loggingTypeData.LoggingType = (LoggingType)(*(sbyte*)p);
        FileTypeData fileTypeData = new FileTypeData();
        fileTypeData.BCsv = *(sbyte*)(p + 1) != 0;
        fileTypeData.BBinary = *(sbyte*)(p + 2) != 0;
        loggingTypeData.FileTypeData = fileTypeData;
        return loggingTypeData;
    }

    /// <summary>
    /// Layout: interval type 0, check type 1, unit 2, milliseconds 3–6, seconds 7–10, continuous
    /// flag 11, with the ints placed unaligned.
    /// </summary>
    internal static unsafe _LOGGINGINTERVALDATASTRUCT* SetLoggingIntervalStruct(_LOGGINGINTERVALDATASTRUCT* t, LoggingIntervalData src)
    {
        byte* p = (byte*)t;
        // Defaults are written first. For example, a Normal interval with ISecond 5 stores the
        // types at 0–1, the value 5 at 7–10, and default unit, milliseconds and continuous flag.
        LoggingIntervalData loggingIntervalData = new LoggingIntervalData();
        *(sbyte*)p = (sbyte)loggingIntervalData.LoggingIntervalType;
        *(sbyte*)(p + 1) = (sbyte)loggingIntervalData.CheckIntervalType;
        *(sbyte*)(p + 2) = (sbyte)loggingIntervalData.LoggingUnitType;
        *(int*)(p + 3) = loggingIntervalData.IMilliSecond;
        *(int*)(p + 7) = loggingIntervalData.ISecond;
        *(sbyte*)(p + 11) = (sbyte)(loggingIntervalData.BContinuous ? 1 : 0);
        *(sbyte*)(p + 1) = (sbyte)src.CheckIntervalType;
        *(sbyte*)p = (sbyte)src.LoggingIntervalType;
        // High-speed intervals use the unit and continuous flag, and they store milliseconds only
        // when the unit is MilliSecond. Normal intervals use only seconds.
        if (src.LoggingIntervalType == LoggingIntervalType.HighSpeed)
        {
            *(sbyte*)(p + 2) = (sbyte)src.LoggingUnitType;
            if (src.LoggingUnitType == LoggingUnitType.MilliSecond)
            {
                *(int*)(p + 3) = src.IMilliSecond;
            }

            *(sbyte*)(p + 11) = (sbyte)(src.BContinuous ? 1 : 0);
        }
        else if (src.LoggingIntervalType == LoggingIntervalType.Normal)
        {
            *(int*)(p + 7) = src.ISecond;
        }

        return t;
    }

    /// <summary>
    /// Reads all twelve bytes no matter which interval type is set, so fields that do not apply
    /// come back as whatever the writer left there.
    /// </summary>
    internal static unsafe LoggingIntervalData GetLoggingIntervalData(_LOGGINGINTERVALDATASTRUCT* t)
    {
        byte* p = (byte*)t;
        LoggingIntervalData loggingIntervalData = new LoggingIntervalData();
        loggingIntervalData.LoggingIntervalType = (LoggingIntervalType)(*(sbyte*)p);
        loggingIntervalData.CheckIntervalType = (CheckIntervalType)(*(sbyte*)(p + 1));
        loggingIntervalData.LoggingUnitType = (LoggingUnitType)(*(sbyte*)(p + 2));
        loggingIntervalData.IMilliSecond = *(int*)(p + 3);
        loggingIntervalData.ISecond = *(int*)(p + 7);
        loggingIntervalData.BContinuous = *(sbyte*)(p + 11) != 0;
        return loggingIntervalData;
    }

    /// <summary>
    /// Decodes the device layout: flag 0, device type 1, 32-byte name 2–33, 16-byte start device
    /// 34–49, CPU index 50, data type 51, 16-bit size 52–53, two operator/64-bit value pairs at
    /// 54/55 and 63/64, and output type from 72. A zero flag yields null.
    /// </summary>
    internal static unsafe DeviceData GetDeviceData(_DEVICEDATASTRUCT* t)
    {
        byte* p = (byte*)t;
        if (*(sbyte*)p == 0)
        {
            return null;
        }

        DeviceData deviceData = new DeviceData();
        deviceData.DeviceDataType = (DeviceDataType)(*(sbyte*)(p + 1));
        deviceData.StrDataName = ReadText32((Text32*)(p + 2));
        deviceData.StrDeviceStart = ReadText16((Text16*)(p + 34));
        deviceData.IAccessCpuIndex = *(sbyte*)(p + 50);
        deviceData.DataType = (DataType)(*(sbyte*)(p + 51));
        deviceData.ISize = *(short*)(p + 52);
        ScaleTransform scaleTransform = new ScaleTransform();
        scaleTransform.Operator1 = (OperatorType)(*(sbyte*)(p + 54));
        scaleTransform.LValue1 = *(long*)(p + 55);
        scaleTransform.Operator2 = (OperatorType)(*(sbyte*)(p + 63));
        scaleTransform.LValue2 = *(long*)(p + 64);
        deviceData.ScaleTransform = scaleTransform;
        deviceData.OutputTypeData = GetOutputTypeData((_OUTPUTTYPEDATASTRUCT*)(p + 72));
        return deviceData;
    }

    /// <summary>
    /// Layout: flag 0, trigger type 1, nested 31-byte condition 2–32, interval 33, five time fields
    /// 37–53 stored as ints, logging index 57, event setting index 61, event condition index 65.
    /// </summary>
    internal static unsafe _TRIGGERCONDITIONCOMPAREDATASTRUCT* SetTriggerConditionCompareStruct(_TRIGGERCONDITIONCOMPAREDATASTRUCT* t, TriggerConditionCompareData src)
    {
        byte* p = (byte*)t;
        if (src == null)
        {
            *(sbyte*)p = 0;
            return t;
        }

        *(sbyte*)p = 1;
        TriggerConditionCompareData defaults = new TriggerConditionCompareData();
        *(sbyte*)(p + 1) = (sbyte)defaults.TriggerConditionType;
        _CONDITIONDATASTRUCT* conditionStruct = (_CONDITIONDATASTRUCT*)(p + 2);
        // Defaults are written in the same order SetConditionStruct uses, so the nested condition
        // gets its default content (or its null flag) before the type-specific branch.
        SetConditionStruct(conditionStruct, defaults.ConditionData);
        *(int*)(p + 33) = defaults.IConstantInterval;
        *(int*)(p + 37) = (int)defaults.MonthType;
        *(int*)(p + 41) = (int)defaults.DayType;
        *(int*)(p + 45) = (int)defaults.HourType;
        *(int*)(p + 49) = (int)defaults.MinuteType;
        *(int*)(p + 53) = (int)defaults.SecondType;
        *(int*)(p + 57) = defaults.ILoggingSettingDataIndex;
        *(int*)(p + 61) = defaults.IEventSettingDataIndex;
        *(int*)(p + 65) = defaults.IEventConditionDataIndex;

        *(sbyte*)(p + 1) = (sbyte)src.TriggerConditionType;
        // Only the field group for the selected trigger type is replaced. Every other group keeps
        // the defaults written above.
        switch (src.TriggerConditionType)
        {
            case TriggerConditionType.Device:
                SetConditionStruct(conditionStruct, src.ConditionData);
                break;
            case TriggerConditionType.Cycle:
                *(int*)(p + 33) = src.IConstantInterval;
                break;
            case TriggerConditionType.Time:
                *(int*)(p + 37) = (int)src.MonthType;
                *(int*)(p + 41) = (int)src.DayType;
                *(int*)(p + 45) = (int)src.HourType;
                *(int*)(p + 49) = (int)src.MinuteType;
                *(int*)(p + 53) = (int)src.SecondType;
                break;
            case TriggerConditionType.Event:
                *(int*)(p + 61) = src.IEventSettingDataIndex;
                // The event setting index is always stored, but the condition index is stored only
                // when the setting index is 0–63. For example, -1 keeps the default condition
                // index.
                if (0 <= src.IEventSettingDataIndex && src.IEventSettingDataIndex < 64)
                {
                    *(int*)(p + 65) = src.IEventConditionDataIndex;
                }
                break;
            // Logging and Trigger types share the logging-setting index field at 57.
            case TriggerConditionType.Logging:
            case TriggerConditionType.Trigger:
                *(int*)(p + 57) = src.ILoggingSettingDataIndex;
                break;
        }
        return t;
    }

    internal static unsafe TriggerConditionCompareData GetTriggerConditionCompareData(_TRIGGERCONDITIONCOMPAREDATASTRUCT* t)
    {
        byte* p = (byte*)t;
        if (*(sbyte*)p == 0)
        {
            return null;
        }

        TriggerConditionCompareData compareData = new TriggerConditionCompareData();
        compareData.TriggerConditionType = (TriggerConditionType)(*(sbyte*)(p + 1));
        compareData.ConditionData = GetConditionData((_CONDITIONDATASTRUCT*)(p + 2));
        compareData.IConstantInterval = *(int*)(p + 33);
        // Each time field is written as a 32-bit int but narrowed to its low signed byte before
        // the enum cast.
        compareData.MonthType = (MonthType)(sbyte)(*(int*)(p + 37));
        compareData.DayType = (DayType)(sbyte)(*(int*)(p + 41));
        compareData.HourType = (HourType)(sbyte)(*(int*)(p + 45));
        compareData.MinuteType = (MinuteType)(sbyte)(*(int*)(p + 49));
        compareData.SecondType = (SecondType)(sbyte)(*(int*)(p + 53));
        compareData.ILoggingSettingDataIndex = *(int*)(p + 57);
        compareData.IEventSettingDataIndex = *(int*)(p + 61);
        compareData.IEventConditionDataIndex = *(int*)(p + 65);
        return compareData;
    }

    /// <summary>
    /// Layout: flag 0, nested 31-byte condition 1–31, timeout 32–35.
    /// </summary>
    internal static unsafe _CONDITIONORDERDATASTRUCT* SetConditionOrderStruct(_CONDITIONORDERDATASTRUCT* t, ConditionOrderData src)
    {
        byte* p = (byte*)t;
        if (src == null)
        {
            *(sbyte*)p = 0;
            return t;
        }

        *(sbyte*)p = 1;
        SetConditionStruct((_CONDITIONDATASTRUCT*)(p + 1), src.ConditionData);
        // Without a condition, SetConditionStruct has already written a zero presence flag at
        // offset 1, and the timeout is set to its default instead of the source value.
        if (src.ConditionData == null)
        {
            ConditionOrderData defaults = new ConditionOrderData();
            *(int*)(p + 32) = defaults.ITimeout;
        }
        else
        {
            *(int*)(p + 32) = src.ITimeout;
        }
        return t;
    }

    /// <summary>
    /// The nested condition is read back as null when its own flag at offset 1 is zero, while the
    /// timeout is still read.
    /// </summary>
    internal static unsafe ConditionOrderData GetConditionOrderData(_CONDITIONORDERDATASTRUCT* t)
    {
        byte* p = (byte*)t;
        if (*(sbyte*)p == 0)
        {
            return null;
        }

        ConditionOrderData conditionOrderData = new ConditionOrderData();
        conditionOrderData.ConditionData = GetConditionData((_CONDITIONDATASTRUCT*)(p + 1));
        conditionOrderData.ITimeout = *(int*)(p + 32);
        return conditionOrderData;
    }
}
}
