namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    partial class EventCsvControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventCsvControl));
            this.lblLoggingCsvTitle = new System.Windows.Forms.Label();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.txtDateFormat = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDateFormatTextBox();
            this.txtDateTitle = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDateTitleTextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtExample = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblExample = new System.Windows.Forms.Label();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.lblDateTitle = new System.Windows.Forms.Label();
            this.chkDateFormat = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblCsvHeader = new System.Windows.Forms.Label();
            this.txtCsvHeader = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.btnCsvHeader = new System.Windows.Forms.Button();
            this.grpDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingCsvTitle
            // 
            resources.ApplyResources(this.lblLoggingCsvTitle, "lblLoggingCsvTitle");
            this.lblLoggingCsvTitle.Name = "lblLoggingCsvTitle";
            // 
            // grpDate
            // 
            this.grpDate.Controls.Add(this.txtDateFormat);
            this.grpDate.Controls.Add(this.txtDateTitle);
            this.grpDate.Controls.Add(this.lblDate);
            this.grpDate.Controls.Add(this.txtExample);
            this.grpDate.Controls.Add(this.lblExample);
            this.grpDate.Controls.Add(this.lblDateFormat);
            this.grpDate.Controls.Add(this.lblDateTitle);
            this.grpDate.Controls.Add(this.chkDateFormat);
            resources.ApplyResources(this.grpDate, "grpDate");
            this.grpDate.Name = "grpDate";
            this.grpDate.TabStop = false;
            // 
            // txtDateFormat
            // 
            resources.ApplyResources(this.txtDateFormat, "txtDateFormat");
            this.txtDateFormat.IsRequired = true;
            this.txtDateFormat.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.StringValue = "";
            this.txtDateFormat.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtDateTitle
            // 
            resources.ApplyResources(this.txtDateTitle, "txtDateTitle");
            this.txtDateTitle.IsRequired = true;
            this.txtDateTitle.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtDateTitle.Name = "txtDateTitle";
            this.txtDateTitle.StringValue = "";
            this.txtDateTitle.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDate.Name = "lblDate";
            // 
            // txtExample
            // 
            resources.ApplyResources(this.txtExample, "txtExample");
            this.txtExample.IsRequired = false;
            this.txtExample.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtExample.Name = "txtExample";
            this.txtExample.ReadOnly = true;
            this.txtExample.StringValue = "";
            this.txtExample.TabStop = false;
            // 
            // lblExample
            // 
            resources.ApplyResources(this.lblExample, "lblExample");
            this.lblExample.Name = "lblExample";
            // 
            // lblDateFormat
            // 
            resources.ApplyResources(this.lblDateFormat, "lblDateFormat");
            this.lblDateFormat.Name = "lblDateFormat";
            // 
            // lblDateTitle
            // 
            resources.ApplyResources(this.lblDateTitle, "lblDateTitle");
            this.lblDateTitle.Name = "lblDateTitle";
            // 
            // chkDateFormat
            // 
            resources.ApplyResources(this.chkDateFormat, "chkDateFormat");
            this.chkDateFormat.BoolValue = false;
            this.chkDateFormat.Name = "chkDateFormat";
            this.chkDateFormat.UseVisualStyleBackColor = true;
            this.chkDateFormat.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblCsvHeader
            // 
            resources.ApplyResources(this.lblCsvHeader, "lblCsvHeader");
            this.lblCsvHeader.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCsvHeader.Name = "lblCsvHeader";
            // 
            // txtCsvHeader
            // 
            resources.ApplyResources(this.txtCsvHeader, "txtCsvHeader");
            this.txtCsvHeader.IsRequired = false;
            this.txtCsvHeader.ItemName = null;
            this.txtCsvHeader.Name = "txtCsvHeader";
            this.txtCsvHeader.ReadOnly = true;
            this.txtCsvHeader.StringValue = "";
            this.txtCsvHeader.TabStop = false;
            // 
            // btnCsvHeader
            // 
            resources.ApplyResources(this.btnCsvHeader, "btnCsvHeader");
            this.btnCsvHeader.ForeColor = System.Drawing.Color.Black;
            this.btnCsvHeader.Name = "btnCsvHeader";
            this.btnCsvHeader.UseVisualStyleBackColor = true;
            this.btnCsvHeader.Click += new System.EventHandler(this.btnCsvHeader_Click);
            // 
            // EventCsvControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblCsvHeader);
            this.Controls.Add(this.txtCsvHeader);
            this.Controls.Add(this.btnCsvHeader);
            this.Controls.Add(this.grpDate);
            this.Controls.Add(this.lblLoggingCsvTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "EventCsvControl";
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLoggingCsvTitle;
        private System.Windows.Forms.GroupBox grpDate;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDateFormatTextBox txtDateFormat;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDateTitleTextBox txtDateTitle;
        private System.Windows.Forms.Label lblDate;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtExample;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.Label lblDateTitle;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkDateFormat;
        private System.Windows.Forms.Label lblCsvHeader;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtCsvHeader;
        private System.Windows.Forms.Button btnCsvHeader;
    }
}
