/*
 * Answers GetReportName with one row holding a single value, the name of the report at
 * iReportIndex. If the report slot is null or its name is null or empty, it falls back to "REPORT"
 * plus the index. Status is always 0.
 */
using System;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Excel;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// ExcelLinkageサーバーのコマンド：GetReportName
    /// </summary>
    class Command_GetReportName : BaseCommand
    {

        /// <summary>
        /// コマンド名の取得
        /// </summary>
        /// <returns></returns>
        protected override string getCommandName()
        {
            return "GetReportName";
        }

        /// <summary>
        /// コマンドを実行する
        /// </summary>
        /// <param name="commandLine"></param>
        /// <param name="dataManager"></param>
        /// <param name="iReportIndex"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            // One row of one value is the whole reply shape the command returns.
            ResponseParameter rp = new ResponseParameter();
            rp.Status = 0;
            rp.parameter = new string[1][];
            rp.parameter[0] = new String[1];
            // A null slot gives an empty name, which then triggers the fallback below.
            if (dataManager.SettingData.ReportSettingDataArray[iReportIndex] == null)
            { rp.parameter[0][0] = ""; }
            else
            { rp.parameter[0][0] = dataManager.SettingData.ReportSettingDataArray[iReportIndex].StrReportName; }
            if( (rp.parameter[0][0] == null) || ( rp.parameter[0][0] == "" ) )
            {
                // For example, index 3 with no name yields "REPORT3".
                rp.parameter[0][0] = "REPORT" + iReportIndex;
            }
            rp.Status = 0;

            return rp;
        }

    }
}
