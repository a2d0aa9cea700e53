using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Excel;
using HSDL.Tests.P004Logging;
using Xunit;

namespace HSDL.Tests.P004Excel
{
    /// <summary>
    /// Report layouts configured in Excel through ExcelLinkage.ConfigReport, as the report editor's Layout button
    /// calls it: HSDLUtil finds the Excel stand-in through the .xls association and serves its macro's commands.
    /// </summary>
    [Collection("P005 DataManager")]
    public class ExcelLinkageTests : IDisposable
    {
        /// <summary>
        /// The report slot every test configures; the other report slots stay empty.
        /// </summary>
        private const int REPORT = 1;
        /// <summary>
        /// xunit creates a new instance for each test, so each test gets its own folder, which
        /// Dispose deletes.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p004excel-" + Guid.NewGuid().ToString("N"));

        public ExcelLinkageTests()
        {
            Directory.CreateDirectory(dir);
            // xunit runs a shadow copy of HSDLUtil.exe: its files beside it, as beside the installed exe
            string exeDir = Path.GetDirectoryName(typeof(ExcelFile).Assembly.Location);
            // Each file is copied only when it is missing beside the exe.
            foreach (string file in new[] { "QD81DL96.xls", "libwin32shell.so" })
                if (!File.Exists(Path.Combine(exeDir, file))) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(exeDir, file));
            ExcelStandIn.Program.Register(typeof(ExcelStandIn.Program).Assembly.Location);
            SettingData s = new SettingData();
            LoggingSettingData logging = new LoggingSettingData { StrLoggingName = "LOG1" };
            // Device 0 of the logging setting, with slot 0 of its device index list pointing at
            // it; GetLoggingData later answers with "0 | Temp | D100".
            logging.DeviceDataArray[0] = new DeviceData { StrDataName = "Temp", StrDeviceStart = "D100", DataType = DataType.Int };
            logging.LoggingDeviceData.IDeviceDataIndexArray[0] = 0;
            s.LoggingSettingDataArray[0] = logging;
            s.ReportSettingDataArray[REPORT] = new ReportSettingData { StrReportName = "Daily" };
            DataManager dm = DataManager.GetInstance();
            dm.Initilize();
            // The settings are set between StartChange and Commit, the same pairing Configure uses
            // around ConfigReport.
            dm.StartChange();
            dm.SettingData = s;
            dm.Commit();
        }

