using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public class VersionForm : DialogForm
    {
        public VersionForm()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            Label lblProduct = new Label();
            lblProduct.Text = Properties.Resources.MessageBoxCaption;
            lblProduct.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            lblProduct.SetBounds(16, 16, 320, 20);
            Label lblVersion = new Label();
            lblVersion.Text = string.Format(Properties.Resources.VersionFormAssemblyVersionFormat, version.Major, version.Minor, version.Build);
            lblVersion.SetBounds(16, 44, 320, 20);
            Label lblMinorVersion = new Label();
            lblMinorVersion.Text = AppManager.GetInstance().IsClickOnce
                ? Properties.Resources.VersionFormMinorVersionClickOnceText
                : string.Format(Properties.Resources.VersionFormMinorVersionFormat, version.Revision);
            lblMinorVersion.SetBounds(16, 68, 320, 20);
            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(256, 100, 80, 26);
            this.Controls.AddRange(new Control[] { lblProduct, lblVersion, lblMinorVersion, btnOk });
            this.DialogAcceptButton = btnOk;
            this.DialogCancelButton = btnOk;
            this.ClientSize = new Size(352, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Properties.Resources.MessageBoxCaption;
        }
    }
}
