namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class LoggingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingForm));
            this.ctrlLogging = new GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl.LoggingControl();
            this.SuspendLayout();
            // 
            // ctrlLogging
            // 
            resources.ApplyResources(this.ctrlLogging, "ctrlLogging");
            this.ctrlLogging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlLogging.Name = "ctrlLogging";
            this.ctrlLogging.ControlClose += new GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl.LoggingControl.ControlCloseHandler(this.settingControl_ControlClose);
            // 
            // LoggingForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ctrlLogging);
            this.Name = "LoggingForm";
            this.Shown += new System.EventHandler(this.form_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl.LoggingControl ctrlLogging;
    }
}
