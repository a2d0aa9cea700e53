namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class DeviceDataForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDataForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDeviceStart = new System.Windows.Forms.Label();
            this.txtDeviceEnd = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblDeviceEnd = new System.Windows.Forms.Label();
            this.lblAccessCpu = new System.Windows.Forms.Label();
            this.lblDataType = new System.Windows.Forms.Label();
            this.txtOutputType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblScaleTransform = new System.Windows.Forms.Label();
            this.lblOutputType = new System.Windows.Forms.Label();
            this.btnOutputType = new System.Windows.Forms.Button();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.lblNo = new System.Windows.Forms.Label();
            this.txtNo = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.chkChange = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.btnAccessCpu = new System.Windows.Forms.Button();
            this.txtDeviceName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.txtSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtDeviceStart = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDeviceDataTextBox();
            this.ctrlScaleTransform = new GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl.ScaleTransformControl();
            this.cmbAccessCpu = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.cmbDataType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.lblSizeRange = new System.Windows.Forms.Label();
            this.lblDeviceHead = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnRelease = new System.Windows.Forms.Button();
            this.picLabel = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblDeviceStart
            // 
            resources.ApplyResources(this.lblDeviceStart, "lblDeviceStart");
            this.lblDeviceStart.Name = "lblDeviceStart";
            // 
            // txtDeviceEnd
            // 
            resources.ApplyResources(this.txtDeviceEnd, "txtDeviceEnd");
            this.txtDeviceEnd.IsRequired = false;
            this.txtDeviceEnd.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtDeviceEnd.Name = "txtDeviceEnd";
            this.txtDeviceEnd.ReadOnly = true;
            this.txtDeviceEnd.StringValue = "";
            this.txtDeviceEnd.TabStop = false;
            // 
            // lblDeviceEnd
            // 
            resources.ApplyResources(this.lblDeviceEnd, "lblDeviceEnd");
            this.lblDeviceEnd.Name = "lblDeviceEnd";
            // 
            // lblAccessCpu
            // 
            resources.ApplyResources(this.lblAccessCpu, "lblAccessCpu");
            this.lblAccessCpu.Name = "lblAccessCpu";
            // 
            // lblDataType
            // 
            resources.ApplyResources(this.lblDataType, "lblDataType");
            this.lblDataType.Name = "lblDataType";
            // 
            // txtOutputType
            // 
            resources.ApplyResources(this.txtOutputType, "txtOutputType");
            this.txtOutputType.IsRequired = false;
            this.txtOutputType.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtOutputType.Name = "txtOutputType";
            this.txtOutputType.ReadOnly = true;
            this.txtOutputType.StringValue = "";
            this.txtOutputType.TabStop = false;
            // 
            // lblSize
            // 
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.Name = "lblSize";
            // 
            // lblScaleTransform
            // 
            resources.ApplyResources(this.lblScaleTransform, "lblScaleTransform");
            this.lblScaleTransform.Name = "lblScaleTransform";
            // 
            // lblOutputType
            // 
            resources.ApplyResources(this.lblOutputType, "lblOutputType");
            this.lblOutputType.Name = "lblOutputType";
            // 
            // btnOutputType
            // 
            resources.ApplyResources(this.btnOutputType, "btnOutputType");
            this.btnOutputType.Name = "btnOutputType";
            this.btnOutputType.UseVisualStyleBackColor = true;
            this.btnOutputType.Click += new System.EventHandler(this.btnOutputType_Click);
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.Name = "lblDeviceName";
            // 
            // lblNo
            // 
            resources.ApplyResources(this.lblNo, "lblNo");
            this.lblNo.Name = "lblNo";
            // 
            // txtNo
            // 
            resources.ApplyResources(this.txtNo, "txtNo");
            this.txtNo.IsRequired = false;
            this.txtNo.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtNo.Name = "txtNo";
            this.txtNo.ReadOnly = true;
            this.txtNo.StringValue = "";
            this.txtNo.TabStop = false;
            // 
            // chkChange
            // 
            resources.ApplyResources(this.chkChange, "chkChange");
            this.chkChange.BoolValue = false;
            this.chkChange.Name = "chkChange";
            this.chkChange.UseVisualStyleBackColor = true;
            this.chkChange.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // btnAccessCpu
            // 
            resources.ApplyResources(this.btnAccessCpu, "btnAccessCpu");
            this.btnAccessCpu.Name = "btnAccessCpu";
            this.btnAccessCpu.UseVisualStyleBackColor = true;
            this.btnAccessCpu.Click += new System.EventHandler(this.btnAccessCpu_Click);
            // 
            // txtDeviceName
            // 
            resources.ApplyResources(this.txtDeviceName, "txtDeviceName");
            this.txtDeviceName.IsRequired = false;
            this.txtDeviceName.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.ReadOnly = true;
            this.txtDeviceName.StringValue = "";
            this.txtDeviceName.TabStop = false;
            this.txtDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtSize
            // 
            resources.ApplyResources(this.txtSize, "txtSize");
            this.txtSize.IntValue = 0;
            this.txtSize.IsRequired = true;
            this.txtSize.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSize.Max = 8192;
            this.txtSize.Min = 1;
            this.txtSize.Name = "txtSize";
            this.txtSize.StringValue = "";
            this.txtSize.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtDeviceStart
            // 
            resources.ApplyResources(this.txtDeviceStart, "txtDeviceStart");
            this.txtDeviceStart.IsRequired = false;
            this.txtDeviceStart.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtDeviceStart.Name = "txtDeviceStart";
            this.txtDeviceStart.StringValue = "";
            this.txtDeviceStart.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDeviceStart.Validated += new System.EventHandler(this.txtDeviceStart_Validated);
            // 
            // ctrlScaleTransform
            // 
            resources.ApplyResources(this.ctrlScaleTransform, "ctrlScaleTransform");
            this.ctrlScaleTransform.ControlEnabled = false;
            this.ctrlScaleTransform.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.ctrlScaleTransform.Name = "ctrlScaleTransform";
            this.ctrlScaleTransform.ReadOnly = false;
            this.ctrlScaleTransform.StrScaleTransform = "";
            this.ctrlScaleTransform.TabStop = false;
            this.ctrlScaleTransform.ControlChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbAccessCpu
            // 
            this.cmbAccessCpu.BackColor = System.Drawing.SystemColors.Window;
            this.cmbAccessCpu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbAccessCpu, "cmbAccessCpu");
            this.cmbAccessCpu.FormattingEnabled = true;
            this.cmbAccessCpu.IntValue = 0;
            this.cmbAccessCpu.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbAccessCpu.Name = "cmbAccessCpu";
            this.cmbAccessCpu.ReadOnly = false;
            this.cmbAccessCpu.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbDataType
            // 
            this.cmbDataType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDataType, "cmbDataType");
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.IntValue = 0;
            this.cmbDataType.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.ReadOnly = false;
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSizeRange
            // 
            resources.ApplyResources(this.lblSizeRange, "lblSizeRange");
            this.lblSizeRange.Name = "lblSizeRange";
            // 
            // lblDeviceHead
            // 
            resources.ApplyResources(this.lblDeviceHead, "lblDeviceHead");
            this.lblDeviceHead.Name = "lblDeviceHead";
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnRelease
            // 
            resources.ApplyResources(this.btnRelease, "btnRelease");
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.UseVisualStyleBackColor = true;
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // picLabel
            // 
            resources.ApplyResources(this.picLabel, "picLabel");
            this.picLabel.Name = "picLabel";
            this.picLabel.TabStop = false;
            // 
            // DeviceDataForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.picLabel);
            this.Controls.Add(this.btnRelease);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lblDeviceHead);
            this.Controls.Add(this.lblSizeRange);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.cmbAccessCpu);
            this.Controls.Add(this.ctrlScaleTransform);
            this.Controls.Add(this.txtDeviceName);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.txtDeviceStart);
            this.Controls.Add(this.btnAccessCpu);
            this.Controls.Add(this.chkChange);
            this.Controls.Add(this.txtNo);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.btnOutputType);
            this.Controls.Add(this.lblOutputType);
            this.Controls.Add(this.lblScaleTransform);
            this.Controls.Add(this.txtOutputType);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.lblAccessCpu);
            this.Controls.Add(this.txtDeviceEnd);
            this.Controls.Add(this.lblDeviceEnd);
            this.Controls.Add(this.lblDeviceStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceDataForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DeviceDataForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceDataForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picLabel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDeviceStart;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtDeviceEnd;
        private System.Windows.Forms.Label lblDeviceEnd;
        private System.Windows.Forms.Label lblAccessCpu;
        private System.Windows.Forms.Label lblDataType;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtOutputType;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblScaleTransform;
        private System.Windows.Forms.Label lblOutputType;
        private System.Windows.Forms.Button btnOutputType;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Label lblNo;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtNo;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkChange;
        private System.Windows.Forms.Button btnAccessCpu;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDeviceDataTextBox txtDeviceStart;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtSize;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox txtDeviceName;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl.ScaleTransformControl ctrlScaleTransform;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbAccessCpu;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbDataType;
        private System.Windows.Forms.Label lblSizeRange;
        private System.Windows.Forms.Label lblDeviceHead;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnRelease;
        private System.Windows.Forms.PictureBox picLabel;
    }
}
