/*
 * Fills fixed-layout unmanaged structures through raw pointers from in-memory logging and event
 * setting objects. ConvertLoggingSetting and ConvertEventSetting are the entry points. Each sets a
 * size field, fills the save-file and device sections, and then handles the mail, interval and
 * save-condition blocks one at a time. For each block it first writes "off" defaults and calls the
 * matching Set* helper only when the source enables that feature. The helpers build intermediate
 * objects or strings and pass them to WriteLoggingTriggerData, SetSubject, SetBody and similar
 * writers, and the target structure is the only state they share.
 */
using System.Diagnostics;
using System.Text;

using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

unsafe partial class Module1
{
    /// <summary>
    /// Fills an event mail body block. It sets both body-type fields first, then builds one string
    /// and passes it to SetBodyPlainText and to SetBodyConfig. Between those two calls it records
    /// which of the first two MailContentDetailDataArray entries are attached. ConvertEventSetting
    /// reaches this method only when BTag is true, so the else branch is hit only by other callers.
    /// </summary>
    internal static void SetEventMailBody(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILBODYDATASTRUCTEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventMailData src)
    {
        (*t).aMailBodyType = ((global::System.SByte)(2));
        (*t).bMailBodyType = ((global::System.SByte)(1));
        // With BTag false, no text or attachment indices are written. The else branch then sets
        // bMailBodyType back to 0 but leaves aMailBodyType at 2.
        if (src.BTag)
        {
            global::System.Text.StringBuilder strString = new global::System.Text.StringBuilder();
            strString.Remove(0, strString.Length);
            // The body text is the header, then the literal tag "<EVENTNAME>", then the footer.
            // For example, header "Alarm: " and footer " occurred" give "Alarm: <EVENTNAME>
            // occurred".
            strString.Append(src.StrMailHeader);
            strString.Append("<");
            strString.Append("EVENTNAME");
            strString.Append(">");
            strString.Append(src.StrMailFooter);
            string strStringAll = strString.ToString();
            // unchecked applies only to arithmetic written inside this block. It does not change
            // overflow checking inside the called method.
            unchecked
            {
                SetBodyPlainText(t, ((string)(strStringAll)));
            }
            {
                // Entry 0 of MailContentDetailDataArray feeds idataNumber[0], and entry 1 feeds
                // idataNumber[1]. ElementAt throws ArgumentOutOfRangeException if the sequence has
                // fewer than two elements, so the array must hold at least two entries.
                global::System.Int32 idx = 0;
                global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.MailContentDetailData mailContentDetailData = global::System.Linq.Enumerable.ElementAt(src.MailContentDetailDataArray, idx);
                (*t).idataNumber[0] = ((global::System.Int32)(-1));
                // Each slot defaults to -1 and is replaced by IDeviceDataIndex only if the entry
                // is non-null and BAttached is true. For example, entry 0 attached with index 5
                // and entry 1 null give slots {5, -1}.
                if ((object)(mailContentDetailData) != null)
                {
                    if (mailContentDetailData.BAttached)
                    {
                        (*t).idataNumber[0] = mailContentDetailData.IDeviceDataIndex;
                    }
                }
                {
                    ++idx;
                    // This reads the second entry with the same rules as the first and writes it
                    // into slot 1 of idataNumber.
                    mailContentDetailData = global::System.Linq.Enumerable.ElementAt(src.MailContentDetailDataArray, idx);
                    (*t).idataNumber[1] = ((global::System.Int32)(-1));
                    if ((object)(mailContentDetailData) != null)
                    {
                        if (mailContentDetailData.BAttached)
                        {
                            (*t).idataNumber[1] = mailContentDetailData.IDeviceDataIndex;
                        }
                    }
                    ++idx;
                }
            }
            // SetBodyConfig receives the same combined header/tag/footer string that
            // SetBodyPlainText received.
            unchecked
            {
                SetBodyConfig(t, ((string)(strStringAll)));
            }
        }
        else
        {
            // Debug.Assert(false) stops only debug builds. Release builds continue and mark the
            // body type as 0.
            global::System.Diagnostics.Debug.Assert(false);
            (*t).bMailBodyType = 0;
        }
    }

