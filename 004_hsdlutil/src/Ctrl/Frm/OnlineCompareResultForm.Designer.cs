namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class OnlineCompareResultForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineCompareResultForm));
            this.lstResult = new System.Windows.Forms.ListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstResult
            // 
            this.lstResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstResult.HorizontalScrollbar = true;
            resources.ApplyResources(this.lstResult, "lstResult");
            this.lstResult.Name = "lstResult";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // OnlineCompareResultForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lstResult);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnOk;
            this.Name = "OnlineCompareResultForm";
            this.ShowInTaskbar = false;
            this.Text = Properties.Resources.MessageBoxCaption;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lstResult;
        private System.Windows.Forms.Button btnOk;
    }
}
