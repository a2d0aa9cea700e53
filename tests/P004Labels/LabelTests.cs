/*
 * Drives LabelManager's label import, comment import and label update against a tab-separated
 * project file that each test writes to a temp path, then checks the devices it returns or commits
 * into DataManager and the messages it shows. Each test first calls Project, which resets the
 * DataManager singleton and commits CPU 1 linked to that file plus logging setting 1. The
 * LabelManager call then runs on the UI thread through Ui.Run, while handlers registered on Ui
 * answer each dialog as it opens. The Collection attribute makes xUnit run this class serially
 * with any other class in the "P005 DataManager" collection, since all of them share the
 * singleton. Dispose deletes the file, reinitialises DataManager and calls TerminateGd2, so the
 * next test starts from an empty setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using Xunit;

namespace HSDL.Tests.P004Labels
{
    /// <summary>Labels of an engineering-tool project (label database stand-in file) through LabelManager as the Edit menu and the logging page call it.</summary>
    [Collection("P005 DataManager")]
    public class LabelTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own randomly named file
        /// and no test reads another's labels.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "p004labels-" + Path.GetRandomFileName() + ".gxw");

        /// <summary>CPU 1 linked to the label project at projectPath; logging setting 1 holding the given devices.</summary>
        private static void Project(string projectPath, params DeviceData[] devices)
        {
            DataManager dm = DataManager.GetInstance();
            // Initilize drops whatever an earlier test left in the singleton, so the setting built
            // here is the only one present.
            dm.Initilize();
            // StartChange opens the change that Commit closes below; the SettingData read after it
            // is edited and then assigned back before the commit.
            dm.StartChange();
            SettingData s = dm.SettingData;
            AccessCpuData cpu = new AccessCpuData { StrAccessCpuName = "CPU1" };
            // BLabel turns label linking on for this CPU, and StrLabelGd2ProjectPath is the file
            // that LabelManager reads labels from.
            cpu.AccessCpuLabelRelationData.BLabel = true;
            cpu.AccessCpuLabelRelationData.StrLabelGd2ProjectPath = projectPath;
            // Slot 0 is CPU 1, which is why an imported device is expected to carry
            // IAccessCpuIndex 0.
            s.SystemSettingData.AccessCpuDataArray[0] = cpu;
            LoggingSettingData logging = new LoggingSettingData { StrLoggingName = "LOG1" };
            // Device i goes into slot i, and the logging's index array points position i at it, so
            // Logged(i) reads back the same device; with no devices both arrays stay as
            // constructed.
            for (int i = 0; i < devices.Length; i++)
            {
                logging.DeviceDataArray[i] = devices[i];
                logging.LoggingDeviceData.IDeviceDataIndexArray[i] = i;
            }
            s.LoggingSettingDataArray[0] = logging;
            dm.SettingData = s;
            dm.Commit();
        }

        /// <summary>
        /// Builds a logging device already tied to the label of the same name, which is what Update
        /// compares against that label's row in the project file.
        /// </summary>
        private static DeviceData Linked(string label, string device, DataType dataType)
        {
            DeviceData d = new DeviceData { StrDataName = label, StrDeviceStart = device, DataType = dataType, DeviceDataType = DeviceDataType.Logging };
            d.LabelRelationData.LabelRelationType = LabelRelationType.Label;
            d.LabelRelationData.StrLabelName = label;
            return d;
        }

        /// <summary>
        /// Reads through DataManager's current SettingData, so the assertions after Ui.Run see the
        /// committed state that LabelManager left.
        /// </summary>
        private static DeviceData Logged(int index)
        {
            return DataManager.GetInstance().SettingData.LoggingSettingDataArray[0].DeviceDataArray[index];
        }

        private static string Text(string name)
        {
            // Reads a string property from the program's non-public static resource class by
            // reflection, so expected messages match exactly what the program shows; a wrong name
            // makes GetProperty return null and the test fails with a NullReferenceException.
            return (string)typeof(LabelManager).Assembly.GetType("GalleRex.QD81DL96.HSDLUtil.Properties.Resources")
                .GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>Import as LoggingDataControl.MenuImportLabel calls it (on the UI thread, inside ui).</summary>
        private static List<DeviceData> Import()
        {
            List<DeviceData> list;
            // The bool result is dropped and only the out list is returned; in the refusal tests
            // below that list comes back empty.
            LabelManager.MenuImportLabel(null, SettingType.Logging, 0, LabelRelationType.Label, -1, DeviceDataType.Logging, 256, out list);
            return list;
        }

        /// <summary>Edit menu - Update label (BaseForm.menuUpdateLabel_Click): all CPUs, every listed row checked, OK.</summary>
        private static bool Update(Ui ui)
        {
            // The handlers are registered before MenuUpdateLabel opens the dialogs: the
            // update-type dialog is accepted as shown, then every row of the update list is
            // checked before OK.
            ui.On<DeviceDataLabelRelationUpdateTypeForm>(f => f.DialogAcceptButton.PerformClick())
              .On<DeviceDataLabelRelationUpdateForm>(f =>
              {
                  CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(f, "grdUpdatelList");
                  // Starting at Rows.Fixed skips the header rows; if the list is empty, nothing is
                  // checked.
                  for (int row = grid.Rows.Fixed; row < grid.Rows.Count; row++)
                  {
                      grid.SetCellCheck(row, grid.Tree.Column, C1.Win.C1FlexGrid.CheckEnum.Checked);
                  }
                  f.DialogAcceptButton.PerformClick();
              });
            // True when an update was applied; UpdateWithNothingChangedSaysSo shows it returning
            // false when no linked device differs from the project.
            return LabelManager.MenuUpdateLabel(null);
        }

        [Fact]
        public void ImportedLabelBecomesALinkedLoggingDevice()
        {
            // Two labels are written, but the dialog handler ticks only Name, so exactly one
            // device comes back; its String(16) type becomes DataType.String with ISize 16, at
            // device D300.
            File.WriteAllText(path, "PROJECT\tLine1\tQ06UDEH\tPress\nLABEL\tSpeed\tWord[Signed]\tD100\nLABEL\tName\tString(16)\tD300\n");
            Project(path);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui().On<DialogForm>(f =>
                {
                    // Single fails the test unless the dialog holds exactly one ListView and
                    // exactly one item is named Name.
                    ListView labels = Ui.All(f).OfType<ListView>().Single();
                    labels.Items.Cast<ListViewItem>().Single(i => i.Text == "Name").Checked = true;
                    f.DialogAcceptButton.PerformClick();
                }))
                {
                    DeviceData device = Assert.Single(Import());
                    Assert.Empty(ui.Messages);
                    Assert.Equal("D300", device.StrDeviceStart);
                    Assert.Equal(DataType.String, device.DataType);
                    Assert.Equal(16, device.ISize);
                    Assert.Equal(0, device.IAccessCpuIndex);
                    Assert.Equal(LabelRelationType.Label, device.LabelRelationData.LabelRelationType);
                    Assert.Equal("Name", device.LabelRelationData.StrLabelName);
                }
            });
        }

        [Fact]
        public void UpdateAfterTheProjectChangesMovesTheLinkedDevice()
        {
            // In the file, Speed is now a Double Word at D200, while the setting still links it as
            // Int at D100; Run is unchanged at M0, so only Speed differs.
            File.WriteAllText(path, "LABEL\tSpeed\tDouble Word[Signed]\tD200\nLABEL\tRun\tBit\tM0\n");
            Project(path, Linked("Speed", "D100", DataType.Int), Linked("Run", "M0", DataType.Bit));
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    Assert.True(Update(ui));
                    // The update asks for confirmation once, and Ui answers it; no other message
                    // appears.
                    Assert.Equal(new[] { Text("LabelRelationUpdateConfirmMessage") }, ui.Messages);
                }
            });
            // Read after Ui.Run has returned: Speed has moved to D200 as DInt and is still linked,
            // while Run stays at M0.
            Assert.Equal("D200", Logged(0).StrDeviceStart);
            Assert.Equal(DataType.DInt, Logged(0).DataType);
            Assert.Equal(LabelRelationType.Label, Logged(0).LabelRelationData.LabelRelationType);
            Assert.Equal("M0", Logged(1).StrDeviceStart);
        }

        [Fact]
        public void UpdateReleasesTheLinkOfALabelGoneFromTheProject()
        {
            // The file no longer holds Speed, the only label the setting links.
            File.WriteAllText(path, "LABEL\tRun\tBit\tM0\n");
            Project(path, Linked("Speed", "D100", DataType.Int));
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    Assert.True(Update(ui));
                }
            });
            // The link is released to None, but the device keeps its old start D100 rather than
            // being cleared.
            Assert.Equal(LabelRelationType.None, Logged(0).LabelRelationData.LabelRelationType);
            Assert.Equal("D100", Logged(0).StrDeviceStart);
        }

        /// <summary>Update when the project still matches every linked device: the program's "nothing to update" message, no list.</summary>
        [Fact]
        public void UpdateWithNothingChangedSaysSo()
        {
            // Same device and the same Word[Signed] type as the linked Int device, so nothing
            // differs.
            File.WriteAllText(path, "LABEL\tSpeed\tWord[Signed]\tD100\n");
            Project(path, Linked("Speed", "D100", DataType.Int));
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    Assert.False(Update(ui));
                    Assert.Equal(new[] { Text("LabelRelationUpdateDataNoneErrorMessage") }, ui.Messages);
                }
            });
            Assert.Equal("D100", Logged(0).StrDeviceStart);
        }

        /// <summary>Edit - Import comment (LoggingDataControl.MenuImportComment): comments of the range typed in the list dialog become linked devices.</summary>
        [Fact]
        public void ImportedCommentsOfARangeBecomeLinkedDevices()
        {
            // Three comments are written; only X10 and X1A come back, in that order even though
            // the file lists X1A first, and X20 does not.
            File.WriteAllText(path, "COMMENT\tX1A\tStop switch\nCOMMENT\tX10\tStart switch\nCOMMENT\tX20\tOutside\n");
            Project(path);
            DataManager dm = DataManager.GetInstance();
            // A second change on top of Project's commit turns comment linking on for CPU 1, using
            // the same file as the comment project.
            dm.StartChange();
            SettingData s = dm.SettingData;
            s.SystemSettingData.AccessCpuDataArray[0].AccessCpuLabelRelationData.BComment = true;
            s.SystemSettingData.AccessCpuDataArray[0].AccessCpuLabelRelationData.StrCommentGd2ProjectPath = path;
            dm.SettingData = s;
            dm.Commit();
            Ui.Run(() =>
            {
                using (Ui ui = new Ui().On<DialogForm>(f =>
                {
                    // The start is typed in lower case while the result reads "X10", so the typed
                    // device is matched without regard to case.
                    Ui.All(f).OfType<TextBox>().Single(t => t.Name == "txtDeviceStart").Text = "x10";
                    // Read fills the ListView for the typed start; its items are ticked only after
                    // that, then OK.
                    Ui.All(f).OfType<Button>().Single(b => b.Name == "btnRead").PerformClick();
                    foreach (ListViewItem item in Ui.All(f).OfType<ListView>().Single().Items) item.Checked = true;
                    f.DialogAcceptButton.PerformClick();
                }))
                {
                    List<DeviceData> list;
                    // LabelRelationType.Comment makes the same MenuImportLabel entry import
                    // comments instead of labels.
                    Assert.True(LabelManager.MenuImportLabel(null, SettingType.Logging, 0, LabelRelationType.Comment, -1, DeviceDataType.Logging, 256, out list));
                    Assert.Equal(new[] { "X10", "X1A" }, list.Select(d => d.StrDeviceStart));
                    // Each device's StrDataName is taken from its comment text.
                    Assert.Equal(new[] { "Start switch", "Stop switch" }, list.Select(d => d.StrDataName));
                    Assert.All(list, d => Assert.Equal(DataType.Bit, d.DataType));
                    Assert.All(list, d => Assert.Equal(LabelRelationType.Comment, d.LabelRelationData.LabelRelationType));
                }
            });
        }

        /// <summary>The label button of the device dialog (DeviceDataForm, as the trigger/filter dialogs open it) takes one label into its device.</summary>
        [Fact]
        public void DeviceDialogsLabelButtonTakesTheLabel()
        {
            File.WriteAllText(path, "LABEL\tSpeed\tWord[Signed]\tD100\n");
            Project(path);
            // Set inside the DeviceDataForm handler and checked after Ui.Run returns.
            string device = null;
            Ui.Run(() =>
            {
                // The DeviceDataForm handler presses btnImport, which opens the label DialogForm
                // answered by the first handler; it then reads the device the dialog took and
                // presses OK.
                using (Ui ui = new Ui()
                    .On<DialogForm>(f =>
                    {
                        Ui.All(f).OfType<ListView>().Single().Items[0].Checked = true;
                        f.DialogAcceptButton.PerformClick();
                    })
                    .On<DeviceDataForm>(f =>
                    {
                        Ui.Get<Button>(f, "btnImport").PerformClick();
                        device = Ui.Get<Control>(f, "txtDeviceStart").Text;
                        Ui.Get<Button>(f, "btnOk").PerformClick();
                    }))
                using (DeviceDataForm form = new DeviceDataForm { SettingType = SettingType.Logging, SettingIndex = 0, DeviceDataIndex = 0 })
                {
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                }
            });
            Assert.Equal("D100", device);
            Assert.Equal("D100", Logged(0).StrDeviceStart);
            Assert.Equal(LabelRelationType.Label, Logged(0).LabelRelationData.LabelRelationType);
        }

        [Fact]
        public void MissingProjectFileGivesTheProgramsMessage()
        {
            // The path is linked, but no file is written to it.
            Project(path);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    Assert.Empty(Import());
                    Assert.Equal(new[] { Text("LabelRelationProjectPathCheckGd2ErrorMessage") }, ui.Messages);
                }
            });
        }

        [Fact]
        public void UnreadableProjectFileGivesTheProgramsCheckMessage()
        {
            // A line that does not match the format of the rows above.
            File.WriteAllText(path, "not a project\n");
            Project(path);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    Assert.Empty(Import());
                    Assert.Equal(new[] { Text("LabelRelationImportLabelProjectCheckErrorMessage") }, ui.Messages);
                }
            });
        }

        public void Dispose()
        {
            // File.Delete does not throw when the file is absent, so Dispose also passes after
            // MissingProjectFileGivesTheProgramsMessage.
            File.Delete(path);
            DataManager.GetInstance().Initilize();
            LabelManager.GetInstance().TerminateGd2(); // as BaseForm does on closing
        }
    }
}
