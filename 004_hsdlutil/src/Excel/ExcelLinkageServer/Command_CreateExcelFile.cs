/*
 * Prepares a temporary Excel file for one report's Excel output and tells the caller how much
 * template space remains. execute subtracts the template sizes of all other reports from the
 * configured maximum, then writes the selected report's stored template bytes to a timestamped
 * .xls file in the temp folder. It returns a single parameter row: whether a file was written ("1"
 * or "0"), its path, and the remaining size. A failed write returns FAILED with the same row and
 * error code (1, 15).
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.ComLib;
using GalleRex.QD81DL96.HSDLUtil.Excel;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

using C1.Win.C1FlexGrid;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// コマンドクラス - Excel出力時に使用するExcelファイル作成への処理コマンド.
    /// </summary>
    internal class Command_CreateExcelFile : BaseCommand
    {
        /// <summary>
        /// Writes the short form of a path into a caller-supplied buffer; execute does not use its
        /// return value.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetShortPathNameW(
            [MarshalAs(UnmanagedType.LPWStr)] string longPath,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder shortPathBuffer,
            int bufferSize);

        /// <summary>
        /// コマンド名を取得する処理を実装する.
        /// </summary>
        /// <returns>コマンド名</returns>
        protected override string getCommandName()
        {
            return "CreateExcelFile";
        }

        /// <summary>
        /// コマンド実行の処理を実装する.
        /// </summary>
        /// <returns>実行結果</returns>
        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            ResponseParameter retResultParameter = new ResponseParameter();
            retResultParameter.Status = (int)STATUS.SUCCESS;

            long maxTemplateSize = parameter.maxTemplateSize;
            // Each other report with a stored template reduces the budget by its size, and the
            // current report is excluded. For example, a limit of 1000 with other templates of 300
            // and 800 gives -100, which the clamp below turns into 0.
            for (int i = 0; i < dataManager.SettingData.ReportSettingDataArray.Length; i++)
            {
                if (dataManager.SettingData.ReportSettingDataArray[i] != null
                    && dataManager.SettingData.ReportSettingDataArray[i].ReportExcelData != null)
                {
                    if (dataManager.SettingData.ReportSettingDataArray[i].ReportExcelData.ExcelEditFile != null)
                    {
                        if (iReportIndex != i)
                        {
                            maxTemplateSize = maxTemplateSize - DataManager.GetExcelTemplateFileSize(i);
                        }
                    }
                }
            }
            if (maxTemplateSize < 0)
            {
                maxTemplateSize = 0;
            }

            // Any exception while reaching the current report's template, such as a null entry,
            // leaves templateData null, so no file is written and existStatus stays "0".
            byte[] templateData = null;
            try
            {
                templateData = dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportExcelData.ExcelEditFile;
            }
            catch (Exception)
            {
            }
            String sTempPath = System.IO.Path.GetTempPath();
            // 260 characters is the buffer size handed to GetShortPathNameW.
            int bufferSize = 260;
            StringBuilder shortPath = new StringBuilder(bufferSize);
            GetShortPathNameW(sTempPath, shortPath, bufferSize);
            sTempPath = shortPath.ToString();
            // The name carries a timestamp down to the millisecond, so calls in different
            // milliseconds get different files.
            String templateFilePath = sTempPath + "QD81DL96" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            String existStatus = "0";
            // With no template the path is still returned, but no file exists at it.
            if (templateData != null)
            {
                try
                {
                    System.IO.BinaryWriter sw = new System.IO.BinaryWriter(new System.IO.FileStream(templateFilePath, FileMode.Create));
                    sw.Write(templateData);
                    sw.Close();
                    existStatus = "1";
                }
                catch (Exception)
                {
                    // The failure row still reports existStatus "0", the intended path and the
                    // computed remaining size alongside the error.
                    retResultParameter.Status = (int)STATUS.FAILED;

                    retResultParameter.parameter = new String[1][];
                    retResultParameter.parameter[0] = new String[3];
                    retResultParameter.parameter[0][0] = existStatus;
                    retResultParameter.parameter[0][1] = templateFilePath;
                    retResultParameter.parameter[0][2] = "" + maxTemplateSize;

                    ExcelLinkageErrorCode errorCode = new ExcelLinkageErrorCode(1, 15);
                    AppError appError = new AppError(errorCode, ExcelLinkageMessageResource.D000F, ExcelLinkageMessageResource.E000F, ExcelLinkageMessageResource.F000F);
                    retResultParameter.appCheckResult = new AppCheckResult(appError);

                    return retResultParameter;
                }
            }

            // Row layout shared with the failure path: [0] existence flag, [1] temp file path, [2]
            // remaining template size as text.
            retResultParameter.parameter = new String[1][];
            retResultParameter.parameter[0] = new String[3];
            retResultParameter.parameter[0][0] = existStatus;
            retResultParameter.parameter[0][1] = templateFilePath;
            retResultParameter.parameter[0][2] = "" + maxTemplateSize;

            retResultParameter.Status = (int)STATUS.SUCCESS;
            return retResultParameter;
        }
    }
}
