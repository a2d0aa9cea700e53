using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// 処理待ち画面(バックグラウンド処理の完了まで表示する)
    /// </summary>
    public class WaitForm : Form
    {
        /// <summary>状態表示</summary>
        public Label lblStatus;

        public WaitForm()
        {
            this.lblStatus = new Label();
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.lblStatus.Text = Properties.Resources.WaitFormStatusText;
            this.Controls.Add(this.lblStatus);
            this.ClientSize = new Size(300, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Properties.Resources.MessageBoxCaption;
        }
    }
}
