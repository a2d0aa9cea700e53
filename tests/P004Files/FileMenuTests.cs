using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using HSDL.Tests.P004;
using Microsoft.Win32;
using Xunit;

namespace HSDL.Tests.P004Files
{
    /// <summary>BaseForm's File menu: open, save as, new, open from the recent-file list, a damaged file dropped on the tree.</summary>
    [Collection("P005 DataManager")]
    public class FileMenuTests
    {
        /// <summary>Answers Mono's file dialog with the given path.</summary>
        internal static void ChooseFile(Form d, string path)
        {
            Ui.All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Ui.All(d).OfType<Button>().First(b => b.DialogResult == DialogResult.OK || b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        /// <summary>Runs the body on the main window (MainWindow.Open) from a new project, and leaves a new project behind.</summary>
        internal static void WithBaseForm(Action<BaseForm> body)
        {
            DataManager.GetInstance().Initilize();
            try
            {
                MainWindow.Open(null, body);
            }
            finally
            {
                AppManager.GetInstance().ProjectPath = null;
                DataManager.GetInstance().Initilize();
            }
        }

        /// <summary>A text of 004's resources.</summary>
        internal static string Text(string name)
        {
            return (string)typeof(BaseForm).Assembly.GetType("GalleRex.QD81DL96.HSDLUtil.Properties.Resources")
                .GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        internal static void Drop(BaseForm form, string path)
        {
            DataObject files = new DataObject(DataFormats.FileDrop, new[] { path });
            Ui.Call(form, "treeView_DragDrop", form, new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        [Fact]
        public void OpenedProjectSavedAsReopensFromTheRecentListAndADamagedFileGivesTheMessage()
        {
            string dir = Path.Combine(Path.GetTempPath(), "p004files-menu");
            Directory.CreateDirectory(dir);
            string first = Path.Combine(dir, "first.dlp"), path = Path.Combine(dir, "menu.dlp"), bad = Path.Combine(dir, "bad.dlp");
            File.Delete(path);
            File.WriteAllBytes(bad, new byte[2000]);
            ProjectFileTests.Save(ProjectFileTests.Sample("M"), first);
            Ui.Run(() =>
            {
                // File > Open shows Mono's open dialog, Save As its save dialog (a "Save" button)
                using (Ui ui = new Ui().On("DialogForm", d => ChooseFile(d, Ui.All(d).OfType<Button>().Any(b => b.Text == "Save") ? path : first)))
                {
                    WithBaseForm(form =>
                    {
                        DataManager dm = DataManager.GetInstance();
                        Ui.Get<ToolStripMenuItem>(form, "menuOpenProject").PerformClick();
                        ProjectFileTests.AssertSame(ProjectFileTests.Sample("M"), dm.SettingData, "SettingData");
                        Ui.Get<ToolStripMenuItem>(form, "menuSaveAsProject").PerformClick();
                        Assert.True(File.Exists(path));
                        Assert.Equal(path, AppManager.GetInstance().ProjectPath);

                        Ui.Get<ToolStripMenuItem>(form, "menuCreateProject").PerformClick();
                        Assert.Null(dm.SettingData.LoggingSettingDataArray[0]);

                        ToolStripMenuItem recent = Ui.Get<ToolStripMenuItem>(form, "menuRecentFile");
                        recent.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == path).PerformClick();
                        ProjectFileTests.AssertSame(ProjectFileTests.Sample("M"), dm.SettingData, "SettingData");
                        Assert.DoesNotContain(ui.Messages, m => m != Text("NoExcelMessage") && m != Text("NoMacroMessage")); // the project has a report: Excel's state

                        // the comment typed on the project page goes into the file with File > Save
                        Ui.Get<TextBox>(Ui.Get<Control>(form, "activeForm"), "txtComment").Text = "edited";
                        Ui.Get<ToolStripMenuItem>(form, "menuSaveProject").PerformClick();
                        Ui.Get<ToolStripMenuItem>(form, "menuCreateProject").PerformClick();
                        recent.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == path).PerformClick();
                        Assert.Equal("edited", dm.SettingData.StrComment);

                        Drop(form, bad);
                        Assert.Equal(path, AppManager.GetInstance().ProjectPath);
                        Assert.Equal("edited", dm.SettingData.StrComment);
                    });
                    Assert.Equal(Text("ProjectFileChecksumErrorMessage"), ui.Messages.Last());
                    // closing the window keeps the recent-file list in the registry
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Text("UserDataRegistry") + Text("UserDataRecentFileListRegistryKey")))
                        Assert.Equal(path, key.GetValue(Text("UserDataRecentFileListRegistryKey_Value") + "0"));
                }
            });
        }
    }
}
