namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    partial class LoggingCsvControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingCsvControl));
            this.grpTrigger = new System.Windows.Forms.GroupBox();
            this.txtTriggerOccurrence = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.txtTriggerTitle = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.lblTriggerTitle = new System.Windows.Forms.Label();
            this.txtTriggerCancel = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.lblTriggerCancel = new System.Windows.Forms.Label();
            this.lblTriggerOccurrence = new System.Windows.Forms.Label();
            this.chkTriggerOutput = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDateFormat = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDateFormatTextBox();
            this.txtDateTitle = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDateTitleTextBox();
            this.txtExample = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblExample = new System.Windows.Forms.Label();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.lblDateTitle = new System.Windows.Forms.Label();
            this.chkDateFormat = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkDateOutput = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblLoggingCsvTitle = new System.Windows.Forms.Label();
            this.chkIndexOutput = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblIndexOutput = new System.Windows.Forms.Label();
            this.lblCsvHeader = new System.Windows.Forms.Label();
            this.txtCsvHeader = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.btnCsvHeader = new System.Windows.Forms.Button();
            this.grpTrigger.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTrigger
            // 
            this.grpTrigger.Controls.Add(this.txtTriggerOccurrence);
            this.grpTrigger.Controls.Add(this.txtTriggerTitle);
            this.grpTrigger.Controls.Add(this.lblTrigger);
            this.grpTrigger.Controls.Add(this.lblTriggerTitle);
            this.grpTrigger.Controls.Add(this.txtTriggerCancel);
            this.grpTrigger.Controls.Add(this.lblTriggerCancel);
            this.grpTrigger.Controls.Add(this.lblTriggerOccurrence);
            this.grpTrigger.Controls.Add(this.chkTriggerOutput);
            resources.ApplyResources(this.grpTrigger, "grpTrigger");
            this.grpTrigger.Name = "grpTrigger";
            this.grpTrigger.TabStop = false;
            // 
            // txtTriggerOccurrence
            // 
            resources.ApplyResources(this.txtTriggerOccurrence, "txtTriggerOccurrence");
            this.txtTriggerOccurrence.IsRequired = true;
            this.txtTriggerOccurrence.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtTriggerOccurrence.Name = "txtTriggerOccurrence";
            this.txtTriggerOccurrence.StringValue = "";
            this.txtTriggerOccurrence.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtTriggerTitle
            // 
            resources.ApplyResources(this.txtTriggerTitle, "txtTriggerTitle");
            this.txtTriggerTitle.IsRequired = true;
            this.txtTriggerTitle.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtTriggerTitle.Name = "txtTriggerTitle";
            this.txtTriggerTitle.StringValue = "";
            this.txtTriggerTitle.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblTrigger
            // 
            resources.ApplyResources(this.lblTrigger, "lblTrigger");
            this.lblTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTrigger.Name = "lblTrigger";
            // 
            // lblTriggerTitle
            // 
            resources.ApplyResources(this.lblTriggerTitle, "lblTriggerTitle");
            this.lblTriggerTitle.Name = "lblTriggerTitle";
            // 
            // txtTriggerCancel
            // 
            resources.ApplyResources(this.txtTriggerCancel, "txtTriggerCancel");
            this.txtTriggerCancel.IsRequired = true;
            this.txtTriggerCancel.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtTriggerCancel.Name = "txtTriggerCancel";
            this.txtTriggerCancel.StringValue = "";
            this.txtTriggerCancel.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblTriggerCancel
            // 
            resources.ApplyResources(this.lblTriggerCancel, "lblTriggerCancel");
            this.lblTriggerCancel.Name = "lblTriggerCancel";
            // 
            // lblTriggerOccurrence
            // 
            resources.ApplyResources(this.lblTriggerOccurrence, "lblTriggerOccurrence");
            this.lblTriggerOccurrence.Name = "lblTriggerOccurrence";
            // 
            // chkTriggerOutput
            // 
            resources.ApplyResources(this.chkTriggerOutput, "chkTriggerOutput");
            this.chkTriggerOutput.BoolValue = false;
            this.chkTriggerOutput.Name = "chkTriggerOutput";
            this.chkTriggerOutput.UseVisualStyleBackColor = true;
            this.chkTriggerOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpDate
            // 
            this.grpDate.Controls.Add(this.lblDate);
            this.grpDate.Controls.Add(this.txtDateFormat);
            this.grpDate.Controls.Add(this.txtDateTitle);
            this.grpDate.Controls.Add(this.txtExample);
            this.grpDate.Controls.Add(this.lblExample);
            this.grpDate.Controls.Add(this.lblDateFormat);
            this.grpDate.Controls.Add(this.lblDateTitle);
            this.grpDate.Controls.Add(this.chkDateFormat);
            this.grpDate.Controls.Add(this.chkDateOutput);
            resources.ApplyResources(this.grpDate, "grpDate");
            this.grpDate.Name = "grpDate";
            this.grpDate.TabStop = false;
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDate.Name = "lblDate";
            // 
            // txtDateFormat
            // 
            resources.ApplyResources(this.txtDateFormat, "txtDateFormat");
            this.txtDateFormat.IsRequired = true;
            this.txtDateFormat.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.StringValue = "";
            this.txtDateFormat.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtDateTitle
            // 
            resources.ApplyResources(this.txtDateTitle, "txtDateTitle");
            this.txtDateTitle.IsRequired = true;
            this.txtDateTitle.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtDateTitle.Name = "txtDateTitle";
            this.txtDateTitle.StringValue = "";
            this.txtDateTitle.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtExample
            // 
            resources.ApplyResources(this.txtExample, "txtExample");
            this.txtExample.IsRequired = false;
            this.txtExample.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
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
            // chkDateOutput
            // 
            resources.ApplyResources(this.chkDateOutput, "chkDateOutput");
            this.chkDateOutput.BoolValue = false;
            this.chkDateOutput.Name = "chkDateOutput";
            this.chkDateOutput.UseVisualStyleBackColor = true;
            this.chkDateOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblLoggingCsvTitle
            // 
            resources.ApplyResources(this.lblLoggingCsvTitle, "lblLoggingCsvTitle");
            this.lblLoggingCsvTitle.Name = "lblLoggingCsvTitle";
            // 
            // chkIndexOutput
            // 
            resources.ApplyResources(this.chkIndexOutput, "chkIndexOutput");
            this.chkIndexOutput.BoolValue = false;
            this.chkIndexOutput.Name = "chkIndexOutput";
            this.chkIndexOutput.UseVisualStyleBackColor = true;
            this.chkIndexOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblIndexOutput
            // 
            resources.ApplyResources(this.lblIndexOutput, "lblIndexOutput");
            this.lblIndexOutput.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblIndexOutput.Name = "lblIndexOutput";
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
            // LoggingCsvControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblCsvHeader);
            this.Controls.Add(this.txtCsvHeader);
            this.Controls.Add(this.btnCsvHeader);
            this.Controls.Add(this.lblIndexOutput);
            this.Controls.Add(this.chkIndexOutput);
            this.Controls.Add(this.grpTrigger);
            this.Controls.Add(this.grpDate);
            this.Controls.Add(this.lblLoggingCsvTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingCsvControl";
            this.grpTrigger.ResumeLayout(false);
            this.grpTrigger.PerformLayout();
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTrigger;
        private System.Windows.Forms.Label lblTrigger;
        private System.Windows.Forms.Label lblTriggerTitle;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox txtTriggerCancel;
        private System.Windows.Forms.Label lblTriggerCancel;
        private System.Windows.Forms.Label lblTriggerOccurrence;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkTriggerOutput;
        private System.Windows.Forms.GroupBox grpDate;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtExample;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.Label lblDateTitle;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkDateFormat;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkDateOutput;
        private System.Windows.Forms.Label lblLoggingCsvTitle;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox txtTriggerOccurrence;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtTriggerTitle;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDateFormatTextBox txtDateFormat;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDateTitleTextBox txtDateTitle;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkIndexOutput;
        private System.Windows.Forms.Label lblIndexOutput;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblCsvHeader;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtCsvHeader;
        private System.Windows.Forms.Button btnCsvHeader;

    }
}
