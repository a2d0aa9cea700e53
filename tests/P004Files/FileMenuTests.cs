/*
 * Drives the main window's File menu end to end: each test writes project files with
 * ProjectFileTests.Save, opens BaseForm through WithBaseForm, and lets Ui answer Mono's file
 * dialogs through ChooseFile. The first test chains Open, Save As, New, reopen from the recent
 * list, Save, and a drop of a damaged file. After each step it checks DataManager's SettingData
 * and AppManager's ProjectPath. The second test checks that an event mail's settings survive a
 * save and an open. WithBaseForm resets the shared DataManager before and after. The DataManager
 * collection stops xUnit from running these classes in parallel with others in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using HSDL.Tests.P004;
using HSDL.Tests.P004Logging;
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
            // Only the combo box with the editable DropDown style takes the typed path. First
            // throws if the dialog has no such combo box or button.
            Ui.All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // The confirm button is matched either by DialogResult OK or by its caption, so the
            // same helper serves both the open and the save dialog.
            Ui.All(d).OfType<Button>().First(b => b.DialogResult == DialogResult.OK || b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        /// <summary>Runs the body on the main window (MainWindow.Open) from a new project, and leaves a new project behind.</summary>
        internal static void WithBaseForm(Action<BaseForm> body)
        {
            // Starts from an empty project, so whatever an earlier test left in the shared
            // DataManager cannot leak into the body.
            DataManager.GetInstance().Initilize();
            try
            {
                // The body runs inside MainWindow.Open, and anything it throws still passes
                // through the finally below.
                MainWindow.Open(null, body);
            }
            finally
            {
                // Clearing ProjectPath and reinitialising leaves the next test a new, unnamed
                // project, even when the body failed.
                AppManager.GetInstance().ProjectPath = null;
                DataManager.GetInstance().Initilize();
            }
        }

        /// <summary>A text of 004's resources.</summary>
        internal static string Text(string name)
        {
            // The resources class is not public, so its static non-public property is read by
            // reflection. A misspelt name gives a null PropertyInfo, and the GetValue call then
            // throws NullReferenceException.
            return (string)typeof(BaseForm).Assembly.GetType("GalleRex.QD81DL96.HSDLUtil.Properties.Resources")
                .GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>
        /// Simulates dropping one file on the tree by calling the form's private treeView_DragDrop
        /// handler directly with a FileDrop payload, without a real drag.
        /// </summary>
        internal static void Drop(BaseForm form, string path)
        {
            DataObject files = new DataObject(DataFormats.FileDrop, new[] { path });
            // Key state and coordinates are all zero; both the allowed and the current effect are
            // Copy.
            Ui.Call(form, "treeView_DragDrop", form, new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        [Fact]
        public void OpenedProjectSavedAsReopensFromTheRecentListAndADamagedFileGivesTheMessage()
        {
            // Every run uses the same directory under the temp path, so files are deleted or
            // rewritten here instead of relying on a fresh directory.
            string dir = Path.Combine(Path.GetTempPath(), "p004files-menu");
            Directory.CreateDirectory(dir);
            string first = Path.Combine(dir, "first.dlp"), path = Path.Combine(dir, "menu.dlp"), bad = Path.Combine(dir, "bad.dlp");
            // Deleting menu.dlp first means the File.Exists check after Save As proves that this
            // run wrote it.
            File.Delete(path);
            // bad.dlp is 2000 zero bytes; the drop below expects it to be refused with the
            // checksum message.
            File.WriteAllBytes(bad, new byte[2000]);
            // first.dlp holds Sample("M") and is the file that File > Open picks, because the open
            // dialog has no Save button.
            ProjectFileTests.Save(ProjectFileTests.Sample("M"), first);
            Ui.Run(() =>
            {
                // File > Open shows Mono's open dialog, Save As its save dialog (a "Save" button)
                using (Ui ui = new Ui().On("DialogForm", d => ChooseFile(d, Ui.All(d).OfType<Button>().Any(b => b.Text == "Save") ? path : first)))
                {
                    WithBaseForm(form =>
                    {
                        DataManager dm = DataManager.GetInstance();
                        // After the open, DataManager must hold exactly the sample, compared
                        // property by property.
                        Ui.Get<ToolStripMenuItem>(form, "menuOpenProject").PerformClick();
                        ProjectFileTests.AssertSame(ProjectFileTests.Sample("M"), dm.SettingData, "SettingData");
                        // Save As gets menu.dlp from the dialog handler, and ProjectPath must
                        // follow the new name.
                        Ui.Get<ToolStripMenuItem>(form, "menuSaveAsProject").PerformClick();
                        Assert.True(File.Exists(path));
                        Assert.Equal(path, AppManager.GetInstance().ProjectPath);

                        // New project empties logging slot 0, so the match after the reopen can
                        // only come from reading the file.
                        Ui.Get<ToolStripMenuItem>(form, "menuCreateProject").PerformClick();
                        Assert.Null(dm.SettingData.LoggingSettingDataArray[0]);

                        ToolStripMenuItem recent = Ui.Get<ToolStripMenuItem>(form, "menuRecentFile");
                        // Recent-list items carry the full path as their text; First throws if
                        // Save As did not add menu.dlp.
                        recent.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == path).PerformClick();
                        ProjectFileTests.AssertSame(ProjectFileTests.Sample("M"), dm.SettingData, "SettingData");
                        Assert.DoesNotContain(ui.Messages, m => m != Text("NoExcelMessage") && m != Text("NoMacroMessage")); // the project has a report: Excel's state

                        // the comment typed on the project page goes into the file with File > Save
                        Ui.Get<TextBox>(Ui.Get<Control>(form, "activeForm"), "txtComment").Text = "edited";
                        // Save writes to the current ProjectPath. New, then the reopen, read it
                        // back, so "edited" below can only have come from the file.
                        Ui.Get<ToolStripMenuItem>(form, "menuSaveProject").PerformClick();
                        Ui.Get<ToolStripMenuItem>(form, "menuCreateProject").PerformClick();
                        recent.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == path).PerformClick();
                        Assert.Equal("edited", dm.SettingData.StrComment);

                        // A refused drop must leave the open project alone: both its path and its
                        // edited comment stay.
                        Drop(form, bad);
                        Assert.Equal(path, AppManager.GetInstance().ProjectPath);
                        Assert.Equal("edited", dm.SettingData.StrComment);
                    });
                    // Checked after the window closes, as the last message Ui recorded.
                    Assert.Equal(Text("ProjectFileChecksumErrorMessage"), ui.Messages.Last());
                    // closing the window keeps the recent-file list in the registry
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Text("UserDataRegistry") + Text("UserDataRecentFileListRegistryKey")))
                        Assert.Equal(path, key.GetValue(Text("UserDataRecentFileListRegistryKey_Value") + "0"));
                }
            });
        }

        /// <summary>An event mail with Tag and an attachment, saved and opened with File > Open: the event's Mail page shows
        /// Mail send, Tag and the attached row with its device again.</summary>
        [Fact]
        public void OpenedEventMailShowsItsTagAndAttachment()
        {
            string path = Path.Combine(Path.GetTempPath(), "p004files-mail.dlp");
            SettingData s = ProjectFileTests.Sample("T");
            // An SMTP server and a mail address in slot 0, which IMailDetailDataIndex1 = 0 below
            // refers to.
            s.SystemSettingData.MailData.StrSmtpServerName = "smtp.local";
            s.SystemSettingData.MailData.MailDetailDataArray[0] = new MailDetailData { StrGroupName = "grp1", StrMailAddress = "op@local" };
            // Event slot 2 is the one Sample fills, and its device 0 is "Alarm".
            EventSettingData ev = s.EventSettingDataArray[2];
            ev.EventConditionDataArray[0] = new EventConditionData { StrEventName = "Alarm on" };
            ev.EventConditionDataArray[0].SimpleConditionData.IDeviceDataIndex = 0;
            ev.EventConditionDataArray[0].SimpleConditionData.BitObservedValueType = BitValueType.On;
            // Mail send and Tag are both set, so the page must show both checkboxes ticked after
            // the open.
            ev.EventMailData = new EventMailData { BMailSend = true, IMailDetailDataIndex1 = 0, StrMailHeader = "<DATA1>", BTag = true };
            // Attachment row 0 points at device 0, the "Alarm" device, which is why its title
            // appears in the grid below.
            ev.EventMailData.MailContentDetailDataArray[0] = new MailContentDetailData { BAttached = true, IDeviceDataIndex = 0 };
            ProjectFileTests.Save(s, path);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui().On("DialogForm", d => ChooseFile(d, path)))
                {
                    WithBaseForm(form =>
                    {
                        Ui.Get<ToolStripMenuItem>(form, "menuOpenProject").PerformClick();
                        // Selects event slot 2 in the tree, matching where the sample put the
                        // event.
                        LoggingPageTests.SelectNode(form, FormType.EventSetting, 2);
                        EventControl editor = LoggingPageTests.Page<EventControl>(form);
                        while (editor.ActivePageType != PageType.EventMail) LoggingPageTests.Click(editor, "btnNext");
                        Control mail = Ui.All(editor).First(c => c.Name == "ctrlEventMail");
                        Assert.True(Ui.Get<CustomCheckBox>(mail, "chkMailSend").Checked);
                        Assert.True(Ui.Get<CustomCheckBox>(mail, "chkTag").Checked);
                        // Row 1 is the first row after row 0; column 0 holds the attached flag as
                        // a bool.
                        CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(mail, "grdAttachedData");
                        Assert.Equal(true, grid[1, 0]);
                        Assert.Contains("Alarm", (string)grid[1, 3]); // the attached device's title
                        Assert.DoesNotContain(ui.Messages, m => m != Text("NoExcelMessage") && m != Text("NoMacroMessage")); // the sample has a report
                    });
                }
            });
        }
    }
}
