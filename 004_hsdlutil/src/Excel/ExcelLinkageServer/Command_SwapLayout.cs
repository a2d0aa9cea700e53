/*
 * Handles the SwapLayout command. It reads two layout indexes from the command tokens, swaps those
 * two entries in the layout array of the report at iReportIndex, and returns status 0.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// レイアウト交換コマンド
    /// </summary>
    class Command_SwapLayout : BaseCommand
    {
        /// <summary>
        /// 対応するコマンド名を取得する
        /// </summary>
        /// <returns>コマンド名</returns>
        protected override string getCommandName()
        {
            return "SwapLayout";
        }

        /// <summary>
        /// コマンドを実行する
        /// </summary>
        /// <param name="commandLine">コマンドライン</param>
        /// <param name="dataManager">データマネージャー</param>
        /// <param name="iReportIndex">要素インデックス</param>
        /// <param name="parameter">パラメータ</param>
        /// <returns>レスポンスの解析結果</returns>
        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            ResponseParameter ret = new ResponseParameter();
            // Status is 0 before any work is done; a parse failure or an out-of-range index throws
            // instead of returning another status.
            ret.Status = 0;

            //パラメータ取得
            int index = int.Parse(commandLine[1]);
            // commandLine[0] is not read here; tokens 1 and 2 are the two indexes and must be
            // integer text.
            int swapLayoutIndex = int.Parse(commandLine[2]);


            //レイアウト取得
            ReportLayoutData layoutData = dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[index];

            //レイアウト交換
            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[index] = dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[swapLayoutIndex];
            // This completes the swap through the saved reference; equal indexes leave the array
            // unchanged.
            dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[swapLayoutIndex] = layoutData;

            return ret;
        }
    }
}
