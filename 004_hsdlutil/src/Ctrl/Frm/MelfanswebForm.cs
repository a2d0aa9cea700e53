/*
 * Confirmation dialog that shows the base URL read through RegistryAccessor; the caller decides
 * what to open when it returns OK.
 */
using System;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// Webページを開く確認画面：レジストリの HomePage を表示し、OK なら呼び出し元が strURL を開く
    /// </summary>
    public class MelfanswebForm : DialogForm
    {
        /// <summary>開くページのURL</summary>
        public string strURL = RegistryAccessor.GetBaseMelfunswebURL();

        private Label lblMessage;
        private Label lblUrl;
        private Button btnOk;
        private Button btnCancel;

        public MelfanswebForm()
        {
            InitializeComponent();

            lblUrl.Text = strURL;
            // The field initializer has already run here; an empty URL leaves only Cancel usable.
            btnOk.Enabled = strURL.Length > 0;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelfanswebForm));
            this.lblMessage = new Label();
            this.lblUrl = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // lblUrl
            // 
            resources.ApplyResources(this.lblUrl, "lblUrl");
            this.lblUrl.Name = "lblUrl";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // MelfanswebForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MelfanswebForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
