namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    partial class EventCompleteControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventCompleteControl));
            this.lblEventCompleteTitle = new System.Windows.Forms.Label();
            this.lblEventName = new System.Windows.Forms.Label();
            this.lblEventComplete = new System.Windows.Forms.Label();
            this.txtEventName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.SuspendLayout();
            // 
            // lblEventCompleteTitle
            // 
            resources.ApplyResources(this.lblEventCompleteTitle, "lblEventCompleteTitle");
            this.lblEventCompleteTitle.Name = "lblEventCompleteTitle";
            // 
            // lblEventName
            // 
            resources.ApplyResources(this.lblEventName, "lblEventName");
            this.lblEventName.Name = "lblEventName";
            // 
            // lblEventComplete
            // 
            resources.ApplyResources(this.lblEventComplete, "lblEventComplete");
            this.lblEventComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEventComplete.Name = "lblEventComplete";
            // 
            // txtEventName
            // 
            resources.ApplyResources(this.txtEventName, "txtEventName");
            this.txtEventName.IsRequired = true;
            this.txtEventName.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtEventName.Name = "txtEventName";
            this.txtEventName.StringValue = "";
            this.txtEventName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // EventCompleteControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtEventName);
            this.Controls.Add(this.lblEventName);
            this.Controls.Add(this.lblEventComplete);
            this.Controls.Add(this.lblEventCompleteTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "EventCompleteControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEventCompleteTitle;
        private System.Windows.Forms.Label lblEventName;
        private System.Windows.Forms.Label lblEventComplete;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox txtEventName;
    }
}
