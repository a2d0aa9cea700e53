/*
 * Finds the first place in a report's settings where a given device data index is used, and
 * returns a hit flag with a location text built like a breadcrumb path. The search runs in a fixed
 * order: layout parts that draw the finished-table sample (only when the caller asks for them),
 * then the creation trigger, the filter, the simple save file name, and last the tag-style simple
 * mail content. Each section runs only while bIsFind is still false, so when an index is used in
 * several places the earliest section wins. Trigger and filter matches go through the
 * GetUseLocationOfDeviceDataOf... helpers, and their relative location text is then prefixed with
 * the section path, while layout, save and mail slots are compared directly here. Location parts
 * are joined with ImportText_Loc_Part_Text as the separator.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    internal partial class ImportProject
    {
        /// <summary>
        /// [画面配置] タブの詳細設定に使用している[デバイス・データ]を探す関数
        /// </summary>
        /// <param name="rsd">設定データ</param>
        /// <param name="iDeviceDataIndex">デバイス・データのIndex</param>
        /// <returns>未使用 / 使用中</returns>
        UseLocationDeviceDataInformation GetUseLocationOfDeviceData(ReportSettingData rsd, int iDeviceDataIndex, bool bSearchOfPresentDataLayout)
        {
            // Flag that ends the search: every later section checks it first and every loop breaks
            // on it, so only the first matching location is reported.
            bool bIsFind = false;

            // Starting result. The trigger and filter sections replace it with whatever a helper
            // returns, while the layout, save and mail sections set BHit and StrLocation on
            // whichever object ret holds at that point.
            UseLocationDeviceDataInformation ret = new UseLocationDeviceDataInformation();
            // Nothing has been searched yet, so this block is entered on every call, and only
            // bSearchOfPresentDataLayout decides whether the layout parts are searched.
            if (bIsFind == false)
            {
                //「配置の描画設定：2.できあがったテーブルの見本」が対象かを確認しているか
                if (true == bSearchOfPresentDataLayout)
                {
                    //アレイの要素数分ループ
                    for (int i = 0; i < rsd.ReportLayoutDataArray.Length; i++)
                    {
                        // Null entries are skipped, but the break check at the end of the loop
                        // body still runs for them.
                        ReportLayoutData rld = rsd.ReportLayoutDataArray[i];
                        //アレイの内容
                        if (null != rld)
                        {
                            //種別:描画部品
                            if (ReportSettingType.PresentData == rld.ReportSettingType)
                            {
                                // Only PresentData entries are read here, and each one carries a
                                // single device data index in its PresentDataLayoutData.
                                PresentDataLayoutData pdld = rld.PresentDataLayoutData;

                                //デバイス・データのIndex
                                int iDDIndex = pdld.IDeviceDataIndex;
                                // This is a direct index comparison. On a match the location uses
                                // the zero-based array position i together with the part's
                                // StrComment, so the part at index 3 is shown with 3. The trigger
                                // and filter sections show i + 1 instead.
                                if (iDDIndex == iDeviceDataIndex)
                                {
                                    //見つかった
                                    ret.BHit = true;
                                    //使用箇所：配置 # 配置の詳細 # #.[部品:xx] # 2.できあがったテーブルの見本
                                    ret.StrLocation = Resources.ImportText_Loc_Layout_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_LayoutSetting_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_LayoutParts_Text, (i), rld.StrComment) + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_PresentDataLayout_Text;

                                    // Marks the search as done, which skips the trigger, filter,
                                    // save and mail sections.
                                    bIsFind = true;
                                }
                            }
                        }

                        // Stop at the first matching layout part so that a later part cannot
                        // overwrite ret.
                        if (bIsFind)
                        {
                            break;
                        }
                    }
                }
            }

            // Trigger section, reached only when the layout section found nothing or was not
            // searched.
            if (bIsFind == false)
            {
                //エクセルデータ作成設定項目-トリガー条件データ取得
                ReportTriggerData rtd = rsd.ReportTriggerData;

                // When BComplex is false there is one compare condition in SimpleConditionData.
                // Otherwise ComplexType picks which array holds the conditions.
                if (false == rtd.BComplex)
                {
                    //単一条件の場合
                    TriggerConditionCompareData s = rtd.SimpleConditionData;
                    // The helper returns BHit and a location relative to the condition, and ret is
                    // replaced by its result even on a miss.
                    ret = GetUseLocationOfDeviceDataOfTriggerConditionCompareData(s, iDeviceDataIndex);
                    // On a hit the helper's text is prefixed. For example, helper text X becomes
                    // CreationTrigger, SingleCondition and X joined by the part separator.
                    if (ret.BHit)
                    {
                        //見つかった
                        ret.StrLocation = Resources.ImportText_Loc_CreationTrigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_SingleCondition_Text + Resources.ImportText_Loc_Part_Text + ret.StrLocation;
                        bIsFind = true;
                    }
                }
                else
                {
                    // A ComplexType other than Compare, Count or Order matches no case, so the
                    // trigger section finds nothing for it.
                    switch (rtd.ComplexType)
                    {
                        case ComplexType.Compare:
                            // Compare conditions are searched according to the combination type.
                            // Or checks each whole TriggerConditionCompareData, And checks only
                            // its inner ConditionData, and any other CombinationType searches
                            // nothing.
                            switch (rtd.CombinationType)
                            {
                                case CombinationType.Or:
                                    //アレイの要素数分ループ
                                    for (int i = 0; i < rtd.ConditionCompareDataArray.Length; i++)
                                    {
                                        // Null slots in the compare array are skipped.
                                        TriggerConditionCompareData tccdNow = rtd.ConditionCompareDataArray[i];
                                        //アレイの内容
                                        if (null != tccdNow)
                                        {
                                            ret = GetUseLocationOfDeviceDataOfTriggerConditionCompareData(tccdNow, iDeviceDataIndex);
                                            // Condition numbers in the location are one-based, so
                                            // a hit in array slot 2 is shown with 3 in
                                            // ImportText_Loc_ConditionParts_Text.
                                            if (ret.BHit)
                                            {
                                                //見つかった
                                                ret.StrLocation = Resources.ImportText_Loc_CreationTrigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_ConditionParts_Text, (i + 1)) + Resources.ImportText_Loc_Part_Text + ret.StrLocation;
                                                bIsFind = true;
                                            }
                                        }

                                        if (bIsFind)
                                        {
                                            // This break leaves the for loop only; the break after
                                            // the loop then leaves the CombinationType switch.
                                            break;
                                        }
                                    }
                                    // Leaves the CombinationType switch, and the break after that
                                    // switch leaves the ComplexType switch.
                                    break;
                                case CombinationType.And:
                                    //アレイの要素数分ループ
                                    for (int i = 0; i < rtd.ConditionCompareDataArray.Length; i++)
                                    {
                                        TriggerConditionCompareData tccdNow = rtd.ConditionCompareDataArray[i];
                                        // Both the entry and its ConditionData may be null, and
                                        // either case is skipped without stopping the loop.
                                        if (null != tccdNow)
                                        {
                                            ConditionData cdNow = tccdNow.ConditionData;
                                            if (null != cdNow)
                                            {
                                                // The And branch uses the ConditionData helper
                                                // rather than the compare-data helper, so only the
                                                // condition part of each entry is inspected.
                                                ret = GetUseLocationOfDeviceDataOfConditionData(cdNow, iDeviceDataIndex);
                                                // The location path and the one-based numbering are
                                                // the same as in the Or branch.
                                                if (ret.BHit)
                                                {
                                                    //見つかった
                                                    ret.StrLocation = Resources.ImportText_Loc_CreationTrigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_ConditionParts_Text, (i + 1)) + Resources.ImportText_Loc_Part_Text + ret.StrLocation;
                                                    bIsFind = true;
                                                }
                                            }
                                        }

                                        if (bIsFind)
                                        {
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // Leaves the ComplexType switch after the Compare case.
                            break;
                        case ComplexType.Count:
                            //複雑条件カウント、管理No 00～09 の条件比較 を調べる
                            for (int iIndex = 0; iIndex < rtd.ConditionCountDataArray.Length; iIndex++)
                            {
                                // Count conditions are plain ConditionData entries, identified by
                                // their array position.
                                ConditionData cdNow = rtd.ConditionCountDataArray[iIndex];
                                if (null != cdNow)
                                {
                                    ret = GetUseLocationOfDeviceDataOfConditionData(cdNow, iDeviceDataIndex);
                                    // On a hit the label comes from
                                    // ConditionNumToCountConditionText, which receives the
                                    // zero-based position rather than a one-based number.
                                    if (ret.BHit)
                                    {
                                        //見つかった
                                        string sTmp = ConditionNumToCountConditionText(iIndex);
                                        // The label is placed between the condition-list text and
                                        // the helper's relative location.
                                        ret.StrLocation = Resources.ImportText_Loc_CreationTrigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + sTmp + Resources.ImportText_Loc_Part_Text + ret.StrLocation;
                                        bIsFind = true;
                                    }
                                }

                                if (bIsFind)
                                {
                                    break;
                                }
                            }
                            break;
                        case ComplexType.Order:
                            //管理No で複数の条件をみる
                            for (int iIndex = 0; iIndex < rtd.ConditionOrderDataArray.Length; iIndex++)
                            {
                                // Each order entry wraps a ConditionData, and that inner object is
                                // what the helper inspects.
                                ConditionOrderData codNow = rtd.ConditionOrderDataArray[iIndex];
                                if (null != codNow)
                                {
                                    ConditionData cdNow = codNow.ConditionData;
                                    ret = GetUseLocationOfDeviceDataOfConditionData(cdNow, iDeviceDataIndex);
                                    // On a hit the label comes from
                                    // ConditionNumToOrderConditionText, which is given the
                                    // zero-based iIndex.
                                    if (ret.BHit)
                                    {
                                        //見つかった
                                        string sTmp = ConditionNumToOrderConditionText(iIndex);
                                        ret.StrLocation = Resources.ImportText_Loc_CreationTrigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + sTmp + Resources.ImportText_Loc_Part_Text + ret.StrLocation;
                                        bIsFind = true;
                                    }
                                }

                                // The first matching order entry ends the loop.
                                if (bIsFind)
                                {
                                    break;
                                }
                            }
                            break;
                    }   //switch (rtd.ComplexType)
                }   //if (false == rtd.BComplex)
            }

            // Filter section, which runs only if no layout or trigger use was found.
            if (bIsFind == false)
            {
                //フィルタ
                ReportFilterData rfd = rsd.ReportFilterData;

                // When filtering is off (BFilter false), the filter details are not searched at
                // all, even if the array holds entries.
                if (rfd.BFilter)
                {
                    //アレイの要素数分ループ
                    for (int iIndex = 0; iIndex < rfd.FilterDetailDataArray.Length; iIndex++)
                    {
                        FilterDetailData fddNow = rfd.FilterDetailDataArray[iIndex];
                        // Null filter details are skipped.
                        if (null != fddNow)
                        {
                            // The filter helper returns a location relative to the filter detail.
                            ret = GetUseLocationOfDeviceDataOfFilterDetailData(fddNow, iDeviceDataIndex);
                            if (ret.BHit)
                            {
                                //見つかった
                                //使用箇所：フィルタ # #.[フィルタ：1～4] #
                                string sTmp = Resources.ImportText_Loc_Filter_Text + Resources.ImportText_Loc_Part_Text;
                                // The prefix is the filter text plus the one-based filter number,
                                // so slot 0 is shown as 1.
                                ret.StrLocation = sTmp + string.Format(Resources.ImportText_Loc_ConditionParts_Text, (iIndex + 1)) + Resources.ImportText_Loc_Part_Text + ret.StrLocation;
                                bIsFind = true;
                            }
                        }

                        // The first matching filter detail ends the loop.
                        if (bIsFind)
                        {
                            break;
                        }
                    }
                }
            }

            // Save section. Only the Simple file-name type is searched, and only its first two
            // detail slots, DATA1 and DATA2, so the array must hold at least two entries.
            if (bIsFind == false)
            {
                //保管
                ReportSaveData rsdd = rsd.ReportSaveData;

                //ファイル名
                if (rsdd.SaveFileNameData.SaveFileNameType == SaveFileNameType.Simple)
                {
                    //DATA1
                    if (rsdd.SaveFileNameData.SaveFileNameDetailDataArray[0].BAttached)
                    {
                        // A slot counts only when BAttached is true. Its IDeviceDataIndex is then
                        // compared directly with the searched index.
                        int iDDIndex = rsdd.SaveFileNameData.SaveFileNameDetailDataArray[0].IDeviceDataIndex;
                        if (iDDIndex == iDeviceDataIndex)
                        {
                            //見つかった
                            ret.BHit = true;
                            //使用箇所：保存 # 保存されるファイル #  # 詳細設定 # データ追加 # #.[DATA1]
                            ret.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text +
                                              Resources.ImportText_Loc_SavedFiles_Text + Resources.ImportText_Loc_Part_Text +
                                              Resources.ImportText_Loc_SavedFileName_Text + Resources.ImportText_Loc_Part_Text +
                                              Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text +
                                              Resources.ImportText_Loc_DataAddSetting_Text + Resources.ImportText_Loc_Part_Text +
                                              Resources.ImportText_Loc_DATA1_Text;
                            // Marks the search as done, so DATA2 and the mail section are skipped.
                            bIsFind = true;
                        }
                    }
                    //DATA2
                    if (bIsFind == false)
                    {
                        // DATA2 is checked only when DATA1 did not match, so DATA1 wins if both
                        // slots use the same index.
                        if (rsdd.SaveFileNameData.SaveFileNameDetailDataArray[1].BAttached)
                        {
                            int iDDIndex = rsdd.SaveFileNameData.SaveFileNameDetailDataArray[1].IDeviceDataIndex;
                            if (iDDIndex == iDeviceDataIndex)
                            {
                                //見つかった
                                ret.BHit = true;
                                //使用箇所：保存 # 保存されるファイル #  # 詳細設定 # データ追加 # #.[DATA2]
                                ret.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text +
                                                  Resources.ImportText_Loc_SavedFiles_Text + Resources.ImportText_Loc_Part_Text +
                                                  Resources.ImportText_Loc_SavedFileName_Text + Resources.ImportText_Loc_Part_Text +
                                                  Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text +
                                                  Resources.ImportText_Loc_DataAddSetting_Text + Resources.ImportText_Loc_Part_Text +
                                                  Resources.ImportText_Loc_DATA2_Text;
                                bIsFind = true;
                            }
                        }
                    }
                }
            }

            // Mail section, searched only when mail sending is on, the content type is Simple and
            // BTag is set.
            if (bIsFind == false)
            {
                //転送
                ReportTransferData rtdd = rsd.ReportTransferData;

                //メール送信
                if (rtdd.BMailSend)
                {
                    //件名及び本文
                    if (rtdd.MailContentData.MailContentType == MailContentType.Simple)
                    {
                        // With tag format on, the same DATA1-then-DATA2 check as in the save
                        // section runs on MailContentDetailDataArray, which must also hold at
                        // least two entries.
                        if (rtdd.MailContentData.BTag)
                        {
                            //DATA1
                            if (rtdd.MailContentData.MailContentDetailDataArray[0].BAttached)
                            {
                                int iDDIndex = rtdd.MailContentData.MailContentDetailDataArray[0].IDeviceDataIndex;
                                // The mail location text starts with the save and saved-files
                                // resource strings, followed by the transfer, mail, detail,
                                // tag-format and mail-data parts, and ends with the slot name.
                                if (iDDIndex == iDeviceDataIndex)
                                {
                                    //見つかった
                                    ret.BHit = true;
                                    //使用箇所：転送 # 転送先メール・保存 # 転送設定 # メール送信 # ファイルに添付する転送先メール送信 # 詳細設定 # tag形式 # のデータの設定：件名及び本文 # #.[DATA1]
                                    ret.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text +
                                                      Resources.ImportText_Loc_SavedFiles_Text + Resources.ImportText_Loc_Part_Text +
                                                      Resources.ImportText_Loc_TransferSetting_Text + Resources.ImportText_Loc_Part_Text +
                                                      Resources.ImportText_Loc_MailSend_Text + Resources.ImportText_Loc_Part_Text +
                                                      Resources.ImportText_Loc_FileFollowDestinationMailSend_Text + Resources.ImportText_Loc_Part_Text +
                                                      Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text +
                                                      Resources.ImportText_Loc_TagFormat_Text + Resources.ImportText_Loc_Part_Text +
                                                      Resources.ImportText_Loc_DataSettingOfMail_Text + Resources.ImportText_Loc_Part_Text +
                                                      Resources.ImportText_Loc_DATA1_Text;
                                    bIsFind = true;
                                }
                            }
                            //DATA2
                            if (bIsFind == false)
                            {
                                // Second mail slot, reached only if DATA1 did not match.
                                if (rtdd.MailContentData.MailContentDetailDataArray[1].BAttached)
                                {
                                    int iDDIndex = rtdd.MailContentData.MailContentDetailDataArray[1].IDeviceDataIndex;
                                    if (iDDIndex == iDeviceDataIndex)
                                    {
                                        //見つかった
                                        ret.BHit = true;
                                        //使用箇所：転送 # 転送先メール・保存 # 転送設定 # メール送信 # ファイルに添付する転送先メール送信 # 詳細設定 # tag形式 # のデータの設定：件名及び本文 # #.[DATA2]
                                        ret.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text +
                                                          Resources.ImportText_Loc_SavedFiles_Text + Resources.ImportText_Loc_Part_Text +
                                                          Resources.ImportText_Loc_TransferSetting_Text + Resources.ImportText_Loc_Part_Text +
                                                          Resources.ImportText_Loc_MailSend_Text + Resources.ImportText_Loc_Part_Text +
                                                          Resources.ImportText_Loc_FileFollowDestinationMailSend_Text + Resources.ImportText_Loc_Part_Text +
                                                          Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text +
                                                          Resources.ImportText_Loc_TagFormat_Text + Resources.ImportText_Loc_Part_Text +
                                                          Resources.ImportText_Loc_DataSettingOfMail_Text + Resources.ImportText_Loc_Part_Text +
                                                          Resources.ImportText_Loc_DATA2_Text;
                                        // Last section, so setting the flag here only records the
                                        // hit before the method returns.
                                        bIsFind = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // On a miss, BHit is whatever the current ret holds: the last helper result if the
            // trigger or filter section called a helper, otherwise the object created at the
            // start.
            return ret;
        }
    }
}
