using System;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// Webページを開く確認画面(OKなら strURL を開く)
    /// </summary>
    public class MelfanswebForm : DialogForm
    {
        /// <summary>開くページのURL</summary>
        public string strURL = RegistryAccessor.GetBaseMelfunswebURL();

        public MelfanswebForm()
        {
            Label lblUrl = new Label();
            lblUrl.Text = strURL;
            lblUrl.SetBounds(16, 16, 400, 40);
            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(240, 64, 80, 26);
            btnOk.Enabled = strURL.Length > 0;
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(336, 64, 80, 26);
            this.Controls.AddRange(new Control[] { lblUrl, btnOk, btnCancel });
            this.DialogAcceptButton = btnOk;
            this.DialogCancelButton = btnCancel;
            this.ClientSize = new Size(432, 104);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Properties.Resources.MessageBoxCaption;
        }
    }
}
