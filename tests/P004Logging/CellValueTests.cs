using System.Linq;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using HSDL.Tests.P004;
using Xunit;

namespace HSDL.Tests.P004Logging
{
    /// <summary>Values typed into the logging device grid through its cell editor.</summary>
    public class CellValueTests
    {
        private static void TypeDevice(CustomFlexGrid grid, int row, string text)
        {
            // Column 2 is the device column. StartEditing returns false if the cell cannot be
            // edited.
            Assert.True(grid.StartEditing(row, 2));
            grid.Editor.Text = text;
            // False keeps the typed text, so the grid checks it as a real entry.
            grid.FinishEditing(false);
        }

        /// <summary>A device refused with the program's message leaves its cell as it was before the edit (empty in an
        /// empty row), not with the device typed last in another row.</summary>
        [Fact]
        public void RefusedDeviceLeavesTheCellAsBeforeTheEdit()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    MainWindow.Open(ui, f =>
                    {
                        LoggingPageTests.SelectNode(f, FormType.LoggingSummary);
                        Ui.Get<System.Windows.Forms.ToolStripButton>(f, "btnAddItem").PerformClick();
                        LoggingControl editor = LoggingPageTests.Page<LoggingControl>(f);
                        while (editor.ActivePageType != PageType.LoggingData) LoggingPageTests.Click(editor, "btnNext");
                        CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(Ui.All(editor).First(c => c.Name == "ctrlLoggingData"), "grdLoggingData");
                        TypeDevice(grid, 2, "D200");
                        // Order matters. A valid D200 goes in row 2, then refusals go to empty row
                        // 3 and to row 2. Each refusal gives one message.
                        TypeDevice(grid, 3, "D99999999");
                        TypeDevice(grid, 2, "D99999999");
                        Assert.Equal(2, ui.Messages.Count);
                        // A cell never written can be null, so it is compared as "".
                        Assert.Equal(new object[] { "D200", "" }, new[] { grid[2, 2], grid[3, 2] ?? "" });
                    });
                }
            });
        }
    }
}
