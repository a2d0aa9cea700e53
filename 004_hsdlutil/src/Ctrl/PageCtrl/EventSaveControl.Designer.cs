namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    using System.ComponentModel;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
    using GalleRex.QD81DL96.HSDLUtil.Properties;

    partial class EventSaveControl
    {
        /// <summary>デザイナー変数</summary>
        private IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定してください。</param>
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
        /// デザイナーサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(EventSaveControl));
            this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
            this.grpSaveFile = new System.Windows.Forms.GroupBox();
            this.lblTransfer = new System.Windows.Forms.Label();
            this.lblMail = new System.Windows.Forms.Label();
            this.txtMail = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblFtp = new System.Windows.Forms.Label();
            this.txtFtp = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.grpFileChange = new System.Windows.Forms.GroupBox();
            this.grdCondition = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblFileChange = new System.Windows.Forms.Label();
            this.lblFileChangeTypeFileSize = new System.Windows.Forms.Label();
            this.lblFileChangeTypeLine = new System.Windows.Forms.Label();
            this.lblFileChangeTypeCondition = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblLineSizeUnit = new System.Windows.Forms.Label();
            this.lblFileSizeUnit = new System.Windows.Forms.Label();
            this.chkFileChangeTypeCondition = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkFileChangeTypeFileSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkFileChangeTypeLine = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.txtFileSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtLineSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtLineSizeDefault = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtFileSizeDefault = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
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
            this.lblFileNameFooter = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.grpSaveFile.SuspendLayout();
            this.grpFileChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCondition)).BeginInit();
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
            this.grpSaveFile.Controls.Add(this.grpFileChange);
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
            // grpFileChange
            // 
            this.grpFileChange.Controls.Add(this.grdCondition);
            this.grpFileChange.Controls.Add(this.btnDelete);
            this.grpFileChange.Controls.Add(this.lblFileChange);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeFileSize);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeLine);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeCondition);
            this.grpFileChange.Controls.Add(this.btnEdit);
            this.grpFileChange.Controls.Add(this.lblLineSizeUnit);
            this.grpFileChange.Controls.Add(this.lblFileSizeUnit);
            this.grpFileChange.Controls.Add(this.chkFileChangeTypeCondition);
            this.grpFileChange.Controls.Add(this.chkFileChangeTypeFileSize);
            this.grpFileChange.Controls.Add(this.chkFileChangeTypeLine);
            this.grpFileChange.Controls.Add(this.txtFileSize);
            this.grpFileChange.Controls.Add(this.txtLineSize);
            this.grpFileChange.Controls.Add(this.txtLineSizeDefault);
            this.grpFileChange.Controls.Add(this.txtFileSizeDefault);
            resources.ApplyResources(this.grpFileChange, "grpFileChange");
            this.grpFileChange.Name = "grpFileChange";
            this.grpFileChange.TabStop = false;
            // 
            // grdCondition
            // 
            this.grdCondition.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdCondition.AllowEditing = false;
            this.grdCondition.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdCondition.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdCondition.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdCondition, "grdCondition");
            this.grdCondition.ExtendLastCol = true;
            this.grdCondition.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdCondition.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdCondition.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.grdCondition.Name = "grdCondition";
            this.grdCondition.Rows.Count = 2;
            this.grdCondition.Rows.DefaultSize = 16;
            this.grdCondition.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdCondition.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdCondition.SelectedCols")));
            this.grdCondition.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdCondition.SelectedRows")));
            this.grdCondition.StyleInfo = resources.GetString("grdCondition.StyleInfo");
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblFileChange
            // 
            resources.ApplyResources(this.lblFileChange, "lblFileChange");
            this.lblFileChange.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChange.Name = "lblFileChange";
            // 
            // lblFileChangeTypeFileSize
            // 
            resources.ApplyResources(this.lblFileChangeTypeFileSize, "lblFileChangeTypeFileSize");
            this.lblFileChangeTypeFileSize.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeFileSize.Name = "lblFileChangeTypeFileSize";
            // 
            // lblFileChangeTypeLine
            // 
            resources.ApplyResources(this.lblFileChangeTypeLine, "lblFileChangeTypeLine");
            this.lblFileChangeTypeLine.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeLine.Name = "lblFileChangeTypeLine";
            // 
            // lblFileChangeTypeCondition
            // 
            resources.ApplyResources(this.lblFileChangeTypeCondition, "lblFileChangeTypeCondition");
            this.lblFileChangeTypeCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeCondition.Name = "lblFileChangeTypeCondition";
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblLineSizeUnit
            // 
            resources.ApplyResources(this.lblLineSizeUnit, "lblLineSizeUnit");
            this.lblLineSizeUnit.Name = "lblLineSizeUnit";
            // 
            // lblFileSizeUnit
            // 
            resources.ApplyResources(this.lblFileSizeUnit, "lblFileSizeUnit");
            this.lblFileSizeUnit.Name = "lblFileSizeUnit";
            // 
            // chkFileChangeTypeCondition
            // 
            resources.ApplyResources(this.chkFileChangeTypeCondition, "chkFileChangeTypeCondition");
            this.chkFileChangeTypeCondition.BoolValue = false;
            this.chkFileChangeTypeCondition.Name = "chkFileChangeTypeCondition";
            this.chkFileChangeTypeCondition.UseVisualStyleBackColor = true;
            this.chkFileChangeTypeCondition.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkFileChangeTypeFileSize
            // 
            resources.ApplyResources(this.chkFileChangeTypeFileSize, "chkFileChangeTypeFileSize");
            this.chkFileChangeTypeFileSize.BoolValue = false;
            this.chkFileChangeTypeFileSize.Name = "chkFileChangeTypeFileSize";
            this.chkFileChangeTypeFileSize.UseVisualStyleBackColor = true;
            this.chkFileChangeTypeFileSize.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkFileChangeTypeLine
            // 
            resources.ApplyResources(this.chkFileChangeTypeLine, "chkFileChangeTypeLine");
            this.chkFileChangeTypeLine.BoolValue = false;
            this.chkFileChangeTypeLine.Name = "chkFileChangeTypeLine";
            this.chkFileChangeTypeLine.UseVisualStyleBackColor = true;
            this.chkFileChangeTypeLine.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtFileSize
            // 
            resources.ApplyResources(this.txtFileSize, "txtFileSize");
            this.txtFileSize.IntValue = 0;
            this.txtFileSize.IsRequired = true;
            this.txtFileSize.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtFileSize.Max = 16384;
            this.txtFileSize.Min = 10;
            this.txtFileSize.Name = "txtFileSize";
            this.txtFileSize.StringValue = "";
            this.txtFileSize.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtLineSize
            // 
            resources.ApplyResources(this.txtLineSize, "txtLineSize");
            this.txtLineSize.IntValue = 0;
            this.txtLineSize.IsRequired = true;
            this.txtLineSize.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtLineSize.Max = 100000;
            this.txtLineSize.Min = 100;
            this.txtLineSize.Name = "txtLineSize";
            this.txtLineSize.StringValue = "";
            this.txtLineSize.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtLineSizeDefault
            // 
            resources.ApplyResources(this.txtLineSizeDefault, "txtLineSizeDefault");
            this.txtLineSizeDefault.IntValue = 0;
            this.txtLineSizeDefault.IsRequired = true;
            this.txtLineSizeDefault.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtLineSizeDefault.Max = 100000;
            this.txtLineSizeDefault.Min = 100;
            this.txtLineSizeDefault.Name = "txtLineSizeDefault";
            this.txtLineSizeDefault.ReadOnly = true;
            this.txtLineSizeDefault.StringValue = "";
            this.txtLineSizeDefault.TabStop = false;
            // 
            // txtFileSizeDefault
            // 
            resources.ApplyResources(this.txtFileSizeDefault, "txtFileSizeDefault");
            this.txtFileSizeDefault.IntValue = 0;
            this.txtFileSizeDefault.IsRequired = true;
            this.txtFileSizeDefault.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtFileSizeDefault.Max = 100000;
            this.txtFileSizeDefault.Min = 100;
            this.txtFileSizeDefault.Name = "txtFileSizeDefault";
            this.txtFileSizeDefault.ReadOnly = true;
            this.txtFileSizeDefault.StringValue = "";
            this.txtFileSizeDefault.TabStop = false;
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
            this.grpFileName.Controls.Add(this.lblFileNameFooter);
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
            // lblFileNameFooter
            // 
            resources.ApplyResources(this.lblFileNameFooter, "lblFileNameFooter");
            this.lblFileNameFooter.Name = "lblFileNameFooter";
            this.lblFileNameFooter.UseMnemonic = false;
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileName.Name = "lblFileName";
            // 
            // EventSaveControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLoggingSaveTitle);
            this.Controls.Add(this.grpSaveFile);
            this.Controls.Add(this.grpFileName);
            resources.ApplyResources(this, "$this");
            this.Name = "EventSaveControl";
            this.grpSaveFile.ResumeLayout(false);
            this.grpSaveFile.PerformLayout();
            this.grpFileChange.ResumeLayout(false);
            this.grpFileChange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCondition)).EndInit();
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
        private System.Windows.Forms.GroupBox grpFileChange;
        private System.Windows.Forms.Label lblFileChange;
        private System.Windows.Forms.Label lblFileChangeTypeFileSize;
        private System.Windows.Forms.Label lblFileChangeTypeLine;
        private System.Windows.Forms.Label lblFileChangeTypeCondition;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblLineSizeUnit;
        private System.Windows.Forms.Label lblFileSizeUnit;
        private System.Windows.Forms.GroupBox grpSaveFileCount;
        private System.Windows.Forms.Label lblFileExcessTypeStop;
        private System.Windows.Forms.Label lblSaveFileCount;
        private System.Windows.Forms.Label lblFileExcessTypeOverwrite;
        private CustomRadioButton rdoFileExcessTypeStop;
        private System.Windows.Forms.Label lblFileExcessType;
        private CustomRadioButton rdoFileExcessTypeOverwrite;
        private System.Windows.Forms.Label lblFileCountUnit;
        private System.Windows.Forms.Label lblFileCount;
        private System.Windows.Forms.GroupBox grpFileNameAdd;
        private System.Windows.Forms.Label lblFileNameAdd;
        private System.Windows.Forms.Label lblSaveFileNameExample;
        private CustomCharTextBox txtSaveFileNameExample;
        private System.Windows.Forms.GroupBox grpFileName;
        private System.Windows.Forms.Label lblFileName;
        private CustomIntegerTextBox txtFileSize;
        private CustomIntegerTextBox txtLineSize;
        private CustomIntegerTextBox txtFileCount;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblTransfer;
        private System.Windows.Forms.Label lblMail;
        private CustomCharTextBox txtMail;
        private System.Windows.Forms.Label lblFtp;
        private CustomCharTextBox txtFtp;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.Label lblFileNameHeader;
        private CustomFileTextBox txtFileName;
        private System.Windows.Forms.Label lblFileNameFooter;
        private CustomFlexGrid grdCondition;
        private System.Windows.Forms.Label lblSaveFileNameFormat;
        private CustomCharTextBox txtSaveFileNameFormat;
        private System.Windows.Forms.Button btnSaveFileNameEdit;
        private CustomCheckBox chkFileChangeTypeLine;
        private CustomCheckBox chkFileChangeTypeCondition;
        private CustomCheckBox chkFileChangeTypeFileSize;
        private CustomIntegerTextBox txtLineSizeDefault;
        private CustomIntegerTextBox txtFileSizeDefault;
    }
}
