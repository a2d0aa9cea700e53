using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class OnlineFileSelectForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineFileSelectForm));
            this.rdoCsv = new System.Windows.Forms.RadioButton();
            this.rdoBin = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdoCsv
            // 
            resources.ApplyResources(this.rdoCsv, "rdoCsv");
            this.rdoCsv.Checked = true;
            this.rdoCsv.Name = "rdoCsv";
            this.rdoCsv.Text = "CSV (" + Resources.OnlineDiagnosisCsvExtension + ")";
            // 
            // rdoBin
            // 
            resources.ApplyResources(this.rdoBin, "rdoBin");
            this.rdoBin.Name = "rdoBin";
            this.rdoBin.Text = "Binary (" + Resources.OnlineDiagnosisBinExtension + ")";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // OnlineFileSelectForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.rdoCsv);
            this.Controls.Add(this.rdoBin);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineFileSelectForm";
            this.Text = Resources.MessageBoxCaption;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton rdoCsv;
        private System.Windows.Forms.RadioButton rdoBin;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