    /// <summary>
    /// Writes the "mail disabled" defaults into a mail block: the three size fields, bMailSend 0,
    /// content type 1, and subject and body types 0. ConvertLoggingSetting and ConvertEventSetting
    /// write these same constants inline before deciding whether to call SetMailData.
    /// </summary>
    internal static void InitMailData(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX* t)
    {
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).uSize = ((global::System.Int32)(2984));
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).bMailSend = 0;
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).anMailContentType = 1;
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailSubject.uSize = ((global::System.Int32)(592));
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailSubject.bMailSubjectType = 0;
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailBody.uSize = ((global::System.Int32)(2384));
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailBody.bMailBodyType = 0;
    }

    /// <summary>
    /// Turns on sending for a logging transfer mail block and fills its subject and body from
    /// src.MailContentData. ConvertLoggingSetting calls it only when BMailSend is set and the
    /// content type is Detail.
    /// </summary>
    internal static void SetMailData(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTransferData src)
    {
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).bMailSend = 1;
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).anMailContentType = 1;
        unchecked
        {
            // The subject is filled before the body. Both are nested structures inside *t, passed
            // by address so that the callees write into *t itself.
            SetSubject((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailSubject), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.MailContentData)(src.MailContentData)));
            SetBody((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailBody), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.MailContentData)(src.MailContentData)));
        }
    }

    /// <summary>
    /// This is the EventTransferData overload with the same steps: bMailSend 1, content type 1,
    /// then subject and body from MailContentData. ConvertEventSetting uses it for
    /// stEventTransferData.
    /// </summary>
    internal static void SetMailData(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventTransferData src)
    {
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).bMailSend = 1;
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).anMailContentType = 1;
        unchecked
        {
            SetSubject((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailSubject), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.MailContentData)(src.MailContentData)));
            SetBody((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailBody), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.MailContentData)(src.MailContentData)));
        }
    }

    /// <summary>
    /// This is the ReportTransferData overload. It fills the mail block the same way as the logging
    /// and event overloads.
    /// </summary>
    internal static void SetMailData(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportTransferData src)
    {
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).bMailSend = 1;
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).anMailContentType = 1;
        unchecked
        {
            SetSubject((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailSubject), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.MailContentData)(src.MailContentData)));
            SetBody((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailBody), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.MailContentData)(src.MailContentData)));
        }
    }

    /// <summary>
    /// Turns on sending for the event mail block. Unlike SetMailData, it passes the whole
    /// EventMailData to SetSubject and uses SetEventMailBody for the body, which adds the tag
    /// string and the attachment indices.
    /// </summary>
    internal static void SetEventMailData(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventMailData src)
    {
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).bMailSend = 1;
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).anMailContentType = 1;
        unchecked
        {
            SetSubject((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailSubject), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventMailData)(src)));
            // SetEventMailBody writes into the nested stMailBody, so the subject is already
            // written before the body step runs.
            SetEventMailBody((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_MAILDATASTRUCTEX*)(t))).stMailBody), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventMailData)(src)));
        }
    }

    /// <summary>
    /// Writes the "interval trigger off" defaults: the size field and
    /// BLoggingTriggerConditionCompare 0. ConvertLoggingSetting and ConvertEventSetting write the
    /// same two values inline.
    /// </summary>
    internal static void InitIntervalData(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGINTERVALDATASTRUCTEX* t)
    {
        (*t).uSize = ((global::System.Int32)(664));
        (*t).BLoggingTriggerConditionCompare = ((global::System.SByte)(0));
    }

    /// <summary>
    /// Switches the interval block on and encodes the source's interval as a single, non-complex
    /// trigger condition of type Interval. ConvertLoggingSetting calls it only when the interval
    /// type is Normal and the general unit type is Interval.
    /// </summary>
    internal static void SetIntervalData(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGINTERVALDATASTRUCTEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingIntervalData src)
    {
        (*t).BLoggingTriggerConditionCompare = ((global::System.SByte)(1));
        (*t).ALoggingTriggerConditionType = ((global::System.SByte)(4));
        // A new LoggingTriggerData is built each call, so nothing is kept between calls. Only the
        // interval time, the unit, the offset flag and the offset are taken from src.
        global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData loggingCriterionData = new global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData();
        // BComplex false makes the written trigger use SimpleConditionData alone.
        loggingCriterionData.BComplex = false;
        loggingCriterionData.SimpleConditionData = new global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.TriggerConditionCompareData();
        loggingCriterionData.SimpleConditionData.TriggerConditionType = global::GalleRex.QD81DL96.HSDLUtil.Data.Common.TriggerConditionType.Interval;
        loggingCriterionData.SimpleConditionData.IIntervalTime = src.IIntervalTime;
        loggingCriterionData.SimpleConditionData.IntervalTimeUnitType = src.IntervalTimeUnitType;
        loggingCriterionData.SimpleConditionData.BIntervalTimeOffset = src.BIntervalTimeOffset;
        loggingCriterionData.SimpleConditionData.IIntervalTimeOffset = src.IIntervalTimeOffset;
        unchecked
        {
            // WriteLoggingTriggerData serializes the temporary trigger object into the nested
            // stTriggerData of the target block.
            WriteLoggingTriggerData((&(*t).stTriggerData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData)(loggingCriterionData)));
        }
    }

    /// <summary>
    /// This is the EventIntervalData overload, with the same steps as the LoggingIntervalData
    /// version. ConvertEventSetting calls it under the matching Normal/Interval check on the event
    /// types.
    /// </summary>
    internal static void SetIntervalData(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGINTERVALDATASTRUCTEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventIntervalData src)
    {
        (*t).BLoggingTriggerConditionCompare = ((global::System.SByte)(1));
        (*t).ALoggingTriggerConditionType = ((global::System.SByte)(4));
        global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData loggingCriterionData = new global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData();
        loggingCriterionData.BComplex = false;
        loggingCriterionData.SimpleConditionData = new global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.TriggerConditionCompareData();
        loggingCriterionData.SimpleConditionData.TriggerConditionType = global::GalleRex.QD81DL96.HSDLUtil.Data.Common.TriggerConditionType.Interval;
        loggingCriterionData.SimpleConditionData.IIntervalTime = src.IIntervalTime;
        loggingCriterionData.SimpleConditionData.IntervalTimeUnitType = src.IntervalTimeUnitType;
        loggingCriterionData.SimpleConditionData.BIntervalTimeOffset = src.BIntervalTimeOffset;
        loggingCriterionData.SimpleConditionData.IIntervalTimeOffset = src.IIntervalTimeOffset;
        unchecked
        {
            WriteLoggingTriggerData((&(*t).stTriggerData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData)(loggingCriterionData)));
        }
    }

    /// <summary>
    /// This is the ReportIntervalData overload. It builds the same simple Interval trigger from the
    /// report interval fields.
    /// </summary>
    internal static void SetIntervalData(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGINTERVALDATASTRUCTEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportIntervalData src)
    {
        (*t).BLoggingTriggerConditionCompare = ((global::System.SByte)(1));
        (*t).ALoggingTriggerConditionType = ((global::System.SByte)(4));
        global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData loggingCriterionData = new global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData();
        loggingCriterionData.BComplex = false;
        loggingCriterionData.SimpleConditionData = new global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.TriggerConditionCompareData();
        loggingCriterionData.SimpleConditionData.TriggerConditionType = global::GalleRex.QD81DL96.HSDLUtil.Data.Common.TriggerConditionType.Interval;
        loggingCriterionData.SimpleConditionData.IIntervalTime = src.IIntervalTime;
        loggingCriterionData.SimpleConditionData.IntervalTimeUnitType = src.IntervalTimeUnitType;
        loggingCriterionData.SimpleConditionData.BIntervalTimeOffset = src.BIntervalTimeOffset;
        loggingCriterionData.SimpleConditionData.IIntervalTimeOffset = src.IIntervalTimeOffset;
        unchecked
        {
            WriteLoggingTriggerData((&(*t).stTriggerData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData)(loggingCriterionData)));
        }
    }

    /// <summary>
    /// Writes the "save-data condition off" defaults: the size field and BLoggingSaveDataCondition
    /// 0.
    /// </summary>
    internal static void InitSaveDataCondition(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSAVEDATACONDITIONEX* t)
    {
        (*t).uSize = ((global::System.Int32)(664));
        (*t).BLoggingSaveDataCondition = ((global::System.SByte)(0));
    }

    /// <summary>
    /// Switches the save-data condition on and writes the source's file-change condition as a
    /// trigger. The condition can be either one simple condition or a combination of several.
    /// </summary>
    internal static void SetSaveDataCondition(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSAVEDATACONDITIONEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSaveData src)
    {
        (*t).BLoggingSaveDataCondition = ((global::System.SByte)(1));
        global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData loggingCriterionData = new global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData();
        // BComplex and CombinationType are copied from src, but ComplexType is always set to
        // Compare whatever the source holds.
        loggingCriterionData.BComplex = src.BComplex;
        loggingCriterionData.ComplexType = global::GalleRex.QD81DL96.HSDLUtil.Data.Common.ComplexType.Compare;
        loggingCriterionData.CombinationType = src.CombinationType;
        // Only one branch is filled. A simple condition leaves the array slots as constructed, and
        // a complex one leaves SimpleConditionData as constructed.
        if (!src.BComplex)
        {
            loggingCriterionData.SimpleConditionData = src.SimpleConditionData;
        }
        else
        {
            // The loop count comes from the new object's ConditionCompareDataArray, not from src.
            // src.ConditionCompareDataArray must therefore have at least that many elements, or
            // ElementAt throws ArgumentOutOfRangeException.
            for (int i = 0; ( i < loggingCriterionData.ConditionCompareDataArray.Length ); i = ( i + 1 ))
            {
                global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.TriggerConditionCompareData triggerConditionCompareData = global::System.Linq.Enumerable.ElementAt(src.ConditionCompareDataArray, i);
                loggingCriterionData.ConditionCompareDataArray[i] = triggerConditionCompareData;
            }
        }
        unchecked
        {
            // The assembled trigger is written into stTriggerData the same way as in
            // SetIntervalData.
            WriteLoggingTriggerData((&(*t).stTriggerData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData)(loggingCriterionData)));
        }
    }

    /// <summary>
    /// This is the EventSaveData overload, with the same Compare type, the same copying of the
    /// simple or complex conditions, and the same serialization.
    /// </summary>
    internal static void SetSaveDataCondition(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSAVEDATACONDITIONEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventSaveData src)
    {
        (*t).BLoggingSaveDataCondition = ((global::System.SByte)(1));
        global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData loggingCriterionData = new global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData();
        loggingCriterionData.BComplex = src.BComplex;
        loggingCriterionData.ComplexType = global::GalleRex.QD81DL96.HSDLUtil.Data.Common.ComplexType.Compare;
        loggingCriterionData.CombinationType = src.CombinationType;
        if (!src.BComplex)
        {
            loggingCriterionData.SimpleConditionData = src.SimpleConditionData;
        }
        else
        {
            for (int i = 0; ( i < loggingCriterionData.ConditionCompareDataArray.Length ); i = ( i + 1 ))
            {
                global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.TriggerConditionCompareData triggerConditionCompareData = global::System.Linq.Enumerable.ElementAt(src.ConditionCompareDataArray, i);
                loggingCriterionData.ConditionCompareDataArray[i] = triggerConditionCompareData;
            }
        }
        unchecked
        {
            WriteLoggingTriggerData((&(*t).stTriggerData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTriggerData)(loggingCriterionData)));
        }
    }

    /// <summary>
    /// Converts a LoggingSettingData into *t and returns the same pointer. The caller owns the
    /// structure, and it must be writable and large enough for all nested blocks, including 256
    /// device entries.
    /// </summary>
    internal static global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX* ConvertLoggingSetting(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSettingData src)
    {
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).uSize = ((global::System.Int32)(10816));
        unchecked
        {
            // Save-data info is initialised first, then setLoggingSaveFile writes the file name
            // data and StrFileName into the same stLoggingSaveData block.
            setLoggingSaveDataInfoData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingSaveData));
            setLoggingSaveFile((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingSaveData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.SaveFileNameData)(src.LoggingSaveData.SaveFileNameData)), ((string)(src.LoggingSaveData.StrFileName)));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).uNumberOfDevices = ((global::System.Int32)(8));
            {
                global::System.Int32 idx = 0;
                // Exactly 256 entries are written whatever uNumberOfDevices holds. ElementAt
                // requires DeviceDataArray to have at least 256 elements and throws
                // ArgumentOutOfRangeException otherwise.
                for (; ( idx < 256 ); ++idx)
                {
                    global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData deviceData = global::System.Linq.Enumerable.ElementAt(src.DeviceDataArray, idx);
                    // The address of stDeviceData is cast to an element pointer, and adding idx
                    // moves by whole tag_DEVICEDATASTRUCTEX structures. For example, idx 3 points
                    // three entries past the start.
                    WriteDeviceData((((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_DEVICEDATASTRUCTEX*)(&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stDeviceData)) + idx), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData)(deviceData)));
                }
            }
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingTransferData.uSize = ((global::System.Int32)(2984));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingTransferData.bMailSend = 0;
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingTransferData.anMailContentType = 1;
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingTransferData.stMailSubject.uSize = ((global::System.Int32)(592));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingTransferData.stMailSubject.bMailSubjectType = 0;
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingTransferData.stMailBody.uSize = ((global::System.Int32)(2384));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingTransferData.stMailBody.bMailBodyType = 0;
            // The mail block keeps the defaults just written unless both conditions hold. With
            // BMailSend true but a non-Detail content type, bMailSend stays 0 in the output.
            if (src.LoggingTransferData.BMailSend && src.LoggingTransferData.MailContentData.MailContentType == global::GalleRex.QD81DL96.HSDLUtil.Data.Common.MailContentType.Detail)
            {
                global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTransferData loggingTransferData = src.LoggingTransferData;
                SetMailData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingTransferData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingTransferData)(loggingTransferData)));
            }
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingIntervalData.uSize = ((global::System.Int32)(664));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingIntervalData.BLoggingTriggerConditionCompare = ((global::System.SByte)(0));
            // The interval block stays off unless the interval type is Normal and the general unit
            // type is Interval. Any other combination leaves BLoggingTriggerConditionCompare at 0.
            if (src.LoggingIntervalData.LoggingIntervalType == global::GalleRex.QD81DL96.HSDLUtil.Data.Common.LoggingIntervalType.Normal && src.LoggingIntervalData.LoggingGeneralUnitType == global::GalleRex.QD81DL96.HSDLUtil.Data.Common.LoggingGeneralUnitType.Interval)
            {
                SetIntervalData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingIntervalData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingIntervalData)(src.LoggingIntervalData)));
            }
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingSaveDataCondition.uSize = ((global::System.Int32)(664));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingSaveDataCondition.BLoggingSaveDataCondition = ((global::System.SByte)(0));
            // A save condition is written only when a file-change condition exists and it is
            // either complex or a simple Interval condition. For example, a simple condition of
            // any other type leaves BLoggingSaveDataCondition at 0.
            if (src.LoggingSaveData.BFileChangeCondition)
            {
                if (src.LoggingSaveData.BComplex || src.LoggingSaveData.SimpleConditionData.TriggerConditionType == global::GalleRex.QD81DL96.HSDLUtil.Data.Common.TriggerConditionType.Interval)
                {
                    SetSaveDataCondition((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingSaveDataCondition), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSaveData)(src.LoggingSaveData)));
                }
            }
            unchecked
            {
                // The switching-timing and CSV sections are filled last. Both draw from src, not
                // from the blocks written above.
                setLoggingSaveFileSwitingTimingData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stSaveFilesWitingTimingData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSaveData)(src.LoggingSaveData)));
                setLoggingCsvInfoData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(t))).stLoggingCsvData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingCsvData)(src.LoggingCsvData)));
            }
        }
        // No new structure is allocated. The returned pointer is the argument itself, filled in
        // place.
        return t;
    }

    /// <summary>
    /// Converts an EventSettingData into *t and returns the same pointer. It follows the logging
    /// conversion but with two mail blocks: a transfer mail and an event mail with tag text and
    /// attachments.
    /// </summary>
    internal static global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX* ConvertEventSetting(global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX* t, global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventSettingData src)
    {
        (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).uSize = ((global::System.Int32)(13799));
        unchecked
        {
            // The save-file section is written in the same two steps as in ConvertLoggingSetting,
            // using EventSaveData as the source.
            setLoggingSaveDataInfoData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventSaveData));
            setLoggingSaveFile((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventSaveData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.SaveFileNameData)(src.EventSaveData.SaveFileNameData)), ((string)(src.EventSaveData.StrFileName)));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).uNumberOfDevices = ((global::System.Int32)(8));
            {
                global::System.Int32 idx = 0;
                // The same 256-entry pointer walk as the logging version is used.
                // src.DeviceDataArray must have at least 256 elements.
                for (; ( idx < 256 ); ++idx)
                {
                    global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData deviceData = global::System.Linq.Enumerable.ElementAt(src.DeviceDataArray, idx);
                    WriteDeviceData((((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_DEVICEDATASTRUCTEX*)(&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stDeviceData)) + idx), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceData)(deviceData)));
                }
            }
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventTransferData.uSize = ((global::System.Int32)(2984));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventTransferData.bMailSend = 0;
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventTransferData.anMailContentType = 1;
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventTransferData.stMailSubject.uSize = ((global::System.Int32)(592));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventTransferData.stMailSubject.bMailSubjectType = 0;
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventTransferData.stMailBody.uSize = ((global::System.Int32)(2384));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventTransferData.stMailBody.bMailBodyType = 0;
            // The transfer mail block is written only for BMailSend with Detail content. Otherwise
            // it keeps the defaults written just above.
            if (src.EventTransferData.BMailSend && src.EventTransferData.MailContentData.MailContentType == global::GalleRex.QD81DL96.HSDLUtil.Data.Common.MailContentType.Detail)
            {
                global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventTransferData loggingTransferData = src.EventTransferData;
                SetMailData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventTransferData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventTransferData)(loggingTransferData)));
            }
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventMailData.uSize = ((global::System.Int32)(2984));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventMailData.bMailSend = 0;
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventMailData.anMailContentType = 1;
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventMailData.stMailSubject.uSize = ((global::System.Int32)(592));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventMailData.stMailSubject.bMailSubjectType = 0;
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventMailData.stMailBody.uSize = ((global::System.Int32)(2384));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventMailData.stMailBody.bMailBodyType = 0;
            // The event mail block needs both BMailSend and BTag. This check is why
            // SetEventMailBody's BTag-false branch is never reached from here.
            if (src.EventMailData.BMailSend && src.EventMailData.BTag)
            {
                global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventMailData eventMailData = src.EventMailData;
                SetEventMailData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventMailData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventMailData)(eventMailData)));
            }
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventIntervalData.uSize = ((global::System.Int32)(664));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventIntervalData.BLoggingTriggerConditionCompare = ((global::System.SByte)(0));
            // The event interval block follows the same Normal and Interval rule as the logging
            // one, using the event enums.
            if (src.EventIntervalData.EventIntervalType == global::GalleRex.QD81DL96.HSDLUtil.Data.Common.EventIntervalType.Normal && src.EventIntervalData.EventGeneralUnitType == global::GalleRex.QD81DL96.HSDLUtil.Data.Common.EventGeneralUnitType.Interval)
            {
                SetIntervalData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventIntervalData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventIntervalData)(src.EventIntervalData)));
            }
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventSaveDataCondition.uSize = ((global::System.Int32)(664));
            (*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventSaveDataCondition.BLoggingSaveDataCondition = ((global::System.SByte)(0));
            // This uses the same rule as the logging save condition: it needs a file-change
            // condition that is either complex or a simple Interval condition.
            if (src.EventSaveData.BFileChangeCondition)
            {
                if (src.EventSaveData.BComplex || src.EventSaveData.SimpleConditionData.TriggerConditionType == global::GalleRex.QD81DL96.HSDLUtil.Data.Common.TriggerConditionType.Interval)
                {
                    SetSaveDataCondition((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventSaveDataCondition), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventSaveData)(src.EventSaveData)));
                }
            }
            unchecked
            {
                // The event-specific timing and CSV writers are used here in place of the logging
                // ones, and are likewise called after all the flagged blocks.
                SetEventSaveFileSwitingTimingData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventSaveFilesWitingTimingData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventSaveData)(src.EventSaveData)));
                SetEventCsvInfoData((&(*((global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(t))).stEventCsvData), ((global::GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventCsvData)(src.EventCsvData)));
            }
        }
        // The return value is the argument pointer, now filled in place.
        return t;
    }
}
}
