/*
 * Checks the external-event settings held in
 * DataManager.GetInstance().SettingData.ExEventSettingDataArray[settingIndex] for consistency
 * after a CSV import, so the index must be in range and the data already loaded.
 * CheckExEventLoggingConsistencyEvent covers the data-collection trigger: its conditions, their
 * left and right monitoring operands, and the nested current-value table.
 * CheckExEventLoggingConsistencySave covers data saving: file-switch modes, switch conditions,
 * detail file-name placeholders and FTP transfer indexes. Each method runs its checks in a fixed
 * order and returns at the first failure, so only one error is ever reported per call. That error
 * is a CsvImportResult pairing a return code with the CSV file, array, row and item names to flag;
 * if nothing fails, a CsvImportResult built with no arguments is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVインポートユーティリティクラス
    /// </summary>
    static partial class CsvImportUtil
    {
        /// <summary>
        /// 外部イベント情報整合性チェック処理(データ収集トリガー)
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="settingIndex">外部イベント情報index</param>
        /// <returns>チェック結果</returns>
        private static CsvImportResult CheckExEventLoggingConsistencyEvent(CsvFileInfo csvFileInfo, int settingIndex)
        {
            // 外部イベント情報 取得
            ExEventSettingData exEventSettingData = DataManager.GetInstance().SettingData.ExEventSettingDataArray[settingIndex];

            // strArrayName labels errors found on a condition row, while strTableArrayName labels
            // errors in the current-value table nested under a condition. Any new check must use
            // the name that matches the level it inspects.
            String strArrayName = ARRAY_NAME_EXEVT;
            String strTableArrayName = ARRAY_NAME_EXEVTDAT;
            // Counts only the non-null slots, because unused rows are held as null entries in the
            // array. For example, an array of length 8 with two conditions set gives 2, and an
            // array with every slot null gives 0.
            int iConditionNum = Array.FindAll(exEventSettingData.ExEventConditionDataArray, (ExEventConditionData data) => { return data != null; }).Length;
            // With no conditions at all there is no single row to blame. The error therefore
            // carries only the array name and a null row number.
            if (0 == iConditionNum)
            {
                List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                ///////// 項目名設定処理 ////////
                itemInfoList.Add(new CsvImportItemInfo(csvFileInfo.CsvFileName, strArrayName, null));
                ////////////////////////////////

                return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_EXEVT_COUNT_ERROR);
            }

            // Iterates over every slot, null ones included, so that i + 1 stays equal to the row
            // number the CSV uses. Null slots are skipped inside the loop rather than removed.
            for (int i = 0; i < exEventSettingData.ExEventConditionDataArray.Length; i++)
            {
                // Row numbers are 1-based, so slot 0 is reported as "1". The inner table loop
                // overwrites this variable, but it is set again here at the start of each
                // condition.
                String strLineNo = String.Format("{0}", i + 1);
                ExEventConditionData exEventConditionData = exEventSettingData.ExEventConditionDataArray[i];
                // A null entry is an unused condition row and gets no checks.
                if (null != exEventConditionData)
                {
                    // 監視データ(左辺) 取得
                    ExEventConditionMonitoringData monitoringData1 = exEventConditionData.MonitoringData1;
                    // 監視データ(右辺) 取得
                    ExEventConditionMonitoringData monitoringData2 = exEventConditionData.MonitoringData2;

                    //////// デバイス種別-外部機器判定チェック処理 ////////
                    ExDeviceInfo exDeviceInfo1 = (null != monitoringData1.DeviceData) ? DataManager.GetExDeviceInfo(monitoringData1.DeviceData.StrDeviceStart, ExEventDeviceType.Monitoring) : null;
                    // 判定値が外部機器だった場合
                    if (null != exDeviceInfo1 && exDeviceInfo1.DeviceType == DeviceType.ExternalDevice)
                    {
                        // (左辺)比較条件種別がビットの場合
                        if (monitoringData1.CompareConditionType == CompareConditionType.Bit)
                        {
                            // Reached when the left operand's device resolves to an external
                            // device and its compare type is Bit. Both the type column and the
                            // device column are flagged, because it is the combination that is
                            // rejected, not either value alone.
                            List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                            ///////// 項目名設定処理1 ////////
                            itemInfoList.Add(
                                    new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        strArrayName,
                                        strLineNo,
                                        "TYPE_CND1"));
                            ///////// 項目名設定処理2 ////////
                            itemInfoList.Add(
                                    new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        strArrayName,
                                        strLineNo,
                                        "DEVICE_CND1"));
                            ////////////////////////////////

                            return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_TYPE_CND1_ERROR);
                        }
                        // (左辺)比較条件種別が--以外の場合
                        else if (monitoringData1.CompareConditionType != CompareConditionType.None &&
                                 monitoringData1.CompareConditionType != CompareConditionType.None)
                        {
                            // For an external-device left operand, any compare type other than Bit
                            // or None also fails here. Taken together with the branch above, None
                            // is the only compare type accepted for an external device on the left
                            // side.
                            List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                            ///////// 項目名設定処理1 ////////
                            itemInfoList.Add(
                                    new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        strArrayName,
                                        strLineNo,
                                        "DEVICE_CND1"));
                            ///////// 項目名設定処理2 ////////
                            itemInfoList.Add(
                                    new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        strArrayName,
                                        strLineNo,
                                        "DATAOPE_CND1"));
                            ////////////////////////////////

                            return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DATAOPE_CND1_ERROR);
                        }
                    }


                    // Repeats the external-device checks for the right operand, using the column
                    // suffix 2. Because the left side is checked first, only the left error is
                    // reported when both sides are wrong. When DeviceData is null, no lookup is
                    // made and these checks are skipped.
                    ExDeviceInfo exDeviceInfo2 = (null != monitoringData2.DeviceData) ? DataManager.GetExDeviceInfo(monitoringData2.DeviceData.StrDeviceStart, ExEventDeviceType.Monitoring) : null;
                    // 判定値が外部機器だった場合
                    if (null != exDeviceInfo2 && exDeviceInfo2.DeviceType == DeviceType.ExternalDevice)
                    {
                        // (右辺)比較条件種別がビットの場合
                        if (monitoringData2.CompareConditionType == CompareConditionType.Bit)
                        {
                            // Right-side counterpart of the Bit rejection, flagging the TYPE_CND2
                            // and DEVICE_CND2 columns with their own return code.
                            List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                            ///////// 項目名設定処理1 ////////
                            itemInfoList.Add(
                                    new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        strArrayName,
                                        strLineNo,
                                        "TYPE_CND2"));
                            ///////// 項目名設定処理2 ////////
                            itemInfoList.Add(
                                    new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        strArrayName,
                                        strLineNo,
                                        "DEVICE_CND2"));
                            ////////////////////////////////

                            return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_TYPE_CND2_ERROR);
                        }
                        // (右辺)比較条件種別が--以外の場合
                        else if (monitoringData2.CompareConditionType != CompareConditionType.None &&
                                 monitoringData2.CompareConditionType != CompareConditionType.None)
                        {
                            // Right-side counterpart of the non-None rejection, flagging the
                            // device and data-operation columns of operand 2.
                            List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                            ///////// 項目名設定処理1 ////////
                            itemInfoList.Add(
                                    new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        strArrayName,
                                        strLineNo,
                                        "DEVICE_CND2"));
                            ///////// 項目名設定処理2 ////////
                            itemInfoList.Add(
                                    new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        strArrayName,
                                        strLineNo,
                                        "DATAOPE_CND2"));
                            ////////////////////////////////

                            return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DATAOPE_CND2_ERROR);
                        }
                    }

                    {
                        //////// データ型チェック処理(左辺) ////////
                        // 監視データ設定(左辺)のデバイス情報取得
                        DeviceData deviceData1 = monitoringData1.DeviceData;
                        // A null DeviceData means the left device was left blank in the CSV. The
                        // data-type check is then skipped rather than reported as an error.
                        if (null != deviceData1)     // CSVに未設定
                        {
                            // 選択可能なデータ型取得
                            SortedList<int, string> map = GetExEventMonitoringDataTypeMap(deviceData1.StrDeviceStart);
                            // The map lists the data types allowed for this start device, keyed by
                            // the DataType enum's integer value, which is why the value is cast to
                            // int. For example, if the map holds keys {0, 1} and the row's
                            // DataType casts to 2, this branch is taken.
                            if (map.Keys.Contains((int)deviceData1.DataType) == false)  // 選択可能なデータ型以外が選択された場合
                            {
                                // Flags the left device and its data type together. The left and
                                // right sides share the same return code and are told apart only
                                // by the column names (CND1 or CND2).
                                List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                                ///////// 項目名設定処理1 ////////
                                itemInfoList.Add(
                                        new CsvImportItemInfo(
                                            csvFileInfo.CsvFileName,
                                            strArrayName,
                                            strLineNo,
                                            "DEVICE_CND1"));
                                ///////// 項目名設定処理2 ////////
                                itemInfoList.Add(
                                        new CsvImportItemInfo(
                                            csvFileInfo.CsvFileName,
                                            strArrayName,
                                            strLineNo,
                                            "DATATYPE_CND1"));
                                ////////////////////////////////

                                return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DEVICE_TYPE_ERROR);
                            }
                        }

                        // Right-side data-type check, following the same steps as the left side
                        // just above.
                        DeviceData deviceData2 = monitoringData2.DeviceData;
                        // A blank right-side device skips the check, the same way as on the left.
                        if (null != deviceData2)     // CSVに未設定
                        {
                            // 選択可能なデータ型取得
                            SortedList<int, string> map = GetExEventMonitoringDataTypeMap(deviceData2.StrDeviceStart);
                            // Looks up the allowed types for the right operand's own start device,
                            // so each side may have a different set of allowed types.
                            if (map.Keys.Contains((int)deviceData2.DataType) == false)  // 選択可能なデータ型以外が選択された場合
                            {
                                // Uses the same return code as the left-side error. Only the
                                // DEVICE_CND2 and DATATYPE_CND2 item names show that the right
                                // side failed.
                                List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                                ///////// 項目名設定処理1 ////////
                                itemInfoList.Add(
                                        new CsvImportItemInfo(
                                            csvFileInfo.CsvFileName,
                                            strArrayName,
                                            strLineNo,
                                            "DEVICE_CND2"));
                                ///////// 項目名設定処理2 ////////
                                itemInfoList.Add(
                                        new CsvImportItemInfo(
                                            csvFileInfo.CsvFileName,
                                            strArrayName,
                                            strLineNo,
                                            "DATATYPE_CND2"));
                                ////////////////////////////////

                                return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DEVICE_TYPE_ERROR);
                            }
                        }
                    }

                    // 外部イベント情報設定データテーブルループ
                    for (int j = 0; j < exEventConditionData.CurrentValueDataArray.Length; j++)
                    {
                        // Each condition owns a current-value table, and null entries in it are
                        // unused table rows.
                        ExEventConditionCurrentValueData exEventConditionCurrentValueData = exEventConditionData.CurrentValueDataArray[j];
                        // Switches row numbering to "condition-table" form. For example, condition
                        // slot 1 and table slot 2 are reported as "2-3". The outer loop resets
                        // strLineNo at its start, so this form does not carry over into the next
                        // condition's checks.
                        strLineNo = String.Format("{0}-{1}", i + 1, j + 1);

                        // Unused table rows are skipped without any check.
                        if (null != exEventConditionCurrentValueData)
                        {
                            DeviceData deviceData = exEventConditionCurrentValueData.DeviceData;
                            // A table row with no device set is skipped. Rows that do have a
                            // device go on to the end-device and output-type checks.
                            if (null != deviceData)
                            {
                                ///////// 終了デバイスチェック処理 ////////
                                // デバイス点数取得
                                int iDevicePoints = DataManager.GetDeviceDataPoints(deviceData.DataType, deviceData.ISize);
                                ExDeviceInfo exDeviceInfo;
                                // The device is checked as a current-value device, using a point
                                // count derived from the row's data type and size. Only
                                // result.IsError decides the branch, and the return code reported
                                // names the end device.
                                DataManagerCheckResult result = DataManager.CheckExDevice(deviceData.StrDeviceStart,
                                        iDevicePoints,
                                        ExEventDeviceType.CurrentValue,
                                        out exDeviceInfo);
                                if (result.IsError)
                                {
                                    // DEVICE, TYPE and SIZE are flagged together because the point
                                    // count comes from type and size, and the device supplies the
                                    // start. Errors here use the table array name and the "i-j"
                                    // row number.
                                    List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                                    ///////// 項目名設定処理1 ////////
                                    itemInfoList.Add(
                                            new CsvImportItemInfo(
                                                csvFileInfo.CsvFileName,
                                                strTableArrayName,
                                                strLineNo,
                                                "DEVICE"));
                                    ///////// 項目名設定処理2 ////////
                                    itemInfoList.Add(
                                            new CsvImportItemInfo(
                                                csvFileInfo.CsvFileName,
                                                strTableArrayName,
                                                strLineNo,
                                                "TYPE"));
                                    ///////// 項目名設定処理3 ////////
                                    itemInfoList.Add(
                                            new CsvImportItemInfo(
                                                csvFileInfo.CsvFileName,
                                                strTableArrayName,
                                                strLineNo,
                                                "SIZE"));
                                    ////////////////////////////////

                                    return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_DEVICE_END_ERROR);
                                }

                                // The output-type rule applies only to the DInt and Real data
                                // types. For every other data type, any numeric output type passes
                                // at this point.
                                if (deviceData.DataType == DataType.DInt ||
                                    deviceData.DataType == DataType.Real)
                                {
                                    if (deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Binary)
                                    {
                                        // A DInt or Real row with Binary as its numeric CSV output
                                        // type is rejected. The error flags the type column and
                                        // the word CSV output-type column.
                                        List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                                        ///////// 項目名設定処理1 ////////
                                        itemInfoList.Add(
                                                new CsvImportItemInfo(
                                                    csvFileInfo.CsvFileName,
                                                    strTableArrayName,
                                                    strLineNo,
                                                    "TYPE"));
                                        ///////// 項目名設定処理2 ////////
                                        itemInfoList.Add(new CsvImportItemInfo(csvFileInfo.CsvFileName, strTableArrayName, strLineNo, "OUTWORDCSVTYPE"));
                                        ////////////////////////////////

                                        return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_OUTWORDCSVTYPE_ERROR);
                                    }
                                }
                            }
                        }
                    }//////////////////////// 条件判定ループ処理終了
                }
            }

            //////////// 外部機器でのワード点数チェック(判定値が外部機器の場合の点数、現在値判定に対する点数とで一番大きい点数を判定) ////////
            DataManagerCheckResult checkResult = DataManager.CheckExEventConditionWordPoins(exEventSettingData.ExEventConditionDataArray);
            // Runs only after every per-row check has passed, and it takes the whole condition
            // array in one call. A failure here is not tied to any one row, so only the array name
            // is flagged.
            if (checkResult.IsError)
            {
                List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                ///////// 項目名設定処理 ////////
                itemInfoList.Add(new CsvImportItemInfo(csvFileInfo.CsvFileName, strArrayName, null));
                ////////////////////////////////

                return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_WORD_DEVICE_COUNT_ERROR);
            }

            // Reached only when no check above has returned early.
            return new CsvImportResult();
        }

        /// <summary>
        /// 外部イベント情報整合性チェック処理(データ保存)
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="settingIndex">外部イベント情報index</param>
        /// <returns>チェック結果</returns>
        private static CsvImportResult CheckExEventLoggingConsistencySave(CsvFileInfo csvFileInfo, int settingIndex)
        {
            // 外部イベント情報 取得
            ExEventSettingData exEventSettingData = DataManager.GetInstance().SettingData.ExEventSettingDataArray[settingIndex];
            // イベント時データ保存情報 取得
            EventSaveData eventSaveData = exEventSettingData.EventSettingData.EventSaveData;
            // データ転送情報 取得
            EventTransferData eventTransferData = exEventSettingData.EventSettingData.EventTransferData;

            // Used only for the switch-condition count errors further down. The other errors in
            // this method flag single CSV items through the two-argument CsvImportItemInfo
            // constructor, with no array or row.
            String strArrayName = ARRAY_NAME_SAVSWICTMNCOND;


            ////////// 外部イベント情報監視データ選択チェック処理 //////////
            // 監視データ選択対象数算出
            int intCheckNum = 0;
            // intCheckNum counts how many of the three file-switch modes are enabled, so it ends
            // up between 0 and 3.
            if (eventSaveData.BFileChangeLine)          // 行切替え保存 = 有効
            {
                intCheckNum++;
            }

            if (eventSaveData.BFileChangeFileSize)      // ファイル容量切替え保存 = 有効
            {
                intCheckNum++;
            }

            if (eventSaveData.BFileChangeCondition)     // 条件切替え保存 = 有効
            {
                intCheckNum++;
            }

            // 監視データ選択数判定
            if ((string)(GetCsvText(csvFileInfo.RecordInfo.CsvTextMap, "SAVSWICTMNTYPE")) == "MULTI" &&
                intCheckNum < 2)
            {
                // Reached when the raw CSV text of SAVSWICTMNTYPE is exactly "MULTI" but fewer
                // than two modes are on. For example, MULTI with only line switching gives 1 and
                // fails, while MULTI with line and file-size switching gives 2 and passes. The
                // value is read from the record's CSV text map, not from the setting data, and the
                // type item plus the three mode items are all flagged.
                List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();
                ///////// 項目名設定処理 ////////
                itemInfoList.Add(new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPE"));
                itemInfoList.Add(new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPEREC"));
                itemInfoList.Add(new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPEFILE"));
                itemInfoList.Add(new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPECOND"));
                ////////////////////////////////

                return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_SAVSWICTMNTYPE_MULTI_ERROR);
            }

            {
                ////////// 条件切替え保存条件チェック処理 ////////
                List<TriggerConditionCompareData> triggerConditionCompareDataList = new List<TriggerConditionCompareData>();

                // Switch conditions are checked only when condition switching is enabled. When it
                // is off, this block performs no checks.
                if (eventSaveData.BFileChangeCondition)     // 条件切替え保存 = 有効
                {
                    // BComplex false selects the single-condition form. Otherwise the compare-data
                    // array is used.
                    if (eventSaveData.BComplex == false)    // 条件切替え保存設定 = 単一条件
                    {
                        // In single mode the single condition must be present.
                        if (null != eventSaveData.SimpleConditionData)
                        {
                            triggerConditionCompareDataList.Add(eventSaveData.SimpleConditionData);
                        }
                        else
                        {
                            // Condition switching is on in single mode, but no condition exists,
                            // so the whole condition array is flagged with no row number.
                            List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                            ///////// 項目名設定処理 ////////
                            itemInfoList.Add(new CsvImportItemInfo(csvFileInfo.CsvFileName, strArrayName, null));
                            ////////////////////////////////

                            return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_SAVSWICTMNCOND_SINGLE_COUNT_ERROR);
                        }
                    }
                    else
                    {
                        // 前後条件数を取得(単一条件ON)
                        int intTotalCountSingleOn = Array.FindAll(eventSaveData.ConditionCompareDataArray, (TriggerConditionCompareData triggerConditionCompareData) => { return triggerConditionCompareData != null; }).Length;

                        // Complex mode needs at least one non-null compare entry, counted the same
                        // way as the trigger conditions above. An array with every slot null fails
                        // here.
                        if (intTotalCountSingleOn == 0)
                        {
                            List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                            ///////// 項目名設定処理 ////////
                            itemInfoList.Add(new CsvImportItemInfo(csvFileInfo.CsvFileName, strArrayName, null));
                            ////////////////////////////////

                            return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_SAVSWICTMNCOND_COMPARE_COUNT_ERROR);
                        }
                        else
                        {
                            // Collects the non-null compare entries in their array order, skipping
                            // empty slots.
                            for (int i = 0; i < eventSaveData.ConditionCompareDataArray.Length; i++)
                            {
                                TriggerConditionCompareData triggerConditionCompareData = eventSaveData.ConditionCompareDataArray[i];
                                if (null != triggerConditionCompareData)
                                {
                                    triggerConditionCompareDataList.Add(triggerConditionCompareData);
                                }
                            }
                        }
                    }
                }
                ////////////////////////////////
            }

            ////////// 保存ファイル名チェック処理 ////////
            // ファイル名フォーマット文字列取得
            SaveFileNameData saveFileNameData = exEventSettingData.EventSettingData.EventSaveData.SaveFileNameData;

            // ファイル名種別が"詳細データ"の場合
            if (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
            {
                // ファイル名詳細データ配列(0)
                SaveFileNameDetailData saveFileNameDetailData1 = saveFileNameData.SaveFileNameDetailDataArray[0];
                // Detail slot 0 is paired with the "<DATA1>" placeholder in the format string.
                // Enabling the attached data requires the placeholder, and disabling it forbids
                // the placeholder. For example, format "LOG_<DATA1>" with BAttached false fails,
                // and format "LOG" with BAttached true fails. String.Contains is an ordinal,
                // case-sensitive match, and a null slot skips both checks.
                if (null != saveFileNameDetailData1)
                {
                    // 付加データ(UINT16)が有効の場合
                    if (saveFileNameDetailData1.BAttached == true &&
                        saveFileNameData.StrSaveFileNameFormat.Contains("<DATA1>") == false)
                    {
                        // Attached data is enabled, but the format string lacks "<DATA1>".
                        List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                        ///////// 項目名設定処理1 ////////
                        itemInfoList.Add(new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        "SAVNAMEDETLFRMT"));
                        ///////// 項目名設定処理2 ////////
                        itemInfoList.Add(new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        "SAVNAMEDETLDATA1"));
                        ////////////////////////////////

                        return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_SAVNAMEDETLDAT_ERROR);
                    }
                    // 付加データ(UINT16)が無効の場合
                    else if (saveFileNameDetailData1.BAttached == false &&
                             saveFileNameData.StrSaveFileNameFormat.Contains("<DATA1>") == true)
                    {
                        // "<DATA1>" appears in the format string, but the attached data is
                        // disabled. Both mismatch directions use the same return code and the same
                        // two items, so the error alone does not say which way the mismatch goes.
                        List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                        ///////// 項目名設定処理1 ////////
                        itemInfoList.Add(new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        "SAVNAMEDETLFRMT"));
                        ///////// 項目名設定処理2 ////////
                        itemInfoList.Add(new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        "SAVNAMEDETLDATA1"));
                        ////////////////////////////////

                        return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_SAVNAMEDETLDAT_ERROR);
                    }
                }

                // ファイル名詳細データ配列(1)
                SaveFileNameDetailData saveFileNameDetailData2 = saveFileNameData.SaveFileNameDetailDataArray[1];
                // Detail slot 1 is paired with "<DATA2>" under the same rule as slot 0. Indexes 0
                // and 1 are read directly, so the detail array must hold at least two elements.
                if (null != saveFileNameDetailData2)
                {
                    // 付加データ(Int16)が有効の場合
                    if (saveFileNameDetailData2.BAttached == true &&
                        saveFileNameData.StrSaveFileNameFormat.Contains("<DATA2>") == false)
                    {
                        // Attached data 2 is enabled, but the format string lacks "<DATA2>".
                        List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                        ///////// 項目名設定処理1 ////////
                        itemInfoList.Add(new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        "SAVNAMEDETLFRMT"));
                        ///////// 項目名設定処理2 ////////
                        itemInfoList.Add(new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        "SAVNAMEDETLDATA2"));
                        ////////////////////////////////

                        return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_SAVNAMEDETLDAT_ERROR);
                    }
                    // 付加データ(Int16)が無効の場合
                    else if (saveFileNameDetailData2.BAttached == false &&
                             saveFileNameData.StrSaveFileNameFormat.Contains("<DATA2>") == true)
                    {
                        // "<DATA2>" appears in the format string, but attached data 2 is disabled.
                        // The error is reported the same way as the opposite case.
                        List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                        ///////// 項目名設定処理1 ////////
                        itemInfoList.Add(new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        "SAVNAMEDETLFRMT"));
                        ///////// 項目名設定処理2 ////////
                        itemInfoList.Add(new CsvImportItemInfo(
                                        csvFileInfo.CsvFileName,
                                        "SAVNAMEDETLDATA2"));
                        ////////////////////////////////

                        return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_SAVNAMEDETLDAT_ERROR);
                    }
                }
            }
            ////////////////////////////////


            ////////// FTP転送が有効かつデータ保存用統合インデックスが有効化されているかのチェック処理 //////////
            if (eventTransferData.BFtpTransfer &&
                eventTransferData.IFtpDataIndex1 == -1 &&
                eventTransferData.IFtpDataIndex2 == -1 &&
                eventTransferData.IFtpDataIndex3 == -1)
            {
                // FTP transfer is enabled, but all three data index fields are -1. If any one
                // index is not -1, the check passes. All three FTP target items are flagged
                // because any of them could be set to resolve the error.
                List<CsvImportItemInfo> itemInfoList = new List<CsvImportItemInfo>();

                ///////// 項目名設定処理1 ////////
                itemInfoList.Add(new CsvImportItemInfo(
                                csvFileInfo.CsvFileName,
                                "SAVFTPT1"));
                ///////// 項目名設定処理2 ////////
                itemInfoList.Add(new CsvImportItemInfo(
                                csvFileInfo.CsvFileName,
                                "SAVFTPT2"));
                ///////// 項目名設定処理3 ////////
                itemInfoList.Add(new CsvImportItemInfo(
                                csvFileInfo.CsvFileName,
                                "SAVFTPT3"));
                ////////////////////////////////

                return new CsvImportResult(itemInfoList, HSDLCommunicationReturnCode.CSV_IMPORT_EXEVT_SAVFTPT_ERROR);
            }
            ////////////////////////////////

            return new CsvImportResult();
        }
    }
}
