/*
 * Checks whether a given device data index is referenced in a project's settings and reports
 * where. The condition, filter detail and trigger compare checks each return a
 * UseLocationDeviceDataInformation whose BHit and StrLocation describe one match; the trigger
 * check reuses the condition check and prefixes its location text. The save file name, mail
 * text/subject and notice mail checks return the position of the first attached detail entry
 * holding the index, or -1. The logging, event and report overloads first require a non-null
 * DeviceData at that index, then move into their save or transfer data before delegating or
 * scanning. Two static helpers turn a trigger condition position into a label for count-style or
 * order-style condition groups.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    /// <summary>
    /// プロジェクト設定を管理するクラス
    /// </summary>
    partial class ImportProject
    {
        #region プライベートメソッド cd内で使用されたIDeviceData情報を取得

        /// <summary>
        /// 指定のIDeviceData情報がメインプロジェクトが保持するConditionData情報(cd)で使用されているかどうかを取得します。
        /// cdが使われているかどうかを調べた後、結果のみを返します。
        /// </summary>
        /// <param name="cd">調べるcd</param>
        /// <param name="iDeviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>使用されているかどうかの結果</returns>
        private UseLocationDeviceDataInformation GetUseLocationOfDeviceDataOfConditionData(
            ConditionData cd, // cdインスタンス
            int iDeviceDataIndex // IDeviceData情報
            )
        {
            // bContinue stops the compare-target check once the compared data has already matched,
            // so the first location found is the one reported instead of being overwritten.
            bool bContinue = true;

            // 戻り値
            UseLocationDeviceDataInformation Result = new UseLocationDeviceDataInformation();

            // Only Compare and ValueChanged are handled; any other CompareType returns Result
            // exactly as it was constructed.
            switch (cd.CompareType)
            {
                // Compare looks in two places, in order: the compared data itself, then the
                // compare target, but only when that target is device data.
                case CompareType.Compare:

                    // IDeviceData情報分岐の判定
                    if (cd.IDeviceDataIndex == iDeviceDataIndex)
                    {
                        Result.BHit = true;
                        // The location text is three resource strings joined: the section
                        // (Compare), a separator, and the field that holds the reference.
                        Result.StrLocation =
                            Resources.ImportText_Loc_Compare_Text +
                            Resources.ImportText_Loc_Part_Text +
                            Resources.ImportText_Loc_DataName_Text;

                        // Marks the match as found so the target check below is skipped.
                        bContinue = false;
                    }

                    // IDeviceData情報比較対象データの判定
                    if (bContinue && cd.CompareTargetType == CompareTargetType.DeviceData)
                    {
                        // The target index counts only when CompareTargetType is DeviceData; with
                        // any other target type a matching number here is not a device reference.
                        if (cd.IDeviceDataTargetIndex == iDeviceDataIndex)
                        {
                            Result.BHit = true;
                            // Uses the DataNameAndConstantValue field label, so a match as the
                            // compare target reads differently from a match as the compared data.
                            Result.StrLocation =
                                Resources.ImportText_Loc_Compare_Text +
                                Resources.ImportText_Loc_Part_Text +
                                Resources.ImportText_Loc_DataNameAndConstantValue_Text;

                            bContinue = false;
                        }
                    }

                    break;

                // ValueChanged has a single place to check, the value-changed index.
                case CompareType.ValueChanged:

                    // IDeviceData情報変化データの判定
                    if (cd.IDeviceDataValueChangedIndex == iDeviceDataIndex)
                    {
                        Result.BHit = true;
                        Result.StrLocation =
                            Resources.ImportText_Loc_ValueChangeT_Text +
                            Resources.ImportText_Loc_Part_Text +
                            Resources.ImportText_Loc_DataName_Text;

                        bContinue = false;
                    }

                    break;
            }

            // A new Result is built on each call, so a caller gets at most one location even if
            // the index is both the compared data and the target.
            return Result;
        }

        #endregion // プライベートメソッド

        #region プライベートメソッド fd内で使用されたIDeviceData情報を取得

        /// <summary>
        /// 指定のIDeviceData情報がメインプロジェクトが保持するフィルタ詳細情報(fd)で使用されているかどうかを取得します。
        /// fdが使われているかどうかを調べた後、結果のみを返します。
        /// </summary>
        /// <param name="fdd">調べるfd</param>
        /// <param name="iDeviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>使用されているかどうかの結果</returns>
        private UseLocationDeviceDataInformation GetUseLocationOfDeviceDataOfFilterDetailData(
            FilterDetailData fdd, // fd情報
            int iDeviceDataIndex // IDeviceData情報
            )
        {
            // Works as in the condition check: after the data index matches, the target check is
            // skipped.
            bool bContinue = true;

            // 戻り値
            UseLocationDeviceDataInformation Result = new UseLocationDeviceDataInformation();

            // Only Device-type filters carry a ConditionData that is inspected; other filter types
            // return the fresh Result unchanged.
            if (fdd.FilterType == FilterType.Device)
            {
                // IDeviceData情報データ条件データの判定
                if (fdd.ConditionData.IDeviceDataIndex == iDeviceDataIndex)
                {
                    Result.BHit = true;
                    // Same text pattern as the condition check, but with the DataCondition section
                    // label instead of Compare.
                    Result.StrLocation =
                        Resources.ImportText_Loc_DataCondition_Text +
                        Resources.ImportText_Loc_Part_Text +
                        Resources.ImportText_Loc_DataName_Text;

                    bContinue = false;
                }

                // IDeviceData情報データ比較対象データの判定
                if (bContinue && fdd.ConditionData.CompareTargetType == CompareTargetType.DeviceData)
                {
                    // The target index is read only when the target type is DeviceData, matching
                    // the rule in the condition check.
                    if (fdd.ConditionData.IDeviceDataTargetIndex == iDeviceDataIndex)
                    {
                        Result.BHit = true;
                        // The DataNameAndConstantValue field label marks a match found in the
                        // comparison target.
                        Result.StrLocation =
                            Resources.ImportText_Loc_DataCondition_Text +
                            Resources.ImportText_Loc_Part_Text +
                            Resources.ImportText_Loc_DataNameAndConstantValue_Text;
                        bContinue = false;
                    }
                }
            }

            // The result has no hit when the filter is not Device type or neither index matches.
            return Result;
        }

        #endregion // プライベートメソッド

        #region プライベートメソッド tcc内で使用されたIDeviceData情報を取得

        /// <summary>
        /// 指定のIDeviceData情報がメインプロジェクトが保持するトリガ条件群情報のデータ比較要素情報(tccd)で使用されているかどうかを取得します。
        /// tccdが使われているかどうかを調べた後、結果のみを返します。
        /// </summary>
        /// <param name="tccd">調べるtccd</param>
        /// <param name="iDeviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>使用されているかどうかの結果</returns>
        private UseLocationDeviceDataInformation GetUseLocationOfDeviceDataOfTriggerConditionCompareData(
            TriggerConditionCompareData tccd, // tccd情報
            int iDeviceDataIndex // IDeviceData情報
            )
        {
            // For Device-type conditions this instance is replaced by the condition check's
            // result; for any other trigger type it is returned unchanged.
            UseLocationDeviceDataInformation Result = new UseLocationDeviceDataInformation();
            switch (tccd.TriggerConditionType)
            {
                case TriggerConditionType.Device:
                    ConditionData cd = tccd.ConditionData;
                    // Reuses the condition check so the Compare and ValueChanged rules are the
                    // same here.
                    Result = GetUseLocationOfDeviceDataOfConditionData(cd, iDeviceDataIndex);

                    if (Result.BHit)
                    {
                        // The condition check's text is kept and prefixed: "Compare + Part +
                        // DataName" becomes "DataCondition + Part + Compare + Part + DataName".
                        Result.StrLocation =
                            Resources.ImportText_Loc_DataCondition_Text +
                            Resources.ImportText_Loc_Part_Text +
                            Result.StrLocation;
                    }

                    break;
            }

            return Result;
        }

        #endregion // プライベートメソッド

        #region プライベートメソッド トリガ条件群情報の場所をテキストに変換

        /// <summary>
        /// 指定のトリガ条件情報のインデックスから、条件群のテキストを返します。
        /// </summary>
        /// <param name="iConditionIndex">トリガ条件情報の添え字</param>
        static private string ConditionNumToCountConditionText(
            int iConditionIndex // トリガ条件情報の添え字
            )
        {
            // Stays empty for any index outside 0 to 2, so callers get an empty label for an
            // unknown position.
            string ReturnText = "";

            // Count-style groups have three positions: 0 start, 1 end, 2 count.
            switch (iConditionIndex)
            {
                case 0:
                    ReturnText = Resources.ImportText_Loc_StartCondition_Text;
                    break;

                case 1:
                    ReturnText = Resources.ImportText_Loc_EndCondition_Text;
                    break;

                case 2:
                    ReturnText = Resources.ImportText_Loc_CountCondition_Text;
                    break;
            }

            return ReturnText;
        }

        /// <summary>
        /// 指定のトリガ条件情報のインデックスから、条件群のテキストを返します。
        /// </summary>
        /// <param name="iConditionIndex">トリガ条件情報の添え字</param>
        static private string ConditionNumToOrderConditionText(
            int iConditionIndex // トリガ条件情報の添え字
            )
        {
            // Stays empty for negative indexes or indexes above 3.
            string ReturnText = "";

            // Order-style groups have four positions: 0 start, then 1 to 3 for the first to third
            // conditions.
            switch (iConditionIndex)
            {
                case 0:
                    ReturnText = Resources.ImportText_Loc_StartCondition_Text;
                    break;

                case 1:
                    ReturnText = Resources.ImportText_Loc_1stCondition_Text;
                    break;

                case 2:
                    ReturnText = Resources.ImportText_Loc_2ndCondition_Text;
                    break;

                case 3:
                    ReturnText = Resources.ImportText_Loc_3rdCondition_Text;
                    break;
            }

            return ReturnText;
        }

        #endregion // プライベートメソッド

        #region プライベートメソッド 指定の添え字が保存ファイル名指定かどうかを判定するメソッド

        /// <summary>
        /// 指定したIDeviceData情報の添え字が、保存ファイル名指定に使用されているかどうかを取得します。
        /// </summary>
        /// <param name="sfnd">保存ファイル名指定データ</param>
        /// <param name="deviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>
        /// 0以上　：　使用している
        /// -1　　：　使用していない
        /// </returns>
        private Int32 IsDeviceDataUsedAtSavedFileNameAddData(
            SaveFileNameData sfnd,  // 判別に使用する情報
            int deviceDataIndex     // 判別するIDeviceData情報の添え字
            )
        {
            // 戻り値
            Int32 Result = -1;

            // Only the Detail save file name type holds per-slot device references; other types
            // return -1.
            if (sfnd.SaveFileNameType == SaveFileNameType.Detail)
            {
                // Slots are scanned in order and the loop breaks on the first match, so the lowest
                // matching position is returned; for example, if slots 2 and 4 are attached and
                // both hold index 5, the result is 2.
                for (int i = 0; i < sfnd.SaveFileNameDetailDataArray.Length; i++)
                {
                    SaveFileNameDetailData sfndd = sfnd.SaveFileNameDetailDataArray[i];
                    // Slots that are not attached are skipped, even if their IDeviceDataIndex
                    // happens to equal the searched index.
                    if (sfndd.BAttached)
                    {
                        if (deviceDataIndex == sfndd.IDeviceDataIndex)
                        {
                            // 使用している置き場所を返却
                            Result = i;
                            break;
                        }
                    }
                }
            }

            // -1 means the save file name does not use the index.
            return Result;
        }

        /// <summary>
        /// 指定したIDeviceData情報の添え字が、保存ファイル名指定に使用されているかどうかを取得します。
        /// </summary>
        /// <param name="lsd">LoggingSetting情報</param>
        /// <param name="deviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>
        /// 0以上　：　使用している
        /// -1　　：　使用していない
        /// </returns>
        private Int32 IsDeviceDataUsedAtSavedFileNameAddData(
            LoggingSettingData lsd, // 判別に使用する情報
            int deviceDataIndex     // 判別するIDeviceData情報の添え字
            )
        {
            // 戻り値
            Int32 Result = -1;

            // アイコン情報からIDeviceData情報の取得
            DeviceData dd = lsd.DeviceDataArray[deviceDataIndex];
            // A null entry at deviceDataIndex returns -1 without checking the file name; the index
            // itself must be a valid position in DeviceDataArray, since it is not range-checked
            // here.
            if (dd != null)
            {
                LoggingSaveData ls = lsd.LoggingSaveData;
                SaveFileNameData sfnd = ls.SaveFileNameData;

                // Delegates to the SaveFileNameData overload, which applies the Detail type and
                // attached slot rules.
                Result = IsDeviceDataUsedAtSavedFileNameAddData(sfnd, deviceDataIndex);
            }

            return Result;
        }

        /// <summary>
        /// 指定したIDeviceData情報の添え字が、保存ファイル名指定に使用されているかどうかを取得します。
        /// </summary>
        /// <param name="esd">EventSetting情報</param>
        /// <param name="deviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>
        /// 0以上　：　使用している
        /// -1　　：　使用していない
        /// </returns>
        private Int32 IsDeviceDataUsedAtSavedFileNameAddData(
            EventSettingData esd, // 判別に使用する情報
            int deviceDataIndex    // 判別するIDeviceData情報の添え字
            )
        {
            // 戻り値
            Int32 Result = -1;

            // アイコン情報からIDeviceData情報の取得
            DeviceData dd = esd.DeviceDataArray[deviceDataIndex];
            // Same rule as the logging overload: an empty device data entry means not used.
            if (dd != null)
            {
                EventSaveData es = esd.EventSaveData;
                SaveFileNameData sfnd = es.SaveFileNameData;

                // Event settings keep their file name rules under EventSaveData; the check itself
                // is shared.
                Result = IsDeviceDataUsedAtSavedFileNameAddData(sfnd, deviceDataIndex);
            }

            return Result;
        }

        /// <summary>
        /// 指定したIDeviceData情報の添え字が、保存ファイル名指定に使用されているかどうかを取得します。
        /// </summary>
        /// <param name="rsd">ReportSetting情報</param>
        /// <param name="deviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>
        /// 0以上　：　使用している
        /// -1　　：　使用していない
        /// </returns>
        private Int32 IsDeviceDataUsedAtSavedFileNameAddData(
            ReportSettingData rsd, // 判別に使用する情報
            int deviceDataIndex    // 判別するIDeviceData情報の添え字
            )
        {
            // 戻り値
            Int32 Result = -1;

            // アイコン情報からIDeviceData情報の取得
            DeviceData dd = rsd.DeviceDataArray[deviceDataIndex];
            // Same null entry rule as the logging and event overloads.
            if (dd != null)
            {
                ReportSaveData es = rsd.ReportSaveData;
                SaveFileNameData sfnd = es.SaveFileNameData;

                // Report settings keep their file name rules under ReportSaveData.
                Result = IsDeviceDataUsedAtSavedFileNameAddData(sfnd, deviceDataIndex);
            }

            return Result;
        }

        #endregion // プライベートメソッド

        #region プライベートメソッド 指定の添え字が本文・件名指定かどうかを判定するメソッド

        /// <summary>
        /// 指定したIDeviceData情報の添え字が、件名・本文で指定に使用されているかどうかを
        /// 取得します。
        /// </summary>
        /// <param name="mcd">メール本文に挿入する情報</param>
        /// <param name="deviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>
        /// 0以上　：　使用している
        /// -1　　：　使用していない
        /// </returns>
        private int IsDeviceDataUsedAtMailTextOrSubjectAddData(
            MailContentData mcd, // 判別に使用する情報
            int deviceDataIndex // 判別するIDeviceData情報の添え字
            )
        {
            // 戻り値
            Int32 Result = -1;

            // ログ転送固定文未使用の場合だけ処理
            if ((mcd.MailContentType == MailContentType.Detail) && mcd.BTag)
            {
                // Reached only when the content type is Detail and BTag is set; otherwise -1 is
                // returned without scanning.
                for (int i = 0; i < mcd.MailContentDetailDataArray.Length; i++)
                {
                    MailContentDetailData mcdd = mcd.MailContentDetailDataArray[i];

                    // Only attached entries count; unattached ones are ignored whatever index they
                    // hold.
                    if (mcdd.BAttached)
                    {
                        if (mcdd.IDeviceDataIndex == deviceDataIndex)
                        {
                            // Returns the first matching position; later entries holding the same
                            // index are not reported.
                            Result = i;
                            break;
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// 指定したIDeviceData情報の添え字が、件名・本文で指定に使用されているかどうかを
        /// 取得します。
        /// </summary>
        /// <param name="lsd">ロギング設定情報</param>
        /// <param name="deviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>
        /// 0以上　：　使用している
        /// -1　　：　使用していない
        /// </returns>
        private int IsDeviceDataUsedAtMailTextOrSubjectAddData(
            LoggingSettingData lsd, // 判別に使用する情報
            int deviceDataIndex     // 判別するIDeviceData情報の添え字
            )
        {
            // 戻り値
            Int32 Result = -1;

            // IDeviceData情報を取得
            // アイコン情報からIDeviceData情報の取得
            DeviceData dd = lsd.DeviceDataArray[deviceDataIndex];
            if (dd != null)
            {
                LoggingTransferData lt = lsd.LoggingTransferData;
                // Mail content is checked only while mail sending is on; if it is off, the result
                // is -1 even when the content refers to the index.
                if (lt.BMailSend)
                {
                    MailContentData Mcd = lt.MailContentData;
                    Result = IsDeviceDataUsedAtMailTextOrSubjectAddData(Mcd, deviceDataIndex);
                }
            }

            return Result;
        }

        /// <summary>
        /// 指定したIDeviceData情報の添え字が、件名・本文で指定に使用されているかどうかを
        /// 取得します。
        /// </summary>
        /// <param name="esd">イベント設定情報</param>
        /// <param name="deviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>
        /// 0以上　：　使用している
        /// -1　　：　使用していない
        /// </returns>
        private int IsDeviceDataUsedAtMailTextOrSubjectAddData(
            EventSettingData esd, // 判別に使用する情報
            int deviceDataIndex    // 判別するIDeviceData情報の添え字
            )
        {
            // 戻り値
            Int32 Result = -1;

            // IDeviceData情報を取得
            // アイコン情報からIDeviceData情報の取得
            DeviceData dd = esd.DeviceDataArray[deviceDataIndex];
            if (dd != null)
            {
                EventTransferData et = esd.EventTransferData;
                // Same mail-sending rule as the logging overload, using the event's transfer data.
                if (et.BMailSend)
                {
                    MailContentData Mcd = et.MailContentData;
                    Result = IsDeviceDataUsedAtMailTextOrSubjectAddData(Mcd, deviceDataIndex);
                }
            }

            return Result;
        }

        /// <summary>
        /// 指定したIDeviceData情報の添え字が、通知設定・件名で指定に使用されているかどうかを
        /// 取得します。
        /// </summary>
        /// <param name="esd">イベント設定情報</param>
        /// <param name="deviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>
        /// 0以上　：　使用している
        /// -1　　：　使用していない
        /// </returns>
        private int IsDeviceDataUsedAtNoticeMailOrSubjectAddData(
            EventSettingData esd, // 判別に使用する情報
            int deviceDataIndex // 判別するIDeviceData情報の添え字
            )
        {
            // 戻り値
            Int32 Result = -1;

            // IDeviceData情報を取得
            // アイコン情報からIDeviceData情報の取得
            DeviceData dd = esd.DeviceDataArray[deviceDataIndex];
            if (dd != null)
            {
                EventMailData mt = esd.EventMailData;
                // Notice mail holds its detail array directly, so it is scanned inline; the check
                // needs both BMailSend and BTag, but unlike the MailContentData overload it does
                // not check a content type.
                if (mt.BMailSend && mt.BTag)
                {
                    for (int i = 0; i < mt.MailContentDetailDataArray.Length; i++)
                    {
                        MailContentDetailData mcdd = mt.MailContentDetailDataArray[i];
                        // Unattached notice entries are skipped, as in the other mail scans.
                        if (mcdd.BAttached)
                        {
                            if (mcdd.IDeviceDataIndex == deviceDataIndex)
                            {
                                Result = i;
                                break;
                            }
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// 指定したIDeviceData情報の添え字が、件名・本文で指定に使用されているかどうかを
        /// 取得します。
        /// </summary>
        /// <param name="rsd">レポート設定情報</param>
        /// <param name="deviceDataIndex">IDeviceData情報の添え字</param>
        /// <returns>
        /// 0以上　：　使用している
        /// -1　　：　使用していない
        /// </returns>
        private int IsDeviceDataUsedAtMailTextOrSubjectAddData(
            ReportSettingData rsd, // 判別に使用する情報
            int deviceDataIndex     // 判別するIDeviceData情報の添え字
            )
        {
            // 戻り値
            Int32 Result = -1;

            // IDeviceData情報を取得
            // アイコン情報からIDeviceData情報の取得
            DeviceData dd = rsd.DeviceDataArray[deviceDataIndex];
            if (dd != null)
            {
                ReportTransferData rt = rsd.ReportTransferData;
                // Same mail-sending rule, using the report's transfer data.
                if (rt.BMailSend)
                {
                    MailContentData Mcd = rt.MailContentData;
                    Result = IsDeviceDataUsedAtMailTextOrSubjectAddData(Mcd, deviceDataIndex);
                }
            }

            // -1 when the entry is null, mail sending is off, or no attached entry holds the
            // index.
            return Result;
        }

        #endregion // プライベートメソッド
    }
}
