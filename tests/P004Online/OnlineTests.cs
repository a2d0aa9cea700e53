using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Compare;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtilBase;
using HSDL.Tests.P006;
using Xunit;

namespace HSDL.Tests.P004Online
{
    /// <summary>The Online menu's jobs against the unit stand-in, through the forms the menu opens.</summary>
    [Collection("P005 DataManager")]
    public class OnlineTests : IDisposable
    {
        /// <summary>Leaves DataManager with a new project, as the tests found it.</summary>
        public void Dispose()
        {
            // DataManager is a single instance shared by every test in the collection, so each
            // test leaves it reset.
            DataManager.GetInstance().Initilize();
        }

        private static DialogResult Show(Func<Form> make, List<string> messages, params DialogResult[] answers)
        {
            return Show(make, messages, null, null, answers);
        }

        private static DialogResult Show(Func<Form> make, List<string> messages, Action<Form> onShown, params DialogResult[] answers)
        {
            return Show(make, messages, onShown, null, answers);
        }

        /// <summary>Shows the form as the menu does (modal) and answers the message boxes (their texts go to messages);
        /// onShown runs once the form is up, then the form is closed; setup adds handlers of other dialogs.</summary>
        private static DialogResult Show(Func<Form> make, List<string> messages, Action<Form> onShown, Action<Ui> setup, params DialogResult[] answers)
        {
            DialogResult r = DialogResult.None;
            Ui.Run(() =>
            {
                using (Ui ui = new Ui().Answer(answers))
                {
                    // Setup runs before the form is made, so handlers for dialogs opened while it
                    // is built or shown are already registered.
                    if (setup != null) setup(ui);
                    using (Form f = make())
                    {
                        // BeginInvoke defers onShown until Shown has returned and the modal loop
                        // is running. Closing afterwards ends ShowDialog; without Close,
                        // ShowDialog would never return.
                        if (onShown != null) f.Shown += (s, e) => f.BeginInvoke(new Action(() => { onShown(f); f.Close(); }));
                        r = f.ShowDialog();
                    }
                    // Messages are collected after the form is disposed, so boxes shown while it
                    // closed are included.
                    messages.AddRange(ui.Messages);
                }
            });
            return r;
        }

        internal const uint Loopback = 0x7F000001;

        /// <summary>The stand-in on 127.0.0.1 at the program's fixed ports; waits while another run holds them.</summary>
        internal static UnitStandInProcess StartUnit(params string[] options)
        {
            // A constructor that throws InvalidOperationException is retried once a second. At i
            // == 120 the filter no longer matches, so after about two minutes the exception
            // reaches the test.
            for (int i = 0; ; i++)
            {
                try { return new UnitStandInProcess(null, options); }
                catch (InvalidOperationException) when (i < 120) { System.Threading.Thread.Sleep(1000); }
            }
        }

        /// <summary>A project with a setting in every area and the report's Excel template: the project file keeps the
        /// template as edited, the unit gets the form made from it (made by Excel on the PC; here given).</summary>
        internal static SettingData Project(string name, bool withForm)
        {
            SettingData s = HSDL.Tests.P004Files.ProjectFileTests.Sample(name);
            // The edited workbook has four bytes, the form three. withForm false gives the project
            // as a read brings it back, without the form.
            s.ReportSettingDataArray[0].ReportExcelData.ExcelEditFile = new byte[] { 1, 2, 3, 4 };
            s.ReportSettingDataArray[0].ReportExcelData.ExcelFormFile = withForm ? new byte[] { 5, 6, 7 } : null;
            return s;
        }

        /// <summary>A new project in DataManager (settings or none), set to connect to the unit at ip.</summary>
        internal static void NewProject(SettingData settings, uint ip)
        {
            DataManager dm = DataManager.GetInstance();
            // Reset first, so no setting or connection from an earlier test remains.
            dm.Initilize();
            if (settings != null)
            {
                // The settings are replaced between StartChange and Commit.
                dm.StartChange();
                dm.SettingData = settings;
                dm.Commit();
            }
            // The connection is set after the commit, on the attached data of the new project.
            ConnectSettingData c = dm.AttachedData.ConnectSettingData;
            c.ConnectType = ConnectType.Ip;
            c.ConnectIpAddress.UiIpAddress = ip;
            c.BEnabled = true;
        }

