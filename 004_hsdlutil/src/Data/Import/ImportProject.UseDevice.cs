/*
 * Decides whether a report setting refers to a given device data index (記録テーマ) anywhere other than
 * its present-value data, and reads a few facts from logging settings.
 * IsUseDeviceDataExceptPresentData is the entry point: it checks the trigger, then the filter,
 * then save file naming, then mail content, and stops at the first match. Its trigger and filter
 * checks go through IsUseDeviceDataForTriggerConditionCompareData, which hands device-type
 * conditions to IsUseDeviceDataForConditionData, where a single condition is matched. Other
 * helpers get a layout's logging number and check a logging setting's device index list and binary
 * output flags. No state is shared, and no passed data is changed.
 */
using System;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    internal partial class ImportProject
    {
        #region [私有関数]

        /// <summary>
        /// Logging条件データ内で該当記録テーマがあるか取得する。
        /// </summary>
        /// <param name="cd">Logging条件データ</param>
        /// <param name="iDeviceDataIndex">記録テーマ番号</param>
        /// <returns>該当記録テーマがある場合はTureを返す</returns>
        private bool IsUseDeviceDataForConditionData ( ConditionData cd, int iDeviceDataIndex )
        {
            // Stays false for a null condition and for any compare type other than Compare or
            // ValueChanged.
            bool bResult = false;

            if ( cd != null )
            {
                switch ( cd.CompareType )
                {
                // A device-to-device comparison matches on either operand, but a constant
                // comparison has only one device operand. For example, index 3 compared with index
                // 5 matches a request for 3 or for 5, while index 3 compared with a constant
                // matches only 3. Any other target type leaves the result false.
                case CompareType.Compare :
                    if ( cd.CompareTargetType == CompareTargetType.DeviceData )
                    {
                        //比較対象：記録テーマ
                        if ( cd.IDeviceDataIndex == iDeviceDataIndex || cd.IDeviceDataTargetIndex == iDeviceDataIndex )
                        {
                            bResult = true;
                        }
                    }
                    else if ( cd.CompareTargetType == CompareTargetType.Constant )
                    {
                        //比較対象：定数
                        if ( cd.IDeviceDataIndex == iDeviceDataIndex )
                        {
                            bResult = true;
                        }
                    }
                    break;
                // Value-change conditions keep their watched index in a separate field, so
                // IDeviceDataIndex is ignored here.
                case CompareType.ValueChanged :
                    //判定通知条件（データ値変動時）
                    if ( cd.IDeviceDataValueChangedIndex == iDeviceDataIndex )
                    {
                        //判定対象記録テーマ
                        bResult = true;
                    }
                    break;
                }
            }

            return bResult;
        }
        /// <summary>
        /// 抽出条件で記録テーマがあるか取得する。
        /// </summary>
        /// <param name="tccd">抽出条件</param>
        /// <param name="iDeviceDataIndex">記録テーマ番号</param>
        /// <returns>該当記録テーマがある場合はTureを返す</returns>
        private bool IsUseDeviceDataForTriggerConditionCompareData ( TriggerConditionCompareData tccd, int iDeviceDataIndex )
        {
            bool bResult = false;

            if ( tccd != null )
            {
                TriggerConditionType triggerConditionType = tccd.TriggerConditionType;

                // Only Device-type trigger conditions are inspected. For any other type the result
                // is false, even if its ConditionData holds a matching index.
                if ( triggerConditionType == TriggerConditionType.Device )
                {
                    //基本条件
                    bResult = IsUseDeviceDataForConditionData ( tccd.ConditionData, iDeviceDataIndex );
                }
            }

            // False for a null trigger condition or a non-Device type.
            return bResult;
        }
        /// <summary>
        /// 現在値以外ので記録テーマがあるか取得する。
        /// </summary>
        /// <param name="rsd">レポート設定データ</param>
        /// <param name="iDeviceDataIndex">記録テーマ番号</param>
        /// <returns>該当記録テーマがある場合はTureを返す</returns>
        private bool IsUseDeviceDataExceptPresentData ( ReportSettingData rsd, int iDeviceDataIndex )
        {
            bool bUseDevice = false;

            // rsd must be non-null and iDeviceDataIndex must lie within DeviceDataArray, or the
            // indexer throws. An empty slot means the index is not configured, so the method
            // returns false without scanning any section.
            if ( rsd.DeviceDataArray[iDeviceDataIndex] != null )
            {
                //抽出条件
                ReportTriggerData rtd = rsd.ReportTriggerData;
                // Exactly one of the two branches runs, because BComplex is a bool. Simple mode
                // checks a single trigger condition.
                if ( rtd.BComplex == false )
                {
                    //基本条件
                    bUseDevice = IsUseDeviceDataForTriggerConditionCompareData ( rtd.SimpleConditionData, iDeviceDataIndex );

                }
                else if ( rtd.BComplex == true )
                {
                    //複合条件

                    switch ( rtd.ComplexType )
                    {
                    // Each complex type keeps its conditions in its own array, and only the array
                    // for the active ComplexType is scanned. Null entries are skipped, and each
                    // loop breaks on the first match, so bUseDevice stays true.
                    case ComplexType.Compare:
                        //印刷条件
                        for ( int i = 0; i != rtd.ConditionCompareDataArray.Length; ++i )
                        {
                            //条件定義
                            TriggerConditionCompareData condition = rtd.ConditionCompareDataArray[i];
                            if ( condition != null )
                            {
                                bUseDevice = IsUseDeviceDataForTriggerConditionCompareData ( condition, iDeviceDataIndex );
                                if ( bUseDevice == true )
                                {
                                    break;
                                }
                            }
                        }
                        break;

                    // Count conditions are plain ConditionData, so they skip the Device-type check
                    // that applies to compare conditions.
                    case ComplexType.Count:
                        //n回指定
                        for ( int i = 0; i != rtd.ConditionCountDataArray.Length; ++i )
                        {
                            //条件定義
                            ConditionData conditionCount = rtd.ConditionCountDataArray[i];
                            if ( conditionCount != null )
                            {
                                bUseDevice = IsUseDeviceDataForConditionData ( conditionCount, iDeviceDataIndex );
                                if ( bUseDevice == true )
                                {
                                    break;
                                }
                            }
                        }

                        break;

                    case ComplexType.Order:
                        //論理演算
                        for ( int i = 0; i != rtd.ConditionOrderDataArray.Length; ++i )
                        {
                            // Each order entry carries its condition in ConditionData. An entry
                            // whose ConditionData is null is skipped.
                            ConditionData conditionOrder = rtd.ConditionOrderDataArray[i].ConditionData;
                            if ( conditionOrder != null )
                            {
                                bUseDevice = IsUseDeviceDataForConditionData ( conditionOrder, iDeviceDataIndex );
                                if ( bUseDevice == true )
                                {
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }

                // Each later section runs only while nothing has matched. The checks therefore run
                // in the order trigger, filter, save file name, mail, and the first match skips
                // the rest.
                if ( bUseDevice == false )
                {
                    //フィルタ
                    ReportFilterData rfd = rsd.ReportFilterData;
                    // Filter details count only while filtering is enabled, and only details of
                    // Device type are matched.
                    if ( rfd.BFilter == true )
                    {
                        for ( int i = 0; i != rfd.FilterDetailDataArray.Length; ++i )
                        {
                            FilterDetailData fdd = rfd.FilterDetailDataArray[i];
                            if ( fdd != null )
                            {
                                if ( fdd.FilterType == FilterType.Device )
                                {
                                    bUseDevice = IsUseDeviceDataForConditionData ( fdd.ConditionData, iDeviceDataIndex );
                                    if ( bUseDevice == true )
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if ( bUseDevice == false )
                {
                    //ファイル保存
                    ReportSaveData rsavd = rsd.ReportSaveData;
                    SaveFileNameData sfnd = rsavd.SaveFileNameData;
                    if ( sfnd != null )
                    {
                        // Only the Detail naming type holds per-part data. A part counts only when
                        // it is attached (BAttached) and its index equals the requested one. A
                        // detached part with a matching index does not count.
                        if ( sfnd.SaveFileNameType == SaveFileNameType.Detail )
                        {
                            for ( int i = 0; i != sfnd.SaveFileNameDetailDataArray.Length; ++i )
                            {
                                SaveFileNameDetailData sfndd = sfnd.SaveFileNameDetailDataArray[i];
                                if ( sfndd != null )
                                {
                                    if ( sfndd.BAttached == true && sfndd.IDeviceDataIndex == iDeviceDataIndex )
                                    {
                                        bUseDevice = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if ( bUseDevice == false )
                {
                    //メール転送
                    ReportTransferData rtfrd = rsd.ReportTransferData;
                    // Mail content is checked only when mail sending is on, the content type is
                    // Simple and tags are enabled (BTag). Each detail then uses the same
                    // attached-and-matching rule as the file name parts.
                    if ( rtfrd.BMailSend == true )
                    {
                        MailContentData mcd = rtfrd.MailContentData;
                        if ( mcd != null )
                        {
                            if ( mcd.MailContentType == MailContentType.Simple )
                            {
                                if ( mcd.BTag )
                                {
                                    for ( int i = 0; i != mcd.MailContentDetailDataArray.Length; ++i )
                                    {
                                        MailContentDetailData mcdd = mcd.MailContentDetailDataArray[i];
                                        if ( mcdd != null )
                                        {
                                            if ( mcdd.BAttached == true && mcdd.IDeviceDataIndex == iDeviceDataIndex )
                                            {
                                                bUseDevice = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // True if any of the four sections refers to the index. False for an empty device
            // slot, or when nothing matched.
            return bUseDevice;
        }


        /// <summary>
        /// レポートレイアウトデータのロギング出力データインデックスを取得する。
        /// </summary>
        /// <param name="rld">レポートレイアウトデータ</param>
        /// <returns>ロギング出力データインデックス。ロギング出力の場合に取得</returns>
        private int GetLoggingSettingDataIndexFromReportLayoutData ( ReportLayoutData rld )
        {
            // -1 means the layout has no logging output. It is returned for a null layout and for
            // any setting type other than Logging. Otherwise ILoggingNum is returned without any
            // range check.
            int iLoggingSettingDataIndex = -1;

            if ( rld != null )
            {
                if ( rld.ReportSettingType == ReportSettingType.Logging )
                {
                    //ロギング出力時
                    iLoggingSettingDataIndex = rld.LoggingLayoutData.ILoggingNum;
                }
            }

            return iLoggingSettingDataIndex;
        }

        /// <summary>
        /// 出力先ロギング機能が指定した記録テーマを使用しているか。
        /// </summary>
        /// <param name="iDeviceDataIndex">記録テーマ番号</param>
        /// <param name="lsd">出力先ロギング機能データ</param>
        /// <returns>記録テーマの使用状況</returns>
        private bool IsOutputDataExistDestinationLoggingSetting ( int iDeviceDataIndex, LoggingSettingData lsd )
        {
            bool bResult = false;

            // A negative requested index returns false at once. Negative entries in the array
            // never match, so a request for index 2 against entries {-1, 2} finds the second entry
            // and returns true.
            if ( lsd != null && 0 <= iDeviceDataIndex )
            {
                for ( int i = 0; i != lsd.LoggingDeviceData.IDeviceDataIndexArray.Length; i++ )
                {
                    int iIDeviceDataIndex = lsd.LoggingDeviceData.IDeviceDataIndexArray[i];

                    if ( 0 <= iIDeviceDataIndex && iDeviceDataIndex == iIDeviceDataIndex )
                    {
                        bResult = true;
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 出力先ロギング機能がロギングバイナリファイルに通番が出力されるか。
        /// </summary>
        /// <param name="lsd">出力先ロギング機能データ</param>
        /// <returns>通番出力の有無</returns>
        private bool IsOutputIndex ( LoggingSettingData lsd )
        {
            // Reads the flag directly with no null check, unlike the helpers above, so the caller
            // must pass a non-null setting with LoggingBinaryData set.
            bool bResult = lsd.LoggingBinaryData.BIndexOutput;

            return bResult;
        }

        /// <summary>
        /// 出力先ロギング機能がロギングバイナリファイルに日付（ミリ秒）が出力されるか。
        /// </summary>
        /// <param name="lsd">出力先ロギング機能データ</param>
        /// <returns>日付（ミリ秒）出力の有無</returns>
        private bool IsOutputTime ( LoggingSettingData lsd )
        {
            // Same requirement as IsOutputIndex: lsd and its LoggingBinaryData must be non-null.
            // The result is the stored date (millisecond) output flag.
            bool bResult = lsd.LoggingBinaryData.BDateOutput;

            return bResult;
        }
        #endregion
    }
}
