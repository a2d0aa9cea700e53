/*
 * Shows a splash window of fixed size 360×120 that holds only a bold 14-point label. The label
 * fills the client area and centres the caption text from the resources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 起動中に表示するオープニング画面
    /// </summary>
    public class OpeningForm : Form
    {
        public OpeningForm()
        {
            Label lblTitle = new Label();
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Font = new Font(SystemFonts.DefaultFont.FontFamily, 14F, FontStyle.Bold);
            lblTitle.Text = Properties.Resources.MessageBoxCaption;
            this.Controls.Add(lblTitle);
            this.ClientSize = new Size(360, 120);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // With ControlBox off, the title bar has no close, minimise or maximise buttons, so
            // the user cannot dismiss the window from there.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
