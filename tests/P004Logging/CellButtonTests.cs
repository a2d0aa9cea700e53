/*
 * Opens the main window and clicks grid "..." cell buttons with synthetic mouse events, then
 * checks that the dialogs they open bring their value back into the row. Handlers registered on Ui
 * answer each dialog type as it opens: the batch dialog inserts D100, the scale-transform dialog
 * sets multiplication by 2, and the device dialog sets D300. The trigger-compare handler clicks a
 * button in its own grid, which chains to the device dialog, captures the text that comes back and
 * cancels. The navigation helpers come from LoggingPageTests through using static.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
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
    /// <summary>The grids' "..." cell buttons as the settings editors show them.</summary>
    public class CellButtonTests
    {
        /// <summary>A mouse click on the "..." button at the right of a cell.</summary>
        private static void ClickButton(CustomFlexGrid g, int row, int col)
        {
            // The click point is 4 px inside the cell's right edge at its vertical middle, where
            // the "..." button is drawn.
            Rectangle cell = g.GetCellRect(row, col, true);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.Right - 4, cell.Top + cell.Height / 2, 0);
            // OnMouseDown and OnMouseUp are protected, so they are called through Ui.Call;
            // DoEvents then lets the opened dialog and any posted messages run before the caller
            // asserts.
            Ui.Call(g, "OnMouseDown", click);
            Ui.Call(g, "OnMouseUp", click);
            Application.DoEvents();
        }

        /// <summary>A logged device's scale-transform button opens its dialog and the transform comes back into the row; a
        /// report's device trigger gets a new device through the button of its device cell.</summary>
        [Fact]
        public void CellButtonsOpenTheirDialogsAndTheValueComesBackIntoTheRow()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    string triggerDevice = null;
                    ui.On<DeviceDataBatchForm>(d => InsertInt(d, "D100"));
                    ui.On<ScaleTransformForm>(d =>
                    {
                        CustomFlexGrid g = Ui.Get<CustomFlexGrid>(d, "grdScaleTransform");
                        // Row 1 is the first row below the header; multiplication by "2" is what
                        // the logging row later shows as "*2".
                        g[1, 1] = OperatorType.Multiplication;
                        g[1, 2] = "2";
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                    });
                    ui.On<DeviceDataForm>(d =>
                    {
                        Ui.Get<CustomDeviceDataTextBox>(d, "txtDeviceStart").StringValue = "D300";
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                    });
                    ui.On<TriggerConditionCompareForm>(d =>
                    {
                        Ui.Get<CustomRadioButton>(d, "rdoTriggerConditionTypeDevice").Checked = true;
                        CustomFlexGrid g = Ui.Get<CustomFlexGrid>(d, "grdDeviceData");
                        // After this value is set in the device column, the button of column 1
                        // opens DeviceDataForm, answered with D300, and the cell's display text is
                        // captured.
                        g[1, 0] = int.MaxValue;
                        ClickButton(g, 1, 1);
                        triggerDevice = g.GetDataDisplay(1, 0);
                        // Cancel keeps the trigger from being written, so only the captured text
                        // is checked.
                        d.DialogResult = DialogResult.Cancel;
                    });
                    MainWindow.Open(ui, f =>
                    {
                        SelectNode(f, FormType.LoggingSummary);
                        Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                        LoggingControl logging = Page<LoggingControl>(f);
                        while (logging.ActivePageType != PageType.LoggingData) Click(logging, "btnNext");
                        Control data = Ui.All(logging).First(c => c.Name == "ctrlLoggingData");
                        Click(data, "btnInsert");
                        CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(data, "grdLoggingData");
                        // The button of column 9 in the first device row opens ScaleTransformForm;
                        // the transform comes back into column 8.
                        ClickButton(grid, 2, 9);
                        Assert.Equal("*2", grid[2, 8]);
                        Assert.Empty(ui.Messages);
                        // Cancel leaves the logging editor before the report summary is selected.
                        Click(logging, "btnCancel");

                        SelectNode(f, FormType.ReportSummary);
                        Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                        ReportControl report = Page<ReportControl>(f);
                        while (report.ActivePageType != PageType.ReportTrigger) Click(report, "btnNext");
                        // btnEditSimple opens TriggerConditionCompareForm, whose handler fills
                        // triggerDevice.
                        Click(Ui.All(report).First(c => c.Name == "ctrlReportTrigger"), "btnEditSimple");
                        Assert.Contains("D300", triggerDevice);
                    });
                }
            });
        }
    }
}
