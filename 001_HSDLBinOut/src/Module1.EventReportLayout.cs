/*
 * Copies event and report settings from the program's data objects into the fixed-layout
 * UnitFileVer1 structures, writing field by field through pointers. Each Write method fills the
 * struct it is given and returns the same pointer. WriteEventSettingData drives the event path: it
 * writes 256 device entries and 64 event conditions, and each condition hands its compare records
 * to WriteEventConditionCompareData; it then writes the filter, CSV, save, transfer and mail
 * parts. Booleans are stored as sbyte 0 or 1 and enums are cast to sbyte. Some writers read the
 * static CSettingBinary._settingType and the current setting data, so those must be set before
 * they run, and bad input is recorded through DataManager.AddAssertInfo instead of being thrown.
 */
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{
    //======================================================================================
    internal static unsafe UnitFileVer1._EVENTCONDITIONCOMPAREDATASTRUCT* WriteEventConditionCompareData(UnitFileVer1._EVENTCONDITIONCOMPAREDATASTRUCT* t, EventConditionCompareData  src)
    {
        CSettingBinary binReports = null;
        CSettingBinary binEvents = null;
        CSettingBinary binLoggings = null;

        // A null source only clears bSomeMessage; every other field keeps whatever the buffer
        // already held.
        if (src == null)
        {
            t->bSomeMessage = 0;
            return t;
        }
        t->bSomeMessage = 1;
        // The index is narrowed to short with an unchecked cast, so a value above 32767 wraps
        // around.
        t->iDeviceDataIndex = (short)src.IDeviceDataIndex;
        t->nCompareConditionType = (sbyte)src.CompareConditionType;
        t->bRestore = (sbyte)(src.BRestore ? 1 : 0);

        DeviceData deviceData = null;
        // A ValueChanged condition has no thresholds, so dObservedValue and dRestoredValue are not
        // written at all.
        if (src.CompareConditionType != CompareConditionType.ValueChanged)
        {
            // The device's data type comes from the setting data that matches the current static
            // setting type, and that type decides how the thresholds are encoded. The
            // CSettingBinary instance is created and disposed around each lookup, but the lookup
            // itself reads static data. If the setting type is none of the three cases, deviceData
            // stays null and no threshold is written. The indexer is used directly with no range
            // check.
            switch (CSettingBinary._settingType)
            {
                case SettingType.Report:

                    using (CSettingBinary _1 = binReports = new CSettingBinary())
                    {
                        deviceData = CSettingBinary.reportSettingData.DeviceDataArray[src.IDeviceDataIndex];
                    }
                    break;
                case SettingType.Logging:
                    using (CSettingBinary _2 = binLoggings = new CSettingBinary())
                    {
                        deviceData = CSettingBinary.loggingSettingData.DeviceDataArray[src.IDeviceDataIndex];
                    }
                    break;
                case SettingType.Event:
                    using (CSettingBinary _3 = binEvents = new CSettingBinary())
                    {
                        deviceData = CSettingBinary.eventSettingData.DeviceDataArray[src.IDeviceDataIndex];
                    }
                    break;
            }

            if (deviceData != null)
            {
                // A string device stores its text in the bytes at the address of dObservedValue.
                // dRestoredValue is left untouched.
                if (deviceData.DataType == DataType.String)
                {
                    ModBuf.SetString(&t->dObservedValue, src.StrObservedValue);
                }
                else
                {
                    if (deviceData.DataType == DataType.Bit)
                    {
                        // A bit device stores On as 1 and any other value as 0, and the restore
                        // threshold is always 0.
                        if (src.BitObservedValueType == BitValueType.On)
                        {
                            t->dObservedValue = 1;
                        }
                        else
                        {
                            t->dObservedValue = 0;
                        }

                        t->dRestoredValue = 0;
                    }
                    else
                    {
                        // Equal and NotEqual fill both doubles from the observed string alone: its
                        // upper value goes into dObservedValue and its lower value into
                        // dRestoredValue. StrRestoredValue is not read.
                        if (src.CompareConditionType == CompareConditionType.Equal || src.CompareConditionType == CompareConditionType.NotEqual)
                        {
                            t->dObservedValue = CSettingBinary.GetUpperValue(src.StrObservedValue);
                            t->dRestoredValue = CSettingBinary.GetLowerValue(src.StrObservedValue);
                        }
                        else
                        {
                            // GreaterThan and LessThan parse the observed string as a plain double
                            // with the current culture. For example, "12.5" stores 12.5, while
                            // "abc" stores 0 and records an assert entry.
                            if (src.CompareConditionType == CompareConditionType.GreaterThan || src.CompareConditionType == CompareConditionType.LessThan)
                            {
                                double observedValue = 0;
                                if (double.TryParse(src.StrObservedValue, out observedValue))
                                {
                                    t->dObservedValue = observedValue;
                                }
                                else
                                {
                                    t->dObservedValue = 0;
                                    AssertInfo assertInfo = new AssertInfo("EVENTCONDITIONCOMPAREDATASTRUCT", "number.dObservedValue output", "", "try parse error");
                                    DataManager.GetInstance().AddAssertInfo(assertInfo);
                                }
                                // The restore threshold is written only when restoring is enabled.
                                // GreaterThan takes the upper value of the restored string and
                                // LessThan takes the lower value. When restoring is off,
                                // dRestoredValue keeps its previous contents.
                                if (src.BRestore)
                                {
                                    if (src.CompareConditionType == CompareConditionType.GreaterThan)
                                    {
                                        t->dRestoredValue = CSettingBinary.GetUpperValue(src.StrRestoredValue);
                                    }
                                    else
                                    {
                                        t->dRestoredValue = CSettingBinary.GetLowerValue(src.StrRestoredValue);
                                    }
                                }
                            }
                            else
                            {
                                // The inclusive comparisons reverse the roles. The observed string
                                // goes through GetLowerValue here and through GetUpperValue for
                                // GreaterThanOrEqual. The restored string is parsed as a plain
                                // double whether or not BRestore is set. Any comparison type not
                                // handled here falls through with neither value written.
                                if (src.CompareConditionType == CompareConditionType.LessThanOrEqual)
                                {
                                    t->dObservedValue = CSettingBinary.GetLowerValue(src.StrObservedValue);
                                    double restoredValue = 0;
                                    if (double.TryParse(src.StrRestoredValue, out restoredValue))
                                    {
                                        t->dRestoredValue = restoredValue;
                                    }
                                    else
                                    {
                                        t->dRestoredValue = 0;
                                        AssertInfo assertInfo = new AssertInfo("EVENTCONDITIONCOMPAREDATASTRUCT", "number.dRestoredValue output", "", "try parse error");
                                        DataManager.GetInstance().AddAssertInfo(assertInfo);
                                    }
                                }
                                else
                                {
                                    if (src.CompareConditionType == CompareConditionType.GreaterThanOrEqual)
                                    {
                                        t->dObservedValue = CSettingBinary.GetUpperValue(src.StrObservedValue);
                                        double restoredValue = 0;
                                        if (double.TryParse(src.StrRestoredValue, out restoredValue))
                                        {
                                            t->dRestoredValue = restoredValue;
                                        }
                                        else
                                        {
                                            t->dRestoredValue = 0;
                                            AssertInfo assertInfo = new AssertInfo("EVENTCONDITIONCOMPAREDATASTRUCT", "number.dRestoredValue output", "", "try parse error");
                                            DataManager.GetInstance().AddAssertInfo(assertInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // The same pointer is returned so the caller can keep addressing the struct it passed in.
        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._EVENTCONDTIONDATASTRUCT* WriteEventConditionData(UnitFileVer1._EVENTCONDTIONDATASTRUCT* t, EventConditionData  src)
    {
        // As with the compare data, a null condition only clears the flag and leaves the rest of
        // the struct as it was.
        if (src == null)
        {
            t->bSomeMessage = 0;
            return t;
        }
        t->bSomeMessage = 1;
        // The three names and comments are copied into the struct's fixed string buffers by
        // ModBuf.SetString.
        ModBuf.SetString(t->strEventName, src.StrEventName);
        ModBuf.SetString(t->strOccurrenceComment, src.StrOccurrenceComment);
        ModBuf.SetString(t->strRestorationComment, src.StrRestorationComment);

        t->bOutput = (sbyte)(src.BOutput ? 1 : 0);

        t->bComplex = (sbyte)(src.BComplex ? 1 : 0);
        // The complex, count and order settings are written even for a simple condition, where
        // only the simple compare record below is filled.
        t->nComplexType = (sbyte)src.ComplexType;
        t->nCombinationType = (sbyte)src.CombinationType;

        t->nCountType = (sbyte)src.CountType;
        t->nCountConditionType = (sbyte)src.CountConditionType;
        t->iCount = src.ICount;

        t->nOrderType = (sbyte)src.OrderType;

        t->bTimeout = (sbyte)(src.BTimeout ? 1 : 0);

        // ComplexType selects which single array is filled: 4 compare entries, 3 count entries or
        // 4 order entries. The other arrays are left untouched. The source arrays must hold at
        // least that many entries, and a null compare entry only clears that slot's flag.
        if (src.BComplex == true)
        {
            switch (src.ComplexType)
            {
                case ComplexType.Compare:
                    for (int i = 0; i < 4; ++i)
                    {
                        // Casting the fixed buffer to the struct pointer type makes "+ i" step by
                        // one whole struct, so i = 2 addresses the third record.
                        WriteEventConditionCompareData(((UnitFileVer1._EVENTCONDITIONCOMPAREDATASTRUCT*)t->conditionCompareDataArray + i), src.ConditionCompareDataArray[i]);
                    }
                    break;
                case ComplexType.Count:
                    for (int i = 0; i < 3; ++i)
                    {
                        ConvertConditionData(((UnitFileVer1._CONDITIONDATASTRUCT*)t->conditionCountDataArray + i), src.ConditionCountDataArray[i]);
                    }
                    break;
                case ComplexType.Order:
                    for (int i = 0; i < 4; ++i)
                    {
                        ConvertConditionOrderData(((UnitFileVer1._CONDITIONORDERDATASTRUCT*)t->conditionOrderDataArray + i), src.ConditionOrderDataArray[i]);
                    }
                    break;
            }
        }
        else
        {
            // A simple condition writes only the single compare record and leaves all three arrays
            // as they were.
            WriteEventConditionCompareData(&t->EventConditionCompareData.simpleConditionCompareData, src.SimpleConditionData);
        }
        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._EVENTFILTERDATASTRUCT* WriteEventFilterData(UnitFileVer1._EVENTFILTERDATASTRUCT* t, EventFilterData  src)
    {
        // Defaults from a fresh EventFilterData are written first, so all 8 detail slots and both
        // type fields hold known values even if the source is not used below.
        EventFilterData eventFilterData = new EventFilterData();
        t->nExeType = (sbyte)eventFilterData.ExeType;
        t->nFilterCombinationType = (sbyte)eventFilterData.FilterCombinationType;
        for (int i = 0; i < 8; ++i)
        {
            WriteFilterDetailData(((UnitFileVer1._FILTERDETAILDATASTRUCT*)t->filterDetailDataArray + i), eventFilterData.FilterDetailDataArray[i]);
        }

        // src is dereferenced without a null check, so callers must always pass an object.
        if (src.BFilter)
        {
            bool found = false;
            // Filtering counts as configured only if at least one of the 8 detail entries is
            // non-null.
            for (int i = 0; i < 8; ++i)
            {
                if (src.FilterDetailDataArray[i] != null)
                {
                    found = true;
                    break;
                }
            }

            // With filtering on but no detail entry set, an assert entry is recorded and the
            // defaults written above stay in place, including the default ExeType.
            if (!found)
            {
                AssertInfo assertInfo = new AssertInfo("EVENTFILTERDATASTRUCT(UNIT)", "FILTER DATA OUTPUT", "", "CONDITION NOT FOUNT");
                DataManager.GetInstance().AddAssertInfo(assertInfo);
            }
            else
            {
                // When at least one detail exists, the source overwrites the defaults. All 8 slots
                // are rewritten, null ones included.
                t->nExeType = (sbyte)src.ExeType;
                t->nFilterCombinationType = (sbyte)src.FilterCombinationType;
                for (int i = 0; i < 8; ++i)
                {
                    WriteFilterDetailData(((UnitFileVer1._FILTERDETAILDATASTRUCT*)t->filterDetailDataArray + i), src.FilterDetailDataArray[i]);
                }
            }
        }
        else
        {
            // With filtering off, only ExeType is forced to NotExe. The combination type and the
            // details keep the defaults written at the start.
            t->nExeType = (sbyte)ExeType.NotExe;
        }

        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._EVENTCSVDATASTRUCT* WriteEventCsvData(UnitFileVer1._EVENTCSVDATASTRUCT* t, EventCsvData  src)
    {
        // When the source's own date format is enabled, its title and format strings are copied as
        // they are.
        t->bDateFormat = (sbyte)(src.BDateFormat ? 1 : 0);
        if (src.BDateFormat)
        {
            ModBuf.SetString(t->strDateTitle, src.StrDateTitle);
            ModBuf.SetString(t->strDateFormat, src.StrDateFormat);
        }
        else
        {
            // Otherwise the title comes from a fresh EventCsvData default, and the format string
            // is chosen from the current interval settings.
            EventCsvData infEvent = new EventCsvData();
            ModBuf.SetString(t->strDateTitle, infEvent.StrDateTitle);

            // For both Event and Logging, the interval settings are read from
            // CSettingBinary.eventSettingData. Any other setting type records an assert entry and
            // leaves strDateFormat unwritten.
            switch (CSettingBinary._settingType)
            {
                case SettingType.Event:
                case SettingType.Logging:
                    {
                        EventIntervalData eventData = CSettingBinary.eventSettingData.EventIntervalData;

                        // A Normal interval with the Interval unit gets one decimal digit of
                        // seconds, and with the Second unit gets whole seconds. Any other unit
                        // leaves the format unwritten. A non-Normal interval gets three decimal
                        // digits.
                        if (eventData.EventIntervalType == EventIntervalType.Normal)
                        {
                            if (eventData.EventGeneralUnitType == EventGeneralUnitType.Interval)
                            {
                                ModBuf.SetString(t->strDateFormat, "YYYY/MM/DD hh:mm:ss.s");
                            }
                            else
                            {
                                if (eventData.EventGeneralUnitType == EventGeneralUnitType.Second)
                                {
                                    ModBuf.SetString(t->strDateFormat, "YYYY/MM/DD hh:mm:ss");
                                }
                            }
                        }
                        else
                        {
                            ModBuf.SetString(t->strDateFormat, "YYYY/MM/DD hh:mm:ss.sss");
                        }
                    }
                    break;
                default:
                    {
                        AssertInfo assertInfo = new AssertInfo("EVENTCSVDATASTRUCT", "StrDateFormat output", "", "illegal setttingtype");
                        DataManager.GetInstance().AddAssertInfo(assertInfo);
                    }
                    break;
            }
        }

        // These two output flags are written in both branches, whatever the date format choice.
        t->bDataTypeOutput = (sbyte)(src.BDataTypeOutput ? 1 : 0);
        t->bDataHeaderOutput = (sbyte)(src.BDataHeaderOutput ? 1 : 0);
        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._EVENTBINARYDATASTRUCT* WriteEventBinaryData(UnitFileVer1._EVENTBINARYDATASTRUCT* t, EventBinaryData  src)
    {
        // Each output flag is stored as 0 or 1, and the unit enum is cast to sbyte.
        t->bHeaderEventNameOutput = (sbyte)(src.BHeaderEventNameOutput ? 1 : 0);
        t->bRecordEventNameOutput = (sbyte)(src.BRecordEventNameOutput ? 1 : 0);
        t->bDataNameOutput = (sbyte)(src.BDataNameOutput ? 1 : 0);
        t->bCommentOutput = (sbyte)(src.BCommentOutput ? 1 : 0);

        t->nUnitType = (sbyte)src.UnitType;

        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._EVENTSAVEDATASTRUCT* WriteEventSaveData(UnitFileVer1._EVENTSAVEDATASTRUCT* t, EventSaveData  src)
    {
        ModBuf.SetString(t->strFileName, src.StrFileName);

        // 1 is both the default and the value for a line-count change. The checks run in priority
        // order line, then file size, then condition. For example, file size and condition both
        // set gives 2, and no flag set gives 1.
        t->nFileChangeCondition = 1;
        if (src.BFileChangeLine)
        {
            t->nFileChangeCondition = 1;
        }
        else if (src.BFileChangeFileSize)
        {
            t->nFileChangeCondition = 2;
        }
        else if (src.BFileChangeCondition)
        {
            t->nFileChangeCondition = 3;
        }

        t->iLineSize = src.ILineSize;
        t->iFileSize = src.IFileSize;

        // The simple condition here goes through ConvertTriggerConditionCompareData, not
        // WriteEventConditionCompareData, so none of the comparison rules above apply to it.
        ConvertTriggerConditionCompareData(&t->simpleConditionCompareData, src.SimpleConditionData);

        // SaveFileNameData must be non-null. The date and time append flags are always written as
        // 0, whatever the source holds.
        t->bAddFileName = (sbyte)(src.SaveFileNameData.BAddName ? 1 : 0);
        t->bAddDate = 0;
        t->bAddTime = 0;
        t->iFileCount = src.IFileCount;

        t->nFileExcessType = (sbyte)src.FileExcessType;

        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._EVENTTRANSFERDATASTRUCT* WriteEventTransferData(UnitFileVer1._EVENTTRANSFERDATASTRUCT* t, EventTransferData  src)
    {
        // The three FTP indices and three mail indices are copied even when their send flag is
        // off.
        t->bFtpTransfer = (sbyte)(src.BFtpTransfer ? 1 : 0);
        t->iFtpDataIndex1 = src.IFtpDataIndex1;
        t->iFtpDataIndex2 = src.IFtpDataIndex2;
        t->iFtpDataIndex3 = src.IFtpDataIndex3;

        t->bMailSend = (sbyte)(src.BMailSend ? 1 : 0);
        t->iMailDetailDataIndex1 = src.IMailDetailDataIndex1;
        t->iMailDetailDataIndex2 = src.IMailDetailDataIndex2;
        t->iMailDetailDataIndex3 = src.IMailDetailDataIndex3;
        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._EVENTMAILDATASTRUCT* WriteEventMailData(UnitFileVer1._EVENTMAILDATASTRUCT* t, EventMailData  src)
    {
        t->bMailSend = (sbyte)(src.BMailSend ? 1 : 0);

        ModBuf.SetString(t->strMailTitle, src.StrMailTitle);
        // The header and footer are multi-line values, written with SetStringList instead of
        // SetString.
        ModBuf.SetStringList(t->strMailHeader, src.StrMailHeader);
        ModBuf.SetStringList(t->strMailFooter, src.StrMailFooter);

        t->iMailDetailDataIndex1 = src.IMailDetailDataIndex1;
        t->iMailDetailDataIndex2 = src.IMailDetailDataIndex2;
        t->iMailDetailDataIndex3 = src.IMailDetailDataIndex3;
        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._EVENTSETTINGDATASTRUCT* WriteEventSettingData(UnitFileVer1._EVENTSETTINGDATASTRUCT* t, EventSettingData  src)
    {
        // A null event setting only clears nSomeMessage, and nothing else in the large struct is
        // touched.
        if (src == null)
        {
            t->nSomeMessage = 0;
            return t;
        }

        t->nSomeMessage = 1;
        ModBuf.SetString(t->strEventName, src.StrEventName);

        t->iSameTimeForwardGroupNo = src.ISameTimeForwardGroupNo;
        t->bIndexOutput = (sbyte)(src.BIndexOutput ? 1 : 0);

        // All 256 device slots are written, so the source DeviceDataArray must hold at least 256
        // entries.
        for (int i = 0; i < 256; ++i)
        {
            ConvertDeviceData(((UnitFileVer1._DEVICEDATASTRUCT*)t->deviceDataArray + i), src.DeviceDataArray[i]);
        }
        
        FileTypeData eventFileTypeData = src.FileTypeData;
        t->bCsv = (sbyte)(eventFileTypeData.BCsv ? 1 : 0);
        t->bBinary = (sbyte)(eventFileTypeData.BBinary ? 1 : 0);

        EventIntervalData eventEventIntervalData = src.EventIntervalData;
        t->nEventIntervalType = (sbyte)eventEventIntervalData.EventIntervalType;
        t->nCheckIntervalType = (sbyte)eventEventIntervalData.CheckIntervalType;
        t->nEventUnitType = (sbyte)eventEventIntervalData.EventUnitType;
        t->iMilliSecond = eventEventIntervalData.IMilliSecond;
        t->bContinuous = (sbyte)(eventEventIntervalData.BContinuous ? 1 : 0);
        t->iSecond = eventEventIntervalData.ISecond;

        // All 64 condition slots are written. A null entry only clears that slot's flag, as
        // WriteEventConditionData handles.
        for (int i = 0; i < 64; ++i)
        {
            WriteEventConditionData(((UnitFileVer1._EVENTCONDTIONDATASTRUCT*)t->eventConditionDataArray + i), src.EventConditionDataArray[i]);
        }

        WriteEventFilterData(&t->eventFilterData, src.EventFilterData);
        // WriteEventCsvData reads the static CSettingBinary._settingType and eventSettingData
        // instead of this src's interval data. Those statics must describe this event before the
        // call.
        WriteEventCsvData(&t->eventCsvData, src.EventCsvData);

        // The binary output options are written inline into top-level fields of this struct, with
        // the unit type stored as nBinaryUnitType.
        EventBinaryData eventBinaryData = src.EventBinaryData;
        t->bHeaderEventNameOutput = (sbyte)(eventBinaryData.BHeaderEventNameOutput ? 1 : 0);
        t->bRecordEventNameOutput = (sbyte)(eventBinaryData.BRecordEventNameOutput ? 1 : 0);
        t->bDataNameOutput = (sbyte)(eventBinaryData.BDataNameOutput ? 1 : 0);
        t->bCommentOutput = (sbyte)(eventBinaryData.BCommentOutput ? 1 : 0);
        t->nBinaryUnitType = (sbyte)eventBinaryData.UnitType;

        // The save, transfer and mail parts are written last. Each of these writers dereferences
        // its source without a null check.
        WriteEventSaveData(&t->eventSaveData, src.EventSaveData);

        WriteEventTransferData(&t->eventTransferData, src.EventTransferData);

        WriteEventMailData(&t->eventMailData, src.EventMailData);

        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._REPORTINTERVALDATASTRUCT* WriteReportIntervalData(UnitFileVer1._REPORTINTERVALDATASTRUCT* t, ReportIntervalData  src)
    {
        // The interval and unit enums are cast to sbyte. The millisecond and second counts are
        // copied unchanged.
        t->nCollectionIntervalType = (sbyte)src.CollectionIntervalType;
        t->nCheckIntervalType = (sbyte)src.CheckIntervalType;
        t->nCollectionUnitType = (sbyte)src.CollectionUnitType;
        t->iMilliSecond = src.IMilliSecond;
        t->iSecond = src.ISecond;

        t->bContinuous = (sbyte)(src.BContinuous ? 1 : 0);

        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._PRESENTDATALAYOUTDATASTRUCT* WritePresentDataLayoutData(UnitFileVer1._PRESENTDATALAYOUTDATASTRUCT* t, PresentDataLayoutData  src)
    {
        // The device index is copied at full width here, unlike the short cast used for compare
        // data.
        t->iDeviceDataIndex = src.IDeviceDataIndex;
        t->nOutputDirectionType = (sbyte)src.OutputDirectionType;
        t->iOutputCount = src.IOutputCount;

        return t;
    }

    //======================================================================================
    internal static unsafe UnitFileVer1._REPORTLAYOUTDATASTRUCT* WriteReportLayoutData(UnitFileVer1._REPORTLAYOUTDATASTRUCT* t, ReportLayoutData  src)
    {
        // A null layout only clears bSomeMessage, and the rest of the struct keeps its previous
        // contents.
        if (src == null)
        {
            t->bSomeMessage = 0;
            return t;
        }

        t->bSomeMessage = 1;

        // The logging part of the layout is written first through WriteLoggingLayoutData.
        WriteLoggingLayoutData(&t->loggingLayoutData, src.LoggingLayoutData);

        PresentDataLayoutData reportPresentDataLayoutData = src.PresentDataLayoutData;
        // The present-data fields are copied inline, the same three values that
        // WritePresentDataLayoutData writes, so the source must have a non-null
        // PresentDataLayoutData.
        t->presentData.iDeviceDataIndex = reportPresentDataLayoutData.IDeviceDataIndex;
        t->presentData.nOutputDirectionType = (sbyte)reportPresentDataLayoutData.OutputDirectionType;
        t->presentData.iOutputCount = reportPresentDataLayoutData.IOutputCount;

        // The cell range start and count values are copied as they are, with no range check.
        t->iCellRangeRowStart = src.ICellRangeRowStart;
        t->iCellRangeColStart = src.ICellRangeColStart;
        t->iCellRangeRowCount = src.ICellRangeRowCount;
        t->iCellRangeColCount = src.ICellRangeColCount;

        t->nReportSettingType = (sbyte)src.ReportSettingType;
        return t;
    }
}
}
