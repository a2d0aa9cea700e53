/*
 * Searches one event setting for the first place that refers to a given device data index, and
 * returns a result holding a hit flag and a readable location path. Sections are checked in a
 * fixed order: event trigger conditions, filter, file change condition, detailed save file name,
 * transfer mail and notice mail. Each section runs only while nothing has been found, so at most
 * one location is reported. Nested condition parts are passed to the other ImportProject helpers,
 * which return their own hit flag and inner path. This method then prefixes the outer path
 * segments, joined with ImportText_Loc_Part_Text.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System.Media;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    //=============================================================================
    // <summary>
    // プロジェクトデータクラス
    // </summary>
    //=============================================================================
    internal partial class ImportProject
    {
        //=============================================================================
        // <summary>
        // デバイスデータ使用箇所取得処理
        // </summary>
        // <param name="esd">イベント設定データ</param>
        // <param name="iDeviceDataIndex">デバイスデータインデックス</param>
        //=============================================================================
        private UseLocationDeviceDataInformation GetUseLocationOfDeviceData(EventSettingData esd, int iDeviceDataIndex)
        {
            //Trigger条件データをチェック
            //-------------------

            bool bNoHit = true;

            // This object is returned as is only if no helper call replaces it. The Count, Order,
            // filter and file change branches reassign useInfo with each helper result, so a miss
            // there returns the last helper's object. This method itself only ever sets BHit to
            // true, never to false.
            UseLocationDeviceDataInformation useInfo = new UseLocationDeviceDataInformation();

            // bNoHit is still true at this point, so the trigger condition section always runs
            // first and has priority over every later section.
            if (bNoHit)
            {
                //表示イベントのTrigger条件データをチェック
                for (int i = 0; i < esd.EventConditionDataArray.Length; i++)
                {
                    // Null slots in the condition array are skipped. The slot number in the
                    // location is i + 1, so the first slot (i = 0) is shown to the user as 1.
                    EventConditionData ecd = esd.EventConditionDataArray[i];
                    if (ecd != null)
                    {
                        // A non-complex condition holds a single compare entry. Its device index
                        // is compared directly here, without a helper, and the location ends with
                        // the monitoring data segment.
                        if (!(ecd.BComplex))
                        {
                            EventConditionCompareData ecud = ecd.SimpleConditionData;
                            int iDeviceIndex = ecud.IDeviceDataIndex;

                            //対象であれば存在チェックに成功
                            if (iDeviceIndex == iDeviceDataIndex)
                            {
                                useInfo.BHit = true;
                                // The path is built by joining resource segments with the part
                                // separator. For example, i = 2 with event name E formats the
                                // event segment with 3 and E, followed by the single-condition and
                                // monitoring-data segments.
                                string strLocation = Resources.ImportText_Loc_Event_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_EventParts_Text, i + 1, ecd.StrEventName) + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_SingleCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_MonitoringData_Text;
                                useInfo.StrLocation = strLocation;
                                // Clearing bNoHit makes the outer loop break at the check below
                                // the branches, and it also skips every later section.
                                bNoHit = false;
                            }
                        }
                        else if (ecd.ComplexType == Data.Common.ComplexType.Compare)
                        {
                            // For the Compare type, each non-null compare entry is checked
                            // directly, like the simple case. Entry j is labelled one-based
                            // through the ConditionParts format, so j = 0 appears as 1.
                            for (int j = 0; j < ecd.ConditionCompareDataArray.Length; j++)
                            {
                                EventConditionCompareData ecud = ecd.ConditionCompareDataArray[j];
                                if (ecud != null)
                                {
                                    int iDeviceIndex = ecud.IDeviceDataIndex;

                                    //対象であれば存在チェックに成功
                                    if (iDeviceIndex == iDeviceDataIndex)
                                    {
                                        useInfo.BHit = true;
                                        string strLocation = Resources.ImportText_Loc_Event_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_EventParts_Text, i + 1, ecd.StrEventName) + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_ConditionParts_Text, j + 1) + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_MonitoringData_Text;
                                        useInfo.StrLocation = strLocation;
                                        bNoHit = false;
                                    }
                                }

                                // This break only leaves the j loop. The outer check after the
                                // branches is also needed to stop the i loop, otherwise later
                                // event conditions would still be scanned.
                                if (!(bNoHit))
                                {
                                    break;
                                }
                            }
                        }
                        else if (ecd.ComplexType == Data.Common.ComplexType.Count)
                        {
                            // For the Count type, each ConditionData goes to the condition helper.
                            // On a hit, the helper's inner path is appended after the prefix built
                            // here, so the final text reads from outer to inner.
                            for (int j = 0; j < ecd.ConditionCountDataArray.Length; j++)
                            {
                                ConditionData cd = ecd.ConditionCountDataArray[j];
                                if (cd != null)
                                {
                                    // useInfo is replaced by the helper's result on every call,
                                    // hit or not, and the previous object is dropped.
                                    useInfo = GetUseLocationOfDeviceDataOfConditionData(cd, iDeviceDataIndex);

                                    if (useInfo.BHit)
                                    {
                                        // Unlike the Compare branch, the condition label comes
                                        // from ConditionNumToCountConditionText, which receives
                                        // the zero-based j rather than j + 1. The prefix ends with
                                        // a separator because the helper's text follows it.
                                        string strLocation = Resources.ImportText_Loc_Event_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_EventParts_Text, i + 1, ecd.StrEventName) + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + ConditionNumToCountConditionText(j) + Resources.ImportText_Loc_Part_Text;
                                        useInfo.StrLocation = strLocation + useInfo.StrLocation;
                                        bNoHit = false;
                                    }
                                }

                                if (!(bNoHit))
                                {
                                    break;
                                }
                            }
                        }
                        else if (ecd.ComplexType == Data.Common.ComplexType.Order)
                        {
                            // For the Order type, each order entry wraps one ConditionData, which
                            // is checked by the same helper as the Count type. Only the label
                            // differs, coming from ConditionNumToOrderConditionText(j).
                            for (int j = 0; j < ecd.ConditionOrderDataArray.Length; j++)
                            {
                                ConditionOrderData cod = ecd.ConditionOrderDataArray[j];
                                if (cod != null)
                                {
                                    ConditionData cd = cod.ConditionData;

                                    //確認対象部品をセットし部品のチェックを呼び出す。
                                    useInfo = GetUseLocationOfDeviceDataOfConditionData(cd, iDeviceDataIndex);

                                    if (useInfo.BHit)
                                    {
                                        string strLocation = Resources.ImportText_Loc_Event_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_EventParts_Text, i + 1, ecd.StrEventName) + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + ConditionNumToOrderConditionText(j) + Resources.ImportText_Loc_Part_Text;
                                        // Prepending keeps the helper's inner location at the end,
                                        // in the same way as the Count branch.
                                        useInfo.StrLocation = strLocation + useInfo.StrLocation;
                                        bNoHit = false;
                                    }
                                }

                                if (!(bNoHit))
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Any hit from the simple, Compare, Count or Order branches ends the scan of
                    // event conditions at this point.
                    if (!(bNoHit))
                    {
                        break;
                    }
                }
            }

            //フィルターのチェック
            //-------------------
            if (bNoHit)
            {
                // The filter is examined only when no trigger condition matched, and only if
                // BFilter is set. A disabled filter is not searched even if its entries still
                // refer to the index.
                EventFilterData efd = esd.EventFilterData;

                //利用していれば
                if (efd.BFilter)
                {
                    for (int i = 0; i < efd.FilterDetailDataArray.Length; i++)
                    {
                        // Null filter entries are skipped. Each non-null entry is passed to the
                        // filter detail helper, which does the matching and returns the inner
                        // path.
                        FilterDetailData fdd = efd.FilterDetailDataArray[i];
                        if (fdd != null)
                        {
                            //確認対象部品をセットし部品のチェックを呼び出す。
                            useInfo = GetUseLocationOfDeviceDataOfFilterDetailData(fdd, iDeviceDataIndex);

                            if (useInfo.BHit)
                            {
                                string strLocation = Resources.ImportText_Loc_Filter_Text + Resources.ImportText_Loc_Part_Text;
                                // The filter entry is labelled one-based. For example, i = 0 gives
                                // the filter segment, then ConditionParts formatted with 1, a
                                // separator, and then the helper's text.
                                useInfo.StrLocation = strLocation + string.Format(Resources.ImportText_Loc_ConditionParts_Text, i + 1) + Resources.ImportText_Loc_Part_Text + useInfo.StrLocation;
                                bNoHit = false;
                            }
                        }

                        if (!(bNoHit))
                        {
                            break;
                        }
                    }
                }
            }

            //ファイル情報変更設定の確認
            //-------------------
            if (bNoHit)
            {
                // The file change condition is searched only when BFileChangeCondition is set. Its
                // simple and compound forms use the trigger compare helper rather than the event
                // condition helpers.
                EventSaveData esud = esd.EventSaveData;
                if (esud.BFileChangeCondition)
                {
                    //単独条件の場合
                    if (!(esud.BComplex))
                    {
                        // In the simple form there is a single trigger compare entry. On a hit,
                        // the save, file change setting, timing, condition specify and
                        // single-condition segments are prepended to the helper's path.
                        TriggerConditionCompareData tccd = esud.SimpleConditionData;
                        //確認対象部品をセットし部品のチェックを呼び出す。
                        useInfo = GetUseLocationOfDeviceDataOfTriggerConditionCompareData(tccd, iDeviceDataIndex);

                        if (useInfo.BHit)
                        {
                            useInfo.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeTiming_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionSpecify_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_SingleCondition_Text + Resources.ImportText_Loc_Part_Text + useInfo.StrLocation;
                            bNoHit = false;
                        }
                    }
                    //複合条件の場合
                    else
                    {
                        // In the compound form with the Or combination, every non-null trigger
                        // compare entry is checked in order. The first hit is reported, with its
                        // one-based number i + 1 in the path.
                        if (esud.CombinationType == Data.Common.CombinationType.Or)
                        {
                            for (int i = 0; i < esud.ConditionCompareDataArray.Length; i++)
                            {
                                TriggerConditionCompareData tccd = esud.ConditionCompareDataArray[i];
                                if (tccd != null)
                                {
                                    //確認対象部品をセットし部品のチェックを呼び出す。
                                    useInfo = GetUseLocationOfDeviceDataOfTriggerConditionCompareData(tccd, iDeviceDataIndex);

                                    if (useInfo.BHit)
                                    {
                                        // The prefix repeats the simple-case segments, then
                                        // switches to the compound, condition list and
                                        // numbered-entry segments before the helper's text.
                                        useInfo.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeTiming_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionSpecify_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_ConditionParts_Text, i + 1) + Resources.ImportText_Loc_Part_Text + useInfo.StrLocation;
                                        bNoHit = false;
                                    }
                                }

                                if (!(bNoHit))
                                {
                                    break;
                                }
                            }
                        }
                        //順序条件の場合
                        else if (esud.CombinationType == Data.Common.CombinationType.Or)
                        {
                            for (int i = 0; i < esud.ConditionCompareDataArray.Length; i++)
                            {
                                TriggerConditionCompareData tccd = esud.ConditionCompareDataArray[i];
                                if (tccd != null)
                                {
                                    ConditionData cd = tccd.ConditionData;

                                    if (cd != null)
                                    {
                                        //確認対象部品をセットし部品のチェックを呼び出す。
                                        useInfo = GetUseLocationOfDeviceDataOfConditionData(cd, iDeviceDataIndex);

                                        if (useInfo.BHit)
                                        {
                                            useInfo.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeTiming_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionSpecify_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_ConditionParts_Text, i + 1) + Resources.ImportText_Loc_Part_Text + useInfo.StrLocation;
                                            bNoHit = false;
                                        }
                                    }
                                }

                                if (!(bNoHit))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            //保存ファイル名設定詳細設定データのチェック
            //保存ファイル名設定詳細設定「付加する」がTrueの場合のみ判断
            //※付加するがTrueの場合、IDeviceDataIndexは-1にはならない。
            //-------------------
            if (bNoHit)
            {
                // The save file name section applies only to the Detail naming type. It reads
                // slots [0] and [1] directly, so it requires SaveFileNameDetailDataArray to hold
                // at least two entries.
                EventSaveData esud = esd.EventSaveData;

                if (esud.SaveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
                {
                    //1つ目
                    if (esud.SaveFileNameData.SaveFileNameDetailDataArray[0].BAttached)
                    {
                        int iDeviceIndex = esud.SaveFileNameData.SaveFileNameDetailDataArray[0].IDeviceDataIndex;

                        //対象であれば存在チェックに成功
                        if (iDeviceIndex == iDeviceDataIndex)
                        {
                            useInfo.BHit = true;
                            // A match in the first slot is reported as DATA1 under the save, saved
                            // file name, detailed setting and data add setting path.
                            useInfo.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_SavedFileName_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DataAddSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DATA1_Text;
                            bNoHit = false;
                        }
                    }

                    //2つ目
                    if (bNoHit)
                    {
                        // The second slot is examined only if the first slot did not match, so
                        // when both slots use the index, DATA1 is the one reported.
                        if (esud.SaveFileNameData.SaveFileNameDetailDataArray[1].BAttached)
                        {
                            int iDeviceIndex = esud.SaveFileNameData.SaveFileNameDetailDataArray[1].IDeviceDataIndex;

                            //対象であれば存在チェックに成功
                            if (iDeviceIndex == iDeviceDataIndex)
                            {
                                useInfo.BHit = true;
                                useInfo.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_SavedFileName_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DataAddSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DATA2_Text;
                                bNoHit = false;
                            }
                        }
                    }
                }
            }

            //転送設定メール設定のチェック（タグメール送信の場合のみ）
            //-------------------
            if (bNoHit)
            {
                // The transfer mail section requires three settings in turn: BMailSend, the Detail
                // content type and BTag. Only then are its two fixed content slots read, which
                // requires MailContentDetailDataArray to hold at least two entries.
                EventTransferData etd = esd.EventTransferData;

                if (etd.BMailSend)
                {
                    // メール内容
                    if (etd.MailContentData.MailContentType == MailContentType.Detail)
                    {
                        //有効であれば
                        if (etd.MailContentData.BTag)
                        {
                            //1つ目
                            if (etd.MailContentData.MailContentDetailDataArray[0].BAttached)
                            {
                                // As with the save file name slots, the index is compared only for
                                // attached slots, first slot before second.
                                int iDeviceIndex = etd.MailContentData.MailContentDetailDataArray[0].IDeviceDataIndex;
                                
                                //対象であれば存在チェックに成功
                                if (iDeviceIndex == iDeviceDataIndex)
                                {
                                    useInfo.BHit = true;
                                    // On a hit, the full path is built in one expression from the
                                    // save, transfer, mail send, detailed setting, tag format and
                                    // mail data segments, ending with DATA1.
                                    useInfo.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_TransferSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_MailSend_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileFollowDestinationMailSend_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_TagFormat_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DataSettingOfMail_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DATA1_Text;
                                    bNoHit = false;
                                }
                            }

                            //2つ目
                            if (bNoHit)
                            {
                                // The second content slot is read only when the first one did not
                                // match. A match here is labelled DATA2 instead of DATA1.
                                if (etd.MailContentData.MailContentDetailDataArray[1].BAttached)
                                {
                                    int iDeviceIndex = etd.MailContentData.MailContentDetailDataArray[1].IDeviceDataIndex;

                                    //対象であれば存在チェックに成功
                                    if (iDeviceIndex == iDeviceDataIndex)
                                    {
                                        useInfo.BHit = true;
                                        useInfo.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_TransferSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_MailSend_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileFollowDestinationMailSend_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_TagFormat_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DataSettingOfMail_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DATA2_Text;
                                        bNoHit = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //通知設定メール設定のチェック（タグメール送信の場合のみ）
            //-------------------
            if (bNoHit)
            {
                // The notice mail section requires only BMailSend and BTag, with no content type
                // check. Its two slots sit directly on EventMailData, so
                // MailContentDetailDataArray must hold at least two entries.
                EventMailData emd = esd.EventMailData;

                if (emd.BMailSend)
                {
                    //有効であれば
                    if (emd.BTag)
                    {
                        //1つ目
                        if (emd.MailContentDetailDataArray[0].BAttached)
                        {
                            // Only attached slots are compared. The first slot is checked before
                            // the second, so a shared index is reported as DATA1.
                            int iDeviceIndex = emd.MailContentDetailDataArray[0].IDeviceDataIndex;

                            //対象であれば存在チェックに成功
                            if (iDeviceIndex == iDeviceDataIndex)
                            {
                                useInfo.BHit = true;
                                // The notice path starts with the mail notice segments rather than
                                // the save segments, then adds the tag format and mail data
                                // segments and the slot label.
                                useInfo.StrLocation = Resources.ImportText_Loc_MailNotice_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_MailNoticeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_EventOccuranceSendMail_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_TagFormat_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DataSettingOfMail_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DATA1_Text;
                                bNoHit = false;
                            }
                        }

                        //2つ目
                        if (bNoHit)
                        {
                            // The second notice slot is checked only if nothing has matched yet,
                            // which keeps the single-result rule used by every section above.
                            if (emd.MailContentDetailDataArray[1].BAttached)
                            {
                                int iDeviceIndex = emd.MailContentDetailDataArray[1].IDeviceDataIndex;

                                //対象であれば存在チェックに成功
                                if (iDeviceIndex == iDeviceDataIndex)
                                {
                                    useInfo.BHit = true;
                                    useInfo.StrLocation = Resources.ImportText_Loc_MailNotice_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_MailNoticeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_EventOccuranceSendMail_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_TagFormat_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DataSettingOfMail_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DATA2_Text;
                                    bNoHit = false;
                                }
                            }
                        }
                    }
                }
            }

            // The caller tells a hit from a miss by BHit. StrLocation is meaningful only when BHit
            // is true, because on a miss it may come from an unmatched helper result or be unset.
            return useInfo;
        }
    }
}
