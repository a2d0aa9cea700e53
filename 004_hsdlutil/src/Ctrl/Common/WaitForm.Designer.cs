namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    partial class WaitForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitForm));
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = Properties.Resources.WaitFormStatusText;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblStatus);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitForm";
            this.ShowInTaskbar = false;
            this.Text = Properties.Resources.MessageBoxCaption;
            this.ResumeLayout(false);
        }

        /// <summary>状態表示</summary>
        public System.Windows.Forms.Label lblStatus;
    }
}
