/*
 * Runs one template-editing session for a report. It checks that a spreadsheet application is
 * registered and that the template file exists, then launches the application on it. It answers
 * commands received over a pipe until the other side closes. Each request goes to the first
 * matching Command object, and commands read and change the shared DataManager at the chosen
 * report index. The temporary workbook path and the start-change flag carry over from one command
 * to the next. A one-second timer watches for an error file and for the launched process, and
 * closing the session reads the temporary workbook back into the report unless the close was
 * cancelled. ConfigReport is the entry point and turns every failure into an AppCheckResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    class ExcelLinkage : ISynchronizeInvoke
    {
        /// <summary>
        /// All ISynchronizeInvoke members are stubs: the invoke methods return null without running
        /// the delegate, and InvokeRequired is always false.
        /// </summary>
        public IAsyncResult BeginInvoke(Delegate method, object[] args) { return null; }
        public object EndInvoke(IAsyncResult result) { return null; }
        public object Invoke(Delegate method, object[] args) { return null; }
        public bool InvokeRequired { get { return false; } }

        /// <summary>
        /// Error carrying the E0001 message for the code it is given.
        /// </summary>
        public class ConfigError : AppError
        {
            public ConfigError(AppErrorCode _errorCode)
                : base(_errorCode, ExcelLinkageMessageResource.E0001)
            { }
        }

        /// <summary>
        /// Error with a null code and an empty message.
        /// </summary>
        public class ConfigCancel : AppError
        {
            public ConfigCancel()
                : base(null, "")
            { }
        }

        /// <summary>
        /// Per-user key whose Timeout, ExcelFile and MaxTemplateSize values override the defaults
        /// in initialize.
        /// </summary>
        static String regKey = "Software\\GalleRex Corporation\\QD81DL96";
        /// <summary>
        /// Classes-root key whose default value IsEnableConfigure requires to be non-empty before
        /// anything else is checked.
        /// </summary>
        static String regKeyExcel = "Excel.Application\\CLSID";
        /// <summary>
        /// Static, so the ExcelFile registry override applied in an instance constructor also
        /// changes what the static IsEnableConfigure and CreateModuleBasedFullPath calls see.
        /// </summary>
        static String XlsFileName = Properties.Resources.XlsFileName;

        /// <summary>
        /// Milliseconds; it is used only as the wait for the first received command, and later
        /// receives pass 0.
        /// </summary>
        private Int32 timeout = 60 * 1000;
        /// <summary>
        /// Byte limit for the stored template; ConfigReport rejects a longer ExcelEditFile, and the
        /// value is also handed to every command.
        /// </summary>
        private Int64 maxTemplateSize = 10485760;
        /// <summary>
        /// Report slot given to ConfigReport; -1 until then.
        /// </summary>
        private Int32 iReportIndex = -1;

        private string tmpExcelFile;
        private Communication comm;
        private List<Command> commands;
        private DataManager dataManager;
        private Process process;
        private System.Threading.Timer timer;
        /// <summary>
        /// True between a StartChange command and the next Commit or Rollback, so that a
        /// communication failure can roll back the pending changes.
        /// </summary>
        private bool startChange = false;


        public ExcelLinkage()
        {
            initialize();
        }

        /// <summary>
        /// Returns null when the key is missing and an empty string when only the value is missing;
        /// callers check for both.
        /// </summary>
        private static String getRegistry(String key, String itemKey)
        {
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(key, false);
            if (regkey == null) { return null; }
            String rtn = (String)regkey.GetValue(itemKey, "", RegistryValueOptions.DoNotExpandEnvironmentNames);
            regkey.Close();
            return rtn;
        }
        /// <summary>
        /// Same lookup as getRegistry, but under the classes root.
        /// </summary>
        private static String getRootRegistry(String key, String itemKey)
        {
            RegistryKey regkey = Registry.ClassesRoot.OpenSubKey(key, false);
            if (regkey == null) { return null; }
            String rtn = (String)regkey.GetValue(itemKey, "", RegistryValueOptions.DoNotExpandEnvironmentNames);
            regkey.Close();
            return rtn;
        }



        /// <summary>
        /// Checks in order: a registered application class id, the template file next to the
        /// assembly, and a file association for it. The first and third failures give error 1,9,
        /// and the second gives 1,14.
        /// </summary>
        public static AppCheckResult IsEnableConfigure()
        {
            string excelClsid = getRootRegistry(regKeyExcel, "");
            if (excelClsid == null || excelClsid == "")
            {
                ExcelLinkageErrorCode errorCode = new ExcelLinkageErrorCode(1, 9);
                AppError appError = new AppError(errorCode, ExcelLinkageMessageResource.D0009, ExcelLinkageMessageResource.E0009, ExcelLinkageMessageResource.F0009);
                AppCheckResult result = new AppCheckResult(appError);
                return result;
            }
            string templateXlsFullPath = CreateModuleBasedFullPath(XlsFileName);
            StringBuilder SB = new StringBuilder(255);
            if (!File.Exists(templateXlsFullPath))
            {
                ExcelLinkageErrorCode errorCode = new ExcelLinkageErrorCode(1, 14);
                AppError appError = new AppError(errorCode, ExcelLinkageMessageResource.D000E,
                                            ExcelLinkageMessageResource.E000E,
                                            ExcelLinkageMessageResource.F000E);
                AppCheckResult result = new AppCheckResult(appError);
                return result;
            }

            // FindExecutable reports success with a value greater than 32; only that value is used
            // here, not the path written into SB.
            int instance = FindExecutable(templateXlsFullPath, null, SB);
            if (instance > 32)
            {
                AppCheckResult result = new AppCheckResult();
                return result;
            }
            else
            {
                ExcelLinkageErrorCode errorCode = new ExcelLinkageErrorCode(1, 9);
                AppError appError = new AppError(errorCode, ExcelLinkageMessageResource.D0009, ExcelLinkageMessageResource.E0009, ExcelLinkageMessageResource.F0009);
                AppCheckResult result = new AppCheckResult(appError);
                return result;
            }
        }

        /// <summary>
        /// Converts the assembly's directory to its short form with GetShortPathNameW, then appends
        /// the file name.
        /// </summary>
        public static String CreateModuleBasedFullPath(String strFileName)
        {
            String path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            int size = 260;
            StringBuilder sb = new StringBuilder(size);
            GetShortPathNameW(path, sb, size);

            path = sb.ToString();
            path = path + Path.DirectorySeparatorChar + strFileName;
            return path;
        }

        /// <summary>
        /// Order matters: processCommand dispatches to the first command whose isThisCommand
        /// matches.
        /// </summary>
        private void initialize()
        {
            comm = new CommunicationWithPipe();

            commands = new List<Command>();
            commands.Add(new Command_ChangeSheetName());
            commands.Add(new Command_CheckDevice());
            commands.Add(new Command_CheckScaleTransform());
            commands.Add(new Command_Commit());
            commands.Add(new Command_ConfigAccessCPU());
            commands.Add(new Command_ConfigLoggingData());
            commands.Add(new Command_CreateExcelFile());
            commands.Add(new Command_DeleteLayout());
            commands.Add(new Command_GetAccessCPUList());
            commands.Add(new Command_GetDeviceEnd());
            commands.Add(new Command_GetLayout());
            commands.Add(new Command_GetLayoutList());
            commands.Add(new Command_GetLoggingData());
            commands.Add(new Command_GetLoggingList());
            commands.Add(new Command_GetReportName());
            commands.Add(new Command_Rollback());
            commands.Add(new Command_SetLayout());
            commands.Add(new Command_SetLoggingBinaryOutput());
            commands.Add(new Command_StartChange());
            commands.Add(new Command_SwapLayout());
            commands.Add(new Command_GetTextBytes());
            commands.Add(new Command_CheckText());
            commands.Add(new Command_ImportLabel());
            commands.Add(new Command_Open());
            commands.Add(new Command_Close());


            // A missing value gives Int32.Parse(null), and a non-numeric one fails to parse; both
            // exceptions are swallowed, so the 60000 default stays.
            String val = getRegistry(regKey, "Timeout");
            try
            {
                timeout = Int32.Parse(val);
            }
            catch (System.Exception) { }

            val = getRegistry(regKey, "ExcelFile");
            if (val != null && val != "")
            {
                XlsFileName = val;
            }
            // Not guarded: a non-numeric value makes Int64.Parse throw out of the constructor.
            val = getRegistry(regKey, "MaxTemplateSize");
            if (val != null && val != "")
            {
                maxTemplateSize = Int64.Parse(val);
            }
        }


        /// <summary>
        /// Stores the data manager and report index for the commands, then gives a success result
        /// only when the session ended without cancel and a temporary workbook was created.
        /// </summary>
        public AppCheckResult ConfigReport(DataManager dataManager, Int32 iReportIndex)
        {
            this.dataManager = dataManager;
            this.iReportIndex = iReportIndex;

            try
            {
                AppCheckResult excelLinkageReady = IsEnableConfigure();
                if (excelLinkageReady.IsError)
                {
                    return excelLinkageReady;
                }

                try
                {
                    // Any exception in this size check, such as a bad index, is swallowed and the
                    // session still starts. With the default limit, a 10485761-byte template gives
                    // error 1,11.
                    if (dataManager.SettingData.ReportSettingDataArray[iReportIndex] != null
                        && dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportExcelData.ExcelEditFile != null
                        && dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportExcelData.ExcelEditFile.Length > maxTemplateSize)
                    {
                        AssertInfo sizeAssertInfo = new AssertInfo("ExcelLinkageServer", "ConfigReport", "",
                            "Excel template file is over the limit.[ Max Size:" + maxTemplateSize + "bytes]");
                        try
                        {
                            dataManager.AddAssertInfo(sizeAssertInfo);
                        }
                        catch (System.Exception) { }

                        ExcelLinkageErrorCode errorCode = new ExcelLinkageErrorCode(1, 11);
                        AppError appError = new AppError(errorCode,
                                                     ExcelLinkageMessageResource.D000B,
                                                     ExcelLinkageMessageResource.E000B, null);
                        AppCheckResult result = new AppCheckResult(appError);
                        return result;
                    }
                }
                catch (System.Exception) { }

                try
                {
                    // True when the other side ended the session with its cancel flag set.
                    bool pipeCancel = processCommunication();
                    if (pipeCancel)
                    {
                        ExcelLinkageErrorCode errorCode = new ExcelLinkageErrorCode(1, 7);
                        AppError appError = new AppError(errorCode,
                                             ExcelLinkageMessageResource.D0007,
                                             ExcelLinkageMessageResource.E0007, null);
                        AppCheckResult result = new AppCheckResult(appError);
                        return result;
                    }

                    // Null means no CreateExcelFile command succeeded, which is reported as error
                    // 1,2 with an information icon.
                    if (tmpExcelFile == null)
                    {
                        ExcelLinkageErrorCode errorCode = new ExcelLinkageErrorCode(1, 2);
                        errorCode.SetGuiIconID(GuiIconIdType.Information);
                        AppError excelFileNotFoundError = new AppError(errorCode,
                                                                        ExcelLinkageMessageResource.D0002,
                                                                        ExcelLinkageMessageResource.E0002,
                                                                        ExcelLinkageMessageResource.F0002);
                        AppCheckResult result = new AppCheckResult(excelFileNotFoundError);
                        return result;
                    }

                    AppCheckResult excelLinkageError = new AppCheckResult();

                    return excelLinkageError;
                }
                catch (CommunicationException ce)
                {
                    AppCheckResult result = new AppCheckResult(ce.appError);
                    return result;
                }
                catch (System.Exception)
                {
                    ExcelLinkageErrorCode errorCode = new ExcelLinkageErrorCode(1, 8);
                    AppError CommunicationError = new AppError(errorCode,
                                                 ExcelLinkageMessageResource.D0008,
                                                 ExcelLinkageMessageResource.E0008, null);
                    AppCheckResult result = new AppCheckResult(CommunicationError);
                    return result;
                }
            }
            catch (System.Exception ex)
            {
                AssertInfo assertInfo = new AssertInfo("ExcelLinkageServer", "ConfigReport", "", ex.ToString());
                try
                {
                    dataManager.AddAssertInfo(assertInfo);
                }
                catch (System.Exception) { }

                ExcelLinkageErrorCode errorCode = new ExcelLinkageErrorCode(1, 12);
                AppError appError = new AppError(errorCode,
                                             ExcelLinkageMessageResource.D000C,
                                             ExcelLinkageMessageResource.E000C, null);

                AppCheckResult result = new AppCheckResult(appError);
                return result;
            }
        }


        /// <summary>
        /// The channel is opened before the application starts, and the loop then answers one
        /// command per receive. It ends only by exception: CommunicationCloseException is the
        /// normal end and returns the cancel flag, and anything else is logged and rethrown.
        /// </summary>
        private Boolean processCommunication()
        {
            bool pipeCancel = false;

            try
            {
                comm.open();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            try
            {
                String starter = "";
                // The quoted template path is both looked up and passed as the launch argument.
                String path = "\"" + CreateModuleBasedFullPath(XlsFileName) + "\"";
                StringBuilder SB = new StringBuilder(255);
                int result = FindExecutable(path, null, SB);
                if (result > 32)
                {
                    starter = "" + SB.ToString();
                }
                else
                {
                    // With no association found, "start" is used as the program name and the
                    // lookup failure is logged.
                    starter = "start";

                    AssertInfo assertInfo = new AssertInfo("ExcelLinkageServer",
                        "processCommunication", "", "No Execute file found");
                    try
                    {
                        dataManager.AddAssertInfo(assertInfo);
                    }
                    catch (System.Exception) { }
                }
                process = StartAsync(starter, path);
                process.Exited += new EventHandler(ExitProcess);
                System.Threading.TimerCallback timerDelegate = new TimerCallback(MyClock);

                // Calls MyClock on a thread-pool thread at once and then every 1000 ms until the
                // finally block disposes it.
                timer = new System.Threading.Timer(timerDelegate, null, 0, 1000);
                startChange = false;

                Int32 wait = timeout;

                while (true)
                {
                    String[] commandLine = comm.recieveStringArray(wait);
                    ResponseParameter response = processCommand(commandLine);
                    comm.send(response);
                    // Only the first receive waits for the configured timeout.
                    wait = 0;
                }
            }
            catch (CommunicationCloseException ccEx)
            {
                // Acknowledges the close with a single "0" cell before the workbook is read back.
                ResponseParameter response = new ResponseParameter();
                response.Status = 0;
                response.parameter = new string[1][];
                response.parameter[0] = new string[1];
                response.parameter[0][0] = "0";
                comm.send(response);

                pipeCancel = ccEx.cancel;
                // The workbook is saved into the report only when the close was not a cancel.
                beforeClose(!ccEx.cancel);

            }
            catch (System.Exception ex)
            {
                AssertInfo assertInfo = new AssertInfo("ExcelLinkageServer",
                        "processCommunication", "Communication Error", ex.ToString());
                try
                {
                    dataManager.AddAssertInfo(assertInfo);
                }
                catch (System.Exception) { }

                try
                {
                    // Undoes changes begun by StartChange and not yet committed or rolled back.
                    if (startChange) dataManager.Rollback();
                }
                catch (System.Exception) { }
                startChange = false;
                throw ex;
            }
            finally
            {
                try
                {
                    timer.Dispose();
                }
                catch (System.Exception) { }
                try
                {
                    comm.close();
                }
                catch (System.Exception) { }
                // Runs on every exit path, so the temporary workbook is deleted even after errors;
                // after a normal close this deletes an already deleted file again.
                beforeClose(false);
            }
            return pipeCancel;
        }

        /// <summary>
        /// A fresh parameter object is built for every command.
        /// </summary>
        private CommandParameter createCommandParameter()
        {
            CommandParameter parameter = new CommandParameter();
            parameter.maxTemplateSize = this.maxTemplateSize;
            parameter.excelFileName = XlsFileName;
            return parameter;
        }

        /// <summary>
        /// Besides returning the command's reply, it records the path reported by a successful
        /// CreateExcelFile and tracks StartChange and Commit/Rollback in startChange.
        /// </summary>
        private ResponseParameter processCommand(String[] commandLine)
        {
            for (Int32 i = 0; i < commands.Count; i++)
            {
                Command c = commands[i];
                bool isThisCommand = c.isThisCommand(commandLine);
                if (isThisCommand)
                {
                    CommandParameter parameter = createCommandParameter();
                    ResponseParameter response = c.execute(commandLine, dataManager, iReportIndex, parameter);

                    if (response.Status == 0 && c is Command_CreateExcelFile)
                    {
                        // Row 0, column 1 of the CreateExcelFile reply holds the temporary
                        // workbook path used by beforeClose and AssertExcelError.
                        tmpExcelFile = response.parameter[0][1];
                    }
                    if (c is Command_StartChange)
                    {
                        startChange = true;
                    }
                    if ((c is Command_Rollback) || (c is Command_Commit))
                    {
                        startChange = false;
                    }
                    return response;
                }
            }
            //Invalid COMMAND RECIEVED
            ResponseParameter result = new ResponseParameter();
            // Status 2 with error 1,10 is returned when no command recognizes the request.
            result.Status = 2;
            ExcelLinkageErrorCode errorCode = new ExcelLinkageErrorCode(1, 10);
            AppError invalidCommandError = new AppError(errorCode,
                                            ExcelLinkageMessageResource.D000A,
                                            ExcelLinkageMessageResource.E000A, null);
            result.appCheckResult = new AppCheckResult(invalidCommandError);
            return result;
        }

        [DllImport("shell32.dll", EntryPoint = "FindExecutable")]
        public static extern int FindExecutable(String lpFile, String lpDirectory, StringBuilder lpResult);


        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        static extern int GetShortPathNameW([MarshalAs(UnmanagedType.LPWStr)] String lpszLongPath,
             [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszShortPath, int cchBuffer);

        /// <summary>
        /// Reads the version of the program being launched; major version 15 or later gets "/x "
        /// before the argument.
        /// </summary>
        private Process StartAsync(String path, String args)
        {
            Process proc = new Process();
            proc.StartInfo.FileName = path;
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(path);
            if (info.FileMajorPart >= 15)
            {
                proc.StartInfo.Arguments = String.Format("/x {0}", args);
            }
            else
            {
                proc.StartInfo.Arguments = args;
            }
            proc.Start();
            proc.EnableRaisingEvents = true;
            return proc;
        }

        private void ExitProcess(object sender, EventArgs e)
        {
            // Force-closes the channel with code 2 when the launched process exits.
            comm.closeForce(2);
        }

        /// <summary>
        /// Runs on the timer thread. It first collects any error file, then force-closes the
        /// channel and stops the timer once GetProcessById throws because the process is gone.
        /// </summary>
        public void MyClock(object o)
        {
            AssertExcelError();

            try
            {
                Process.GetProcessById(process.Id);
            }
            catch (System.Exception)
            {
                try
                {
                    timer.Dispose();
                }
                catch (System.Exception) { }
                comm.closeForce(2);

            }
        }

        /// <summary>
        /// Looks for an error file named after the workbook. For "C:\tmp\rep.xlsx", the last ".xls"
        /// is cut, giving "C:\tmp\rep.err". Its lines are read with code page 932, joined with
        /// CRLF, logged and then deleted, so each file is logged once.
        /// </summary>
        public void AssertExcelError()
        {
            String errFile = tmpExcelFile;

            if (errFile == null)
            {
                return;
            }
            if (errFile.LastIndexOf(".xls") != -1)
            {
                errFile = errFile.Substring(0, errFile.LastIndexOf(".xls"));
            }
            errFile = errFile + ".err";
            if (File.Exists(errFile))
            {
                String line;
                String message = "";
                try
                {
                    using (System.IO.StreamReader cReader = new System.IO.StreamReader(errFile, Encoding.GetEncoding(932)))
                    {
                        while ((line = cReader.ReadLine()) != null)
                        {
                            if (message != "")
                            {
                                message += "\r\n";
                            }
                            message += line;
                        }
                        cReader.Close();
                    }
                }
                catch (IOException)
                {
                    // On a read failure the file is kept, so the next timer tick tries it again.
                    return;
                }

                AssertInfo assertInfo = new AssertInfo("ExcelLinkageServer",
                    "AssertExcelError", "", message);
                try
                {
                    dataManager.AddAssertInfo(assertInfo);
                }
                catch (System.Exception) { }

                try
                {
                    File.Delete(errFile);

                }
                catch (System.Exception) { }
            }
        }

        /// <summary>
        /// With bSave, the whole temporary workbook replaces the report's ExcelEditFile, and the
        /// file is then deleted either way; nothing happens if no workbook was created.
        /// </summary>
        private void beforeClose(bool bSave)
        {
            if (tmpExcelFile == null)
            {
                return;
            }
            if (bSave)
            {
                FileStream fs = new FileStream(tmpExcelFile, FileMode.Open, FileAccess.Read);
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                fs.Close();

                dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportExcelData.ExcelEditFile = bytes;

            }
            try
            {
                File.Delete(tmpExcelFile);
            }
            catch (System.Exception) { }
        }
    }
}
