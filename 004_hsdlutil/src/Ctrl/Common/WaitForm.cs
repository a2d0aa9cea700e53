/*
 * Shows a wait dialog with no control box until background work calls Close. A Close that arrives
 * before the form is on screen would otherwise be lost, so Close only records the request then.
 * OnShown carries out that request once the form has been shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// 処理待ち画面(バックグラウンド処理の完了まで表示する)
    /// </summary>
    public partial class WaitForm : Form
    {
        public WaitForm()
        {
            InitializeComponent();
        }

        /// <summary>表示中か / 表示前に閉じる要求があったか</summary>
        private bool shown, closeRequested;

        /// <summary>
        /// 閉じる。処理の完了が表示より先に届いた場合（表示前の Close は無視される）は、表示した時点で閉じる
        /// </summary>
        public new void Close()
        {
            if (this.shown)
            {
                base.Close();
            }
            else
            {
                this.closeRequested = true;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.shown = true;
            if (this.closeRequested)
            {
                this.closeRequested = false;
                // BeginInvoke defers the close until the Shown handling has returned, so the form
                // is not closed from inside its own Shown event.
                this.BeginInvoke(new MethodInvoker(base.Close));
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Resetting shown lets a reused instance defer an early Close again.
            this.shown = false;
            base.OnFormClosed(e);
        }
    }
}
