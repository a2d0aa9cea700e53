/*
 * Handles the "ConfigAccessCPU" command by taking a CPU slot index from the second command token,
 * where -1 means use the first null entry in AccessCpuDataArray. It then shows the access CPU
 * dialog modally for that slot. It returns the slot index as text, or -1 if the dialog is not
 * confirmed, with Status 1 when no free slot exists.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// CPUアクセス情報設定の制御
    /// </summary>
    class Command_ConfigAccessCPU : BaseCommand
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public extern static int AllowSetForegroundWindow(int ProcessID);

        /// <summary>
        /// コマンド名
        /// </summary>
        protected override string getCommandName()
        {
            return "ConfigAccessCPU";
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            ResponseParameter responseParameter = new ResponseParameter();
            responseParameter.Status = 0;
            // int.Parse throws on a non-numeric token, so commandLine needs at least two entries.
            int cpu = int.Parse(commandLine[1]);
            if (cpu == -1)
            {
                bool isSpareFlag = false;
                // Example: slots 0 and 1 filled, slot 2 null gives cpu = 2; if every slot is
                // filled, the loop ends with cpu equal to Length.
                for (cpu = 0; cpu < dataManager.SettingData.SystemSettingData.AccessCpuDataArray.Length; cpu++)
                {
                    if (dataManager.SettingData.SystemSettingData.AccessCpuDataArray[cpu] == null)
                    {
                        isSpareFlag = true; // 空き設定が有った
                        break;
                    }
                }
                if (isSpareFlag == false)
                {
                    // 空き設定が無い
                    responseParameter.Status = 1;
                    return responseParameter;
                }
            }
            using (Ctrl.Frm.AccessCpuForm accessCpuForm = new Ctrl.Frm.AccessCpuForm())
            {
                accessCpuForm.BringToFront();                       // 最前面に持って来る
                accessCpuForm.AccessCpuIndex = cpu;
                accessCpuForm.IsReportLayoutRef = true;
                // Any result other than OK, such as Cancel, reports -1 to the caller.
                if (accessCpuForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    cpu = -1;
                }
                // -1 is ASFW_ANY, letting any process take the foreground once the dialog has
                // closed.
                AllowSetForegroundWindow(-1);
            }
            responseParameter.parameter = new string[1][];
            responseParameter.parameter[0] = new string[1];
            responseParameter.parameter[0][0] = "" + cpu;
            return responseParameter;
        }
    }
}
