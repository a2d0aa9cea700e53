/*
 * Drives the event-setting editor from the settings tree through three workflows. The first adds a
 * setting, fills its first condition, visits the mail page, names it and reads the name back from
 * the summary grid. The second edits the interval of a setting already written. The third pastes
 * compare rows into a device table with one free slot. Each test registers its dialog handlers
 * ahead of MainWindow.Open, and the results are read from DataManager's shared settings and
 * AppManager's changed flag. AddEventWithCondition and EditFirstCondition share the path from the
 * tree to the condition dialog; AddEventWithCondition is internal, so other classes of the test
 * assembly can reach it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using HSDL.Tests.P004;
using Xunit;
using static HSDL.Tests.P004Logging.LoggingPageTests;

namespace HSDL.Tests.P004Logging
{
    /// <summary>The event pages as BaseForm shows them from its settings tree.</summary>
    public class EventPageTests
    {
        /// <summary>From the tree: a new event setting in the tabbed editor, a condition through its dialog (a device past
        /// its end refused with the program's message), the mail page's dialogs, an empty name refused, and the written
        /// setting shown again after leaving the page.</summary>
        [Fact]
        public void EventSettingIsAddedEditedKeptAndCheckedFromTheTree()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Stays -1 if the condition dialog never opens, and the later Assert.Equal(1,
                    // refused) then fails; a value of 1 means one message was counted while the
                    // dialog stayed open after the first OK.
                    int refused = -1;
                    List<string> opened = new List<string>();
                    ui.On<EventConditionForm>(d =>
                    {
                        Ui.Get<CustomTextBox>(d, "txtEventName").StringValue = "E1";
                        Ui.Get<CustomCharTextBox>(d, "txtObservedValue").StringValue = "10";
                        Ui.Get<CustomComboBox>(d, "cmbDataType").IntValue = (int)DataType.Int;
                        // Per the test's summary, this device lies past its end, so the first OK
                        // must be refused and leave the dialog visible.
                        Ui.Get<CustomDeviceDataTextBox>(d, "txtDeviceStart").StringValue = "D99999999";
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                        // If the dialog is still visible after OK, the refusal is recorded as the
                        // number of messages so far, expected to be 1; if OK closed the dialog, 0
                        // is stored and the assertion on it fails.
                        refused = d.Visible ? ui.Messages.Count : 0;
                        // A valid device lets the second OK close the dialog and write condition
                        // E1 into the settings.
                        Ui.Get<CustomDeviceDataTextBox>(d, "txtDeviceStart").StringValue = "D100";
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                    });
                    // Each mail dialog adds its type name and is cancelled, so the test sees which
                    // dialogs opened and in what order without the dialogs changing the setting.
                    ui.On<MailSummaryForm>(d => { opened.Add(d.GetType().Name); d.DialogResult = DialogResult.Cancel; });
                    ui.On<MailContentConfirmForm>(d => { opened.Add(d.GetType().Name); d.DialogResult = DialogResult.Cancel; });
                    MainWindow.Open(ui, f =>
                    {
                        SelectNode(f, FormType.EventSummary);
                        Page<EventSummaryControl>(f);
                        Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                        EventControl editor = Page<EventControl>(f);
                        // The event editor is expected to offer eight tabs.
                        Assert.Equal(8, editor.TabControl.TabCount);

                        while (editor.ActivePageType != PageType.EventCondition) Click(editor, "btnNext");
                        Control data = Ui.All(editor).First(c => c.Name == "ctrlEventData");
                        CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(data, "grdEventConditionList");
                        // Selects the first row after the fixed header rows, column 1, so that
                        // btnEdit edits condition 0.
                        grid.Select(grid.Rows.Fixed, 1);
                        Click(data, "btnEdit");
                        Assert.Equal(1, refused);
                        // Condition 0 of setting 0 holds E1 only if the second OK in the dialog
                        // was accepted and written to DataManager.
                        Assert.Equal("E1", DataManager.GetInstance().SettingData.EventSettingDataArray[0].EventConditionDataArray[0].StrEventName);

                        while (editor.ActivePageType != PageType.EventMail) Click(editor, "btnNext");
                        Control mail = Ui.All(editor).First(c => c.Name == "ctrlEventMail");
                        CustomCheckBox send = Ui.Get<CustomCheckBox>(mail, "chkMailSend");
                        // The box is checked while the two mail buttons are clicked, then cleared
                        // again before the name page.
                        send.Checked = true;
                        Click(mail, "btnMail");
                        Click(mail, "btnMailContentConfirm");
                        send.Checked = false;
                        Assert.Equal(new[] { "MailSummaryForm", "MailContentConfirmForm" }, opened);

                        Click(editor, "btnNext");
                        Control complete = Ui.All(editor).First(c => c.Name == "ctrlEventComplete");
                        // With an empty name, OK must refuse: the message count goes from one (the
                        // device refusal) to two, and the editor stays the current page.
                        Ui.Get<CustomTextBox>(complete, "txtEventName").Text = "";
                        Click(editor, "btnOk");
                        Assert.Equal(2, ui.Messages.Count);
                        Assert.Same(editor, Page<EventControl>(f));

                        // With a name, OK adds no message (the count stays at 2) and the page
                        // returns to the event summary.
                        Ui.Get<CustomTextBox>(complete, "txtEventName").Text = "EventA";
                        Click(editor, "btnOk");
                        Assert.Equal(2, ui.Messages.Count);
                        Page<EventSummaryControl>(f);

                        // Leaving for the Project node and selecting the summary again means the
                        // grid is read after the editor was left, so the name in row 2, column 1
                        // comes from the written setting.
                        SelectNode(f, FormType.Project);
                        SelectNode(f, FormType.EventSummary);
                        Assert.Equal("EventA", Ui.Get<CustomFlexGrid>(Page<EventSummaryControl>(f), "grdEventSummary")[2, 1]);
                    });
                }
            });
        }

        /// <summary>An interval edit on a written event setting (1 s -> 0.7 s) is kept and makes the project changed,
        /// so that Save project writes it and closing asks to save.</summary>
        [Fact]
        public void EventIntervalEditMakesTheProjectChanged()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    MainWindow.Open(ui, f =>
                    {
                        EventControl editor = AddEventWithCondition(ui, f);
                        while (editor.ActivePageType != PageType.EventComplete) Click(editor, "btnNext");
                        Click(editor, "btnOk");
                        // The flag is cleared after the first write, so the assertion below can
                        // pass only if the interval edit itself marks the project changed.
                        AppManager.GetInstance().IsChanged = false;

                        // Reopens the written setting, index 0, from the tree; one Next reaches
                        // the page that holds numSecond.
                        SelectNode(f, FormType.EventSetting, 0);
                        editor = Page<EventControl>(f);
                        Click(editor, "btnNext");
                        // Per the summary this is 0.7 s: a value of 700 is read back as ISecond
                        // 700 where 1 s was before, so the field is counted in milliseconds.
                        Ui.All(editor).OfType<NumericUpDown>().First(c => c.Name == "numSecond").Value = 700;
                        Click(editor, "btnOk");
                        Page<EventSummaryControl>(f);
                        Assert.Equal(700, DataManager.GetInstance().SettingData.EventSettingDataArray[0].EventIntervalData.ISecond);
                        Assert.True(AppManager.GetInstance().IsChanged);
                    });
                }
            });
        }

        /// <summary>Pasting two compare rows when only one device data slot is free: the second is refused with the
        /// program's message and the paste is taken back whole, the slot the first row took included.</summary>
        [Fact]
        public void CompareRowsPasteRefusedForWantOfSlotsTakesNoSlot()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Stays -1 if the dialog never opens; the assertion expects 255 occupied
                    // slots.
                    int used = -1;
                    ui.On<EventConditionForm>(d =>
                    {
                        // The private index of the setting the dialog edits; the device table is
                        // looked up with it, so the fill below lands in the table the paste uses.
                        int setting = Ui.Get<int>(d, "_settingIndex");
                        DeviceData[] devices = DataManager.GetDeviceDataArray(SettingType.Event, setting);
                        // Fills slots 0 to 254, which per the test's premise leaves one slot free:
                        // the first pasted row can take it and the second cannot.
                        for (int i = 0; i < 255; i++) devices[i] = new DeviceData { StrDeviceStart = "D" + i, DataType = DataType.Int, DeviceDataType = DeviceDataType.Condition };
                        EventConditionData condition = (EventConditionData)Ui.Call(d, "GetEventConditionData");
                        // Two compare rows, pointing at devices 0 and 1 with observed value 1,
                        // give the copy its source.
                        for (int i = 0; i < 2; i++) condition.ConditionCompareDataArray[i] = new EventConditionCompareData { IDeviceDataIndex = i, StrObservedValue = "1" };
                        Ui.Get<RadioButton>(d, "rdoEventTypeComplex").Checked = true;
                        CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(d, "grdComplexCompare");
                        // Copies the first two data rows and pastes them from the third data row
                        // onward, so the paste needs two more device slots.
                        grid.SelectedRows = new List<int> { grid.Rows.Fixed, grid.Rows.Fixed + 1 };
                        Ui.Call(d, "MenuCopySetting");
                        grid.SelectedRows = new List<int> { grid.Rows.Fixed + 2 };
                        Ui.Call(d, "MenuPasteSetting");
                        // Counted before Cancel: 255 and not 256 shows that the slot taken by the
                        // first pasted row was given back when the second row was refused.
                        used = DataManager.GetDeviceDataArray(SettingType.Event, setting).Count(x => x != null);
                        Ui.Get<Button>(d, "btnCancel").PerformClick();
                    });
                    MainWindow.Open(ui, f =>
                    {
                        EditFirstCondition(f);
                        Assert.Equal(2, ui.Messages.Count); // the slots' limit, then Cancel's question
                        Assert.Equal(255, used);
                    });
                }
            });
        }

        /// <summary>Adds an event setting from the tree and gives its first condition E1 (Int device D100, observed value
        /// 10) through the condition dialog; returns the editor, on the condition page.</summary>
        internal static EventControl AddEventWithCondition(Ui ui, BaseForm f)
        {
            // Answers the condition dialog that EditFirstCondition's btnEdit opens: name E1,
            // observed value 10, Int, device D100, then OK.
            ui.On<EventConditionForm>(d =>
            {
                Ui.Get<CustomTextBox>(d, "txtEventName").StringValue = "E1";
                Ui.Get<CustomCharTextBox>(d, "txtObservedValue").StringValue = "10";
                Ui.Get<CustomComboBox>(d, "cmbDataType").IntValue = (int)DataType.Int;
                Ui.Get<CustomDeviceDataTextBox>(d, "txtDeviceStart").StringValue = "D100";
                Ui.Get<Button>(d, "btnOk").PerformClick();
            });
            return EditFirstCondition(f);
        }

        /// <summary>Adds an event setting from the tree and opens its first condition's dialog; returns the editor, on the
        /// condition page.</summary>
        private static EventControl EditFirstCondition(BaseForm f)
        {
            SelectNode(f, FormType.EventSummary);
            Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
            EventControl editor = Page<EventControl>(f);
            while (editor.ActivePageType != PageType.EventCondition) Click(editor, "btnNext");
            Control data = Ui.All(editor).First(c => c.Name == "ctrlEventData");
            // Row 2, column 1 is treated as the first condition; btnEdit then opens its dialog.
            Ui.Get<CustomFlexGrid>(data, "grdEventConditionList").Select(2, 1);
            Click(data, "btnEdit");
            return editor;
        }
    }
}