        /// <summary>From the main window's Online menu: write puts the unit files, FILES.LST and the project on the unit
        /// and the unit update (asked after the write) makes them the settings in use; read brings the project back into
        /// the window with the same settings; verify finds no difference, then the edited comment.</summary>
        [Fact]
        public void WrittenProjectReadsBackTheSameAndVerifyShowsAnEdit()
        {
            using (UnitStandInProcess unit = StartUnit())
            {
                List<string> msgs = new List<string>();
                string[] shown = null;
                Ui.Run(() =>
                {
                    // The message boxes are answered in the order they come: Yes to the write, Yes
                    // to the update, then OK to each following notice.
                    using (Ui ui = new Ui().Answer(DialogResult.Yes, DialogResult.Yes, DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.OK))
                    {
                        ui.On<OnlineCompareResultForm>(f => { shown = Ui.All(f).OfType<ListBox>().Single().Items.Cast<string>().ToArray(); f.Close(); });
                        HSDL.Tests.P004.MainWindow.Open(ui, form =>
                        {
                            NewProject(Project("A", true), Loopback);
                            Ui.Get<ToolStripMenuItem>(form, "menuOnlineWrite").PerformClick();
                            // The project is emptied between write and read, so only the read can
                            // bring the settings back.
                            NewProject(null, Loopback);
                            Ui.Get<ToolStripMenuItem>(form, "menuOnlineRead").PerformClick();
                            // Compared with the project without the form: the unit's form file
                            // does not come back into the project.
                            HSDL.Tests.P004Files.ProjectFileTests.AssertSame(Project("A", false), DataManager.GetInstance().SettingData, "SettingData");
                            Ui.Get<ToolStripMenuItem>(form, "menuOnlineCompare").PerformClick();
                            // After a verify with no difference, editing the comment must make the
                            // second verify list exactly that field.
                            Ui.All(form).OfType<TextBox>().Single(t => t.Name == "txtComment").Text = "edited on the PC";   // the project page
                            Ui.Get<ToolStripMenuItem>(form, "menuOnlineCompare").PerformClick();
                        });
                        msgs.AddRange(ui.Messages);
                    }
                });
                // After the update the written files must stand under SYSTEM/CFG.
                string cfg = Path.Combine(unit.CfDir, "SYSTEM", "CFG");
                foreach (string f in new[] { "SYSTEM.CFG", "FILES.LST", "PROJECT.DLP", "LOGGING/LOG01.CFG", "EVENT/EVT03.CFG", "REPORT/REP01.CFG", "EXCEL/REP01.XLS" })
                    Assert.True(File.Exists(Path.Combine(cfg, f)), f);
                Assert.Equal(new[] { Res("OnlineWriteConfirmMessage"), Res("OnlineWriteCompleatedMessage"), Res("OnlineWriteSettingUpdateSuccessMessage"),
                                     Res("OnlineReadNoExcelMessage"), Res("NoCompareResultListMessage") }, msgs);   // no Excel on this PC
                Assert.Equal(new[] { Res("CompareText_StrComment") }, shown);
            }
        }