        public void Dispose()
        {
            ExcelStandIn.Program.Unregister();
            // Cleared so that a later test does not pick up this test's macro or log path.
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_MACRO", null);
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_LOG", null);
            DataManager.GetInstance().Initilize();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Read through DataManager on each access, so it shows the settings as they are after
        /// Commit or Rollback.
        /// </summary>
        private static ReportSettingData Report { get { return DataManager.GetInstance().SettingData.ReportSettingDataArray[REPORT]; } }

        /// <summary>The report editor's call (ReportLayoutControl's Layout button); the stand-in runs the given macro script (null: its own layout actions).</summary>
        private AppCheckResult Configure(params string[] script)
        {
            string path = null;
            if (script.Length > 0)
            {
                path = Path.Combine(dir, "macro.txt");
                File.WriteAllLines(path, script);
            }
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_MACRO", path);
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_LOG", Path.Combine(dir, "session.log"));
            Type type = typeof(ExcelFile).Assembly.GetType("GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer.ExcelLinkage");
            // nonPublic true lets CreateInstance use a non-public constructor.
            object linkage = Activator.CreateInstance(type, true);
            DataManager dm = DataManager.GetInstance();
            dm.StartChange();
            AppCheckResult result = (AppCheckResult)type.GetMethod("ConfigReport").Invoke(linkage, new object[] { dm, REPORT });
            // On an error the change is rolled back; otherwise it is committed, which the tests
            // then see as the Confirmed status.
            if (result.IsError) dm.Rollback();
            else dm.Commit();
            return result;
        }

        /// <summary>The answers the stand-in got, one line per request ("&lt; status (error) rows").</summary>
        private string[] Answers { get { return File.ReadAllLines(Path.Combine(dir, "session.log")).Where(l => l.StartsWith("< ")).ToArray(); } }

        /// <summary>
        /// An empty string for success lets Assert.Equal("", …) print the error title when a test
        /// fails.
        /// </summary>
        private static string Error(AppCheckResult r) { return r.IsError ? r.ErrorList[0].ErrorTitle : ""; }

        [Fact]
        public void LayoutSessionSetsTheLayoutAndStoresTheWorkbook()
        {
            AppCheckResult result = Configure();

            Assert.Equal("", Error(result));
            Assert.Equal(DataManagerStatusType.Confirmed, DataManager.GetInstance().Status);
            // The macro fills the layout slots in swapped order, so slot 0 holds the present-data
            // layout and slot 1 the logging layout.
            ReportLayoutData now = Report.ReportLayoutDataArray[0], log = Report.ReportLayoutDataArray[1];    // swapped by the macro
            Assert.Equal(ReportSettingType.PresentData, now.ReportSettingType);
            // The layout stores an index into the report's own device array, which is looked up
            // here to read its device.
            Assert.Equal("D100", Report.DeviceDataArray[now.PresentDataLayoutData.IDeviceDataIndex].StrDeviceStart);
            Assert.Equal(ReportSettingType.Logging, log.ReportSettingType);
            Assert.Equal("Sheet1", log.StrSheetName);
            Assert.Equal("A1:C3", log.StrCellRange);
            Assert.Equal(new[] { -1, -2, 0 }, log.LoggingLayoutData.OutputDeviceDataList);
            byte[] template = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(ExcelFile).Assembly.Location), "QD81DL96.xls"));
            // The stored edit file must equal the template workbook byte for byte.
            Assert.Equal(template, Report.ReportExcelData.ExcelEditFile);
            // Each answer in the session carries status 0.
            Assert.All(Answers, a => Assert.StartsWith("< 0", a));

            // the stored workbook is what the unit setting's pre-processing patches with the layout's titles
            DataManager.GetInstance().StartChange();
            // PreProcessFile runs inside a change that is rolled back afterwards, so the
            // ExcelFormFile it produces is not kept.
            Assert.Equal("", Error(new ExcelFile().PreProcessFile(DataManager.GetInstance(), REPORT)));
            Assert.NotNull(Report.ReportExcelData.ExcelFormFile);
            DataManager.GetInstance().Rollback();
        }

        [Fact]
        public void LayoutButtonOfTheReportEditorStartsExcelWhoseLayoutIsInTheEditedReport()
        {
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_LOG", Path.Combine(dir, "session.log"));
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    HSDL.Tests.P004Files.FileMenuTests.WithBaseForm(form =>
                    {
                        bool canceled = false;    // the report summary's Edit on its first (empty) row
                        // Report slot 0 opened as the summary's Edit button does; canceled is
                        // passed by ref as ChangeForm requires.
                        AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.ReportSetting, 0), ref canceled);
                        Control editor = Ui.Get<Control>(form, "activeForm");
                        Ui.Get<TabControl>(editor, "tabPages").SelectedTab = Ui.Get<TabPage>(editor, "tabPageReportLayout");
                        Application.DoEvents();
                        // Single requires the layout control to contain exactly one button, the
                        // Layout button.
                        Ui.All(Ui.Get<ReportLayoutControl>(editor, "ctrlReportLayout")).OfType<Button>().Single().PerformClick();

                        // Slot 0 is the report being edited, not slot REPORT.
                        ReportSettingData report = DataManager.GetInstance().SettingData.ReportSettingDataArray[0];    // the editor's copy
                        Assert.Equal(ReportSettingType.PresentData, report.ReportLayoutDataArray[0].ReportSettingType);
                        Assert.Equal(ReportSettingType.Logging, report.ReportLayoutDataArray[1].ReportSettingType);
                        Assert.NotNull(report.ReportExcelData.ExcelEditFile);
                        // Cancel discards the editor's copy and raises the one question the
                        // assertion below expects.
                        Ui.Get<Button>(editor, "btnCancel").PerformClick();
                    });
                    Assert.Single(ui.Messages);    // Cancel's "discard?" only: no error of the linkage
                }
            });
        }

        [Fact]
        public void LayoutCommandsEditTheReportsLayouts()
        {
            // The script adds two layouts, renames their sheet, deletes one layout and asks for
            // the logging data. The asserts then find the present-data layout in slot 0 on sheet
            // "Data" and slot 1 empty.
            AppCheckResult result = Configure(
                "SetLayout\t-1\tSheet1\tB2:B3\t1\t1\t2\t1\tLog\t1\t0\t0\t1\t1\t0\t\t\t\t\t\t\t\t\t\t1\t1\t0\t1\t0\t",
                "SetLayout\t-1\tSheet1\tD1\t0\t3\t1\t1\tNow\t3\t0\t0\t1\t1\t\tFlow\tD200\t0\t4\t1\t*2+1\t1\t\t\t1\t1\t0\t1\t0\t",
                "ChangeSheetName\tSheet1\tData",
                "DeleteLayout\t$1",
                "GetLoggingData\t1\t0");

            Assert.Equal("", Error(result));
            ReportLayoutData now = Report.ReportLayoutDataArray[0];
            Assert.Equal(ReportSettingType.PresentData, now.ReportSettingType);
            Assert.Equal("Data", now.StrSheetName);
            Assert.Null(Report.ReportLayoutDataArray[1]);
            // The new device, with its scale transform, was added to the report's device array by
            // SetLayout.
            DeviceData flow = Report.DeviceDataArray[now.PresentDataLayoutData.IDeviceDataIndex];
            Assert.Equal("D200", flow.StrDeviceStart);
            Assert.Equal(OperatorType.Multiplication, flow.ScaleTransform.Operator1);              // *2+1
            Assert.Equal(OperatorType.Plus, flow.ScaleTransform.Operator2);
            Assert.Contains(Answers, a => a.Contains("/ 0 | Temp | D100"));              // GetLoggingData: the logging setting's device
        }

        [Fact]
        public void AccessCpuDialogOpenedFromExcelAddsTheCpuToTheList()
        {
            AppCheckResult result = null;
            Ui.Run(() =>
            {
                // The handler fills in the access CPU dialog that ConfigAccessCPU opens and
                // confirms it with OK.
                using (Ui ui = new Ui().On<GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.AccessCpuForm>(f =>
                {
                    Ui.Get<TextBox>(f, "txtName").Text = "Press2";
                    Ui.Get<Button>(f, "btnOk").PerformClick();
                }))
                {
                    result = Configure("ConfigAccessCPU\t-1", "GetAccessCPUList");
                    Assert.Empty(ui.Messages);
                }
            });

            Assert.Equal("", Error(result));
            // The first six answers belong to the session's opening. Substring(4) drops "< 0 ",
            // leaving the number: "< 0 3" gives "3".
            string cpu = Answers[6].Substring(4);                               // ConfigAccessCPU: the new setting's number
            Assert.Equal("Press2", DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray[int.Parse(cpu)].StrAccessCpuName);
            Assert.Contains(cpu + " | Press2", Answers[7]);
        }

        [Fact]
        public void LoggingDialogOpenedFromExcelKeepsANewSettingOnOkAndLeavesNoneOnCancel()
        {
            // ok flips to false after the first dialog, so the second dialog is canceled.
            bool ok = true;    // the first dialog: a device, every page, the editor's OK; the second: its Cancel
            Ui.Run(() =>
            {
                using (Ui ui = new Ui().On<DeviceDataBatchForm>(d => LoggingPageTests.InsertInt(d, "D200")).On<LoggingForm>(f =>
                {
                    LoggingControl editor = Ui.Get<LoggingControl>(f, "ctrlLogging");
                    if (ok)
                    {
                        LoggingPageTests.Click(editor, "btnNext");
                        LoggingPageTests.Click(editor, "btnNext");
                        LoggingPageTests.Click(Ui.All(editor).First(c => c.Name == "ctrlLoggingData"), "btnInsert");
                        while (!Ui.Get<Button>(editor, "btnOk").Enabled) LoggingPageTests.Click(editor, "btnNext");
                    }
                    Ui.Get<Button>(editor, ok ? "btnOk" : "btnCancel").PerformClick();
                    ok = false;
                }))
                {
                    // The same command is sent twice: the first dialog returns OK and the second
                    // returns Cancel.
                    Assert.Equal("", Error(Configure("ConfigLoggingData\t1\t-1", "ConfigLoggingData\t1\t-1")));
                    Assert.Empty(ui.Messages);
                }
            });

            // Skip(6) passes over the session's opening answers; the first dialog gave slot 1, the
            // canceled one gave -1.
            Assert.Equal(new[] { "< 0 1", "< 0 -1" }, Answers.Skip(6).Take(2));    // the new settings' numbers: 1, then none
            LoggingSettingData[] settings = DataManager.GetInstance().SettingData.LoggingSettingDataArray;
            Assert.Equal("D200", settings[1].DeviceDataArray[0].StrDeviceStart);
            Assert.True(settings[1].LoggingTypeData.FileTypeData.BBinary);      // a report's logging is binary
            // Slot 2 stays empty: the canceled dialog added no setting.
            Assert.Null(settings[2]);
            Assert.Equal(DataManagerStatusType.Confirmed, DataManager.GetInstance().Status);
        }

        [Fact]
        public void CommandsWithBadParametersGetTheErrorAnswer()
        {
            // Each of these commands gets its own error answer, but the session itself ends
            // without an error.
            AppCheckResult result = Configure(
                "CheckDevice\tZZ99",
                "SetLayout\t-1\tSheet1\tA1\t0\t0\t1\t1\tx\t3\t0\t0\t1\t1\t\tBad\tD100\t0\t4\t1\t*x\t1\t\t\t1\t1\t0\t1\t0\t",
                "CheckText\ttwo\\nlines\t",
                "GetTextBytes\tABC",
                "Bogus");

            Assert.Equal("", Error(result));
            string[] answers = Answers;
            Assert.StartsWith("< 1 (Error: device check.", answers[6]);       // after Open .. StartChange: CheckDevice
            Assert.StartsWith("< 1 (Error: scale transform.", answers[7]);    // SetLayout with a bad scale transform
            Assert.StartsWith("< 1 ", answers[8]);                            // a text with a line break
            Assert.Equal("< 0 3", answers[9]);                                // GetTextBytes: 3 bytes
            Assert.StartsWith("< 2 (Invalid command.", answers[10]);
            Assert.Null(Report.ReportLayoutDataArray[0]);        // the failed SetLayout was rolled back
        }

        [Fact]
        public void SaveCanceledInExcelKeepsTheReportsWorkbook()
        {
            AppCheckResult result = Configure("Close\t1");

            Assert.Equal("The layout configuration was canceled.", Error(result));
            // Nothing was stored, so the report still has no edit file.
            Assert.Null(Report.ReportExcelData.ExcelEditFile);
        }

        [Fact]
        public void WithoutExcelTheLayoutCannotBeConfigured()
        {
            // Without the registration no Excel is found; Dispose calls Unregister again.
            ExcelStandIn.Program.Unregister();

            Assert.Equal("Excel is not installed.", Error(Configure()));
        }
    }
}
