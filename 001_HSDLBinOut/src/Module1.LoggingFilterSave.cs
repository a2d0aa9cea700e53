/*
 * Converts logging settings between managed data objects and raw byte blocks, with every field
 * read or written at a fixed byte offset. Most Write methods first fill the block from a freshly
 * constructed default object, then overwrite it with the source's values, often only when a
 * related flag is set, so fields behind a cleared flag keep their defaults. Each Read method
 * reverses a layout field by field. A logging filter block is two header bytes followed by eight
 * 56-byte filter-detail slots, each decoded by ReadFilterDetailData. WriteLoggingCsvData also
 * depends on static settings in CSettingBinary, and unmet conditions are recorded as DataManager
 * assert info rather than thrown.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{

    /// <summary>
    /// Decodes one 56-byte filter-detail slot: byte 0 is an enable flag, byte 1 the filter type,
    /// bytes 2 to 32 the condition, 33 to 39 the weekday flags, 40 to 45 the week flags, 46 to 49
    /// two date ranges and 50 to 55 two time ranges.
    /// </summary>
    internal static unsafe FilterDetailData ReadFilterDetailData(_FILTERDETAILDATASTRUCT* t)
    {
        FilterDetailData filterDetailData;
        DateRangeData dateRangeData;
        DateRangeData dateRangeData1;
        TimeRangeData timeRangeData;
        TimeRangeData timeRangeData1;
        // A zero enable byte yields null. ReadLoggingFilterData tests this same byte to decide
        // whether any slot is in use.
        if (*(sbyte*)t == 0)
        {
            filterDetailData = null;
        }
        else
        {
            filterDetailData = new FilterDetailData();
            filterDetailData.FilterType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterType)(*((sbyte*)t + 1));
            // The condition struct starts at byte 2 and can occupy up to 31 bytes, because the
            // weekday flags begin at byte 33.
            filterDetailData.ConditionData = GetConditionData((_CONDITIONDATASTRUCT*)((byte*)t + 2));
            filterDetailData.BMonday = *((sbyte*)t + 33) != 0;
            filterDetailData.BTuesday = *((sbyte*)t + 34) != 0;
            filterDetailData.BWednesday = *((sbyte*)t + 35) != 0;
            filterDetailData.BThursday = *((sbyte*)t + 36) != 0;
            filterDetailData.BFriday = *((sbyte*)t + 37) != 0;
            filterDetailData.BSaturday = *((sbyte*)t + 38) != 0;
            filterDetailData.BSunday = *((sbyte*)t + 39) != 0;
            filterDetailData.BWeek = *((sbyte*)t + 40) != 0;
            filterDetailData.BWeek1 = *((sbyte*)t + 41) != 0;
            filterDetailData.BWeek2 = *((sbyte*)t + 42) != 0;
            filterDetailData.BWeek3 = *((sbyte*)t + 43) != 0;
            filterDetailData.BWeek4 = *((sbyte*)t + 44) != 0;
            filterDetailData.BWeek5 = *((sbyte*)t + 45) != 0;
            // Each date range is a 2-byte pair of month then day. The first is at byte 46 and the
            // second at byte 48.
            dateRangeData = new DateRangeData();
            dateRangeData.MonthType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType)(*((sbyte*)t + 46));
            dateRangeData.DayType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.DayType)(*((sbyte*)t + 46 + 1));
            filterDetailData.DateRangeDataArray[0] = dateRangeData;
            dateRangeData1 = new DateRangeData();
            dateRangeData1.MonthType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.MonthType)(*((sbyte*)t + 48));
            dateRangeData1.DayType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.DayType)(*((sbyte*)t + 48 + 1));
            filterDetailData.DateRangeDataArray[1] = dateRangeData1;
            // Each time range is 3 bytes of hour, minute and second, at bytes 50 and 53. The
            // second one ends at byte 55, the last byte of the 56-byte slot.
            timeRangeData = new TimeRangeData();
            timeRangeData.HourType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.HourType)(*((sbyte*)t + 50));
            timeRangeData.MinuteType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.MinuteType)(*((sbyte*)t + 50 + 1));
            timeRangeData.SecondType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.SecondType)(*((sbyte*)t + 50 + 2));
            filterDetailData.TimeRangeDataArray[0] = timeRangeData;
            timeRangeData1 = new TimeRangeData();
            timeRangeData1.HourType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.HourType)(*((sbyte*)t + 53));
            timeRangeData1.MinuteType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.MinuteType)(*((sbyte*)t + 53 + 1));
            timeRangeData1.SecondType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.SecondType)(*((sbyte*)t + 53 + 2));
            filterDetailData.TimeRangeDataArray[1] = timeRangeData1;
        }
        return filterDetailData;
    }

    /// <summary>
    /// Fills a logging filter block and returns the same pointer. Defaults are written first, so
    /// the block is fully populated even when the source is disabled or holds no filters.
    /// </summary>
    internal static unsafe _LOGGINGFILTERDATASTRUCT* WriteLoggingFilterData(_LOGGINGFILTERDATASTRUCT* t, LoggingFilterData src)
    {
        int i;
        _LOGGINGFILTERDATASTRUCT* _LOGGINGFILTERDATASTRUCTPointer;
        // A new LoggingFilterData supplies the default header bytes and the default eight filter
        // slots.
        LoggingFilterData loggingFilterDatum = new LoggingFilterData();
        *(sbyte*)t = (sbyte)loggingFilterDatum.ExeType;
        *((sbyte*)t + 1) = (sbyte)loggingFilterDatum.FilterCombinationType;
        i = 0;
        _LOGGINGFILTERDATASTRUCTPointer = (_LOGGINGFILTERDATASTRUCT*)((byte*)t + 2);
        // Slot i starts at byte 2 + 56 * i, so slot 7 starts at byte 394 and the block spans 450
        // bytes.
        do
        {
            WriteFilterDetailData((_FILTERDETAILDATASTRUCT*)_LOGGINGFILTERDATASTRUCTPointer, loggingFilterDatum.FilterDetailDataArray[i]);
            i++;
            _LOGGINGFILTERDATASTRUCTPointer = (_LOGGINGFILTERDATASTRUCT*)((byte*)_LOGGINGFILTERDATASTRUCTPointer + 56);
        }
        while (i < 8);
        // With filtering off, only the first header byte is overwritten, with 2. Every slot keeps
        // its default contents.
        if (!src.BFilter)
        {
            *(sbyte*)t = 2;
        }
        else
        {
            // Finds the first non-null filter. For example, if slots 0 and 1 are null and slot 2
            // is set, the search stops at 2. The index only decides whether any filter exists.
            int firstFilterIndex = 0;
            while (firstFilterIndex < 8 && src.FilterDetailDataArray[firstFilterIndex] == null)
            {
                firstFilterIndex++;
            }
            // When all eight entries are null, an assert entry is recorded and the block keeps its
            // defaults, including the header.
            if (firstFilterIndex >= 8)
            {
                AssertInfo assertInfo = new AssertInfo("LOGGINGFILTERDATASTRUCT", "FILTER DATA OUTPUT", "", "CONDITION NOT FOUNT");
                DataManager.GetInstance().AddAssertInfo(assertInfo);
            }
            else
            {
                *(sbyte*)t = (sbyte)src.ExeType;
                *((sbyte*)t + 1) = (sbyte)src.FilterCombinationType;
                // Once any filter exists, the source header is written and all eight slots are
                // rewritten in order, including null entries.
                int filterIndex = 0;
                _LOGGINGFILTERDATASTRUCTPointer = (_LOGGINGFILTERDATASTRUCT*)((byte*)t + 2);
                while (true)
                {
                    WriteFilterDetailData((_FILTERDETAILDATASTRUCT*)_LOGGINGFILTERDATASTRUCTPointer, src.FilterDetailDataArray[filterIndex]);
                    filterIndex++;
                    _LOGGINGFILTERDATASTRUCTPointer = (_LOGGINGFILTERDATASTRUCT*)((byte*)_LOGGINGFILTERDATASTRUCTPointer + 56);
                    if (filterIndex >= 8)
                    {
                        break;
                    }
                }
            }
        }
        return t;
    }

    /// <summary>
    /// Decodes a logging filter block. The header and slots are only taken from the data when at
    /// least one slot has a nonzero enable byte.
    /// </summary>
    internal static unsafe LoggingFilterData ReadLoggingFilterData(_LOGGINGFILTERDATASTRUCT* t)
    {
        LoggingFilterData loggingFilterDatum = new LoggingFilterData();
        int i;
        _LOGGINGFILTERDATASTRUCT* _LOGGINGFILTERDATASTRUCTPointer;
        int firstFilterIndex = 0;
        _LOGGINGFILTERDATASTRUCT* _LOGGINGFILTERDATASTRUCTPointer1 = (_LOGGINGFILTERDATASTRUCT*)((byte*)t + 2);
        _LOGGINGFILTERDATASTRUCT* _LOGGINGFILTERDATASTRUCTPointer2 = _LOGGINGFILTERDATASTRUCTPointer1;
        // Checks the enable byte at the start of each 56-byte slot. If all eight are zero, it
        // returns the default object without setting BFilter.
        while (*(sbyte*)_LOGGINGFILTERDATASTRUCTPointer2 == 0)
        {
            firstFilterIndex++;
            _LOGGINGFILTERDATASTRUCTPointer2 = (_LOGGINGFILTERDATASTRUCT*)((byte*)_LOGGINGFILTERDATASTRUCTPointer2 + 56);
            if (firstFilterIndex >= 8)
            {
                return loggingFilterDatum;
            }
        }
        // After one enabled slot is found, all eight slots are decoded from slot 0. Disabled slots
        // become null entries through ReadFilterDetailData.
        loggingFilterDatum.BFilter = true;
        loggingFilterDatum.ExeType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.ExeType)(*(sbyte*)t);
        loggingFilterDatum.FilterCombinationType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.FilterCombinationType)(*((sbyte*)t + 1));
        i = 0;
        _LOGGINGFILTERDATASTRUCTPointer = _LOGGINGFILTERDATASTRUCTPointer1;
        do
        {
            loggingFilterDatum.FilterDetailDataArray[i] = ReadFilterDetailData((_FILTERDETAILDATASTRUCT*)_LOGGINGFILTERDATASTRUCTPointer);
            i++;
            _LOGGINGFILTERDATASTRUCTPointer = (_LOGGINGFILTERDATASTRUCT*)((byte*)_LOGGINGFILTERDATASTRUCTPointer + 56);
        }
        while (i < 8);
        return loggingFilterDatum;
    }

    /// <summary>
    /// Line block layout: byte 0 is the after-cancel flag, followed by four unaligned 4-byte
    /// integers at offsets 1, 5, 9 and 13. The source overwrites every default integer
    /// unconditionally, so the default pass does not survive here.
    /// </summary>
    internal static unsafe _LOGGINGLINEDATASTRUCT* WriteLoggingLineData(_LOGGINGLINEDATASTRUCT* t, LoggingLineData src)
    {
        LoggingLineData loggingLineDatum = new LoggingLineData();
        *(int*)((byte*)t + 1) = loggingLineDatum.IBufferSize;
        *(int*)((byte*)t + 5) = loggingLineDatum.IBeforeTrigger;
        *(int*)((byte*)t + 9) = loggingLineDatum.IAfterTirgger;
        *(int*)((byte*)t + 13) = loggingLineDatum.IAfterCancel;
        *(sbyte*)t = (sbyte)(src.BAfterCancel ? 1 : 0);
        *(int*)((byte*)t + 1) = src.IBufferSize;
        *(int*)((byte*)t + 5) = src.IBeforeTrigger;
        *(int*)((byte*)t + 9) = src.IAfterTirgger;
        *(int*)((byte*)t + 13) = src.IAfterCancel;
        return t;
    }

    /// <summary>
    /// Reads the same five fields back from the offsets that WriteLoggingLineData uses.
    /// </summary>
    internal static unsafe LoggingLineData ReadLoggingLineData(_LOGGINGLINEDATASTRUCT* t)
    {
        LoggingLineData loggingLineDatum = new LoggingLineData();
        loggingLineDatum.BAfterCancel = *(sbyte*)t != 0;
        loggingLineDatum.IBufferSize = *(int*)((byte*)t + 1);
        loggingLineDatum.IBeforeTrigger = *(int*)((byte*)t + 5);
        loggingLineDatum.IAfterTirgger = *(int*)((byte*)t + 9);
        loggingLineDatum.IAfterCancel = *(int*)((byte*)t + 13);
        return loggingLineDatum;
    }

    /// <summary>
    /// CSV block layout: two flags, the date title at 2 and the date format at 34, a trigger flag
    /// at 66, three trigger strings at 67, 99 and 131, and three output flags at 163 to 165. The
    /// CString slots are placed 32 bytes apart.
    /// </summary>
    internal static unsafe _LOGGINGCSVDATASTRUCT* WriteLoggingCsvData(_LOGGINGCSVDATASTRUCT* t, LoggingCsvData src)
    {
        LoggingCsvData loggingCsvDatum = new LoggingCsvData();
        *(sbyte*)t = (sbyte)(loggingCsvDatum.BDateOutput ? 1 : 0);
        *((sbyte*)t + 1) = (sbyte)(loggingCsvDatum.BDateFormat ? 1 : 0);
        Module1.WriteCString((CString*)((byte*)t + 2), loggingCsvDatum.StrDateTitle);
        // The default date format follows the static interval settings. High-speed logging gets
        // millisecond precision, the Interval unit gets tenths and the Second unit gets whole
        // seconds. Any other unit type leaves the slot unwritten by this step.
        LoggingIntervalData loggingIntervalData = CSettingBinary.loggingSettingData.LoggingIntervalData;
        if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed)
        {
            Module1.WriteCString((CString*)((byte*)t + 34), "YYYY/MM/DD hh:mm:ss.sss");
        }
        else if (loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval)
        {
            Module1.WriteCString((CString*)((byte*)t + 34), "YYYY/MM/DD hh:mm:ss.s");
        }
        else if (loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Second)
        {
            Module1.WriteCString((CString*)((byte*)t + 34), "YYYY/MM/DD hh:mm:ss");
        }
        *((sbyte*)t + 66) = (sbyte)(loggingCsvDatum.BTriggerOutput ? 1 : 0);
        Module1.WriteCString((CString*)((byte*)t + 67), loggingCsvDatum.StrTriggerTitle);
        Module1.WriteCString((CString*)((byte*)t + 99), loggingCsvDatum.StrTriggerOccurrence);
        // This pointer is kept so the trigger-cancel string from the source can later be written
        // to the same slot.
        CString* str = (CString*)((byte*)t + 131);
        Module1.WriteCString(str, loggingCsvDatum.StrTriggerCancel);
        *((sbyte*)t + 163) = (sbyte)(loggingCsvDatum.BDataTypeOutput ? 1 : 0);
        *((sbyte*)t + 164) = (sbyte)(loggingCsvDatum.BDataHeaderOutput ? 1 : 0);
        *((sbyte*)t + 165) = (sbyte)(loggingCsvDatum.BIndexOutput ? 1 : 0);
        *(sbyte*)t = (sbyte)(src.BDateOutput ? 1 : 0);
        // The source date title and format replace the defaults only when date output and the
        // custom format flag are both set.
        if (src.BDateOutput)
        {
            *((sbyte*)t + 1) = (sbyte)(src.BDateFormat ? 1 : 0);
            if (src.BDateFormat)
            {
                Module1.WriteCString((CString*)((byte*)t + 2), src.StrDateTitle);
                Module1.WriteCString((CString*)((byte*)t + 34), src.StrDateFormat);
            }
        }
        // Trigger columns are taken from the source only for a Logging setting whose logging type
        // is Trigger. A non-Logging setting records an assert entry and keeps the trigger
        // defaults.
        if (CSettingBinary._settingType != SettingType.Logging)
        {
            AssertInfo assertInfo = new AssertInfo("LOGGINGCSVDATASTRUCT", "this setting is Trigger ", "", "not logging");
            DataManager.GetInstance().AddAssertInfo(assertInfo);
        }
        else if (CSettingBinary.loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger)
        {
            *((sbyte*)t + 66) = (sbyte)(src.BTriggerOutput ? 1 : 0);
            if (src.BTriggerOutput)
            {
                Module1.WriteCString((CString*)((byte*)t + 67), src.StrTriggerTitle);
                Module1.WriteCString((CString*)((byte*)t + 99), src.StrTriggerOccurrence);
                // The cancel text is written only when DataManager reports a level trigger
                // condition. Otherwise the default cancel string stays in place.
                if (DataManager.IsTriggerConditionLevel(CSettingBinary.loggingSettingData))
                {
                    Module1.WriteCString(str, src.StrTriggerCancel);
                }
            }
        }
        *((sbyte*)t + 163) = (sbyte)(src.BDataTypeOutput ? 1 : 0);
        *((sbyte*)t + 164) = (sbyte)(src.BDataHeaderOutput ? 1 : 0);
        *((sbyte*)t + 165) = (sbyte)(src.BIndexOutput ? 1 : 0);
        return t;
    }

    /// <summary>
    /// Reads every string and flag back regardless of the flags that gated their writing, so any
    /// defaults stored in the block come back as written.
    /// </summary>
    internal static unsafe LoggingCsvData ReadLoggingCsvData(_LOGGINGCSVDATASTRUCT* t)
    {
        LoggingCsvData loggingCsvDatum = new LoggingCsvData();
        loggingCsvDatum.BDateOutput = *(sbyte*)t != 0;
        loggingCsvDatum.BDateFormat = *((sbyte*)t + 1) != 0;
        loggingCsvDatum.StrDateTitle = Module1.ReadCString((CString*)((byte*)t + 2));
        loggingCsvDatum.StrDateFormat = Module1.ReadCString((CString*)((byte*)t + 34));
        loggingCsvDatum.BTriggerOutput = *((sbyte*)t + 66) != 0;
        loggingCsvDatum.StrTriggerTitle = Module1.ReadCString((CString*)((byte*)t + 67));
        loggingCsvDatum.StrTriggerOccurrence = Module1.ReadCString((CString*)((byte*)t + 99));
        loggingCsvDatum.StrTriggerCancel = Module1.ReadCString((CString*)((byte*)t + 131));
        loggingCsvDatum.BDataTypeOutput = *((sbyte*)t + 163) != 0;
        loggingCsvDatum.BDataHeaderOutput = *((sbyte*)t + 164) != 0;
        loggingCsvDatum.BIndexOutput = *((sbyte*)t + 165) != 0;
        return loggingCsvDatum;
    }

    /// <summary>
    /// Binary block layout: date-output flag, unit type, index flag and trigger flag in bytes 0 to
    /// 3.
    /// </summary>
    internal static unsafe _LOGGINGBINARYDATASTRUCT* WriteLoggingBinaryData(_LOGGINGBINARYDATASTRUCT* t, LoggingBinaryData src)
    {
        LoggingBinaryData loggingBinaryDatum = new LoggingBinaryData();
        *(sbyte*)t = (sbyte)(loggingBinaryDatum.BDateOutput ? 1 : 0);
        *((sbyte*)t + 1) = (sbyte)loggingBinaryDatum.UnitType;
        *((sbyte*)t + 2) = (sbyte)(loggingBinaryDatum.BIndexOutput ? 1 : 0);
        *((sbyte*)t + 3) = (sbyte)(loggingBinaryDatum.BTriggerOutput ? 1 : 0);
        *(sbyte*)t = (sbyte)(src.BDateOutput ? 1 : 0);
        // The unit type from the source is used only when date output is on. Otherwise the default
        // unit byte remains.
        if (src.BDateOutput)
        {
            *((sbyte*)t + 1) = (sbyte)src.UnitType;
        }
        *((sbyte*)t + 2) = (sbyte)(src.BIndexOutput ? 1 : 0);
        *((sbyte*)t + 3) = (sbyte)(src.BTriggerOutput ? 1 : 0);
        return t;
    }

    /// <summary>
    /// Reads back the four single-byte fields written by WriteLoggingBinaryData.
    /// </summary>
    internal static unsafe LoggingBinaryData ReadLoggingBinaryData(_LOGGINGBINARYDATASTRUCT* t)
    {
        LoggingBinaryData loggingBinaryDatum = new LoggingBinaryData();
        loggingBinaryDatum.BDateOutput = *(sbyte*)t != 0;
        loggingBinaryDatum.UnitType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.UnitType)(*((sbyte*)t + 1));
        loggingBinaryDatum.BIndexOutput = *((sbyte*)t + 2) != 0;
        loggingBinaryDatum.BTriggerOutput = *((sbyte*)t + 3) != 0;
        return loggingBinaryDatum;
    }

    /// <summary>
    /// Save block layout: the file name at 0, a file-change mode code at 32, line size at 33, file
    /// size at 37, the condition struct at 41, the add-name flag at 110, two zero bytes, the file
    /// count at 113 and the excess type at 117.
    /// </summary>
    internal static unsafe _LOGGINGSAVEDATASTRUCT* WriteLoggingSaveData(_LOGGINGSAVEDATASTRUCT* t, LoggingSaveData src)
    {
        LoggingSaveData loggingSaveDatum = new LoggingSaveData();
        // The file name pointer is reused at 293 to overwrite the default name with the source's
        // name.
        CString* str = (CString*)t;
        Module1.WriteCString(str, loggingSaveDatum.StrFileName);
        *((sbyte*)t + 32) = 1;
        *(int*)((byte*)t + 33) = loggingSaveDatum.ILineSize;
        *(int*)((byte*)t + 37) = loggingSaveDatum.IFileSize;
        // Its address is kept so the source condition can later overwrite the default condition in
        // place.
        _LOGGINGSAVEDATASTRUCT* _LOGGINGSAVEDATASTRUCTPointer = (_LOGGINGSAVEDATASTRUCT*)((byte*)t + 41);
        SetTriggerConditionCompareStruct((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)_LOGGINGSAVEDATASTRUCTPointer, loggingSaveDatum.SimpleConditionData);
        *((sbyte*)t + 110) = (sbyte)(loggingSaveDatum.SaveFileNameData.BAddName ? 1 : 0);
        *((sbyte*)t + 111) = 0;
        *((sbyte*)t + 112) = 0;
        *(int*)((byte*)t + 113) = loggingSaveDatum.IFileCount;
        *((sbyte*)t + 117) = (sbyte)loggingSaveDatum.FileExcessType;
        Module1.WriteCString(str, src.StrFileName);
        // The mode code comes from the first set flag, checked in the order line, size, condition,
        // trigger logging. With none set it stays at the default 1 written above. If both the line
        // and size flags are set, the code is 1.
        if (src.BFileChangeLine)
        {
            *((sbyte*)t + 32) = 1;
        }
        else if (src.BFileChangeFileSize)
        {
            *((sbyte*)t + 32) = 2;
        }
        else if (src.BFileChangeCondition)
        {
            *((sbyte*)t + 32) = 3;
        }
        else if (src.BFileChangeTriggerLogging)
        {
            *((sbyte*)t + 32) = 4;
        }
        // Each value is written whenever its own flag is set, independent of the chosen code. So
        // in the line-and-size case, the file size at 37 is still replaced.
        if (src.BFileChangeLine)
        {
            *(int*)((byte*)t + 33) = src.ILineSize;
        }
        if (src.BFileChangeFileSize)
        {
            *(int*)((byte*)t + 37) = src.IFileSize;
        }
        if (src.BFileChangeCondition)
        {
            SetTriggerConditionCompareStruct((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)_LOGGINGSAVEDATASTRUCTPointer, src.SimpleConditionData);
        }
        *((sbyte*)t + 110) = (sbyte)(src.SaveFileNameData.BAddName ? 1 : 0);
        *(int*)((byte*)t + 113) = src.IFileCount;
        *((sbyte*)t + 117) = (sbyte)src.FileExcessType;
        return t;
    }

    /// <summary>
    /// Decodes the save block. The mode code at byte 32 becomes four mutually exclusive flags: a 2
    /// sets only BFileChangeFileSize, and a value outside 1 to 4 leaves all four false.
    /// </summary>
    internal static unsafe LoggingSaveData ReadLoggingSaveData(_LOGGINGSAVEDATASTRUCT* t)
    {
        LoggingSaveData loggingSaveDatum = new LoggingSaveData();
        loggingSaveDatum.StrFileName = Module1.ReadCString((CString*)t);
        loggingSaveDatum.BFileChangeLine = *((sbyte*)t + 32) == 1;
        loggingSaveDatum.BFileChangeFileSize = *((sbyte*)t + 32) == 2;
        loggingSaveDatum.BFileChangeCondition = *((sbyte*)t + 32) == 3;
        loggingSaveDatum.BFileChangeTriggerLogging = *((sbyte*)t + 32) == 4;
        loggingSaveDatum.ILineSize = *(int*)((byte*)t + 33);
        loggingSaveDatum.IFileSize = *(int*)((byte*)t + 37);
        // The condition at byte 41 is decoded whatever the mode code is.
        loggingSaveDatum.SimpleConditionData = GetTriggerConditionCompareData((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)((byte*)t + 41));
        loggingSaveDatum.SaveFileNameData.BAddName = *((sbyte*)t + 110) != 0;
        // The block stores no bytes for the date and time name options, so these are always read
        // as false.
        loggingSaveDatum.SaveFileNameData.BAddDate = false;
        loggingSaveDatum.SaveFileNameData.BAddTime = false;
        loggingSaveDatum.IFileCount = *(int*)((byte*)t + 113);
        loggingSaveDatum.FileExcessType = (GalleRex.QD81DL96.HSDLUtil.Data.Common.FileExcessType)(*((sbyte*)t + 117));
        return loggingSaveDatum;
    }

    /// <summary>
    /// Transfer block layout: an FTP flag at 0 with three 4-byte indexes at 1, 5 and 9, and a mail
    /// flag at 13 with three indexes at 14, 18 and 22.
    /// </summary>
    internal static unsafe _LOGGINGTRANSFERDATASTRUCT* WriteLoggingTransferData(_LOGGINGTRANSFERDATASTRUCT* t, LoggingTransferData src)
    {
        LoggingTransferData loggingTransferDatum = new LoggingTransferData();
        *(sbyte*)t = (sbyte)(loggingTransferDatum.BFtpTransfer ? 1 : 0);
        *(int*)((byte*)t + 1) = loggingTransferDatum.IFtpDataIndex1;
        *(int*)((byte*)t + 5) = loggingTransferDatum.IFtpDataIndex2;
        *(int*)((byte*)t + 9) = loggingTransferDatum.IFtpDataIndex3;
        *((sbyte*)t + 13) = (sbyte)(loggingTransferDatum.BMailSend ? 1 : 0);
        *(int*)((byte*)t + 14) = loggingTransferDatum.IMailDetailDataIndex1;
        *(int*)((byte*)t + 18) = loggingTransferDatum.IMailDetailDataIndex2;
        *(int*)((byte*)t + 22) = loggingTransferDatum.IMailDetailDataIndex3;
        *(sbyte*)t = (sbyte)(src.BFtpTransfer ? 1 : 0);
        // The FTP indexes come from the source only when FTP transfer is on. Otherwise the default
        // indexes remain.
        if (src.BFtpTransfer)
        {
            *(int*)((byte*)t + 1) = src.IFtpDataIndex1;
            *(int*)((byte*)t + 5) = src.IFtpDataIndex2;
            *(int*)((byte*)t + 9) = src.IFtpDataIndex3;
        }
        *((sbyte*)t + 13) = (sbyte)(src.BMailSend ? 1 : 0);
        // The mail indexes follow the same rule and are copied only when mail sending is on.
        if (src.BMailSend)
        {
            *(int*)((byte*)t + 14) = src.IMailDetailDataIndex1;
            *(int*)((byte*)t + 18) = src.IMailDetailDataIndex2;
            *(int*)((byte*)t + 22) = src.IMailDetailDataIndex3;
        }
        return t;
    }
}
}
