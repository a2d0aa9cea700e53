/*
 * Handles SetLayout by writing one report layout row from a positional string array into the
 * settings of report iReportIndex. For a PresentData row, it also writes the row's DeviceData
 * entry. execute brackets the work with StartChange, then calls Commit or Rollback depending only
 * on the status that executeBody returns. executeBody resolves the target row, copies fields from
 * fixed commandLine slots, and links or allocates a device slot. Only after that does it run the
 * high-speed, per-row point-count and total point-count checks. On success, the reply holds the
 * row index as its one string. Every failed status after the row is resolved also carries an
 * AppCheckResult.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// 「SetLayout」コマンド送信用(EXCELサーバ側受信用)
    /// </summary>
    class Command_SetLayout : BaseCommand
    {
        #region メソッド(オーバーライド)

        /// <summary>
        /// コマンド名の取得
        /// </summary>
        /// <returns>コマンド名</returns>
        protected override string getCommandName()
        {
            return "SetLayout";
        }

        /// <summary>
        /// コマンドを実行する
        /// </summary>
        /// <param name="commandLine">コマンドライン</param>
        /// <param name="dataManager">データマネージャ</param>
        /// <param name="iReportIndex">Report設定Index</param>
        /// <param name="parameter">実行時に必要なパラメータ</param>
        /// <returns>レスポンスパラメータ</returns>
        public override ResponseParameter execute(string[] commandLine,DataManager dataManager,int iReportIndex,CommandParameter parameter)
        {
            // StartChange is called before executeBody writes anything. executeBody stores values
            // before validating them, so whenever the status is FAILED, the Rollback below runs
            // after those writes.
            dataManager.StartChange();

            ResponseParameter responseParameter = executeBody(commandLine,dataManager,iReportIndex,parameter);

            // Only SUCCESS commits; FAILED from any check, early or late, leads to Rollback.
            if (responseParameter.Status == (int)STATUS.SUCCESS)
            {
                dataManager.Commit();
            }
            else
            {
                dataManager.Rollback();
            }

            return responseParameter;
        }

        /// <summary>
        /// commandLine must hold slots 0 to 29 for a PresentData row and slots 0 to 27 for other
        /// rows, since those are the slots read. A non-numeric value in a numeric slot makes
        /// int.Parse throw out of this method.
        /// </summary>
        private ResponseParameter executeBody(string[] commandLine,DataManager dataManager,int iReportIndex,CommandParameter parameter)
        {
            ResponseParameter responseParameter = new ResponseParameter();
            responseParameter.Status = (int)STATUS.SUCCESS;     //成功

            //-------------------
            //Report設定行Indexを求める
            //-------------------
            int iLayoutIndex = int.Parse(commandLine[1]);

            // -1 requests a new row: the first null slot in ReportLayoutDataArray gets a fresh
            // ReportLayoutData, and that slot's index becomes the target. Example: with slots
            // [row, row, null, null], the new row goes to index 2. If no slot is null, calc stays
            // false and the request fails with no parameter.
            if( iLayoutIndex == -1 )
            {
                iLayoutIndex = 0;
                bool calc = false;

                for(;iLayoutIndex < dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray.Length;iLayoutIndex++)
                {
                    if( dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex] == null )
                    {
                        dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex] = new ReportLayoutData();
                        calc = true;
                        break;
                    }
                }
                if( ! calc )
                {
                    responseParameter.Status = (int)STATUS.FAILED;
                    return responseParameter;
                }
            }
            else if( iLayoutIndex < 0
                || iLayoutIndex >= dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray.Length
                || dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex] == null )
            {
                // Any other index must name an existing row; an out-of-range or empty slot fails
                // before anything is written.
                responseParameter.Status = (int)STATUS.FAILED;
                return responseParameter;
            }

            //-----------------
            //ReportLayoutDataArrayの設定
            //-----------------
            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].StrSheetName = 
                commandLine[2];

            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].StrCellRange =
                commandLine[3];

            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].ICellRangeRowStart =
                int.Parse(commandLine[4]);

            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].ICellRangeColStart =
                int.Parse(commandLine[5]);

            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].ICellRangeRowCount =
                int.Parse(commandLine[6]);

            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].ICellRangeColCount =
                int.Parse(commandLine[7]);

            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].StrComment =
                commandLine[8];

            // The row type is stored here because the device branch below reads it back to decide
            // whether a DeviceData entry is built and whether the point checks run.
            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].ReportSettingType =
                (ReportSettingType)int.Parse(commandLine[9]);

            //LoggingLayoutData
            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].LoggingLayoutData.BOutputTitle =
                (int.Parse(commandLine[10]) != 0);

            // The logging fields from slots 10 to 14 are written for every row type. Slot 10 above
            // maps "0" to false and any other integer, such as "2", to true.
            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].LoggingLayoutData.ILoggingNum =
                int.Parse(commandLine[11]);

            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].LoggingLayoutData.LoggingDirectionType =
                (LoggingDirectionType)int.Parse(commandLine[12]);

            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].LoggingLayoutData.OutputDirectionType =
                (OutputDirectionType)int.Parse(commandLine[13]);

            // Slot 14 is a comma-separated list of device indexes: "3,5,7" replaces
            // OutputDeviceDataList with [3, 5, 7]. An empty string leaves the existing list as it
            // was. An empty item, as in "3,,7", makes int.Parse throw.
            if( commandLine[14] != "" )
            {
                string[] device_list = commandLine[14].Split(',');
                dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].LoggingLayoutData.OutputDeviceDataList =
                    new System.Collections.Generic.List<int>();
                for(int i = 0;i < device_list.Length;i++)
                {
                    dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].LoggingLayoutData.OutputDeviceDataList.Add(int.Parse(device_list[i]));
                }
            }

            //-----------------
            //Report行の種類がDeviceならばそれぞれのっDeviceDataArrayに設定
            //-----------------
            DeviceData targetDeviceData = new DeviceData();
            // targetDeviceData is created for every row, but it is filled and stored only for
            // PresentData rows. The later checks read it only inside the same type test.
            if (dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].ReportSettingType
                == ReportSettingType.PresentData)
            {
                targetDeviceData.StrDataName = commandLine[15];
                targetDeviceData.StrDeviceStart = commandLine[16];
                targetDeviceData.IAccessCpuIndex = int.Parse(commandLine[17]);
                // DeviceDataType is set to Now here rather than read from the command line.
                targetDeviceData.DeviceDataType = DeviceDataType.Now;
                targetDeviceData.DataType = (DataType)int.Parse(commandLine[18]);
                targetDeviceData.ISize = int.Parse(commandLine[19]);

                //ScaleTransform
                ScaleTransform tmp_st = new ScaleTransform();
                // Slot 20 is parsed and checked by CheckScaleTransform. On error, the request
                // fails with that result before the row is linked to a device slot, although the
                // layout fields above are already written.
                DataManagerCheckResult result_ScaleTransform = DataManager.CheckScaleTransform(commandLine[20],
                    out tmp_st);
                if (result_ScaleTransform.IsError)
                {
                    responseParameter.Status = (int)STATUS.FAILED;
                    responseParameter.appCheckResult = result_ScaleTransform;
                    return responseParameter;
                }
                targetDeviceData.ScaleTransform = tmp_st;

                //OutputTypeData
                targetDeviceData.OutputTypeData.BitOutputType = (BitOutputType)int.Parse(commandLine[21]);
                targetDeviceData.OutputTypeData.StrOn = commandLine[22];
                targetDeviceData.OutputTypeData.StrOff = commandLine[23];

                //LabelRelationData
                targetDeviceData.LabelRelationData = new LabelRelationData();
                // Slots 28 and 29 are read here, out of slot order, because the label data belongs
                // to the DeviceData. When slot 28 is None, the new LabelRelationData keeps its
                // defaults and slot 29 is not read.
                LabelRelationType label_relation_type = (LabelRelationType)int.Parse(commandLine[28]);
                if (label_relation_type != LabelRelationType.None)
                {
                    targetDeviceData.LabelRelationData.LabelRelationType = label_relation_type;
                    targetDeviceData.LabelRelationData.StrLabelName = commandLine[29];
                }

                //DeviceDataとレイアウトデータの設定
                int iDeviceDataIndex = dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].PresentDataLayoutData.IDeviceDataIndex;
                // A row that already has a device index of 0 or above reuses that slot, so editing
                // a row overwrites its entry in place. Only a negative index makes the loop take
                // the first null slot of DeviceDataArray.
                if (iDeviceDataIndex < 0)
                {
                    for (int i = 0; i < dataManager.SettingData.ReportSettingDataArray[iReportIndex].DeviceDataArray.Length; i++)
                    {
                        if (dataManager.SettingData.ReportSettingDataArray[iReportIndex].DeviceDataArray[i] == null)
                        {
                            iDeviceDataIndex = i;
                            break;
                        }
                    }
                    // A still-negative index means no entry in DeviceDataArray is null. The
                    // request then fails with error code (1, 13) and "-1" as its parameter.
                    if (iDeviceDataIndex < 0)
                    {
                        responseParameter.Status = (int)STATUS.FAILED;
                        var dummy_error_code = new ExcelLinkageErrorCode(1, 13);
                        var dummy_error = new AppError(dummy_error_code, ExcelLinkageMessageResource.D000D, ExcelLinkageMessageResource.E000D, null);
                        var dummy_result = new AppCheckResult(dummy_error);
                        responseParameter.appCheckResult = dummy_result;
                        responseParameter.parameter = new string[1][];
                        responseParameter.parameter[0] = new string[1];
                        responseParameter.parameter[0][0] = "-1";
                        return responseParameter;
                    }
                }
                // Storing the entry and writing its index back into PresentDataLayoutData keeps
                // the row and the device slot linked. DeleteLayout follows that index to clear the
                // slot.
                dataManager.SettingData.ReportSettingDataArray[iReportIndex].DeviceDataArray[iDeviceDataIndex] = targetDeviceData;
                dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].PresentDataLayoutData.IDeviceDataIndex = iDeviceDataIndex;
            }

            //PresentDataLayoutData
            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].PresentDataLayoutData.OutputDirectionType =
                (OutputDirectionType)int.Parse(commandLine[24]);

            // These writes, together with the others from slots 24 to 27, apply to every row type.
            // They run after the device branch, so a failure there returns before any of them is
            // written.
            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].PresentDataLayoutData.IOutputCount =
                int.Parse(commandLine[25]);

            //LoggingLayoutData
            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].LoggingLayoutData.ITriggerLineNumber =
                int.Parse(commandLine[26]);

            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].LoggingLayoutData.OutputSourceFileType =
                (OutputSourceFileType)int.Parse(commandLine[27]);

            //-----------------
            //Report設定行の種類がDeviceならば
            //-----------------
            if (dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].ReportSettingType
                == ReportSettingType.PresentData)
            {
                //  高速モードでのデータチェック
                if (dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed
                    && dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportTriggerData.BSynchronous
                    && targetDeviceData.IAccessCpuIndex != 0 )
                {
                    // Reached for a PresentData row when the report uses HighSpeed collection with
                    // a synchronous trigger and the access CPU index from slot 17 is not 0. Such a
                    // row fails with error code (1, 17), and execute then rolls back.
                    responseParameter.Status = (int)STATUS.FAILED;
                    var dummy_error_code = new ExcelLinkageErrorCode( 1, 17 );
                    var dummy_error = new AppError( dummy_error_code, ExcelLinkageMessageResource.D0013, ExcelLinkageMessageResource.E0013, null );
                    responseParameter.appCheckResult = new AppCheckResult( dummy_error );
                    return responseParameter;
                }
                //高速モード
                if (DataManager.GetDeviceDataHighSpeed(SettingType.Report, iReportIndex))
                {
                    // Runs only when GetDeviceDataHighSpeed returns true for this report. The
                    // start device from slot 16 is checked, and any error result is returned as it
                    // is.
                    DataManagerCheckResult result_high_speed_device = DataManager.CheckDeviceHighSpeed(targetDeviceData.StrDeviceStart);

                    if (result_high_speed_device.IsError)
                    {
                        responseParameter.Status = (int)STATUS.FAILED;
                        responseParameter.appCheckResult = result_high_speed_device;
                        return responseParameter;
                    }
                }

                //各行のデータ点数のチェック
                int limit = DataManager.GetReportSettingSynchronousDataPoints(iReportIndex);

                // limit is read after the new DeviceData has been stored. Its ceiling depends on
                // the trigger and interval: 256 for synchronous with HighSpeed, 4096 for
                // synchronous otherwise, and 0xFFFF (65535) for non-synchronous. Example: a limit
                // of 300 fails under synchronous HighSpeed with D0010 and E0010, but passes under
                // synchronous with another interval type. All three failures use error code (1,
                // 16).
                if (dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportTriggerData.BSynchronous)
                {
                    if (dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportIntervalData.CollectionIntervalType
                        == CollectionIntervalType.HighSpeed)
                    {
                        // A limit of exactly 256 passes; only values above the ceiling fail.
                        if (limit > 256)
                        {
                            responseParameter.Status = (int)STATUS.FAILED;
                            var dummy_error_code = new ExcelLinkageErrorCode(1, 16);
                            var dummy_error = new AppError(dummy_error_code, ExcelLinkageMessageResource.D0010, ExcelLinkageMessageResource.E0010, null);
                            responseParameter.appCheckResult = new AppCheckResult(dummy_error);
                            return responseParameter;
                        }
                    }
                    else
                    {
                        if (limit > 4096)
                        {
                            responseParameter.Status = (int)STATUS.FAILED;
                            var dummy_error_code = new ExcelLinkageErrorCode(1, 16);
                            var dummy_error = new AppError(dummy_error_code, ExcelLinkageMessageResource.D0011, ExcelLinkageMessageResource.E0011, null);
                            responseParameter.appCheckResult = new AppCheckResult(dummy_error);
                            return responseParameter;
                        }
                    }
                }
                else
                {
                    // Non-synchronous reports use the widest ceiling and report failure with D0012
                    // and E0012.
                    if (limit > 0xFFFF)
                    {
                        responseParameter.Status = (int)STATUS.FAILED;
                        var dummy_error_code = new ExcelLinkageErrorCode(1, 16);
                        var dummy_error = new AppError(dummy_error_code, ExcelLinkageMessageResource.D0012, ExcelLinkageMessageResource.E0012, null);
                        responseParameter.appCheckResult = new AppCheckResult(dummy_error);
                        return responseParameter;
                    }
                }

                // データポイント最大数チェック
                DataManagerCheckResult result_points = 
                    DataManager.CheckDeviceDataPoints(SettingType.Report, iReportIndex);
                // CheckDeviceDataPoints is called with the report type and index rather than with
                // this row. It runs last, after all per-row checks have passed.
                if (result_points.IsError)
                {
                    responseParameter.Status = (int)STATUS.FAILED;
                    responseParameter.appCheckResult = result_points;
                    return responseParameter;
                }
            }

            // A successful reply carries the resolved row index as a decimal string, so a -1
            // request returns the index of the slot it filled, for example "2".
            responseParameter.parameter = new string[1][];
            responseParameter.parameter[0] = new string[1];
            responseParameter.parameter[0][0] = "" + iLayoutIndex;

            return responseParameter;
        }
        #endregion

    }
}
