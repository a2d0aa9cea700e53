namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl {
    partial class ReportSaveControl {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSaveControl));
            this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
            this.grpSaveFile = new System.Windows.Forms.GroupBox();
            this.lblTransfer = new System.Windows.Forms.Label();
            this.lblMail = new System.Windows.Forms.Label();
            this.txtMail = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblFtp = new System.Windows.Forms.Label();
            this.txtFtp = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.grpSaveFileCount = new System.Windows.Forms.GroupBox();
            this.txtFileCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblFileExcessTypeStop = new System.Windows.Forms.Label();
            this.lblSaveFileCount = new System.Windows.Forms.Label();
            this.lblFileExcessTypeOverwrite = new System.Windows.Forms.Label();
            this.rdoFileExcessTypeStop = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblFileExcessType = new System.Windows.Forms.Label();
            this.rdoFileExcessTypeOverwrite = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblFileCountUnit = new System.Windows.Forms.Label();
            this.lblFileCount = new System.Windows.Forms.Label();
            this.grpFileNameAdd = new System.Windows.Forms.GroupBox();
            this.btnSaveFileNameEdit = new System.Windows.Forms.Button();
            this.lblSaveFileNameFormat = new System.Windows.Forms.Label();
            this.txtSaveFileNameFormat = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblFileNameAdd = new System.Windows.Forms.Label();
            this.lblSaveFileNameExample = new System.Windows.Forms.Label();
            this.txtSaveFileNameExample = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.grpFileName = new System.Windows.Forms.GroupBox();
            this.lblFileNameHeader = new System.Windows.Forms.Label();
            this.txtFileName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFileTextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.grpSaveFile.SuspendLayout();
            this.grpSaveFileCount.SuspendLayout();
            this.grpFileNameAdd.SuspendLayout();
            this.grpFileName.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingSaveTitle
            // 
            resources.ApplyResources(this.lblLoggingSaveTitle, "lblLoggingSaveTitle");
            this.lblLoggingSaveTitle.Name = "lblLoggingSaveTitle";
            // 
            // grpSaveFile
            // 
            this.grpSaveFile.Controls.Add(this.lblTransfer);
            this.grpSaveFile.Controls.Add(this.lblMail);
            this.grpSaveFile.Controls.Add(this.txtMail);
            this.grpSaveFile.Controls.Add(this.lblFtp);
            this.grpSaveFile.Controls.Add(this.txtFtp);
            this.grpSaveFile.Controls.Add(this.btnTransfer);
            this.grpSaveFile.Controls.Add(this.grpSaveFileCount);
            this.grpSaveFile.Controls.Add(this.grpFileNameAdd);
            resources.ApplyResources(this.grpSaveFile, "grpSaveFile");
            this.grpSaveFile.Name = "grpSaveFile";
            this.grpSaveFile.TabStop = false;
            // 
            // lblTransfer
            // 
            resources.ApplyResources(this.lblTransfer, "lblTransfer");
            this.lblTransfer.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTransfer.Name = "lblTransfer";
            // 
            // lblMail
            // 
            resources.ApplyResources(this.lblMail, "lblMail");
            this.lblMail.Name = "lblMail";
            // 
            // txtMail
            // 
            resources.ApplyResources(this.txtMail, "txtMail");
            this.txtMail.IsRequired = false;
            this.txtMail.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtMail.Name = "txtMail";
            this.txtMail.ReadOnly = true;
            this.txtMail.StringValue = "";
            this.txtMail.TabStop = false;
            // 
            // lblFtp
            // 
            resources.ApplyResources(this.lblFtp, "lblFtp");
            this.lblFtp.Name = "lblFtp";
            // 
            // txtFtp
            // 
            resources.ApplyResources(this.txtFtp, "txtFtp");
            this.txtFtp.IsRequired = false;
            this.txtFtp.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtFtp.Name = "txtFtp";
            this.txtFtp.ReadOnly = true;
            this.txtFtp.StringValue = "";
            this.txtFtp.TabStop = false;
            // 
            // btnTransfer
            // 
            resources.ApplyResources(this.btnTransfer, "btnTransfer");
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.UseVisualStyleBackColor = true;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // grpSaveFileCount
            // 
            this.grpSaveFileCount.Controls.Add(this.txtFileCount);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeStop);
            this.grpSaveFileCount.Controls.Add(this.lblSaveFileCount);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeOverwrite);
            this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeStop);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessType);
            this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeOverwrite);
            this.grpSaveFileCount.Controls.Add(this.lblFileCountUnit);
            this.grpSaveFileCount.Controls.Add(this.lblFileCount);
            resources.ApplyResources(this.grpSaveFileCount, "grpSaveFileCount");
            this.grpSaveFileCount.Name = "grpSaveFileCount";
            this.grpSaveFileCount.TabStop = false;
            // 
            // txtFileCount
            // 
            resources.ApplyResources(this.txtFileCount, "txtFileCount");
            this.txtFileCount.IntValue = 0;
            this.txtFileCount.IsRequired = true;
            this.txtFileCount.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtFileCount.Max = 65535;
            this.txtFileCount.Min = 1;
            this.txtFileCount.Name = "txtFileCount";
            this.txtFileCount.StringValue = "";
            this.txtFileCount.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileExcessTypeStop
            // 
            resources.ApplyResources(this.lblFileExcessTypeStop, "lblFileExcessTypeStop");
            this.lblFileExcessTypeStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileExcessTypeStop.Name = "lblFileExcessTypeStop";
            // 
            // lblSaveFileCount
            // 
            resources.ApplyResources(this.lblSaveFileCount, "lblSaveFileCount");
            this.lblSaveFileCount.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileCount.Name = "lblSaveFileCount";
            // 
            // lblFileExcessTypeOverwrite
            // 
            resources.ApplyResources(this.lblFileExcessTypeOverwrite, "lblFileExcessTypeOverwrite");
            this.lblFileExcessTypeOverwrite.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileExcessTypeOverwrite.Name = "lblFileExcessTypeOverwrite";
            // 
            // rdoFileExcessTypeStop
            // 
            resources.ApplyResources(this.rdoFileExcessTypeStop, "rdoFileExcessTypeStop");
            this.rdoFileExcessTypeStop.BoolValue = false;
            this.rdoFileExcessTypeStop.Name = "rdoFileExcessTypeStop";
            this.rdoFileExcessTypeStop.TabStop = true;
            this.rdoFileExcessTypeStop.UseVisualStyleBackColor = true;
            this.rdoFileExcessTypeStop.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileExcessType
            // 
            resources.ApplyResources(this.lblFileExcessType, "lblFileExcessType");
            this.lblFileExcessType.Name = "lblFileExcessType";
            // 
            // rdoFileExcessTypeOverwrite
            // 
            resources.ApplyResources(this.rdoFileExcessTypeOverwrite, "rdoFileExcessTypeOverwrite");
            this.rdoFileExcessTypeOverwrite.BoolValue = false;
            this.rdoFileExcessTypeOverwrite.Name = "rdoFileExcessTypeOverwrite";
            this.rdoFileExcessTypeOverwrite.TabStop = true;
            this.rdoFileExcessTypeOverwrite.UseVisualStyleBackColor = true;
            this.rdoFileExcessTypeOverwrite.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileCountUnit
            // 
            resources.ApplyResources(this.lblFileCountUnit, "lblFileCountUnit");
            this.lblFileCountUnit.Name = "lblFileCountUnit";
            // 
            // lblFileCount
            // 
            resources.ApplyResources(this.lblFileCount, "lblFileCount");
            this.lblFileCount.Name = "lblFileCount";
            // 
            // grpFileNameAdd
            // 
            this.grpFileNameAdd.Controls.Add(this.btnSaveFileNameEdit);
            this.grpFileNameAdd.Controls.Add(this.lblSaveFileNameFormat);
            this.grpFileNameAdd.Controls.Add(this.txtSaveFileNameFormat);
            this.grpFileNameAdd.Controls.Add(this.lblFileNameAdd);
            this.grpFileNameAdd.Controls.Add(this.lblSaveFileNameExample);
            this.grpFileNameAdd.Controls.Add(this.txtSaveFileNameExample);
            resources.ApplyResources(this.grpFileNameAdd, "grpFileNameAdd");
            this.grpFileNameAdd.Name = "grpFileNameAdd";
            this.grpFileNameAdd.TabStop = false;
            // 
            // btnSaveFileNameEdit
            // 
            resources.ApplyResources(this.btnSaveFileNameEdit, "btnSaveFileNameEdit");
            this.btnSaveFileNameEdit.Name = "btnSaveFileNameEdit";
            this.btnSaveFileNameEdit.UseVisualStyleBackColor = true;
            this.btnSaveFileNameEdit.Click += new System.EventHandler(this.btnSaveFileNameEdit_Click);
            // 
            // lblSaveFileNameFormat
            // 
            resources.ApplyResources(this.lblSaveFileNameFormat, "lblSaveFileNameFormat");
            this.lblSaveFileNameFormat.Name = "lblSaveFileNameFormat";
            // 
            // txtSaveFileNameFormat
            // 
            resources.ApplyResources(this.txtSaveFileNameFormat, "txtSaveFileNameFormat");
            this.txtSaveFileNameFormat.IsRequired = false;
            this.txtSaveFileNameFormat.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtSaveFileNameFormat.Name = "txtSaveFileNameFormat";
            this.txtSaveFileNameFormat.ReadOnly = true;
            this.txtSaveFileNameFormat.StringValue = "";
            this.txtSaveFileNameFormat.TabStop = false;
            // 
            // lblFileNameAdd
            // 
            resources.ApplyResources(this.lblFileNameAdd, "lblFileNameAdd");
            this.lblFileNameAdd.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileNameAdd.Name = "lblFileNameAdd";
            // 
            // lblSaveFileNameExample
            // 
            resources.ApplyResources(this.lblSaveFileNameExample, "lblSaveFileNameExample");
            this.lblSaveFileNameExample.Name = "lblSaveFileNameExample";
            // 
            // txtSaveFileNameExample
            // 
            resources.ApplyResources(this.txtSaveFileNameExample, "txtSaveFileNameExample");
            this.txtSaveFileNameExample.IsRequired = false;
            this.txtSaveFileNameExample.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtSaveFileNameExample.Name = "txtSaveFileNameExample";
            this.txtSaveFileNameExample.ReadOnly = true;
            this.txtSaveFileNameExample.StringValue = "";
            this.txtSaveFileNameExample.TabStop = false;
            // 
            // grpFileName
            // 
            resources.ApplyResources(this.grpFileName, "grpFileName");
            this.grpFileName.Controls.Add(this.lblFileNameHeader);
            this.grpFileName.Controls.Add(this.txtFileName);
            this.grpFileName.Controls.Add(this.lblFileName);
            this.grpFileName.Name = "grpFileName";
            this.grpFileName.TabStop = false;
            // 
            // lblFileNameHeader
            // 
            resources.ApplyResources(this.lblFileNameHeader, "lblFileNameHeader");
            this.lblFileNameHeader.Name = "lblFileNameHeader";
            // 
            // txtFileName
            // 
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.IsRequired = true;
            this.txtFileName.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.StringValue = "";
            this.txtFileName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileName.Name = "lblFileName";
            // 
            // ReportSaveControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLoggingSaveTitle);
            this.Controls.Add(this.grpSaveFile);
            this.Controls.Add(this.grpFileName);
            resources.ApplyResources(this, "$this");
            this.Name = "ReportSaveControl";
            this.grpSaveFile.ResumeLayout(false);
            this.grpSaveFile.PerformLayout();
            this.grpSaveFileCount.ResumeLayout(false);
            this.grpSaveFileCount.PerformLayout();
            this.grpFileNameAdd.ResumeLayout(false);
            this.grpFileNameAdd.PerformLayout();
            this.grpFileName.ResumeLayout(false);
            this.grpFileName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoggingSaveTitle;
        private System.Windows.Forms.GroupBox grpSaveFile;
        private System.Windows.Forms.GroupBox grpSaveFileCount;
        private Component.CustomIntegerTextBox txtFileCount;
        private System.Windows.Forms.Label lblFileExcessTypeStop;
        private System.Windows.Forms.Label lblSaveFileCount;
        private System.Windows.Forms.Label lblFileExcessTypeOverwrite;
        private Component.CustomRadioButton rdoFileExcessTypeStop;
        private System.Windows.Forms.Label lblFileExcessType;
        private Component.CustomRadioButton rdoFileExcessTypeOverwrite;
        private System.Windows.Forms.Label lblFileCountUnit;
        private System.Windows.Forms.Label lblFileCount;
        private System.Windows.Forms.GroupBox grpFileNameAdd;
        private System.Windows.Forms.Label lblFileNameAdd;
        private System.Windows.Forms.Label lblSaveFileNameExample;
        private Component.CustomCharTextBox txtSaveFileNameExample;
        private System.Windows.Forms.GroupBox grpFileName;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblTransfer;
        private System.Windows.Forms.Label lblMail;
        private Component.CustomCharTextBox txtMail;
        private System.Windows.Forms.Label lblFtp;
        private Component.CustomCharTextBox txtFtp;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.Label lblFileNameHeader;
        private Component.CustomFileTextBox txtFileName;
        private System.Windows.Forms.Label lblSaveFileNameFormat;
        private Component.CustomCharTextBox txtSaveFileNameFormat;
        private System.Windows.Forms.Button btnSaveFileNameEdit;
    }
}