        /// <summary>Verify names a logged row by the device its row points to: the setting's devices need not stand at
        /// their rows' places (the first free device is taken).</summary>
        [Fact]
        public void VerifyNamesTheDeviceALoggedRowPointsTo()
        {
            SettingData[] projects = { HSDL.Tests.P004Files.ProjectFileTests.Sample("V"), HSDL.Tests.P004Files.ProjectFileTests.Sample("V") };
            foreach (SettingData p in projects)
            {
                LoggingSettingData logging = p.LoggingSettingDataArray[0];
                // Device 0 moves to slot 1 and logged row 0 points at index 1, so a row's position
                // and its device's slot differ.
                logging.DeviceDataArray[1] = logging.DeviceDataArray[0];
                logging.DeviceDataArray[0] = null;
                logging.LoggingDeviceData.IDeviceDataIndexArray[0] = 1;
                p.ReportSettingDataArray[0] = null; // a report made in the editor has its workbook; the sample's has none
            }
            // The two projects differ only in the device that logged row 0 points to.
            projects[1].LoggingSettingDataArray[0].DeviceDataArray[1].StrDeviceStart = "D200";
            List<CompareErrorItem> items = new CompareSettingData(projects[0], projects[1]).CompareAll();
            // The expected text is built from the program's resources, so it follows their
            // wording.
            Assert.Contains(items, i => i.Message.Contains(Res("PartString") + "01" + Res("CompareText_colon") + "Temp" + Res("PartString")));
        }

        /// <summary>Diagnostics shows the unit's operating state and a stop, then a start, from the unit information
        /// page changes it; each control ends with the program's result message.</summary>
        [Fact]
        public void DiagnosticsShowsTheUnitStateAndStopStartChangesIt()
        {
            using (UnitStandInProcess unit = StartUnit())
            {
                Directory.CreateDirectory(Path.Combine(unit.CfDir, "SYSTEM", "CFG"));
                // The CFG folder and a FILES.LST are put on the card before the form opens.
                File.WriteAllBytes(Path.Combine(unit.CfDir, "SYSTEM", "CFG", "FILES.LST"), new byte[2]);
                NewProject(null, Loopback);
                List<string> msgs = new List<string>();
                List<string> states = new List<string>();
                Show(() => new OnlineDiagnosisForm(), msgs, f =>
                {
                    TextBox work = Ui.Get<TextBox>(f, "txtWork");
                    states.Add(work.Text);
                    Ui.Get<RadioButton>(f, "rdoUnitOperationTypeStop_md").Checked = true;
                    Ui.Get<Button>(f, "btnExecuteUnitControl_md").PerformClick();
                    // UpdatePage is called directly, so txtWork shows the state after the control
                    // before it is read.
                    Ui.Call(f, "UpdatePage");
                    states.Add(work.Text);
                    Ui.Get<RadioButton>(f, "rdoUnitOperationTypeStart_md").Checked = true;
                    Ui.Get<Button>(f, "btnExecuteUnitControl_md").PerformClick();
                    Ui.Call(f, "UpdatePage");
                    states.Add(work.Text);
                });
                // The state reads OK at open, not OK after Stop, and OK again after Start.
                Assert.Equal(new[] { Res("OnlineDiagnosisCfOkText"), Res("OnlineDiagnosisCfNgText"), Res("OnlineDiagnosisCfOkText") }, states);
                Assert.Equal(new[] { Res("SuccessToStopUnitMessage"), Res("SuccessToStartUnitMessage") }, msgs);
            }
        }

