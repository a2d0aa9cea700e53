using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using Xunit;

namespace HSDL.Tests.P004Logging
{
    /// <summary>Enter in a dialog grid's cell editor.</summary>
    public class GridEnterTests
    {
        /// <summary>Enter in the scale-transform value cell ends the edit: the typed value stays and the dialog stays open
        /// (its OK is not pressed); OK then gives the transform with that value.</summary>
        [Fact]
        public void EnterInTheCellEditorKeepsTheValueAndTheDialog()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui().On<ScaleTransformForm>(d =>
                {
                    CustomFlexGrid g = Ui.Get<CustomFlexGrid>(d, "grdScaleTransform");
                    // Row 1 is the dialog's first row; column 1 takes the operator and column 2
                    // the value, so Multiplication with "2" is expected to read back as "*2".
                    g[1, 1] = OperatorType.Multiplication;
                    Assert.True(g.StartEditing(1, 2));
                    g.Editor.Text = "2";
                    Message enter = Message.Create(g.Editor.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero); // WM_KEYDOWN
                    // PreProcessMessage is where WinForms hands Enter to a form's accept button,
                    // so this is the path that would close the dialog.
                    g.Editor.PreProcessMessage(ref enter);
                    // FinishEditing(true) cancels the edit, so the "2" checked below must already
                    // have been committed by Enter.
                    g.FinishEditing(true); // an edit Enter left open is dropped (else the dialog could not close)
                    Assert.Equal(DialogResult.None, d.DialogResult);
                    Assert.Equal("2", g[1, 2]);
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                }))
                using (ScaleTransformForm form = new ScaleTransformForm())
                {
                    // ShowDialog returns OK only if the handler's btnOk press closed the dialog.
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                    Assert.Equal("*2", DataManager.GetScaleTransform(form.ScaleTransform));
                }
            });
        }
    }
}
