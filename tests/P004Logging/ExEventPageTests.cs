/*
 * Walks an extended event through BaseForm's tree: adds one in the tabbed editor, fills a
 * condition through its dialog, opens the save page's two dialogs, refuses an empty name, and
 * finds the written name in the summary after leaving the page. The feature is turned on through
 * AppBaseManager for the test and off again in finally, and the setting's extended-event mode is
 * switched on inside the window before the tree is shown. Handlers on Ui answer the condition
 * dialog, and they record and cancel the save-name and transfer dialogs. Message counts are
 * checked step by step: one message from the refused device, then a second from the refused empty
 * name, and none from the final OK.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtilBase;
using HSDL.Tests.P004;
using Xunit;
using static HSDL.Tests.P004Logging.LoggingPageTests;

namespace HSDL.Tests.P004Logging
{
    /// <summary>The extended-event pages as BaseForm shows them from its settings tree (extended-event mode).</summary>
    public class ExEventPageTests
    {
        /// <summary>From the tree: a new extended event in the tabbed editor, a condition through its dialog (a device
        /// past its end refused with the program's message and not kept), the save page's dialogs, an empty name refused
        /// when leaving its box, and the written setting shown again after leaving the page.</summary>
        [Fact]
        public void ExEventSettingIsAddedEditedKeptAndCheckedFromTheTree()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    string refusedText = null;
                    List<string> opened = new List<string>();
                    // The handler types a device past the range into the first head, which
                    // TextBoxValidating refuses with one message and leaves empty (captured in
                    // refusedText); it then types D100 and presses OK.
                    ui.On<ExEventConditionForm>(d =>
                    {
                        Ui.Get<CustomTextBox>(d, "eventNameTextBox").StringValue = "X1";
                        Ui.Get<CustomComboBox>(d, "dataType1ComboBox").SelectedIndex = 1;
                        Ui.Get<CustomComboBox>(d, "dataType2ComboBox").SelectedIndex = 2;
                        Ui.Get<CustomDeviceDataTextBox>(d, "deviceHead2TextBox").StringValue = "D200";
                        CustomDeviceDataTextBox head = Ui.Get<CustomDeviceDataTextBox>(d, "deviceHead1TextBox");
                        head.Text = "D99999999";
                        Assert.False(head.TextBoxValidating());
                        refusedText = head.Text;
                        head.Text = "D100";
                        Ui.Get<Button>(d, "okButton").PerformClick();
                    });
                    ui.On<SaveFileNameForm>(d => { opened.Add(d.GetType().Name); d.DialogResult = DialogResult.Cancel; });
                    ui.On<TransferForm>(d => { opened.Add(d.GetType().Name); d.DialogResult = DialogResult.Cancel; });
                    // The flag lives on a shared singleton, so finally turns it off again even
                    // when an assertion fails.
                    AppBaseManager.GetInstance().IsExEventEnabled = true;
                    try
                    {
                        MainWindow.Open(ui, f =>
                        {
                            // Extended-event mode is set on the live setting before the tree panel
                            // is shown and the summary node is selected.
                            DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode = true;
                            f.ShowTreePanel();
                            SelectNode(f, FormType.ExEventSummary);
                            Page<ExEventSummaryControl>(f);
                            Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                            ExEventControl editor = Page<ExEventControl>(f);
                            Assert.Equal(5, editor.TabControl.TabCount);

                            Click(editor, "btnNext");
                            Control data = Ui.All(editor).First(c => c.Name == "ctrlExEventData");
                            CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(data, "grdEventConditionList");
                            // Selecting the first data row in column 1 gives Edit the row that the
                            // condition dialog fills.
                            grid.Select(grid.Rows.Fixed, 1);
                            Click(data, "btnEdit");
                            // The single message so far is the one from the refused device in the
                            // condition dialog.
                            Assert.Single(ui.Messages);
                            Assert.Equal("", refusedText);
                            Assert.Equal("X1", grid[grid.Rows.Fixed, 1]);

                            while (editor.ActivePageType != PageType.ExEventSave) Click(editor, "btnNext");
                            Control save = Ui.All(editor).First(c => c.Name == "ctrlExEventSave");
                            Click(save, "btnSaveFileNameEdit");
                            Click(save, "btnTransfer");
                            Assert.Equal(new[] { "SaveFileNameForm", "TransferForm" }, opened);

                            Click(editor, "btnNext");
                            Control complete = Ui.All(editor).First(c => c.Name == "ctrlExEventComplete");
                            CustomTextBox name = Ui.Get<CustomTextBox>(complete, "txtEventName");
                            // The current name is kept to check that the refused empty name is put
                            // back.
                            string initial = name.Text;
                            name.Text = "";
                            Assert.False(name.TextBoxValidating());
                            Assert.Equal(2, ui.Messages.Count);
                            Assert.Equal(initial, name.Text);

                            name.Text = "ExA";
                            Click(editor, "btnOk");
                            // Still two messages, so OK with a valid name raised none, and the
                            // page returns to the summary.
                            Assert.Equal(2, ui.Messages.Count);
                            Page<ExEventSummaryControl>(f);

                            // Selecting another node and coming back rebuilds the summary from the
                            // written setting, whose name sits in row 1, column 1.
                            SelectNode(f, FormType.Project);
                            SelectNode(f, FormType.ExEventSummary);
                            Assert.Equal("ExA", Ui.Get<CustomFlexGrid>(Page<ExEventSummaryControl>(f), "grdExEventSummary")[1, 1]);
                        });
                    }
                    finally
                    {
                        AppBaseManager.GetInstance().IsExEventEnabled = false;
                    }
                }
            });
        }
    }
}
