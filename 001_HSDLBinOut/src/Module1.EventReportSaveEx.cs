/*
 * Converts event, report and logging-save settings between managed objects and fixed-offset byte
 * blocks. Each Write method puts the block's byte size at offset 0 and zeroes or resets fields. It
 * then writes the values of a freshly constructed default object, and overwrites only the fields
 * the source's flags select, so unselected fields hold defaults rather than whatever bytes were
 * there. Each Read method copies fields from the buffer into the object it is given and returns
 * that object. Several Read methods only patch interval time and unit onto condition entries that
 * are already non-null, so those entries must exist in src or be built earlier in the same method.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer2;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{
    // LoggingSaveData = LOGGINGSAVEDATA
    unsafe internal static LoggingSaveData ReadLoggingSaveData(tag_LOGGINGSAVEDATACONDITIONEX* t, LoggingSaveData src)
    {
        // Nothing is read unless the file-change condition is set, and src comes back unchanged
        // otherwise.
        if (src.BFileChangeCondition)
        {
            byte* p = (byte*)t;
            // Byte 4 is the complex flag, and any nonzero value counts as true.
            src.BComplex = *(sbyte*)(p + 4) != 0;
            if (!src.BComplex)
            {
                TriggerConditionCompareData triggerConditionCompareData = src.SimpleConditionData;
                // The simple condition block starts at offset 5. Its interval int sits 4 bytes
                // into it (offset 9) and its unit byte 8 bytes into it (offset 13).
                triggerConditionCompareData.IIntervalTime = *(int*)(p + 9);
                triggerConditionCompareData.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)(p + 13));
                src.SimpleConditionData = triggerConditionCompareData;
            }
            else
            {
                src.CombinationType = (CombinationType)(*(sbyte*)(p + 19));
                for (int i = 0; i < 8; i++)
                {
                    // Eight 69-byte condition records start at offset 20, so record 3 starts at 20
                    // + 3*69 = 227. GetTriggerConditionCompareData builds each entry from its
                    // record.
                    src.ConditionCompareDataArray[i] = GetTriggerConditionCompareData((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)(p + 20 + i * 69));
                }
                int j = 0;
                // The eight 14-byte extended blocks start at 572, and ptr points at the unit byte
                // 8 bytes into each one. For j = 2, ptr is 580 + 28 = 608, and the interval is
                // read from 604.
                byte* ptr = p + 580;
                do
                {
                    // Entries left null are skipped, so their timing bytes are ignored.
                    if (src.ConditionCompareDataArray[j] != null)
                    {
                        TriggerConditionCompareData triggerConditionCompareData = src.ConditionCompareDataArray[j];
                        triggerConditionCompareData.IIntervalTime = *(int*)(ptr - 4);
                        triggerConditionCompareData.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)ptr);
                        src.ConditionCompareDataArray[j] = triggerConditionCompareData;
                    }
                    j++;
                    ptr += 14;
                }
                while (j < 8);
            }
        }
        return src;
    }

    // Writes over the entire  t
    unsafe internal static tag_EVENTINTERVALDATESTRUCT* WriteEventIntervalData(tag_EVENTINTERVALDATESTRUCT* t, EventIntervalData src)
    {
        // The 15-byte block holds the size int, a unit byte at 4, an interval int at 5, a
        // time-unit byte at 9, a byte at 10 and an int at 11. The last two are only zeroed here.
        byte* p = (byte*)t;
        *(int*)p = 15;
        p[4] = 0;
        *(int*)(p + 5) = 0;
        p[9] = 0;
        p[10] = 0;
        *(int*)(p + 11) = 0;
        // Defaults from a fresh instance go in before src is consulted, so any field the source
        // does not select keeps the default instead of zero.
        EventIntervalData eventIntervalData = new EventIntervalData();
        p[4] = (byte)eventIntervalData.EventGeneralUnitType;
        *(int*)(p + 5) = eventIntervalData.IIntervalTime;
        p[9] = (byte)eventIntervalData.IntervalTimeUnitType;
        // Only a Normal interval type stores its own unit, and the interval time and time unit
        // come from src only when that unit is Second. A Normal source with any other unit gets
        // its unit but the default interval.
        if (src.EventIntervalType == EventIntervalType.Normal)
        {
            p[4] = (byte)src.EventGeneralUnitType;
            if (src.EventGeneralUnitType == EventGeneralUnitType.Second)
            {
                *(int*)(p + 5) = src.IIntervalTime;
                p[9] = (byte)src.IntervalTimeUnitType;
            }
        }
        return t;
    }

    // EventIntervalData = EVENTINTERVALDATA
    unsafe internal static EventIntervalData ReadEventIntervalData(tag_EVENTINTERVALDATESTRUCT* t, EventIntervalData src)
    {
        byte* p = (byte*)t;
        // All three fields are read whatever the stored type, so defaults written for unselected
        // fields come back as those defaults. EventIntervalType itself is not restored here.
        src.EventGeneralUnitType = (EventGeneralUnitType)(*(sbyte*)(p + 4));
        src.IIntervalTime = *(int*)(p + 5);
        src.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)(p + 9));
        return src;
    }

    // Writes over the entire  t
    unsafe internal static tag_EVENTSAVEDATASTRUCTEX* WriteEventSaveData(tag_EVENTSAVEDATASTRUCTEX* t, EventSaveData src)
    {
        // The 684-byte block holds the size int, complex flag at 4, a 14-byte simple condition at
        // 5, combination byte at 19, eight 69-byte records from 20 and eight 14-byte extended
        // blocks from 572 (572 + 8*14 = 684).
        byte* p = (byte*)t;
        *(int*)p = 684;
        p[4] = 0;
        p[19] = 0;
        // Defaults for both the simple and complex regions go in first, so whichever branch src
        // does not take still holds default values.
        EventSaveData eventSaveData = new EventSaveData();
        p[4] = (byte)(eventSaveData.BComplex ? 1 : 0);
        p[19] = (byte)eventSaveData.CombinationType;
        ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 5), eventSaveData.SimpleConditionData);
        for (int i = 0; i < 8; i++)
        {
            // Each condition is written twice, once as the full 69-byte record and once as its
            // 14-byte extended block.
            SetTriggerConditionCompareStruct((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)(p + 20 + i * 69), eventSaveData.ConditionCompareDataArray[i]);
            ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 572 + i * 14), eventSaveData.ConditionCompareDataArray[i]);
        }
        p[4] = (byte)(src.BComplex ? 1 : 0);
        // A simple source leaves the combination byte, records and extended blocks at their
        // defaults, and a complex source leaves the simple block at its default.
        if (!src.BComplex)
        {
            ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 5), src.SimpleConditionData);
        }
        else
        {
            p[19] = (byte)src.CombinationType;
            for (int j = 0; j < 8; j++)
            {
                SetTriggerConditionCompareStruct((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)(p + 20 + j * 69), src.ConditionCompareDataArray[j]);
                ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 572 + j * 14), src.ConditionCompareDataArray[j]);
            }
        }
        return t;
    }

    // EventSaveData = EVENTSAVEDATA
    unsafe internal static EventSaveData ReadEventSaveData(tag_EVENTSAVEDATASTRUCTEX* t, EventSaveData src)
    {
        // This follows the same offsets and steps as ReadLoggingSaveData, matching the layout
        // WriteEventSaveData produces.
        if (src.BFileChangeCondition)
        {
            byte* p = (byte*)t;
            src.BComplex = *(sbyte*)(p + 4) != 0;
            if (!src.BComplex)
            {
                TriggerConditionCompareData triggerConditionCompareData = src.SimpleConditionData;
                triggerConditionCompareData.IIntervalTime = *(int*)(p + 9);
                triggerConditionCompareData.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)(p + 13));
                src.SimpleConditionData = triggerConditionCompareData;
            }
            else
            {
                src.CombinationType = (CombinationType)(*(sbyte*)(p + 19));
                for (int i = 0; i < 8; i++)
                {
                    src.ConditionCompareDataArray[i] = GetTriggerConditionCompareData((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)(p + 20 + i * 69));
                }
                int j = 0;
                // 580 is 572 + 8, the unit byte of the first extended block, and the interval int
                // sits 4 bytes before it.
                byte* ptr = p + 580;
                do
                {
                    if (src.ConditionCompareDataArray[j] != null)
                    {
                        TriggerConditionCompareData triggerConditionCompareData = src.ConditionCompareDataArray[j];
                        triggerConditionCompareData.IIntervalTime = *(int*)(ptr - 4);
                        triggerConditionCompareData.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)ptr);
                        src.ConditionCompareDataArray[j] = triggerConditionCompareData;
                    }
                    j++;
                    ptr += 14;
                }
                while (j < 8);
            }
        }
        return src;
    }

    // Writes over the entire  t
    unsafe internal static tag_EVENTTRANSFERDATASTRUCTEX* WriteEventTransferData(tag_EVENTTRANSFERDATASTRUCTEX* t, EventTransferData src)
    {
        *(int*)t = 2352;
        EventTransferData eventTransferData = new EventTransferData();
        // The mail structure starts right after the 4-byte size field. Defaults are written there
        // first and replaced by src's mail content only when mail sending is on.
        tag_MAILDATASTRUCTEX* ptr = (tag_MAILDATASTRUCTEX*)((byte*)t + 4);
        WriteMailContentData(ptr, eventTransferData.MailContentData);
        if (src.BMailSend)
        {
            WriteMailContentData(ptr, src.MailContentData);
        }
        return t;
    }

    // EventTransferData = EVENTTRANSFERDATA
    unsafe internal static EventTransferData ReadEventTransferData(tag_EVENTTRANSFERDATASTRUCTEX* t, EventTransferData src)
    {
        // Only mail content is restored, and FromProjectFile receives src's current value along
        // with the buffer.
        src.MailContentData = FromProjectFile((tag_MAILDATASTRUCTEX*)((byte*)t + 4), src.MailContentData);
        return src;
    }

    // Writes over the entire  t
    unsafe internal static tag_EVENTMAILDATASTRUCTEX* WriteEventMailData(tag_EVENTMAILDATASTRUCTEX* t, EventMailData src)
    {
        // The 25-byte block holds the size int, a tag flag at 4, and two 10-byte detail records at
        // 5 and 15.
        byte* p = (byte*)t;
        *(int*)p = 25;
        EventMailData eventMailData = new EventMailData();
        p[4] = (byte)(eventMailData.BTag ? 1 : 0);
        for (int i = 0; i < 2; i++)
        {
            ToProjectFile((tag_MAILCONTENTDETAILDATA*)(p + 5 + i * 10), eventMailData.MailContentDetailDataArray[i]);
        }
        // Source values replace defaults only when mail sending is on, and the detail records only
        // when the tag is also set. With sending on and tag off, the tag byte becomes 0 while the
        // records keep their defaults.
        if (src.BMailSend)
        {
            p[4] = (byte)(src.BTag ? 1 : 0);
            if (src.BTag)
            {
                for (int j = 0; j < 2; j++)
                {
                    ToProjectFile((tag_MAILCONTENTDETAILDATA*)(p + 5 + j * 10), src.MailContentDetailDataArray[j]);
                }
            }
        }
        return t;
    }

    // EventMailData = EVENTMAILDATA
    unsafe internal static EventMailData ReadEventMailData(tag_EVENTMAILDATASTRUCTEX* t, EventMailData src)
    {
        byte* p = (byte*)t;
        src.BTag = *(sbyte*)(p + 4) != 0;
        // entry points 5 bytes into each 10-byte record (offset 10, then 20). The byte before it
        // decides between null and a new object, entry holds the attached flag, and entry+1 holds
        // the device data index int.
        byte* entry = p + 10;
        // The loop bound is the array's length, with records taken 10 bytes apart.
        for (int i = 0; i < src.MailContentDetailDataArray.Length; i++)
        {
            src.MailContentDetailDataArray[i] = ((*(sbyte*)(entry - 1) == 0) ? null : new MailContentDetailData
            {
                BAttached = (*(sbyte*)entry != 0),
                IDeviceDataIndex = *(int*)(entry + 1)
            });
            entry += 10;
        }
        return src;
    }

    // Writes over the entire  t
    unsafe internal static tag_REPORTINTERVALDATESTRUCT* WriteReportIntervalData(tag_REPORTINTERVALDATESTRUCT* t, ReportIntervalData src)
    {
        byte* p = (byte*)t;
        *(int*)p = 15;
        p[4] = 0;
        *(int*)(p + 5) = 0;
        p[9] = 0;
        p[10] = 0;
        *(int*)(p + 11) = 0;
        ReportIntervalData reportIntervalData = new ReportIntervalData();
        p[4] = (byte)reportIntervalData.CollectionGeneralUnitType;
        *(int*)(p + 5) = reportIntervalData.IIntervalTime;
        p[9] = (byte)reportIntervalData.IntervalTimeUnitType;
        // The selection rule matches WriteEventIntervalData, keyed on CollectionIntervalType
        // Normal and CollectionGeneralUnitType Second.
        if (src.CollectionIntervalType == CollectionIntervalType.Normal)
        {
            p[4] = (byte)src.CollectionGeneralUnitType;
            if (src.CollectionGeneralUnitType == CollectionGeneralUnitType.Second)
            {
                *(int*)(p + 5) = src.IIntervalTime;
                p[9] = (byte)src.IntervalTimeUnitType;
            }
        }
        return t;
    }

    // ReportIntervalData = REPORTINTERVALDATA
    unsafe internal static ReportIntervalData ReadReportIntervalData(tag_REPORTINTERVALDATESTRUCT* t, ReportIntervalData src)
    {
        byte* p = (byte*)t;
        // Fields are read whatever the stored CollectionIntervalType, which is not restored here.
        src.CollectionGeneralUnitType = (CollectionGeneralUnitType)(*(sbyte*)(p + 4));
        src.IIntervalTime = *(int*)(p + 5);
        src.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)(p + 9));
        return src;
    }

    // Writes over the entire  t
    unsafe internal static tag_REPORTTRIGGERDATASTRUCTEX* WriteReportTriggerData(tag_REPORTTRIGGERDATASTRUCTEX* t, ReportTriggerData src)
    {
        // 130 bytes is a 4-byte size plus nine 14-byte blocks: the simple condition at 4 and eight
        // array conditions from 18.
        byte* p = (byte*)t;
        *(int*)p = 130;
        for (int k = 0; k < 9; k++)
        {
            // Each block is reset to its own size of 14 with zeroed fields before any condition
            // data is written.
            byte* ptr = p + 4 + k * 14;
            *(int*)ptr = 14;
            *(int*)(ptr + 4) = 0;
            ptr[8] = 0;
            ptr[9] = 0;
            *(int*)(ptr + 10) = 0;
        }
        ReportTriggerData reportTriggerData = new ReportTriggerData();
        ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 4), reportTriggerData.SimpleConditionData);
        for (int i = 0; i < 8; i++)
        {
            ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 18 + i * 14), reportTriggerData.ConditionCompareDataArray[i]);
        }
        // No complex flag is stored in this block. A simple source leaves the eight array blocks
        // at their defaults, and a complex one leaves the simple block at its default.
        if (!src.BComplex)
        {
            ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 4), src.SimpleConditionData);
        }
        else
        {
            for (int j = 0; j < 8; j++)
            {
                ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 18 + j * 14), src.ConditionCompareDataArray[j]);
            }
        }
        return t;
    }

    // ReportTriggerData = REPORTTRIGGERDATA
    unsafe internal static ReportTriggerData ReadReportTriggerData(tag_REPORTTRIGGERDATASTRUCTEX* t, ReportTriggerData src)
    {
        byte* p = (byte*)t;
        // Only timing is read, with the simple interval at 8 and unit at 12, and the rest of each
        // condition comes from src. There is no flag check, so both the simple entry and array
        // entries are patched whenever they are non-null.
        if (src.SimpleConditionData != null)
        {
            TriggerConditionCompareData triggerConditionCompareData = src.SimpleConditionData;
            triggerConditionCompareData.IIntervalTime = *(int*)(p + 8);
            triggerConditionCompareData.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)(p + 12));
            src.SimpleConditionData = triggerConditionCompareData;
        }
        // 26 is 18 + 8, the unit byte of the first array block. For i = 7, ptr is 26 + 98 = 124
        // and the interval is read from 120, ending the block at 130.
        byte* ptr = p + 26;
        for (int i = 0; i < 8; i++)
        {
            if (src.ConditionCompareDataArray[i] != null)
            {
                TriggerConditionCompareData triggerConditionCompareData = src.ConditionCompareDataArray[i];
                triggerConditionCompareData.IIntervalTime = *(int*)(ptr - 4);
                triggerConditionCompareData.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)ptr);
                src.ConditionCompareDataArray[i] = triggerConditionCompareData;
            }
            ptr += 14;
        }
        return src;
    }
}
}
