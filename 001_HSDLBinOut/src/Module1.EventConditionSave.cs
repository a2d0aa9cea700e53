/*
 * Converts event settings between in-memory objects and fixed-layout byte blocks reached through
 * raw pointers, with one Write/Read pair per block: event condition, event filter, CSV output,
 * binary output and save-file settings. Each field sits at a hard-coded byte offset, so a Write
 * method and its Read method must agree on every offset. Most Write methods first fill the block
 * from a newly constructed default object. They then overwrite only the fields that the source's
 * flags make relevant, so unused sections hold defaults rather than leftover bytes. Nested pieces
 * go through shared helpers such as WriteText32, ReadText32 and the compare, condition and
 * filter-detail converters.
 */
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

using CONDITIONDATASTRUCT = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1._CONDITIONDATASTRUCT;
using CONDITIONORDERDATASTRUCT = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1._CONDITIONORDERDATASTRUCT;
using EVENTCONDTIONDATASTRUCT = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1._EVENTCONDTIONDATASTRUCT;
using EVENTCONDITIONCOMPAREDATASTRUCT = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1._EVENTCONDITIONCOMPAREDATASTRUCT;
using EVENTFILTERDATASTRUCT = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1._EVENTFILTERDATASTRUCT;
using FILTERDETAILDATASTRUCT = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1._FILTERDETAILDATASTRUCT;
using EVENTCSVDATASTRUCT = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1._EVENTCSVDATASTRUCT;
using EVENTBINARYDATASTRUCT = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1._EVENTBINARYDATASTRUCT;
using EVENTSAVEDATASTRUCT = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1._EVENTSAVEDATASTRUCT;
using TRIGGERCONDITIONCOMPAREDATASTRUCT = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1._TRIGGERCONDITIONCOMPAREDATASTRUCT;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal unsafe partial class Module1
{
    #region 設定データ

    #region 1.1.4.0 1.1.19.0 1.1.21.0

    //条件データ転送
    internal unsafe static EVENTCONDTIONDATASTRUCT* WriteEventConditionData(EVENTCONDTIONDATASTRUCT* t, EventConditionData src)
    {
        // A null source is stored as a single zero marker byte and the rest of the block is left
        // untouched; ReadEventConditionData maps that zero back to null.
        if (src == null)
        {
            ((sbyte*)t)[0] = 0;
            return t;
        }
        ((sbyte*)t)[0] = 1;
        // Layout: byte 0 marker; 1, 33 and 65 three 32-byte texts; 97 and 98 flags; 99 a 38-byte
        // simple compare; 137 to 146 complex settings with an int count at 141; 147 four 38-byte
        // compares; 299 three 31-byte count conditions; 392 four 36-byte order entries. This
        // default pass fills every section, so any section the source does not use still holds
        // default values.
        EventConditionData data = new EventConditionData();

        WriteText32((Text32*)((sbyte*)t + 1), data.StrEventName);
        WriteText32((Text32*)((sbyte*)t + 33), data.StrOccurrenceComment);
        WriteText32((Text32*)((sbyte*)t + 65), data.StrRestorationComment);
        ((sbyte*)t)[97] = (sbyte)(data.BOutput ? 1 : 0);
        ((sbyte*)t)[98] = (sbyte)(data.BComplex ? 1 : 0);
        //転送失敗はありえないので戻り値はチェックしない
        WriteEventConditionCompareData((EVENTCONDITIONCOMPAREDATASTRUCT*)((sbyte*)t + 99), data.SimpleConditionData);
        ((sbyte*)t)[137] = (sbyte)data.ComplexType;
        ((sbyte*)t)[138] = (sbyte)data.CombinationType;
        ((sbyte*)t)[139] = (sbyte)data.CountType;
        ((sbyte*)t)[140] = (sbyte)data.CountConditionType;
        *(int*)((sbyte*)t + 141) = data.ICount;
        ((sbyte*)t)[145] = (sbyte)data.OrderType;
        ((sbyte*)t)[146] = (sbyte)(data.BTimeout ? 1 : 0);

        // Compares are 38 bytes apart, so 147 + 4 * 38 = 299, where the count conditions begin.
        EVENTCONDITIONCOMPAREDATASTRUCT* pt = (EVENTCONDITIONCOMPAREDATASTRUCT*)((sbyte*)t + 147);

        for (int i = 0; i < 4; ++i)
        {
            WriteEventConditionCompareData(pt, data.ConditionCompareDataArray[i]);
            pt = (EVENTCONDITIONCOMPAREDATASTRUCT*)((sbyte*)pt + 38);
        }

        for (int i = 0; i < 3; ++i)
        {
            // The 31-byte stride gives 299 + 3 * 31 = 392, where the order entries begin.
            SetConditionStruct((CONDITIONDATASTRUCT*)((sbyte*)t + 299 + (31 * i)), data.ConditionCountDataArray[i]);
        }

        for (int i = 0; i < 4; ++i)
        {
            // Each 36-byte order entry is a presence byte, a 31-byte condition and a 4-byte
            // timeout, which is how ReadEventConditionData walks it.
            SetConditionOrderStruct((CONDITIONORDERDATASTRUCT*)((sbyte*)t + 392 + (36 * i)), data.ConditionOrderDataArray[i]);
        }

        WriteText32((Text32*)((sbyte*)t + 1), src.StrEventName);
        WriteText32((Text32*)((sbyte*)t + 33), src.StrOccurrenceComment);
        // The restoration comment is overwritten only when DataManager.IsEventConditionLevel
        // accepts the source; otherwise the default text written above stays.
        if (DataManager.IsEventConditionLevel(src))
        {
            WriteText32((Text32*)((sbyte*)t + 65), src.StrRestorationComment);
        }
        ((sbyte*)t)[97] = (sbyte)(src.BOutput ? 1 : 0);
        ((sbyte*)t)[98] = (sbyte)(src.BComplex ? 1 : 0);
        // A simple condition overwrites only the compare at 99, and the complex section keeps its
        // defaults. A complex condition leaves the simple compare at its default and overwrites
        // only the section that ComplexType selects.
        if (!src.BComplex)
        {
            WriteEventConditionCompareData((EVENTCONDITIONCOMPAREDATASTRUCT*)((sbyte*)t + 99), src.SimpleConditionData);
        }
        else
        {
            ((sbyte*)t)[137] = (sbyte)src.ComplexType;
            // Only one of the three complex sections is taken from the source, and the other two
            // keep the defaults from the first pass. A ComplexType matching no case changes
            // nothing beyond byte 137.
            switch (src.ComplexType)
            {
                case ComplexType.Compare:
                    ((sbyte*)t)[138] = (sbyte)src.CombinationType;
                    for (int i = 0; i < 4; ++i)
                    {
                        WriteEventConditionCompareData((EVENTCONDITIONCOMPAREDATASTRUCT*)((sbyte*)t + 147 + (38 * i)), src.ConditionCompareDataArray[i]);
                    }
                    break;
                case ComplexType.Count:
                    ((sbyte*)t)[139] = (sbyte)src.CountType;
                    ((sbyte*)t)[140] = (sbyte)src.CountConditionType;
                    *(int*)((sbyte*)t + 141) = src.ICount;
                    for (int i = 0; i < 3; ++i)
                    {
                        SetConditionStruct((CONDITIONDATASTRUCT*)((sbyte*)t + 299 + (31 * i)), src.ConditionCountDataArray[i]);
                    }
                    break;
                case ComplexType.Order:
                    ((sbyte*)t)[145] = (sbyte)src.OrderType;
                    ((sbyte*)t)[146] = (sbyte)(src.BTimeout ? 1 : 0);
                    for (int i = 0; i < 4; ++i)
                    {
                        SetConditionOrderStruct((CONDITIONORDERDATASTRUCT*)((sbyte*)t + 392 + (36 * i)), src.ConditionOrderDataArray[i]);
                    }
                    //先頭の条件式のタイムアウトは初期値
                    ConditionOrderData order = new ConditionOrderData();
                    // Offset 424 is the first order entry's timeout (392 + 32, after its presence
                    // byte and 31-byte condition). Any timeout the source's first entry carries is
                    // replaced with the ConditionOrderData default.
                    if (src.ConditionOrderDataArray[0] != null)
                    {
                        *(int*)((sbyte*)t + 424) = order.ITimeout;
                    }
                    break;
            }
        }
        return t;
    }

    //条件データ受取
    internal unsafe static EventConditionData ReadEventConditionData(EVENTCONDTIONDATASTRUCT* t)
    {
        //有効データ無し
        if (((sbyte*)t)[0] == 0)
        {
            // Only the marker byte is checked; the rest of the block is ignored.
            return null;
        }

        // Every section is read back whatever BComplex and ComplexType say, so unused sections
        // return the defaults the writer left there.
        EventConditionData dat = new EventConditionData();

        dat.StrEventName = ReadText32((Text32*)((sbyte*)t + 1));
        dat.StrOccurrenceComment = ReadText32((Text32*)((sbyte*)t + 33));
        dat.StrRestorationComment = ReadText32((Text32*)((sbyte*)t + 65));
        dat.BOutput = (((sbyte*)t)[97] == 0 ? 0 : 1) != 0;
        dat.BComplex = (((sbyte*)t)[98] == 0 ? 0 : 1) != 0;
        dat.SimpleConditionData = ReadEventConditionCompareData((EVENTCONDITIONCOMPAREDATASTRUCT*)((sbyte*)t + 99));
        dat.ComplexType = (ComplexType)((sbyte*)t)[137];
        dat.CombinationType = (CombinationType)((sbyte*)t)[138];
        dat.CountType = (CountType)((sbyte*)t)[139];
        dat.CountConditionType = (CompareConditionType)((sbyte*)t)[140];
        dat.ICount = *(int*)((sbyte*)t + 141);
        dat.OrderType = (OrderType)((sbyte*)t)[145];
        dat.BTimeout = (((sbyte*)t)[146] == 0 ? 0 : 1) != 0;

        EVENTCONDITIONCOMPAREDATASTRUCT* pt = (EVENTCONDITIONCOMPAREDATASTRUCT*)((sbyte*)t + 147);

        for (int i = 0; i < 4; ++i)
        {
            dat.ConditionCompareDataArray[i] = ReadEventConditionCompareData(pt);
            pt = (EVENTCONDITIONCOMPAREDATASTRUCT*)((sbyte*)pt + 38);
        }

        CONDITIONDATASTRUCT* ppt = (CONDITIONDATASTRUCT*)((sbyte*)t + 299);

        for (int i = 0; i < 3; ++i)
        {
            dat.ConditionCountDataArray[i] = GetConditionData(ppt);
            ppt = (CONDITIONDATASTRUCT*)((sbyte*)ppt + 31);
        }

        // ppp points at each entry's timeout, offset 32 within its 36 bytes. So ppp - 32 is the
        // presence byte and ppp - 31 is the condition; for the first entry these are 424 - 32 =
        // 392 and 424 - 31 = 393.
        CONDITIONORDERDATASTRUCT* ppp = (CONDITIONORDERDATASTRUCT*)((sbyte*)t + 424);

        for (int i = 0; i < 4; ++i)
        {
            // A zero presence byte yields a null entry, so the array can contain gaps.
            if (*((sbyte*)ppp - 32) == 0)
            {
                dat.ConditionOrderDataArray[i] = null;
            }
            else
            {
                ConditionOrderData con = new ConditionOrderData();     //条件式
                con.ConditionData = GetConditionData((CONDITIONDATASTRUCT*)((sbyte*)ppp - 31));
                con.ITimeout = *(int*)ppp;
                dat.ConditionOrderDataArray[i] = con;
            }
            ppp = (CONDITIONORDERDATASTRUCT*)((sbyte*)ppp + 36);
        }
        return dat;
    }

    //イベント機能
    internal unsafe static EVENTFILTERDATASTRUCT* WriteEventFilterData(EVENTFILTERDATASTRUCT* t, EventFilterData src)
    {
        // Defaults are written first: ExeType at byte 0, the combination type at byte 1, and eight
        // 56-byte filter details from byte 2 through byte 449.
        EventFilterData event_tmp = new EventFilterData();
        ((sbyte*)t)[0] = (sbyte)event_tmp.ExeType;
        ((sbyte*)t)[1] = (sbyte)event_tmp.FilterCombinationType;

        sbyte* pt = (sbyte*)t + 2;
        for (int i = 0; i < 8; i++)
        {
            WriteFilterDetailData((FILTERDETAILDATASTRUCT*)(pt + 56 * i), event_tmp.FilterDetailDataArray[i]);
        }

        // When filtering is off, only byte 0 changes, to ExeType.NotExe, and the default details
        // written above stay.
        if (src.BFilter)
        {
            // A filter that is switched on needs at least one non-null detail.
            bool hasCondition = false;
            for (int i = 0; i < 8; i++)
            {
                if (src.FilterDetailDataArray[i] != null)
                {
                    hasCondition = true;
                    break;
                }
            }
            //条件が一つも無い場合
            if (!hasCondition)
            {
                // With no detail, the problem is logged through DataManager and the method returns
                // with only the defaults written, so the source's exe and combination types are
                // not stored.
                AssertInfo assertInfo = new AssertInfo("EVENTFILTERDATASTRUCT", "FILTER DATA OUTPUT", "", "CONDITION NOT FOUNT");
                DataManager.GetInstance().AddAssertInfo(assertInfo);
                return t;
            }
            ((sbyte*)t)[0] = (sbyte)src.ExeType;
            ((sbyte*)t)[1] = (sbyte)src.FilterCombinationType;

            pt = (sbyte*)t + 2;
            for (int i = 0; i < 8; i++)
            {
                WriteFilterDetailData((FILTERDETAILDATASTRUCT*)(pt + 56 * i), src.FilterDetailDataArray[i]);
            }
        }
        else
        {
            ((sbyte*)t)[0] = (sbyte)ExeType.NotExe;
        }

        return t;
    }

    //イベント機能
    internal unsafe static EventFilterData ReadEventFilterData(EVENTFILTERDATASTRUCT* t)
    {
        EventFilterData dat = new EventFilterData();

        //有効データ確認
        int ret = 0;
        // Whether filtering was on is inferred from the first byte of each 56-byte detail; a
        // nonzero byte in any of them sets BFilter.
        sbyte* p = (sbyte*)t + 2;
        for (ret = 0; ret < 8; ret++)
        {
            if (p[ret * 56] != 0)
            {
                dat.BFilter = true;
                break;
            }
        }
        // ret reaches 8 only when every first byte is zero. In that case the stored exe and
        // combination types are ignored and a default object is returned.
        if (ret >= 8)
        {
            return dat;
        }

        dat.ExeType = (ExeType)((sbyte*)t)[0];
        dat.FilterCombinationType = (FilterCombinationType)((sbyte*)t)[1];

        for (int i = 0; i < 8; i++)
        {
            dat.FilterDetailDataArray[i] = ReadFilterDetailData((FILTERDETAILDATASTRUCT*)(p + i * 56));
        }
        return dat;
    }

    #endregion

    #region *.1.1 転送

    //EVENTCSVDATASTRUCT
    internal unsafe static EVENTCSVDATASTRUCT* WriteEventCsvData(EVENTCSVDATASTRUCT* t, EventCsvData src)
    {
        // Defaults are written first, except that the date-format text at 33 is chosen from the
        // global event interval settings in CSettingBinary.
        EventCsvData event_tmp = new EventCsvData();
        ((sbyte*)t)[0] = (sbyte)(event_tmp.BDateFormat ? 1 : 0);
        WriteText32((Text32*)((sbyte*)t + 1), event_tmp.StrDateTitle);

        EventIntervalData intervalData = CSettingBinary.eventSettingData.EventIntervalData;
        // High-speed intervals get a millisecond format, Interval units a tenth-second format and
        // Second units a whole-second format. Any other unit type writes nothing at 33 here.
        if (intervalData.EventIntervalType == EventIntervalType.HighSpeed)
        {
            WriteText32((Text32*)((sbyte*)t + 33), "YYYY/MM/DD hh:mm:ss.sss");
        }
        else
        {
            if (intervalData.EventGeneralUnitType == EventGeneralUnitType.Interval)
            {
                WriteText32((Text32*)((sbyte*)t + 33), "YYYY/MM/DD hh:mm:ss.s");
            }
            else if (intervalData.EventGeneralUnitType == EventGeneralUnitType.Second)
            {
                WriteText32((Text32*)((sbyte*)t + 33), "YYYY/MM/DD hh:mm:ss");
            }
        }
        ((sbyte*)t)[65] = (sbyte)(event_tmp.BDataTypeOutput ? 1 : 0);
        ((sbyte*)t)[66] = (sbyte)(event_tmp.BDataHeaderOutput ? 1 : 0);

        ((sbyte*)t)[0] = (sbyte)(src.BDateFormat ? 1 : 0);
        // Title and format come from the source only when its date-format flag is set; otherwise
        // the default title and the interval-based format stay.
        if (src.BDateFormat)
        {
            WriteText32((Text32*)((sbyte*)t + 1), src.StrDateTitle);
            WriteText32((Text32*)((sbyte*)t + 33), src.StrDateFormat);
        }
        ((sbyte*)t)[65] = (sbyte)(src.BDataTypeOutput ? 1 : 0);
        ((sbyte*)t)[66] = (sbyte)(src.BDataHeaderOutput ? 1 : 0);
        return t;
    }

    //EVENTCSVDATASTRUCT
    internal unsafe static EventCsvData ReadEventCsvData(EVENTCSVDATASTRUCT* t)
    {
        // All fields are read regardless of BDateFormat. With the flag off, the title and format
        // hold what the writer left: the default title and the interval-derived format.
        EventCsvData dat = new EventCsvData();

        dat.BDateFormat = (((sbyte*)t)[0] == 0 ? 0 : 1) != 0;
        dat.StrDateTitle = ReadText32((Text32*)((sbyte*)t + 1));
        dat.StrDateFormat = ReadText32((Text32*)((sbyte*)t + 33));

        dat.BDataTypeOutput = (((sbyte*)t)[65] == 0 ? 0 : 1) != 0;
        dat.BDataHeaderOutput = (((sbyte*)t)[66] == 0 ? 0 : 1) != 0;

        return dat;
    }

    //EVENTBINARYDATA
    internal unsafe static EVENTBINARYDATASTRUCT* WriteEventBinaryData(EVENTBINARYDATASTRUCT* t, EventBinaryData src)
    {
        ((sbyte*)t)[0] = (sbyte)(src.BHeaderEventNameOutput ? 1 : 0);
        ((sbyte*)t)[1] = (sbyte)(src.BRecordEventNameOutput ? 1 : 0);
        ((sbyte*)t)[2] = (sbyte)(src.BDataNameOutput ? 1 : 0);
        ((sbyte*)t)[3] = (sbyte)(src.BCommentOutput ? 1 : 0);
        ((sbyte*)t)[4] = (sbyte)src.UnitType;
        return t;
    }

    //EventBinaryData
    internal unsafe static EventBinaryData ReadEventBinaryData(EVENTBINARYDATASTRUCT* t)
    {
        // Five one-byte fields: four flags, where any nonzero byte reads as true, and the unit
        // type at byte 4.
        EventBinaryData dat = new EventBinaryData();

        dat.BHeaderEventNameOutput = (((sbyte*)t)[0] == 0 ? 0 : 1) != 0;
        dat.BRecordEventNameOutput = (((sbyte*)t)[1] == 0 ? 0 : 1) != 0;
        dat.BDataNameOutput = (((sbyte*)t)[2] == 0 ? 0 : 1) != 0;
        dat.BCommentOutput = (((sbyte*)t)[3] == 0 ? 0 : 1) != 0;
        dat.UnitType = (UnitType)((sbyte*)t)[4];
        return dat;
    }

    //EVENTSAVEDATASTRUCT
    internal unsafe static EVENTSAVEDATASTRUCT* WriteEventSaveData(EVENTSAVEDATASTRUCT* t, EventSaveData src)
    {
        // Layout: 32-byte file name at 0, switch mode at 32, int line size at 33, int file size at
        // 37, trigger compare at 41, name flag at 110, bytes 111 and 112, int file count at 113,
        // excess type at 117. Defaults go in first, with mode 1.
        EventSaveData event_tmp = new EventSaveData();

        WriteText32((Text32*)t, event_tmp.StrFileName);
        ((sbyte*)t)[32] = (sbyte)1;
        *(int*)((sbyte*)t + 33) = event_tmp.ILineSize;
        *(int*)((sbyte*)t + 37) = event_tmp.IFileSize;

        TRIGGERCONDITIONCOMPAREDATASTRUCT* pt = (TRIGGERCONDITIONCOMPAREDATASTRUCT*)((sbyte*)t + 41);
        // pt is kept so that the conditional overwrite below targets the same compare block.
        SetTriggerConditionCompareStruct(pt, event_tmp.SimpleConditionData);

        ((sbyte*)t)[110] = (sbyte)(event_tmp.SaveFileNameData.BAddName ? 1 : 0);
        ((sbyte*)t)[111] = (sbyte)0;
        ((sbyte*)t)[112] = (sbyte)0;
        *(int*)((sbyte*)t + 113) = event_tmp.IFileCount;
        ((sbyte*)t)[117] = (sbyte)event_tmp.FileExcessType;


        // The mode byte takes the first set flag in the order line (1), file size (2), condition
        // (3); with none set it stays 1. For example, with both BFileChangeLine and
        // BFileChangeFileSize set the mode is 1, yet both sizes are still written below.
        WriteText32((Text32*)t, src.StrFileName);
        if (src.BFileChangeLine)
        {
            ((sbyte*)t)[32] = (sbyte)1;
        }
        else if (src.BFileChangeFileSize)
        {
            ((sbyte*)t)[32] = (sbyte)2;
        }
        else if (src.BFileChangeCondition)
        {
            ((sbyte*)t)[32] = (sbyte)3;
        }
        if (src.BFileChangeLine)
        {
            *(int*)((sbyte*)t + 33) = src.ILineSize;
        }
        if (src.BFileChangeFileSize)
        {
            *(int*)((sbyte*)t + 37) = src.IFileSize;
        }
        // The trigger compare is replaced only when BFileChangeCondition is set; otherwise the
        // default compare stays. Bytes 111 and 112 are never taken from the source and stay zero.
        if (src.BFileChangeCondition)
        {
            SetTriggerConditionCompareStruct(pt, src.SimpleConditionData);
        }

        ((sbyte*)t)[110] = (sbyte)(src.SaveFileNameData.BAddName ? 1 : 0);
        *(int*)((sbyte*)t + 113) = src.IFileCount;
        ((sbyte*)t)[117] = (sbyte)src.FileExcessType;
        return t;
    }

    //EventSaveData
    internal unsafe static EventSaveData ReadEventSaveData(EVENTSAVEDATASTRUCT* t)
    {
        EventSaveData dat = new EventSaveData();

        dat.StrFileName = ReadText32((Text32*)t);
        // The mode byte decodes into three mutually exclusive flags; a value other than 1, 2 or 3
        // leaves all three false.
        dat.BFileChangeLine = ((sbyte*)t)[32] == 1 ? true : false;
        dat.BFileChangeFileSize = ((sbyte*)t)[32] == 2 ? true : false;
        dat.BFileChangeCondition = ((sbyte*)t)[32] == 3 ? true : false;
        // Both sizes and the trigger compare are read whatever the mode, so the inactive ones come
        // back as the writer's defaults.
        dat.ILineSize = *(int*)((sbyte*)t + 33);
        dat.IFileSize = *(int*)((sbyte*)t + 37);
        dat.SimpleConditionData = GetTriggerConditionCompareData((TRIGGERCONDITIONCOMPAREDATASTRUCT*)((sbyte*)t + 41));
        dat.SaveFileNameData.BAddName = (((sbyte*)t)[110] == 0 ? 0 : 1) != 0;
        // BAddDate and BAddTime are not read from bytes 111 and 112; they are set false, matching
        // the zeros WriteEventSaveData stores there.
        dat.SaveFileNameData.BAddDate = false;
        dat.SaveFileNameData.BAddTime = false;
        dat.IFileCount = *(int*)((sbyte*)t + 113);
        dat.FileExcessType = (FileExcessType)((sbyte*)t)[117];
        return dat;
    }
    #endregion

    #endregion

}
}
