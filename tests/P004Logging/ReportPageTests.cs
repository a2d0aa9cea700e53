/*
 * Drives a new report setting through the editor opened from the settings tree. The test visits
 * the device list, then a cyclic trigger whose empty interval is refused before 10 is accepted. It
 * opens the save page's file-name and transfer dialogs, then refuses an empty name before ReportA
 * is written and shown in the summary grid. The three side dialogs only add their type names and
 * cancel, so the list of names gives the order in which they opened. The message count is checked
 * after each step: each refusal must add exactly one message and each success none.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using HSDL.Tests.P004;
using Xunit;
using static HSDL.Tests.P004Logging.LoggingPageTests;

namespace HSDL.Tests.P004Logging
{
    /// <summary>The report pages as BaseForm shows them from its settings tree.</summary>
    public class ReportPageTests
    {
        /// <summary>From the tree: a new report setting in the tabbed editor, its device list, its trigger through the
        /// condition dialog (an empty interval refused with the program's message), the save page's dialogs, an empty name
        /// refused, and the written setting shown again after leaving the page.</summary>
        [Fact]
        public void ReportSettingIsAddedEditedKeptAndCheckedFromTheTree()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Stays -1 if the trigger dialog never opens; a dialog still visible after the
                    // first OK stores the message count, expected to be 1.
                    int refused = -1;
                    List<string> opened = new List<string>();
                    ui.On<TriggerConditionCompareForm>(d =>
                    {
                        Ui.Get<CustomRadioButton>(d, "rdoTriggerConditionTypeCycle").Checked = true;
                        // An empty interval on a cyclic trigger is the case that must be refused;
                        // 10 is then entered so that the second OK closes the dialog.
                        Ui.Get<CustomIntegerTextBox>(d, "txtConstantInterval").StringValue = "";
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                        refused = d.Visible ? ui.Messages.Count : 0;
                        Ui.Get<CustomIntegerTextBox>(d, "txtConstantInterval").StringValue = "10";
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                    });
                    ui.On<SaveFileNameForm>(d => { opened.Add(d.GetType().Name); d.DialogResult = DialogResult.Cancel; });
                    ui.On<TransferForm>(d => { opened.Add(d.GetType().Name); d.DialogResult = DialogResult.Cancel; });
                    ui.On<DeviceDataListForm>(d => { opened.Add(d.GetType().Name); d.DialogResult = DialogResult.Cancel; });
                    MainWindow.Open(ui, f =>
                    {
                        SelectNode(f, FormType.ReportSummary);
                        Page<ReportSummaryControl>(f);
                        Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                        ReportControl editor = Page<ReportControl>(f);
                        Assert.Equal(6, editor.TabControl.TabCount);
                        // Opens the device list before anything else, so DeviceDataListForm comes
                        // first in the recorded order.
                        Click(editor, "btnDevice");

                        while (editor.ActivePageType != PageType.ReportTrigger) Click(editor, "btnNext");
                        Click(Ui.All(editor).First(c => c.Name == "ctrlReportTrigger"), "btnEditSimple");
                        Assert.Equal(1, refused);

                        while (editor.ActivePageType != PageType.ReportSave) Click(editor, "btnNext");
                        // Still one message, the interval refusal, so moving through the pages
                        // added none.
                        Assert.Single(ui.Messages);
                        Control save = Ui.All(editor).First(c => c.Name == "ctrlReportSave");
                        Click(save, "btnSaveFileNameEdit");
                        Click(save, "btnTransfer");
                        Assert.Equal(new[] { "DeviceDataListForm", "SaveFileNameForm", "TransferForm" }, opened);

                        Click(editor, "btnNext");
                        Control complete = Ui.All(editor).First(c => c.Name == "ctrlReportComplete");
                        // With an empty name, OK adds the second message and the editor stays the
                        // current page.
                        Ui.Get<CustomTextBox>(complete, "txtReportName").Text = "";
                        Click(editor, "btnOk");
                        Assert.Equal(2, ui.Messages.Count);
                        Assert.Same(editor, Page<ReportControl>(f));

                        Ui.Get<CustomTextBox>(complete, "txtReportName").Text = "ReportA";
                        // With a name, OK adds nothing (the count stays at 2) and returns to the
                        // report summary.
                        Click(editor, "btnOk");
                        Assert.Equal(2, ui.Messages.Count);
                        Page<ReportSummaryControl>(f);

                        // Leaving for Project and selecting the summary again means the grid is
                        // read after the editor was left, so ReportA comes from the written
                        // setting.
                        SelectNode(f, FormType.Project);
                        SelectNode(f, FormType.ReportSummary);
                        Assert.Equal("ReportA", Ui.Get<CustomFlexGrid>(Page<ReportSummaryControl>(f), "grdReportSummary")[2, 1]);
                    });
                }
            });
        }
    }
}
