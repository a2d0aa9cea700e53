/*
 * Removes one layout row from the ReportLayoutDataArray of report iReportIndex. For a PresentData
 * row, it also clears the DeviceDataArray entry that the row points to. The row index comes from
 * commandLine[1]. Later rows move up one place and the last slot becomes null, so the rows keep
 * their order with no gap. The reply's single parameter is the deleted index as a string, or "-1"
 * when the index is invalid or the shift throws.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// 「DeleteLayout」コマンド送信用(EXCELサーバ側受信用)
    /// </summary>
    class Command_DeleteLayout : BaseCommand
    {
        #region メソッド(オーバーライド)

        /// <summary>
        /// コマンド名の取得
        /// </summary>
        /// <returns>コマンド名</returns>
        protected override string getCommandName()
        {
            return "DeleteLayout";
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
            ResponseParameter responseParameter = new ResponseParameter();
            responseParameter.Status = (int)STATUS.SUCCESS;     //成功

            //-------------------
            //Report設定行Indexを求める
            //-------------------
            int iLayoutIndex = int.Parse(commandLine[1]);

            // The index must be in range and must name an existing row. Otherwise the status is
            // FAILED, the parameter is "-1", and nothing is changed.
            if (iLayoutIndex < 0
                || iLayoutIndex >= dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray.Length
                || dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex] == null)
            {
                responseParameter.Status = (int)STATUS.FAILED;
                responseParameter.parameter = new string[1][];
                responseParameter.parameter[0] = new string[1];
                responseParameter.parameter[0][0] = "-1";
                return responseParameter;
            }

            //-----------------
            //Report設定行の種類がDeviceならばそれぞれのっDeviceDataArrayから消去する
            //-----------------
            if (dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].ReportSettingType
                == ReportSettingType.PresentData)
            {
                // The device slot is cleared first, while the row is still at iLayoutIndex. After
                // the shift below, that position holds a different row.
                int iDeviceDataIndex = dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[iLayoutIndex].PresentDataLayoutData.IDeviceDataIndex;

                // An index outside DeviceDataArray, such as a negative one, leaves the device
                // array untouched.
                if (iDeviceDataIndex >= 0
                    && iDeviceDataIndex < dataManager.SettingData.ReportSettingDataArray[iReportIndex].DeviceDataArray.Length)
                {
                    dataManager.SettingData.ReportSettingDataArray[iReportIndex].DeviceDataArray[iDeviceDataIndex] = null;
                }
            }

            //-----------------
            //ReportLayoutDataArrayから消去し、後続の行を詰める
            //-----------------
            try
            {
                // Example: for an array of length 5 and index 1, slots 1 to 3 take rows 2 to 4 and
                // slot 4 is set to null. When the deleted row is in the last slot, the loop does
                // nothing and only that slot is nulled.
                int i = iLayoutIndex;
                for (; i < dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray.Length - 1; i++)
                {
                    dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i] =
                        dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i + 1];
                }
                dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i] = null;
            }
            catch (System.Exception)
            {
                // A shift that throws still returns a reply, with "-1" in place of the index.
                iLayoutIndex = -1;
            }

            responseParameter.parameter = new string[1][];
            responseParameter.parameter[0] = new string[1];
            responseParameter.parameter[0][0] = "" + iLayoutIndex;

            return responseParameter;
        }
        #endregion

    }
}
