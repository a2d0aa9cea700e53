/*
 * Converts extended-event settings to and from one contiguous struct region: the event settings
 * struct comes first, followed directly by an array of condition records. The writer sets the
 * shared CSettingBinary kind and data around the nested event write. The reader rebuilds the event
 * settings and fills only the condition slots whose stored flag is set.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using Ver1 = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
using Ver2 = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer2;

namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine
{
    internal partial class Module1
    {
        // 拡張イベント設定データを構造体へコピー (イベント設定 + 拡張イベント条件)
        internal static unsafe Ver2.tag_EXEVENTSETTINGDATASTRUCT* ExEventSettingDataTostruct(Ver2.tag_EXEVENTSETTINGDATASTRUCT* T, ExEventSettingData src)
        {
            // The event write runs under the Event kind with the event data in the static field,
            // and the kind is set to ExEvent only afterwards for the condition records.
            CSettingBinary.eventSettingData = src.EventSettingData;
            CSettingBinary._settingType = SettingType.Event;
            WriteEventSettingData((Ver1._EVENTSETTINGDATASTRUCT*)T, src.EventSettingData);
            CSettingBinary._settingType = SettingType.ExEvent;
            // Conditions start right after the Ver1 event struct, and the pointer steps one
            // condition struct per entry.
            Ver2.tag_EXEVENTCONDITIONSTRUCT* p = (Ver2.tag_EXEVENTCONDITIONSTRUCT*)((byte*)T + sizeof(Ver1._EVENTSETTINGDATASTRUCT));
            for (int i = 0; i < src.ExEventConditionDataArray.Length; i++, p++)
            {
                ExEventConditionTostruct(p, src.ExEventConditionDataArray[i]);
            }
            return T;
        }

        // 構造体から拡張イベント設定データへコピー
        internal static unsafe ExEventSettingData structToExEventSettingData(Ver2.tag_EXEVENTSETTINGDATASTRUCT* T)
        {
            ExEventSettingData r = new ExEventSettingData();
            r.EventSettingData = ReadEventSettingData((Ver1._EVENTSETTINGDATASTRUCT*)T);
            Ver2.tag_EXEVENTCONDITIONSTRUCT* p = (Ver2.tag_EXEVENTCONDITIONSTRUCT*)((byte*)T + sizeof(Ver1._EVENTSETTINGDATASTRUCT));
            for (int i = 0; i < r.ExEventConditionDataArray.Length; i++, p++)
            {
                // A nonzero byte at offset 4 of a record marks a used condition; other slots keep
                // whatever the new object's array already holds.
                if (*((sbyte*)p + 4) != 0)
                {
                    r.ExEventConditionDataArray[i] = structToExEventCondition(p, null);
                }
            }
            return r;
        }
    }
}
