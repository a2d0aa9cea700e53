/*
 * Answers the "GetLoggingData" command from the Excel linkage server with the list of fields a
 * logging or event setting can supply to a sheet. execute reads the target kind from the second
 * command word and the setting index from the third, then builds rows of four strings (address,
 * value, title, enabled flag). Logging answers hold a date row and an index row, then one row per
 * assigned device; event answers always hold the same six fixed rows. Both set status 0 and read
 * only the setting data, never changing it.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// ロギングシート、イベントシートの提供データを取得するコマンド処理
    /// </summary>
    class Command_GetLoggingData : BaseCommand
    {
        /// <summary>
        /// コマンド名取得
        /// </summary>
        /// <remarks>コマンド実行時に使用するコマンド名を取得する</remarks>
        /// <returns>コマンド名</returns>
        protected override string getCommandName()
        {
            return "GetLoggingData";
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        /// <param name="commandLine">コマンド</param>
        /// <param name="dataManager">データマネージャー</param>
        /// <param name="iReportIndex">レポートインデックス</param>
        /// <param name="parameter">コマンドパラメータ値</param> 
        /// <returns>応答データ</returns>
        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            // int.Parse throws on a missing or non-numeric word, so commandLine must hold at least
            // two words with a number in the second.
            int iTarget = int.Parse(commandLine[1]);
            // Only the Event target takes the event branch; every other number, valid or not, is
            // answered as logging.
            if (iTarget == (int)ExcelLinkageTarget.Event)
            {
                return executeEvent(commandLine, dataManager, iReportIndex, parameter);
            }

            return executeLogging(commandLine, dataManager, iReportIndex, parameter);
        }

        /// <summary>
        /// コマンド実行(ロギング)
        /// </summary>
        /// <param name="commandLine">コマンド</param>
        /// <param name="dataManager">データマネージャー</param>
        /// <param name="iReportIndex">レポートインデックス</param>
        /// <param name="parameter">コマンドパラメータ値</param> 
        /// <returns>応答データ</returns>
        public ResponseParameter executeLogging(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            //戻り値用にインスタンス生成
            ResponseParameter responseParameter = new ResponseParameter();
            //戻り値のステータスを正常に設定
            responseParameter.Status = 0;

            // The setting index is used unchecked against LoggingSettingDataArray, so an
            // out-of-range value throws.
            int iSettingIndex = int.Parse(commandLine[2]);

            // Sized with one slot more than the most rows ever written (date row, index row and
            // one per device), so the array is always trimmed at the end.
            int iSize = dataManager.SettingData.LoggingSettingDataArray[iSettingIndex].LoggingDeviceData.IDeviceDataIndexArray.Length + 3;//項目数
            int iItemSize = 4;//データ項目数
            if (iSize == 0)
            {
                responseParameter.parameter = new string[1][];
                responseParameter.parameter[0] = new string[iItemSize];
                return responseParameter;
            }

            responseParameter.parameter = new string[iSize][];

            int iCols = 0;

            // The date row uses the address "-1" so it cannot clash with the device rows, whose
            // addresses start at 0.
            responseParameter.parameter[iCols] = new string[iItemSize];
            responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_ADDRESS] = "-1";
            responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_VALUE] = ExcelLinkageMessageResource.LOGGING_VALUE_TIME;
            responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_TITLE] = ExcelLinkageMessageResource.LOGGING_DATETITLE;
            // The enabled flag follows the binary-output date setting; the row itself is always
            // present.
            if (dataManager.SettingData.LoggingSettingDataArray[iSettingIndex].LoggingBinaryData.BDateOutput)
            {
                responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_ENABLED] = "1";
            }
            else
            {
                responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_ENABLED] = "0";
            }

            iCols++;

            responseParameter.parameter[iCols] = new string[iItemSize];
            // The index row likewise takes "-2", and its flag follows the binary-output index
            // setting.
            responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_ADDRESS] = "-2";
            responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_VALUE] = ExcelLinkageMessageResource.LOGGING_VALUE_INDEX;
            responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_TITLE] = ExcelLinkageMessageResource.LOGGING_INDEX;
            if (dataManager.SettingData.LoggingSettingDataArray[iSettingIndex].LoggingBinaryData.BIndexOutput)
            {
                responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_ENABLED] = "1";
            }
            else
            {
                responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_ENABLED] = "0";
            }

            iCols++;
            // Walks the slot list in order, so rows keep the slot order, not the order of
            // DeviceDataArray.
            for (int i = 0; i < dataManager.SettingData.LoggingSettingDataArray[iSettingIndex].LoggingDeviceData.IDeviceDataIndexArray.Length; ++i)
            {
                int iDataIndex = dataManager.SettingData.LoggingSettingDataArray[iSettingIndex].LoggingDeviceData.IDeviceDataIndexArray[i];
                // A negative entry marks an empty slot and produces no row.
                if (iDataIndex >= 0 )
                {
                    responseParameter.parameter[iCols] = new string[iItemSize];
                    // The address is the slot position i, not the device index, so it stays stable
                    // when slots point to different devices.
                    responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_ADDRESS] = "" + i;
                    HSDLUtil.Data.Detail.DeviceData cDD = dataManager.SettingData.LoggingSettingDataArray[iSettingIndex].DeviceDataArray[iDataIndex];
                    responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_VALUE] = cDD.StrDataName;
                    // The title text comes from DataManager.GetSummaryDeviceData, formatted for
                    // this setting's file type.
                    responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_TITLE] = DataManager.GetSummaryDeviceData(cDD, dataManager.SettingData.LoggingSettingDataArray[iSettingIndex].LoggingTypeData.FileTypeData);
                    responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_ENABLED] = "1";
                    iCols++;
                }
            }
            if (iCols == 0)
            {
                responseParameter.parameter[iCols] = new string[iItemSize];
                responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_ADDRESS] = "";
                responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_VALUE] = "";
                responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_TITLE] = "";
                responseParameter.parameter[iCols][(int)ExcelLinkageData.INDEX_ENABLED] = "0";
                iCols++;
            }

            // Trims the unused tail. Example: slots [3,-1,0] give an array of 6, rows for date,
            // index, slot 0 (device 3) and slot 2 (device 0), so the answer is cut to 4 rows.
            System.Array.Resize(ref responseParameter.parameter, iCols);

            return responseParameter;
        }

        /// <summary>
        /// コマンド実行(イベント)
        /// </summary>
        /// <param name="commandLine">コマンド</param>
        /// <param name="dataManager">データマネージャー</param>
        /// <param name="iReportIndex">レポートインデックス</param>
        /// <param name="parameter">コマンドパラメータ値</param> 
        /// <returns>応答データ</returns>
        public ResponseParameter executeEvent(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            //戻り値用にインスタンス生成
            ResponseParameter responseParameter = new ResponseParameter();
            //戻り値のステータスを正常に設定
            responseParameter.Status = 0;

            // Parsed like the logging path; the index goes into EventSettingDataArray without a
            // range check.
            int iSettingIndex = int.Parse(commandLine[2]);

            // The event answer always has exactly these six rows, so no trimming is needed.
            int iSize = 6;//項目数
            int iItemSize = 4;//データ項目数
            responseParameter.parameter = new string[iSize][];

            int iRows = 0;

            responseParameter.parameter[iRows] = new string[iItemSize];
            // Addresses come from ExcelLinkageEventIndexType, so each row's number follows that
            // enum's values.
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ADDRESS] = "" + (int)ExcelLinkageEventIndexType.TIME;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_VALUE] = ExcelLinkageMessageResource.EVENT_VALUE_TIME;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_TITLE] = ExcelLinkageMessageResource.EVENT_TIME;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ENABLED] = "1";
            iRows++;

            responseParameter.parameter[iRows] = new string[iItemSize];
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ADDRESS] = "" + (int)ExcelLinkageEventIndexType.NUMBER;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_VALUE] = ExcelLinkageMessageResource.EVENT_VALUE_NUMBER;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_TITLE] = ExcelLinkageMessageResource.EVENT_NUMBER;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ENABLED] = "1";
            iRows++;

            responseParameter.parameter[iRows] = new string[iItemSize];
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ADDRESS] = "" + (int)ExcelLinkageEventIndexType.EVENT_NAME;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_VALUE] = ExcelLinkageMessageResource.EVENT_VALUE_EVENT;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_TITLE] = ExcelLinkageMessageResource.EVENT_EVENT;
            // The event-name row is the only conditional one: it is enabled when either the header
            // or the record event-name output is on, and disabled only when both are off.
            if ((dataManager.SettingData.EventSettingDataArray[iSettingIndex].EventBinaryData.BHeaderEventNameOutput) ||
                (dataManager.SettingData.EventSettingDataArray[iSettingIndex].EventBinaryData.BRecordEventNameOutput))
            {
                responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ENABLED] = "1";
            }
            else
            {
                responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ENABLED] = "0";
            }
            iRows++;

            responseParameter.parameter[iRows] = new string[iItemSize];
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ADDRESS] = "" + (int)ExcelLinkageEventIndexType.STATUS;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_VALUE] = ExcelLinkageMessageResource.EVENT_VALUE_STATUS;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_TITLE] = ExcelLinkageMessageResource.EVENT_STATUS;
            // The time, number, status, comment and value rows are always enabled, whatever the
            // setting holds.
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ENABLED] = "1";
            iRows++;

            responseParameter.parameter[iRows] = new string[iItemSize];
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ADDRESS] = "" + (int)ExcelLinkageEventIndexType.COMMENT;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_VALUE] = ExcelLinkageMessageResource.EVENT_VALUE_COMMENT;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_TITLE] = ExcelLinkageMessageResource.EVENT_COMMENT;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ENABLED] = "1";
            iRows++;

            responseParameter.parameter[iRows] = new string[iItemSize];
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ADDRESS] = "" + (int)ExcelLinkageEventIndexType.VALUE;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_VALUE] = ExcelLinkageMessageResource.EVENT_VALUE_VALUE;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_TITLE] = ExcelLinkageMessageResource.EVENT_VALUE;
            responseParameter.parameter[iRows][(int)ExcelLinkageData.INDEX_ENABLED] = "1";
            iRows++;

            // Rows are returned in a fixed order: time, number, event name, status, comment,
            // value.
            return responseParameter;
        }
    }
}
