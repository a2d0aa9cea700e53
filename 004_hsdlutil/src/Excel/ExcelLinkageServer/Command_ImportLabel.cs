/*
 * Answers ImportLabel by running LabelManager.MenuImportLabel for the report at iReportIndex with
 * the Now device data type. It returns one row of eight strings that describe the first imported
 * device. When the import returns false or yields no devices, the row holds zeros and empty
 * strings instead. Both paths call AllowSetForegroundWindow(-1) before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Excel;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.ComLib;
using System.Runtime.InteropServices;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// ExcelLinkageサーバーのコマンド：ImportLabel
    /// </summary>
    class Command_ImportLabel : BaseCommand
    {

        /// <summary>
        /// Win32 call; passing -1 (ASFW_ANY) lets any process set the foreground window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int AllowSetForegroundWindow(int ProcessID);

        /// <summary>
        /// コマンド名の取得
        /// </summary>
        /// <returns></returns>
        protected override string getCommandName()
        {
            return "ImportLabel";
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
            // The eight slots, in the same order on both paths, are: No., device name, start
            // device, access CPU index, data type code, size, label relation type code and label
            // name.
            ResponseParameter rp = new ResponseParameter();
            rp.parameter = new string[1][];
            rp.parameter[0] = new string[8];
            rp.Status = 0;

            List<DeviceData> deviceDataList;
            // && short-circuits, so deviceDataList is not read when the import returns false. Only
            // the first device is reported and any others are dropped.
            bool result = LabelManager.MenuImportLabel(null, SettingType.Report, iReportIndex, LabelRelationType.None, -1, DeviceDataType.Now, out deviceDataList);
            if (result && 0 < deviceDataList.Count)
            {
                DeviceData device = deviceDataList[0];
                // "" + 1 becomes "1", which tells the client a device was imported.
                rp.parameter[0][0] = "" + 1; // No.
                rp.parameter[0][1] = device.StrDataName; //デバイス名
                rp.parameter[0][2] = device.StrDeviceStart; //デバイス
                rp.parameter[0][3] = "" + device.IAccessCpuIndex; 
                // Enum values are sent as their integer codes.
                rp.parameter[0][4] = "" + (int)device.DataType; //データ型コード
                rp.parameter[0][5] = "" + device.ISize; //指定サイズ
                rp.parameter[0][6] = "" + (int)device.LabelRelationData.LabelRelationType;
                rp.parameter[0][7] = device.LabelRelationData.StrLabelName;
            }
            else
            {
                // A No. of "0" marks that nothing was imported.
                rp.parameter[0][0] = "" + 0; // No.
                rp.parameter[0][1] = ""; //デバイス名
                rp.parameter[0][2] = ""; //デバイス
                rp.parameter[0][3] = "" + 0;
                rp.parameter[0][4] = "" + 0; //データ型コード
                rp.parameter[0][5] = "" + 0; //指定サイズ
                rp.parameter[0][6] = "" + 0;
                rp.parameter[0][7] = "";
            }
            // The return value is ignored.
            AllowSetForegroundWindow(-1);
            return rp;
        }

    }
}
