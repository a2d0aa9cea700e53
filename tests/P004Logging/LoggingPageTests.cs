/*
 * Walks logging settings through BaseForm's settings tree and tabbed editor, checking both the
 * grids and the setting held by DataManager. SelectNode, Page, Click and InsertInt are internal so
 * that the other page test classes reuse them through using static. Each test registers its dialog
 * handlers on Ui before MainWindow.Open and then drives the window from inside its callback. The
 * first test counts ui.Messages step by step: one for the refused device, a confirmation and a
 * completion for the replacement, and one for the empty name. The others cover Cancel leaving the
 * project as it was, rows that lack a data type, the trigger summary and high-speed logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using HSDL.Tests.P004;
using Xunit;

namespace HSDL.Tests.P004Logging
{
    /// <summary>The logging pages as BaseForm shows them from its settings tree.</summary>
    public class LoggingPageTests
    {
        /// <summary>
        /// The node is found through BaseForm's non-public GetNode, starting from rootNode; a
        /// negative index (the default) looks up the type's own node, while index 0 or more looks
        /// up the numbered setting node under it.
        /// </summary>
        internal static void SelectNode(BaseForm f, FormType type, int index = -1)
        {
            TreeView tree = Ui.Get<TreeView>(f, "treeView");
            TreeNode node = (TreeNode)Ui.Call(f, "GetNode", Ui.Get<TreeNode>(f, "rootNode"), (index < 0 ? new FormTypeData(type) : new FormTypeData(type, index)));
            Assert.NotNull(node);
            tree.SelectedNode = node;
            // DoEvents lets the form react to the selection and swap activeForm before the caller
            // reads it.
            Application.DoEvents();
        }

        /// <summary>
        /// Assert.IsType fails the test unless BaseForm's activeForm field holds exactly a T, and
        /// returns it cast.
        /// </summary>
        internal static T Page<T>(BaseForm f) where T : Control { return Assert.IsType<T>(Ui.Get<object>(f, "activeForm")); }

        /// <summary>
        /// DoEvents after the click lets any page change or dialog it started finish before the
        /// next step.
        /// </summary>
        internal static void Click(Control page, string button) { Ui.Get<Button>(page, button).PerformClick(); Application.DoEvents(); }

        /// <summary>Answers the device batch dialog (Insert): Int devices from the start device, OK.</summary>
        internal static void InsertInt(DeviceDataBatchForm d, string device)
        {
            // The data type is set before the start device, and OK then inserts Int devices
            // starting from that device.
            Ui.Get<CustomComboBox>(d, "cmbDataType").IntValue = (int)DataType.Int;
            Ui.Get<CustomDeviceDataTextBox>(d, "txtDeviceStart").StringValue = device;
            Ui.Get<Button>(d, "btnOk").PerformClick();
        }

        /// <summary>From the tree: the summary, a new logging setting in the tabbed editor, devices through the batch dialog
        /// (a device past its end is refused with the program's message), the Edit menu's device replacement and row
        /// copy/paste, the save page's dialogs, an empty name refused, and the written setting shown again after leaving
        /// the page.</summary>
        [Fact]
        public void LoggingSettingIsAddedEditedKeptAndCheckedFromTheTree()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Stays -1 if the batch dialog never opens, which would fail the check for 1
                    // below.
                    int refused = -1;
                    List<string> opened = new List<string>();
                    ui.On<DeviceDataBatchForm>(d =>
                    {
                        // The first OK is given a device past its end: if the dialog is still
                        // visible, the refusal's message count (1) is recorded, otherwise 0.
                        InsertInt(d, "D99999999");
                        refused = d.Visible ? ui.Messages.Count : 0;
                        Ui.Get<CustomDeviceDataTextBox>(d, "txtDeviceStart").StringValue = "D100";
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                    });
                    ui.On<DeviceDataReplaceForm>(d =>
                    {
                        CustomFlexGrid g = Ui.Get<CustomFlexGrid>(d, "grdDeviceReplace");
                        // In the first row of the replace grid, the From cell gets D100 and the To
                        // cell D500, then the selection moves to the next row before Exe and
                        // Close.
                        g.Select(g.Rows.Fixed, 1);
                        g[g.Rows.Fixed, 1] = "D100";
                        g.Select(g.Rows.Fixed, 2);
                        g[g.Rows.Fixed, 2] = "D500";
                        g.Select(g.Rows.Fixed + 1, 1);
                        Ui.Get<Button>(d, "btnExe").PerformClick();
                        Ui.Get<Button>(d, "btnClose").PerformClick();
                    });
                    ui.On<SaveFileNameForm>(d => { opened.Add(d.GetType().Name); d.DialogResult = DialogResult.Cancel; });
                    ui.On<TransferForm>(d => { opened.Add(d.GetType().Name); d.DialogResult = DialogResult.Cancel; });
                    MainWindow.Open(ui, f =>
                    {
                        SelectNode(f, FormType.LoggingSummary);
                        Page<LoggingSummaryControl>(f);
                        Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                        LoggingControl editor = Page<LoggingControl>(f);
                        // The new logging editor has seven tabs; two Next clicks reach its device
                        // page.
                        Assert.Equal(7, editor.TabControl.TabCount);

                        Click(editor, "btnNext");
                        Click(editor, "btnNext");
                        Assert.Equal(PageType.LoggingData, editor.ActivePageType);
                        Control data = Ui.All(editor).First(c => c.Name == "ctrlLoggingData");
                        Click(data, "btnInsert");
                        Assert.Equal(1, refused);
                        // Row 2, column 2 holds the start device of the first inserted row.
                        Assert.Equal("D100", Ui.Get<CustomFlexGrid>(data, "grdLoggingData")[2, 2]);

                        // Edit menu: replace devices (confirmed, then the count replaced)
                        Ui.Get<ToolStripMenuItem>(f, "menuReplaceDevice").PerformClick();
                        Application.DoEvents();
                        // Three messages: the refused device, the replacement's confirmation, and
                        // its completion, which carries the replaced count 1.
                        Assert.Equal(3, ui.Messages.Count);
                        // The completion text is built from the program's own resource format with
                        // count 1, read through FileMenuTests.Text.
                        Assert.Equal(string.Format(HSDL.Tests.P004Files.FileMenuTests.Text("ReplaceDeviceDataSettingCompleteMessageFormat"), 1), ui.Messages[2]);
                        Assert.Equal("D500", Ui.Get<CustomFlexGrid>(data, "grdLoggingData")[2, 2]);

                        // Edit menu: copy a device row, paste it into the empty row below
                        CustomFlexGrid dg = Ui.Get<CustomFlexGrid>(data, "grdLoggingData");
                        // Selects row 2 from column 1 to the last column, so the whole row is
                        // copied; pasting at row 4, column 1 fills the empty row below.
                        dg.Select(2, 1, 2, dg.Cols.Count - 1);
                        Ui.Get<ToolStripMenuItem>(f, "menuCopySetting").PerformClick();
                        dg.Select(4, 1);
                        Ui.Get<ToolStripMenuItem>(f, "menuPasteSetting").PerformClick();
                        Assert.Equal(new object[] { "D100", "D500", "D500" }, new[] { dg[4, 1], dg[4, 2], dg[4, 3] });

                        while (editor.ActivePageType != PageType.LoggingSave) Click(editor, "btnNext");
                        Control save = Ui.All(editor).First(c => c.Name == "ctrlLoggingSave");
                        Click(save, "btnSaveFileNameEdit");
                        Click(save, "btnTransfer");
                        Assert.Equal(new[] { "SaveFileNameForm", "TransferForm" }, opened);

                        Click(editor, "btnNext");
                        Control complete = Ui.All(editor).First(c => c.Name == "ctrlLoggingComplete");
                        // With an empty name, OK is refused with a fourth message and the same
                        // editor stays active.
                        Ui.Get<CustomTextBox>(complete, "txtLoggingName").Text = "";
                        Click(editor, "btnOk");
                        Assert.Equal(4, ui.Messages.Count);
                        Assert.Same(editor, Page<LoggingControl>(f));

                        Ui.Get<CustomTextBox>(complete, "txtLoggingName").Text = "LineA";
                        Click(editor, "btnOk");
                        // Still four messages, so OK with a valid name raised none and the page
                        // returned to the summary.
                        Assert.Equal(4, ui.Messages.Count);
                        Page<LoggingSummaryControl>(f);

                        SelectNode(f, FormType.Project);
                        SelectNode(f, FormType.LoggingSummary);
                        // After the page is rebuilt, row 2, column 1 shows the name, and the
                        // stored device 0 carries the replaced start D500.
                        Assert.Equal("LineA", Ui.Get<CustomFlexGrid>(Page<LoggingSummaryControl>(f), "grdLoggingSummary")[2, 1]);
                        Assert.Equal("D500", DataManager.GetInstance().SettingData.LoggingSettingDataArray[0].DeviceDataArray[0].StrDeviceStart);
                    });
                }
            });
        }

        /// <summary>Cancel in the tabbed editors leaves the project as it was: Add, Next, Cancel leaves no new logging,
        /// event or report setting; on a written logging setting an interval change, Next, Cancel (confirmed) keeps 2 s.</summary>
        [Fact]
        public void CancelInTheEditorsLeavesTheProjectAsItWas()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.On<DeviceDataBatchForm>(d => InsertInt(d, "D100"));
                    MainWindow.Open(ui, f =>
                    {
                        // For each summary, Add, then Next, then Cancel; none of the three may
                        // leave a new setting behind.
                        foreach (FormType summary in new[] { FormType.LoggingSummary, FormType.EventSummary, FormType.ReportSummary })
                        {
                            SelectNode(f, summary);
                            Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                            SettingControl added = Ui.Get<SettingControl>(f, "activeForm");
                            Click(added, "btnNext");
                            Click(added, "btnCancel");
                        }
                        SettingData data = DataManager.GetInstance().SettingData;
                        // Slot 0 of each setting array is still null after the three cancels.
                        Assert.Equal(new object[] { null, null, null }, new object[] { data.LoggingSettingDataArray[0], data.EventSettingDataArray[0], data.ReportSettingDataArray[0] });

                        SelectNode(f, FormType.LoggingSummary);
                        Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                        LoggingControl editor = Page<LoggingControl>(f);
                        Click(editor, "btnNext");
                        CustomNormalLoggingTextBox second = Ui.All(editor).OfType<CustomNormalLoggingTextBox>().First(c => c.Name == "txtSecond");
                        // The interval is typed as "2" on the page reached by the first Next; a
                        // device row is then inserted so that the setting can be written.
                        second.StringValue = "2";
                        Click(editor, "btnNext");
                        Click(Ui.All(editor).First(c => c.Name == "ctrlLoggingData"), "btnInsert");
                        while (editor.ActivePageType != PageType.LoggingComplete) Click(editor, "btnNext");
                        Click(editor, "btnOk");
                        // Holds the interval as stored after the write, which is compared again
                        // after the cancelled edit.
                        int written = DataManager.GetInstance().SettingData.LoggingSettingDataArray[0].LoggingIntervalData.ISecond;

                        // Index 0 opens the written setting itself rather than the summary.
                        SelectNode(f, FormType.LoggingSetting, 0);
                        editor = Page<LoggingControl>(f);
                        Click(editor, "btnNext");
                        second = Ui.All(editor).OfType<CustomNormalLoggingTextBox>().First(c => c.Name == "txtSecond");
                        // Changed to 9 and carried past the page with Next, so the change is made,
                        // then cancelled.
                        second.StringValue = "9";
                        Click(editor, "btnNext");
                        Click(editor, "btnCancel");
                        Page<LoggingSummaryControl>(f);
                        Assert.Equal(written, DataManager.GetInstance().SettingData.LoggingSettingDataArray[0].LoggingIntervalData.ISecond);
                        // GetNormalLoggingValue turns the typed "2" into the stored value, so the
                        // kept interval is exactly the one typed first.
                        Assert.Equal(DataManager.GetNormalLoggingValue("2"), written);
                    });
                }
            });
        }

        /// <summary>Rows typed without a device start and data type make Next refuse with the program's
        /// messages; Cancel, confirmed with Enter, still leaves the editor and drops the new setting.</summary>
        [Fact]
        public void CancelLeavesTheEditorWhenDeviceRowsLackADataType()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    MainWindow.Open(ui, f =>
                    {
                        SelectNode(f, FormType.LoggingSummary);
                        Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                        LoggingControl editor = Page<LoggingControl>(f);
                        while (editor.ActivePageType != PageType.LoggingData) Click(editor, "btnNext");
                        CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(Ui.All(editor).First(c => c.Name == "ctrlLoggingData"), "grdLoggingData");
                        // Rows 2 and 3 get only a device typed in column 1: "D" + (2 - 1) + "00"
                        // gives D100, and row 3 gives D200.
                        foreach (int row in new[] { 2, 3 })
                        {
                            Assert.True(grid.StartEditing(row, 1));
                            grid.Editor.Text = "D" + (row - 1) + "00";
                            grid.FinishEditing(false);
                        }
                        Click(editor, "btnNext");
                        Assert.Equal(PageType.LoggingData, editor.ActivePageType);
                        // Next stays on the device page, and at least one message shown contains
                        // "[002:".
                        Assert.Contains(ui.Messages, m => m.Contains("[002:"));
                        Click(editor, "btnCancel");
                        Page<LoggingSummaryControl>(f);
                        // Cancel dropped the new setting, so slot 0 stays null.
                        Assert.Null(DataManager.GetInstance().SettingData.LoggingSettingDataArray[0]);
                    });
                }
            });
        }

        /// <summary>A logging trigger D400 > D410 made through the condition dialog reads as a name, a sign
        /// and a name in the trigger page's summary.</summary>
        [Fact]
        public void DeviceTriggerSummaryReadsNameSignName()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.On<DeviceDataBatchForm>(d =>
                    {
                        // The batch dialog is given an interval of 10 with chkInterval unticked,
                        // then inserts Int devices from D400.
                        Ui.Get<CustomCheckBox>(d, "chkInterval").Checked = false;
                        Ui.Get<CustomIntegerTextBox>(d, "txtInterval").StringValue = "10";
                        InsertInt(d, "D400");
                    });
                    ui.On<TriggerConditionCompareForm>(d =>
                    {
                        Ui.Get<CustomRadioButton>(d, "rdoTriggerConditionTypeDevice").Checked = true;
                        CustomFlexGrid g = Ui.Get<CustomFlexGrid>(d, "grdDeviceData");
                        // Row 1 compares device 0 of the setting, greater than, against a device
                        // target at index 1; the summary then reads "(D400>D410)".
                        g[1, 0] = 0;
                        g[1, 2] = (sbyte)CompareConditionType.GreaterThan;
                        g[1, 3] = (sbyte)CompareTargetType.DeviceData;
                        g[1, 4] = 1;
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                    });
                    MainWindow.Open(ui, f =>
                    {
                        SelectNode(f, FormType.LoggingSummary);
                        Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                        LoggingControl editor = Page<LoggingControl>(f);
                        // The trigger type is chosen first, so the trigger page is reached by the
                        // Next clicks that follow.
                        Ui.All(editor).OfType<RadioButton>().First(c => c.Name == "rdoLoggingTypeTrigger").Checked = true;
                        while (editor.ActivePageType != PageType.LoggingData) Click(editor, "btnNext");
                        Click(Ui.All(editor).First(c => c.Name == "ctrlLoggingData"), "btnInsert");
                        while (editor.ActivePageType != PageType.LoggingTrigger) Click(editor, "btnNext");
                        Control trigger = Ui.All(editor).First(c => c.Name == "ctrlLoggingTrigger");
                        Click(trigger, "btnEditSimple");
                        Assert.Empty(ui.Messages);
                        Assert.EndsWith("(D400>D410)", (string)Ui.Get<CustomFlexGrid>(trigger, "grdSimple")[1, 1]);
                    });
                }
            });
        }

        /// <summary>A high-speed logging setting takes devices of the own station through Insert (device batch).</summary>
        [Fact]
        public void HighSpeedLoggingTakesDevicesThroughInsert()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.On<DeviceDataBatchForm>(d =>
                    {
                        InsertInt(d, "D100");
                        // If the insert raised a message, the dialog is cancelled so that it
                        // closes; Assert.Empty below then fails with that message.
                        if (ui.Messages.Count > 0) d.DialogResult = DialogResult.Cancel;
                    });
                    MainWindow.Open(ui, f =>
                    {
                        SelectNode(f, FormType.LoggingSummary);
                        Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                        LoggingControl editor = Page<LoggingControl>(f);
                        Click(editor, "btnNext");
                        // High-speed interval is chosen on the second page before Next reaches the
                        // device page.
                        Ui.All(editor).OfType<RadioButton>().First(c => c.Name == "rdoLoggingIntervalTypeHighSpeed").Checked = true;
                        Click(editor, "btnNext");
                        Control data = Ui.All(editor).First(c => c.Name == "ctrlLoggingData");
                        Click(data, "btnInsert");
                        Assert.Empty(ui.Messages);
                        Assert.Equal("D100", Ui.Get<CustomFlexGrid>(data, "grdLoggingData")[2, 2]);
                    });
                }
            });
        }
    }
}
