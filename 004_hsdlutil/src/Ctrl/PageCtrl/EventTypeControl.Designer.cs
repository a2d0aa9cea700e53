namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    partial class EventTypeControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventTypeControl));
            this.lblEventTypeTitle = new System.Windows.Forms.Label();
            this.grpEventFileType = new System.Windows.Forms.GroupBox();
            this.rdoEventFileTypeCsv = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoEventFileTypeBinary = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblEventFileType = new System.Windows.Forms.Label();
            this.grpEventFileType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEventTypeTitle
            // 
            resources.ApplyResources(this.lblEventTypeTitle, "lblEventTypeTitle");
            this.lblEventTypeTitle.Name = "lblEventTypeTitle";
            // 
            // grpEventFileType
            // 
            this.grpEventFileType.Controls.Add(this.rdoEventFileTypeCsv);
            this.grpEventFileType.Controls.Add(this.rdoEventFileTypeBinary);
            this.grpEventFileType.Controls.Add(this.lblEventFileType);
            resources.ApplyResources(this.grpEventFileType, "grpEventFileType");
            this.grpEventFileType.Name = "grpEventFileType";
            this.grpEventFileType.TabStop = false;
            // 
            // rdoEventFileTypeCsv
            // 
            resources.ApplyResources(this.rdoEventFileTypeCsv, "rdoEventFileTypeCsv");
            this.rdoEventFileTypeCsv.BoolValue = false;
            this.rdoEventFileTypeCsv.Name = "rdoEventFileTypeCsv";
            this.rdoEventFileTypeCsv.UseVisualStyleBackColor = true;
            this.rdoEventFileTypeCsv.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoEventFileTypeBinary
            // 
            resources.ApplyResources(this.rdoEventFileTypeBinary, "rdoEventFileTypeBinary");
            this.rdoEventFileTypeBinary.BoolValue = false;
            this.rdoEventFileTypeBinary.Name = "rdoEventFileTypeBinary";
            this.rdoEventFileTypeBinary.UseVisualStyleBackColor = true;
            this.rdoEventFileTypeBinary.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblEventFileType
            // 
            resources.ApplyResources(this.lblEventFileType, "lblEventFileType");
            this.lblEventFileType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEventFileType.Name = "lblEventFileType";
            // 
            // EventTypeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpEventFileType);
            this.Controls.Add(this.lblEventTypeTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "EventTypeControl";
            this.grpEventFileType.ResumeLayout(false);
            this.grpEventFileType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblEventTypeTitle;
        private System.Windows.Forms.GroupBox grpEventFileType;
        private System.Windows.Forms.Label lblEventFileType;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoEventFileTypeCsv;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoEventFileTypeBinary;
    }
}
