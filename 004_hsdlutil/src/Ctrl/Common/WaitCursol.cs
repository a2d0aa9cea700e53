/*
 * Switches a control's cursor to the wait cursor when constructed and puts back the cursor it had
 * before when disposed, so it is meant to wrap work in a using block.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// using の間、コントロールのカーソルを待ちカーソルにする
    /// </summary>
    public class WaitCursol : IDisposable
    {
        private Control control;
        private Cursor oldCursor;

        public WaitCursol(Control control)
        {
            this.control = control;
            this.oldCursor = control.Cursor;
            control.Cursor = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            if (control != null)
            {
                control.Cursor = oldCursor;
                // Clearing the reference makes a second Dispose do nothing.
                control = null;
            }
        }
    }
}
