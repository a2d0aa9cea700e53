namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class EventForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventForm));
            this.ctrlEvent = new GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl.EventControl();
            this.SuspendLayout();
            // 
            // ctrlEvent
            // 
            resources.ApplyResources(this.ctrlEvent, "ctrlEvent");
            this.ctrlEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlEvent.Name = "ctrlEvent";
            this.ctrlEvent.ControlClose += new GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl.EventControl.ControlCloseHandler(this.settingControl_ControlClose);
            // 
            // EventForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ctrlEvent);
            this.Name = "EventForm";
            this.Shown += new System.EventHandler(this.form_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl.EventControl ctrlEvent;
    }
}
