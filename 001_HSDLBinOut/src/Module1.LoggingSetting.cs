/*
 * Converts managed logging-setting objects into fixed-layout unmanaged structs by writing through
 * raw pointers, with one Write method per sub-struct and each method returning the pointer it was
 * given. WriteLoggingSettingData is the top-level entry: it fills the header, 256 device records
 * and the device index table, then hands the nested parts to the trigger, filter, CSV, binary,
 * save and transfer writers. Booleans are stored as 1/0 ints and enums are narrowed to sbyte. The
 * CSV and binary writers also read static state on CSettingBinary (the setting type and the
 * current logging setting data), so that state must be set before they run. When the setting type
 * is not Logging they add an AssertInfo to DataManager instead of writing the fields that depend
 * on it.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer1;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal unsafe partial class Module1
{
    /// <summary>
    /// The header fields are always written. Then either the simple condition or one complex layout
    /// is filled, chosen by ComplexType, and each layout is written at a hard-coded byte offset
    /// from t.
    /// </summary>
    internal static _LOGGINGTRIGGERDATASTRUCT* WriteLoggingTriggerData(_LOGGINGTRIGGERDATASTRUCT* t, LoggingTriggerData src)
    {
        t->BComplex = src.BComplex ? 1 : 0;
        t->ComplexType = (sbyte)src.ComplexType;
        t->CombinationType = (sbyte)src.CombinationType;
        t->CountType = (sbyte)src.CountType;
        t->CountConditionType = (sbyte)src.CountConditionType;
        t->ICount = src.ICount;
        t->OrderType = (sbyte)src.OrderType;
        t->BTimeout = src.BTimeout ? 1 : 0;

        // With BComplex false only SimpleData is filled, and the complex areas keep whatever the
        // target memory already held.
        if (src.BComplex == false)
        {
            // SimpleData出力
            ConvertTriggerConditionCompareData(&t->SimpleData, src.SimpleConditionData);
        }
        else
        {
            int i;
            // Only ComplexType values 1, 2 and 3 select a layout. Any other value writes nothing
            // beyond the header fields.
            switch ((int)src.ComplexType)
            {
                case 1:         // 通常
                    {
                        // Eight compare-data records are written back to back, starting 11 bytes
                        // into the struct. The offset must match the struct layout, and
                        // src.ConditionCompareDataArray needs at least 8 entries.
                        _TRIGGERCONDITIONCOMPAREDATASTRUCT* p2 = (_TRIGGERCONDITIONCOMPAREDATASTRUCT*)((byte*)t + 11);
                        for (i = 0; i < 8; i++)
                        {
                            ConvertTriggerConditionCompareData(p2, src.ConditionCompareDataArray[i]);
                            p2++;
                        }
                    }
                    break;

                case 2:         // 状態遷移
                    {
                        // Three condition records are written consecutively, starting at byte 483,
                        // so src.ConditionCountDataArray needs at least 3 entries.
                        _CONDITIONDATASTRUCT* p = (_CONDITIONDATASTRUCT*)((byte*)t + 483);
                        for (i = 0; i < 3; i++)
                        {
                            ConvertConditionData(p, src.ConditionCountDataArray[i]);
                            p++;
                        }
                    }
                    break;

                case 3:         // 順序
                    {
                        // Four 26-byte slots start at byte 546. Each slot holds a presence flag
                        // byte, condition data at +1 and an int timeout at +22. For example, slot
                        // 2 starts at 546 + 2*26 = 598 and its timeout sits at 620.
                        byte* p = (byte*)t + 546;
                        for (i = 0; i < 4; i++)
                        {
                            ConditionOrderData p2 = src.ConditionOrderDataArray[i];

                            // A null entry writes only the flag 0, and the rest of that slot is
                            // left untouched.
                            if (p2 == null)
                            {
                                *p = 0;
                            }
                            else
                            {
                                *p = 1;
                                ConvertConditionData((_CONDITIONDATASTRUCT*)(p + 1), p2.ConditionData);
                                *(int*)(p + 22) = p2.ITimeout;
                            }
                            // The pointer advances by the full 26 bytes even for null entries, so
                            // every slot keeps its fixed position.
                            p += 26;
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        return t;
    }

    // 2014/06/12  日付設定変更対応
    internal static _DATERANGEDATASTRUCT* WriteDateRangeData(_DATERANGEDATASTRUCT* t, DateRangeData src)
    {
        // Only the month and day types are copied here.
        t->MonthType = (sbyte)src.MonthType;
        t->DayType = (sbyte)src.DayType;

        return t;
    }
    // 2014/06/12  日付設定変更対応
    internal static _TIMERANGEDATASTRUCT* WriteTimeRangeData(_TIMERANGEDATASTRUCT* t, TimeRangeData src)
    {
        t->HourType = (sbyte)src.HourType;
        t->MinuteType = (sbyte)src.MinuteType;
        t->SecondType = (sbyte)src.SecondType;

        return t;
    }
    internal static _FILTERDETAILDATASTRUCT* WriteFilterDetailData(_FILTERDETAILDATASTRUCT* t, FilterDetailData src)
    {
        // A null detail marks the slot unused. Only BUse is cleared, and the other fields keep
        // their previous bytes.
        if (src == null)
        {
            t->BUse = 0;
            return t;
        }

        t->BUse = 1;
        t->FilterType = (sbyte)src.FilterType;

        // Only the fields for the selected filter type are written. An unlisted FilterType leaves
        // everything except BUse and FilterType as it was.
        switch (src.FilterType)
        {
            case FilterType.Device:    // Condition
                ConvertConditionData(&t->ConditionData, src.ConditionData);
                break;

            case FilterType.Date:    // Date
                // 2014/06/12  日付設定変更対応
                t->Date.Start = (int)CSettingBinary.DATARANGEDATAtoULONG(src.DateRangeDataArray[0]);
                t->Date.End = (int)CSettingBinary.DATARANGEDATAtoULONG(src.DateRangeDataArray[1]);
                break;

            case FilterType.Time:    // Time
                t->Time.Start = (int)CSettingBinary.TIMERANGEDATAtoULONG(src.TimeRangeDataArray[0]);
                t->Time.End = (int)CSettingBinary.TIMERANGEDATAtoULONG(src.TimeRangeDataArray[1]);
                break;

            case FilterType.Week:    // Week
                t->Week.BMonday = src.BMonday ? 1 : 0;
                t->Week.BTuesday = src.BTuesday ? 1 : 0;
                t->Week.BWednesday = src.BWednesday ? 1 : 0;
                t->Week.BThursday = src.BThursday ? 1 : 0;
                t->Week.BFriday = src.BFriday ? 1 : 0;
                t->Week.BSaturday = src.BSaturday ? 1 : 0;
                t->Week.BSunday = src.BSunday ? 1 : 0;
                t->Week.BWeek = src.BWeek ? 1 : 0;

                // The week-of-month flags are written only when BWeek is set; otherwise those
                // bytes are left unchanged.
                if (src.BWeek)
                {
                    t->Week.BWeek1 = src.BWeek1 ? 1 : 0;
                    t->Week.BWeek2 = src.BWeek2 ? 1 : 0;
                    t->Week.BWeek3 = src.BWeek3 ? 1 : 0;
                    t->Week.BWeek4 = src.BWeek4 ? 1 : 0;
                    t->Week.BWeek5 = src.BWeek5 ? 1 : 0;
                }
                break;

            default:
                break;
        }

        return t;
    }

    // UNIT出力
    internal static _LOGGINGFILTERDATASTRUCT* WriteLoggingFilterData(_LOGGINGFILTERDATASTRUCT* t, LoggingFilterData src)
    {
        int i;
        // Defaults from a freshly constructed LoggingFilterData are written to all 8 slots first.
        // This gives the struct a defined state even when the source filter is disabled or has no
        // entries.
        LoggingFilterData tempFilterData = new LoggingFilterData();

        t->ExeType = (sbyte)tempFilterData.ExeType;
        t->FilterCombinationType = (sbyte)tempFilterData.FilterCombinationType;
        // The detail array begins 2 bytes into the struct, right after the two sbyte fields.
        _FILTERDETAILDATASTRUCT* temp = (_FILTERDETAILDATASTRUCT*)((byte*)t + 2);
        for (i = 0; i < 8; i++)
        {
            WriteFilterDetailData(temp, tempFilterData.FilterDetailDataArray[i]);
            temp++;
        }

        if (src.BFilter)
        {
            bool found = false;
            for (i = 0; i < 8; i++)
            {
                if (src.FilterDetailDataArray[i] != null)
                {
                    found = true;
                    break;
                }
            }

            // If filtering is enabled but all 8 entries are null, an assert is recorded and the
            // defaults written above stay in place.
            if (!found)
            {
                AssertInfo add = new AssertInfo("LOGGINGFILTERDATASTRUCT(UNIT)", "FILTER DATA OUTPUT", "", "CONDITION NOT FOUNT");
                DataManager.GetInstance().AddAssertInfo(add);
            }
            else
            {
                t->ExeType = (sbyte)src.ExeType;
                t->FilterCombinationType = (sbyte)src.FilterCombinationType;
                _FILTERDETAILDATASTRUCT* temp2 = (_FILTERDETAILDATASTRUCT*)((byte*)t + 2);
                for (i = 0; i < 8; i++)
                {
                    // Null entries in the source array become unused slots (BUse = 0) through
                    // WriteFilterDetailData.
                    WriteFilterDetailData(temp2, src.FilterDetailDataArray[i]);
                    temp2++;
                }
            }
        }
        else
        {
            // With filtering disabled, only ExeType is overridden to NotExe; the default slots
            // stay as written.
            t->ExeType = (sbyte)ExeType.NotExe;
        }

        return t;
    }

    /// <summary>
    /// WriteLoggingSettingData copies these same five fields inline rather than calling this
    /// method.
    /// </summary>
    internal static _LOGGINGLINEDATASTRUCT* WriteLoggingLineData(_LOGGINGLINEDATASTRUCT* t, LoggingLineData src)
    {
        t->BAfterCancel = src.BAfterCancel ? 1 : 0;
        t->IBufferSize = src.IBufferSize;
        t->IBeforeTrigger = src.IBeforeTrigger;
        t->IAfterTirgger = src.IAfterTirgger;
        t->IAfterCancel = src.IAfterCancel;

        return t;
    }

    // UNIT出力
    internal static _LOGGINGCSVDATASTRUCT* WriteLoggingCsvData(_LOGGINGCSVDATASTRUCT* t, LoggingCsvData src)
    {
        t->BDateOutput = src.BDateOutput ? 1 : 0;
        t->BDateFormat = src.BDateFormat ? 1 : 0;

        // A true BDateFormat writes the user's title and format. Otherwise the title comes from a
        // default LoggingCsvData and the format is derived from the global interval settings.
        if (src.BDateFormat)
        {
            WriteText32((Text32*)t->StrDateTitle, src.StrDateTitle);
            // 日付書式
            WriteText32((Text32*)t->StrDateFormat, src.StrDateFormat);
        }
        else
        {
            LoggingCsvData tempCsvData = new LoggingCsvData();
            WriteText32((Text32*)t->StrDateTitle, tempCsvData.StrDateTitle);

            if (CSettingBinary._settingType != SettingType.Logging)
            {
                AssertInfo add = new AssertInfo("LOGGINGCSVDATASTRUCT", "StrDateFormat output", "", "illegal setttingtype");
                DataManager.GetInstance().AddAssertInfo(add);
            }
            else
            {
                LoggingIntervalData intervalData = CSettingBinary.loggingSettingData.LoggingIntervalData;

                // A Normal interval with Interval units gives tenths of a second, and with Second
                // units gives whole seconds. Any other unit type leaves StrDateFormat unwritten. A
                // non-Normal interval type gets milliseconds.
                if (intervalData.LoggingIntervalType == LoggingIntervalType.Normal)
                {
                    if (intervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval)
                    {
                        WriteText32((Text32*)t->StrDateFormat, "YYYY/MM/DD hh:mm:ss.s");
                    }
                    else if (intervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Second)
                    {
                        WriteText32((Text32*)t->StrDateFormat, "YYYY/MM/DD hh:mm:ss");
                    }
                }
                else
                {
                    WriteText32((Text32*)t->StrDateFormat, "YYYY/MM/DD hh:mm:ss.sss");
                }

            }

        }

        // The trigger columns depend on the global logging type, not on src. For Trigger, the flag
        // and titles are copied; for Always, output is forced off; any other type leaves the
        // trigger fields unwritten.
        if (CSettingBinary._settingType != SettingType.Logging)
        {
            AssertInfo add = new AssertInfo("LOGGINGCSVDATASTRUCT", "BTrigger output", "", "illegal setttingtype");
            DataManager.GetInstance().AddAssertInfo(add);
        }
        else
        {
            LoggingTypeData lData = CSettingBinary.loggingSettingData.LoggingTypeData;
            if (lData.LoggingType == LoggingType.Trigger)
            {
                t->BTriggerOutput = src.BTriggerOutput ? 1 : 0;
                WriteText32((Text32*)t->StrTriggerTitle, src.StrTriggerTitle);
                WriteText32((Text32*)t->StrTriggerOccurrence, src.StrTriggerOccurrence);
                // The cancel label is written only when the global setting uses a level trigger
                // condition. Otherwise a single space is stored.
                if (DataManager.IsTriggerConditionLevel(CSettingBinary.loggingSettingData))
                {
                    WriteText32((Text32*)t->StrTriggerCancel, src.StrTriggerCancel);
                }
                else
                {
                    WriteText32((Text32*)t->StrTriggerCancel, " ");
                }
            }
            else if (lData.LoggingType == LoggingType.Always)
            {
                t->BTriggerOutput = 0;
            }
        }

        t->BDataTypeOutput = src.BDataTypeOutput ? 1 : 0;
        t->BDataHeaderOutput = src.BDataHeaderOutput ? 1 : 0;
        t->BIndexOutput = src.BIndexOutput ? 1 : 0;

        return t;
    }

    internal static _LOGGINGBINARYDATASTRUCT* WriteLoggingBinaryData(_LOGGINGBINARYDATASTRUCT* t, LoggingBinaryData src)
    {
        t->BDateOutput = src.BDateOutput ? 1 : 0;
        t->UnitType = (sbyte)src.UnitType;
        t->BIndexOutput = src.BIndexOutput ? 1 : 0;

        // This follows the same rule as the CSV writer: the trigger flag is taken from src only
        // for Trigger logging and forced to 0 for Always.
        if (CSettingBinary._settingType != SettingType.Logging)
        {
            AssertInfo add = new AssertInfo("LOGGINGBINARYDATASTRUCT", "BTrigger output", "", "illegal setttingtype");
            DataManager.GetInstance().AddAssertInfo(add);
        }
        else
        {
            LoggingTypeData lData = CSettingBinary.loggingSettingData.LoggingTypeData;
            if (lData.LoggingType == LoggingType.Trigger)
            {
                t->BTriggerOutput = src.BTriggerOutput ? 1 : 0;
            }
            else if (lData.LoggingType == LoggingType.Always)
            {
                t->BTriggerOutput = 0;
            }
        }

        return t;
    }

    // 2014/06/12  日付設定変更対応
    internal static _LOGGINGSAVEDATASTRUCT* WriteLoggingSaveData(_LOGGINGSAVEDATASTRUCT* t, LoggingSaveData src)
    {
        WriteText32((Text32*)t->StrFileName, src.StrFileName);

        // 2014/06/12  日付設定変更対応
        t->BFileChange = 1;

        if (src.BFileChangeLine)
        {
            t->BFileChange = 1;
        }
        else if (src.BFileChangeFileSize)
        {
            t->BFileChange = 2;
        }
        else if (src.BFileChangeCondition)
        {
            t->BFileChange = 3;
        }
        else if (src.BFileChangeTriggerLogging)
        {
            t->BFileChange = 4;
        }

        t->ILineSize = src.ILineSize;
        t->IFileSize = src.IFileSize;
        ConvertTriggerConditionCompareData(&t->Condiotion, src.SimpleConditionData);
        t->BNomeAdd = src.SaveFileNameData.BAddName ? 1 : 0;
        // BDateAdd and Reserved are always zeroed, whatever the source holds.
        t->BDateAdd = 0;
        t->Reserved = 0;
        t->FileCount = src.IFileCount;
        t->OverType = (sbyte)src.FileExcessType;

        return t;
    }

    internal static _LOGGINGTRANSFERDATASTRUCT* WriteLoggingTransferData(_LOGGINGTRANSFERDATASTRUCT* t, LoggingTransferData src)
    {
        // This is a straight field copy; the indexes are written as given, with no range check.
        t->BFtpTransfer = src.BFtpTransfer ? 1 : 0;
        t->IFtpDataIndex1 = src.IFtpDataIndex1;
        t->IFtpDataIndex2 = src.IFtpDataIndex2;
        t->IFtpDataIndex3 = src.IFtpDataIndex3;
        t->BMailSend = src.BMailSend ? 1 : 0;
        t->IMailDetailDataIndex1 = src.IMailDetailDataIndex1;
        t->IMailDetailDataIndex2 = src.IMailDetailDataIndex2;
        t->IMailDetailDataIndex3 = src.IMailDetailDataIndex3;

        return t;
    }

    internal static _LOGGINGSETTINGDATASTRUCT* WriteLoggingSettingData(_LOGGINGSETTINGDATASTRUCT* t, LoggingSettingData src)
    {
        // A null setting writes only BUse = 0 and returns, leaving the rest of the struct as it
        // was.
        if (src == null)
        {
            t->BUse = 0;
            return t;
        }

        t->BUse = 1;
        WriteText32((Text32*)t->StrLoggingName, src.StrLoggingName);
        t->ISameTimeForwardGroupNo = src.ISameTimeForwardGroupNo;
        t->BIndexOutput = src.BIndexOutput ? 1 : 0;

        int i;
        // 256 device records are written consecutively from byte 38, after the header fields, so
        // src.DeviceDataArray must hold at least 256 entries.
        _DEVICEDATASTRUCT* pDevice = (_DEVICEDATASTRUCT*)((byte*)t + 38);
        for (i = 0; i < 256; i++)
        {
            ConvertDeviceData(pDevice, src.DeviceDataArray[i]);
            pDevice++;
        }
        LoggingTypeData tempType = src.LoggingTypeData;
        t->LoggingType = (sbyte)tempType.LoggingType;
        FileTypeData tempFileType = tempType.FileTypeData;
        t->BUseCsv = tempFileType.BCsv ? 1 : 0;
        t->BUseBinary = tempFileType.BBinary ? 1 : 0;
        LoggingIntervalData tempInter = src.LoggingIntervalData;
        t->LoggingIntervalType = (sbyte)tempInter.LoggingIntervalType;
        t->CheckIntervalType = (sbyte)tempInter.CheckIntervalType;
        t->LoggingUnitType = (sbyte)tempInter.LoggingUnitType;
        t->IMilliSecond = tempInter.IMilliSecond;
        t->ISecond = tempInter.ISecond;
        t->BContinuous = tempInter.BContinuous ? 1 : 0;
        LoggingDeviceData tempDevice = src.LoggingDeviceData;
        // This copies 256 device indexes into the struct's fixed buffer, so the source array needs
        // at least that many.
        var p = t->LoggingDeviceData.IDeviceDataIndexArray;
        for (i = 0; i < 256; i++)
        {
            p[i] = tempDevice.IDeviceDataIndexArray[i];
        }
        // The nested writers run in sequence on embedded structs. The CSV and binary writers take
        // the logging type from CSettingBinary.loggingSettingData rather than from src, so that
        // static must already describe the setting being written.
        WriteLoggingTriggerData(&t->LoggingTriggerData, src.LoggingTriggerData);
        WriteLoggingFilterData(&t->LoggingFilterData, src.LoggingFilterData);
        LoggingLineData tempLine = src.LoggingLineData;
        t->LoggingLineData.BAfterCancel = tempLine.BAfterCancel ? 1 : 0;
        t->LoggingLineData.IBufferSize = tempLine.IBufferSize;
        t->LoggingLineData.IBeforeTrigger = tempLine.IBeforeTrigger;
        t->LoggingLineData.IAfterTirgger = tempLine.IAfterTirgger;
        t->LoggingLineData.IAfterCancel = tempLine.IAfterCancel;
        WriteLoggingCsvData(&t->LoggingCsvData, src.LoggingCsvData);
        WriteLoggingBinaryData(&t->LoggingBinaryData, src.LoggingBinaryData);
        WriteLoggingSaveData(&t->LoggingSaveData, src.LoggingSaveData);
        WriteLoggingTransferData(&t->LoggingTransferData, src.LoggingTransferData);

        return t;
    }

    internal static _EVENTINTERVALDATASTRUCT* WriteEventIntervalData(_EVENTINTERVALDATASTRUCT* t, EventIntervalData src)
    {
        // This is a plain copy of the event interval fields, with the same 1/0 and sbyte
        // conversions as the logging interval.
        t->EventIntervalType = (sbyte)src.EventIntervalType;
        t->CheckIntervalType = (sbyte)src.CheckIntervalType;
        t->EventUnitType = (sbyte)src.EventUnitType;
        t->IMilliSecond = src.IMilliSecond;
        t->BContinuous = src.BContinuous ? 1 : 0;
        t->ISecond = src.ISecond;

        return t;
    }
}
}
