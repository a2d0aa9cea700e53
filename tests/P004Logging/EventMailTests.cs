/*
 * Opens the event editor through EventPageTests.AddEventWithCondition and walks to its Mail page.
 * It turns on mail send and Tag, then clicks the check box and then the "..." button of the first
 * attach row with synthetic mouse events. The DeviceDataForm handler answers the button's dialog
 * with an Int device at D300. The result is checked twice: in the event's mail data held by
 * DataManager, and in the text of the grid row.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using HSDL.Tests.P004;
using Xunit;
using static HSDL.Tests.P004Logging.LoggingPageTests;

namespace HSDL.Tests.P004Logging
{
    /// <summary>The event editor's Mail page as BaseForm shows it.</summary>
    public class EventMailTests
    {
        /// <summary>Mail send and Tag on, an attach row ticked by a click on its check box, its "..."
        /// button's device dialog: the attachment is kept in the event's mail data and its device shown in the row.</summary>
        [Fact]
        public void TagAttachmentIsTickedAndItsDeviceComesBack()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Each time the row button opens the device dialog, this handler answers it
                    // with an Int device at D300.
                    ui.On<DeviceDataForm>(d =>
                    {
                        Ui.Get<CustomComboBox>(d, "cmbDataType").IntValue = (int)DataType.Int;
                        Ui.Get<CustomDeviceDataTextBox>(d, "txtDeviceStart").StringValue = "D300";
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                    });
                    MainWindow.Open(ui, f =>
                    {
                        EventControl editor = EventPageTests.AddEventWithCondition(ui, f);
                        while (editor.ActivePageType != PageType.EventMail) Click(editor, "btnNext");
                        Control mail = Ui.All(editor).First(c => c.Name == "ctrlEventMail");
                        Ui.Get<CustomCheckBox>(mail, "chkMailSend").Checked = true;
                        Ui.Get<CustomCheckBox>(mail, "chkTag").Checked = true;

                        CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(mail, "grdAttachedData");
                        // Column 0 holds the tick box, clicked 8 px from its left edge; column 4
                        // holds the "..." button, clicked 4 px from its right edge, both at the
                        // vertical middle of the cell.
                        Rectangle check = grid.GetCellRect(1, 0, true), button = grid.GetCellRect(1, 4, true);
                        // The tick comes first, then the button; DoEvents after each click lets
                        // the device dialog open and close before the next click.
                        foreach (Point at in new[] { new Point(check.Left + 8, check.Top + check.Height / 2), new Point(button.Right - 4, button.Top + button.Height / 2) })
                        {
                            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0);
                            Ui.Call(grid, "OnMouseDown", click);
                            Ui.Call(grid, "OnMouseUp", click);
                            Application.DoEvents();
                        }

                        // Event 0's first attach entry is the setting behind grid row 1.
                        var attached = DataManager.GetInstance().SettingData.EventSettingDataArray[0].EventMailData.MailContentDetailDataArray[0];
                        Assert.True(attached.BAttached);
                        // A value other than -1 means a device index was recorded for the
                        // attachment.
                        Assert.NotEqual(-1, attached.IDeviceDataIndex);
                        Assert.Contains("D300", (string)grid[1, 3]);
                        Assert.Empty(ui.Messages);
                    });
                }
            });
        }
    }
}