        /// <summary>The file browser lists the unit's CF card and moves a file: download to the PC, upload into another
        /// folder, delete the original.</summary>
        [Fact]
        public void FileBrowserListsAndMovesAFile()
        {
            using (UnitStandInProcess unit = StartUnit())
            {
                string logging = Path.Combine(unit.CfDir, "LOGGING");
                Directory.CreateDirectory(logging);
                File.WriteAllText(Path.Combine(logging, "DATA01.CSV"), "1,2,3");
                // The PC side is a folder beside the card folder, made beforehand so the save
                // dialog can take the path; it is removed at the end.
                string pc = Path.Combine(unit.CfDir + "-pc", "DATA01.CSV");
                Directory.CreateDirectory(Path.GetDirectoryName(pc));
                NewProject(null, Loopback);
                List<string> msgs = new List<string>();
                List<string> lists = new List<string>();
                Show(() => new FileBrowseForm(), msgs, f =>
                {
                    ListView list = Ui.Get<ListView>(f, "lsvFile");
                    // The names are sorted, so the list view's order does not matter.
                    Func<string> names = () => string.Join(",", list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
                    lists.Add(names());
                    Ui.Get<TextBox>(f, "txtAddress").Text = "LOGGING";
                    Ui.Get<Button>(f, "btnMove").PerformClick();
                    lists.Add(names());
                    list.Items.Cast<ListViewItem>().Single(i => i.Text == "DATA01.CSV").Selected = true;
                    // Download opens the save dialog, which the DialogForm handler fills with the
                    // pc path.
                    Ui.Get<Button>(f, "btnDownload").PerformClick();
                    Ui.Get<Button>(f, "btnParentDirectory").PerformClick();
                    // After going up to the root, this uploads the downloaded file there, so the
                    // root lists DATA01.CSV beside LOGGING.
                    Ui.Get<Button>(f, "btnTransportModule").PerformClick();
                    lists.Add(names());
                    Ui.Get<TextBox>(f, "txtAddress").Text = "LOGGING";
                    Ui.Get<Button>(f, "btnMove").PerformClick();
                    list.Items.Cast<ListViewItem>().Single(i => i.Text == "DATA01.CSV").Selected = true;
                    // Delete asks first. The only answer, Yes, confirms it, and the folder then
                    // lists nothing, hence the final "".
                    Ui.Get<Button>(f, "btnDelete").PerformClick();
                    lists.Add(names());
                }, ui => ui.On("DialogForm", d =>
                {
                    // The first combo box with DropDown style is taken as the file name box of the
                    // common file dialog.
                    Ui.All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pc;
                    Ui.All(d).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }), DialogResult.Yes);
                Assert.Equal(new[] { "LOGGING", "DATA01.CSV", "DATA01.CSV,LOGGING", "" }, lists);
                Assert.Equal("1,2,3", File.ReadAllText(pc));
                Assert.Equal("1,2,3", File.ReadAllText(Path.Combine(unit.CfDir, "DATA01.CSV")));
                Assert.False(File.Exists(Path.Combine(logging, "DATA01.CSV")));
                Assert.Equal(new[] { Res("FileBrowseDeleteConfirmMessage") }, msgs);
                Directory.Delete(Path.GetDirectoryName(pc), true);
            }
        }

        /// <summary>A text of the program: 004's resources, or those of the part that defines type t (005's checks).</summary>
        private static string Res(string name, Type t = null)
        {
            // The Resources class keeps its texts in non-public static properties, read here by
            // reflection. t chooses the assembly, 004's by default.
            return (string)(t ?? typeof(OnlineWriteProgressForm)).Assembly.GetType("GalleRex.QD81DL96.HSDLUtil.Properties.Resources")
                .GetProperty(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>A wrong address or a stopped unit gives the program's own message: the connection setting refuses a
        /// loopback address as the unit's, and an online read from the stopped stand-in fails with the read message.</summary>
        [Fact]
        public void WrongAddressOrStoppedUnitGivesTheProgramsMessage()
        {
            NewProject(null, Loopback);
            List<string> msgs = new List<string>();
            Assert.Equal(DialogResult.Cancel, Show(() => new ConnectSettingForm(), msgs, f =>
            {
                Ui.Get<RadioButton>(f, "rdoIP").Checked = true;
                Ui.Get<TextBox>(f, "txtConnectIp").Text = "127.0.0.1";
                // TextBoxValidating is called directly, as leaving the field would; false means a
                // loopback address is refused as the unit's.
                Assert.False((bool)Ui.Call(Ui.Get<TextBox>(f, "txtConnectIp"), "TextBoxValidating"));   // leaving the field
                Ui.Get<Button>(f, "btnCancel").PerformClick();
            }));
            // Contains, since the shown text may carry more than the resource text.
            Assert.Contains(Res("IpAddressCheckErrorMessage", typeof(DataManager)), msgs[0]);

            // Starting and stopping waits until the fixed ports are free and leaves nothing
            // listening, so the read below must fail.
            StartUnit().Dispose();
            msgs.Clear();
            Assert.Equal(DialogResult.Cancel, Show(() => new OnlineReadProgressForm { OnlineReadPurposeType = OnlineReadPurposeType.OnlineRead }, msgs));
            // The program joins the two resource texts with CRLF into one box.
            Assert.Equal(new[] { Res("UmceIoErrorMessage") + "\r\n" + Res("FailToOnlineReadMessage") }, msgs);
        }

        /// <summary>Recipe execution lists the recipe files on the unit and runs a record of one; a record the file does
        /// not hold gives the program's message.</summary>
        [Fact]
        public void RecipeExecutionRunsARecordOfAFileOnTheUnit()
        {
            using (UnitStandInProcess unit = StartUnit())
            {
                Directory.CreateDirectory(Path.Combine(unit.CfDir, "RECIPE"));
                // The file holds a comment line, an attribute line and data only for record 1, so
                // record 2 is missing.
                File.WriteAllLines(Path.Combine(unit.CfDir, "RECIPE", "R1.CSV"), new[] { "RECORD_COMMENT,,,,,first", "RECORD_ATTRIBUTE,,,,,0", "1,D100,INT,1,speed,10" });
                NewProject(null, Loopback);
                List<string> msgs = new List<string>();
                List<string> files = new List<string>();
                Show(() => new RcpExecOpeForm(), msgs, f =>
                {
                    ListView list = Ui.Get<ListView>(f, "lsvRcpFile");
                    files.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    list.Items.Cast<ListViewItem>().Single(i => i.Text == "R1.CSV").Selected = true;
                    Ui.Get<RadioButton>(f, "rdoRcpWrite").Checked = true;
                    Ui.Get<TextBox>(f, "txtRecordNum").Text = "1";
                    Ui.Get<Button>(f, "btnExec").PerformClick();
                    Ui.Get<TextBox>(f, "txtRecordNum").Text = "2";
                    Ui.Get<Button>(f, "btnExec").PerformClick();
                }, null, DialogResult.Yes, DialogResult.OK, DialogResult.Yes, DialogResult.OK);
                Assert.Equal(new[] { "R1.CSV" }, files);
                Assert.Equal(4, msgs.Count);
                // msgs[1] is the report of the first run, on record 1, which succeeds.
                Assert.Equal(string.Format(Res("RecipeExecOpeFormNoErrorMessage"), Res("RecipeExecOpeFormWritingMessage")), msgs[1]);
                // msgs[3] is the report of the second run, on the missing record 2.
                Assert.Equal(string.Format(Res("RecipeExecOpeFormNoSpecifyRecordMessage"), Res("RecipeExecOpeFormErrorWritingMessage")), msgs[3]);
            }
        }

        /// <summary>Online write to a unit that has an error: the unit's nonzero status after the files are written makes the
        /// program ask to clear the error (answered No: the update is not run), not report a plain completion.</summary>
        [Fact]
        public void WriteToAUnitWithAnErrorAsksToClearIt()
        {
            using (UnitStandInProcess unit = StartUnit("--error", "4097"))
            {
                List<string> msgs = new List<string>();
                Ui.Run(() =>
                {
                    // Yes to the write, No to clearing the error, then OK to the notice that the
                    // update was cancelled.
                    using (Ui ui = new Ui().Answer(DialogResult.Yes, DialogResult.No, DialogResult.OK))
                    {
                        HSDL.Tests.P004.MainWindow.Open(ui, form =>
                        {
                            NewProject(Project("A", true), Loopback);
                            Ui.Get<ToolStripMenuItem>(form, "menuOnlineWrite").PerformClick();
                        });
                        msgs.AddRange(ui.Messages);
                    }
                });
                Assert.Equal(new[] { Res("OnlineWriteConfirmMessage"), Res("OnlineWriteCompleatedErrorClearExecuteMessage"), Res("OnlineWriteSettingUpdateCancelMessage") }, msgs);
                // The update was declined, and the written files are found under CFGTMP.
                Assert.True(File.Exists(Path.Combine(unit.CfDir, "SYSTEM", "CFGTMP", "FILES.LST")));
            }
        }

        /// <summary>Verify against a unit that refuses the login: answering No to opening the connection setting again
        /// brings back the page shown before.</summary>
        [Fact]
        public void VerifyWithARefusedLoginShowsThePageAgainOnNo()
        {
            // The unit asks for a login that the project does not hold, so the connection is
            // refused.
            using (UnitStandInProcess unit = StartUnit("--user", "admin", "--password", "secret"))
            {
                List<string> msgs = new List<string>();
                FormType before = FormType.None, after = FormType.None;
                object page = null;
                Ui.Run(() =>
                {
                    // The single answer, No, declines opening the connection setting again.
                    using (Ui ui = new Ui().Answer(DialogResult.No))
                    {
                        HSDL.Tests.P004.MainWindow.Open(ui, form =>
                        {
                            NewProject(null, Loopback);
                            HSDL.Tests.P004Logging.LoggingPageTests.SelectNode(form, FormType.ReportSummary);
                            // The active page is read from AppManager before and after the verify.
                            before = AppManager.GetInstance().ActiveFormTypeData.FormType;
                            Ui.Get<ToolStripMenuItem>(form, "menuOnlineCompare").PerformClick();
                            after = AppManager.GetInstance().ActiveFormTypeData.FormType;
                            page = Ui.Get<object>(form, "activeForm");
                        });
                        msgs.AddRange(ui.Messages);
                    }
                });
                Assert.Single(msgs);
                Assert.Contains(Res("DoYouOpenConnectSettingFormAgainMessage"), msgs[0]);
                Assert.Equal(FormType.ReportSummary, before);
                Assert.Equal(FormType.ReportSummary, after);
                // A page is still shown after the verify.
                Assert.NotNull(page);
            }
        }

        /// <summary>A folder dropped on the file browser is refused with the program's message, also a read-only one
        /// (a folder with a further attribute), and nothing is sent to the unit.</summary>
        [Fact]
        public void FileBrowserRefusesADroppedReadOnlyFolder()
        {
            using (UnitStandInProcess unit = StartUnit())
            {
                string folder = Path.Combine(unit.CfDir + "-pc", "DATA");
                Directory.CreateDirectory(folder);
                // Read-only is added, so the folder has more than the Directory attribute alone.
                File.SetAttributes(folder, File.GetAttributes(folder) | FileAttributes.ReadOnly);
                NewProject(null, Loopback);
                List<string> msgs = new List<string>();
                try
                {
                    Show(() => new FileBrowseForm(), msgs, f =>
                    {
                        ListView list = Ui.Get<ListView>(f, "lsvFile");
                        DataObject drop = new DataObject(DataFormats.FileDrop, new[] { folder });
                        // The drop handler is called directly by reflection, with a file-drop
                        // payload naming the folder.
                        Ui.Call(f, "lsvFile_DragDrop", list, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    }, DialogResult.OK);
                }
                finally
                {
                    // The attributes are reset first, so the read-only flag cannot stop the
                    // delete.
                    File.SetAttributes(folder, FileAttributes.Directory);
                    Directory.Delete(Path.GetDirectoryName(folder), true);
                }
                Assert.Equal(new[] { Res("FileBrowseSelectDirectoryMessage") }, msgs);
                // The card folder stays empty, so nothing was uploaded.
                Assert.Empty(Directory.GetFileSystemEntries(unit.CfDir));
            }
        }

        /// <summary>Connection > Search as the form runs it: the search starts when the form shows, reads its time-out while
        /// its wait dialog is up (under Mono that dialog has disabled the search form) and lists the unit. The form's own
        /// worker code runs in the test-made "pc" namespace, once the wait dialog is up.</summary>
        [Fact]
        public void SearchReadsItsTimeOutWhileTheWaitDialogIsUpAndListsTheUnit()
        {
            using (NetnsPair net = new NetnsPair())
            using (new UnitStandInProcess(NetnsPair.Unit, "--bind", "0.0.0.0"))
            {
                // Address 0: the search does not use the project's connection address.
                NewProject(null, 0);
                List<string> messages = new List<string>();
                object listed = null;
                Show(() =>
                {
                    OnlineUnitSearch f = new OnlineUnitSearch();
                    BackgroundWorker worker = Ui.Get<BackgroundWorker>(f, "reCommunicationWorker");
                    Form wait = Ui.Get<Form>(f, "waitForm");
                    // The form's own DoWork handler is rebuilt by name, removed and wrapped. It
                    // runs only once the wait dialog is visible (or after 30 s), inside the pc
                    // namespace.
                    DoWorkEventHandler search = (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), f, "reCommunicationWorker_DoWork");
                    worker.DoWork -= search;
                    worker.DoWork += (s, e) => { System.Threading.SpinWait.SpinUntil(() => wait.Visible, 30000); net.RunInPc(() => search(s, e)); };
                    return f;
                }, messages, f =>
                {
                    C1.Win.C1FlexGrid.C1FlexGrid grid = Ui.Get<C1.Win.C1FlexGrid.C1FlexGrid>(f, "grdUnitList");
                    // Row 0 is the header; null when no unit was listed.
                    listed = grid.Rows.Count > 1 ? grid[1, 1] : null;
                });
                Assert.Empty(messages);
                // Convert.ToString turns null into "", so a missing unit fails with a readable
                // value.
                Assert.Equal("10.206.0.2", Convert.ToString(listed));
            }
        }

        /// <summary>Unit search and Ethernet-direct mode broadcast: the forms' own worker code (the DoWork that their
        /// BackgroundWorker runs) runs on a thread inside the test-made "pc" namespace, the stand-in in its peer.</summary>
        [Fact]
        public void UnitSearchFindsTheUnitAndEthernetDirectReachesItInTheTestNamespaces()
        {
            using (NetnsPair net = new NetnsPair())
            using (new UnitStandInProcess(NetnsPair.Unit, "--bind", "0.0.0.0", "--name", "LOGGER1", "--comment", "line2"))
            {
                NewProject(null, 0);
                DoWorkEventArgs search = new DoWorkEventArgs(null), direct = null;
                Ui.Run(() =>
                {
                    using (OnlineUnitSearch f = new OnlineUnitSearch())
                    using (ConnectSettingForm c = new ConnectSettingForm())
                    {
                        // A lookup time of 1 keeps the search short.
                        Ui.Get<TextBox>(f, "txtLookuptime").Text = "1";
                        // The worker's argument is a non-public nested type, made by reflection
                        // and set to Ethernet-direct.
                        Type t = typeof(ConnectSettingForm).GetNestedType("ValidateWorkerInstraction", System.Reflection.BindingFlags.NonPublic);
                        object inst = Activator.CreateInstance(t);
                        t.GetField("unitConnectType").SetValue(inst, GalleRex.HsDataLoggerUnit.UnitConnectType.ETHER_DIRECT);
                        direct = new DoWorkEventArgs(inst);
                        // Both handlers run in turn on one thread inside the pc namespace.
                        net.RunInPc(() =>
                        {
                            Ui.Call(f, "reCommunicationWorker_DoWork", null, search);
                            Ui.Call(c, "ValidateWorker_DoWork", null, direct);
                        });
                    }
                });
                // The result types are not public, so their fields are read by reflection.
                GalleRex.HsDataLoggerUnit.UnitLookupInfo[] found = (GalleRex.HsDataLoggerUnit.UnitLookupInfo[])search.Result.GetType().GetField("unitLookupInfo").GetValue(search.Result);
                GalleRex.HsDataLoggerUnit.UnitLookupInfo unit = Assert.Single(found);
                Assert.Equal("10.206.0.2", unit.IPAddress.ToString());
                Assert.Equal("LOGGER1", unit.HostName);
                Assert.False((bool)direct.Result.GetType().GetField("bError").GetValue(direct.Result));
                Assert.False((bool)direct.Result.GetType().GetField("bModelNameCheckError").GetValue(direct.Result));
            }
        }
    }
}
