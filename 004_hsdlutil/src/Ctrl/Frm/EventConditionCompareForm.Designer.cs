using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>デバイス条件（比較）フォーム</summary>
	partial class EventConditionCompareForm
	{
		/// <summary>必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>Clean up any resources being used.</summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventConditionCompareForm));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblEventCompare = new System.Windows.Forms.Label();
			this.grpValue = new System.Windows.Forms.GroupBox();
			this.lblRestore = new System.Windows.Forms.Label();
			this.txtRestoredValue = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.lblValue = new System.Windows.Forms.Label();
			this.chkRestore = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
			this.lblRestoredValue = new System.Windows.Forms.Label();
			this.lblObservedValue = new System.Windows.Forms.Label();
			this.cmbObservedBitValueType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
			this.txtObservedValue = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.lblEventCompareTitle = new System.Windows.Forms.Label();
			this.grpDevice = new System.Windows.Forms.GroupBox();
			this.btnRelease = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.picLabel = new System.Windows.Forms.PictureBox();
			this.txtDeviceName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
			this.lblDeviceName = new System.Windows.Forms.Label();
			this.lblDeviceHead = new System.Windows.Forms.Label();
			this.txtNo = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.lblSizeRange = new System.Windows.Forms.Label();
			this.cmbDataType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
			this.cmbAccessCpu = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
			this.txtSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
			this.txtDeviceStart = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDeviceDataTextBox();
			this.btnAccessCpu = new System.Windows.Forms.Button();
			this.txtDeviceEnd = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.btnOutputType = new System.Windows.Forms.Button();
			this.txtOutputType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.ctrlScaleTransform = new GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl.ScaleTransformControl();
			this.lblDevice = new System.Windows.Forms.Label();
			this.lblNo = new System.Windows.Forms.Label();
			this.lblDeviceStart = new System.Windows.Forms.Label();
			this.lblDeviceEnd = new System.Windows.Forms.Label();
			this.lblAccessCpu = new System.Windows.Forms.Label();
			this.lblDataType = new System.Windows.Forms.Label();
			this.lblOutputType = new System.Windows.Forms.Label();
			this.lblScaleTransform = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.grpCondition = new System.Windows.Forms.GroupBox();
			this.rdoCompareConditionTypeLessThan = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoCompareConditionTypeLessThanOrEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoCompareConditionTypeGreaterThan = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoCompareConditionTypeGreaterThanOrEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoCompareConditionTypeEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoCompareConditionTypeNotEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.grpValue.SuspendLayout();
			this.grpDevice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLabel)).BeginInit();
			this.grpCondition.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// lblEventCompare
			// 
			resources.ApplyResources(this.lblEventCompare, "lblEventCompare");
			this.lblEventCompare.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblEventCompare.Name = "lblEventCompare";
			// 
			// grpValue
			// 
			this.grpValue.Controls.Add(this.lblRestore);
			this.grpValue.Controls.Add(this.txtRestoredValue);
			this.grpValue.Controls.Add(this.lblValue);
			this.grpValue.Controls.Add(this.chkRestore);
			this.grpValue.Controls.Add(this.lblRestoredValue);
			this.grpValue.Controls.Add(this.lblObservedValue);
			this.grpValue.Controls.Add(this.cmbObservedBitValueType);
			this.grpValue.Controls.Add(this.txtObservedValue);
			resources.ApplyResources(this.grpValue, "grpValue");
			this.grpValue.Name = "grpValue";
			this.grpValue.TabStop = false;
			// 
			// lblRestore
			// 
			resources.ApplyResources(this.lblRestore, "lblRestore");
			this.lblRestore.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblRestore.Name = "lblRestore";
			// 
			// txtRestoredValue
			// 
			resources.ApplyResources(this.txtRestoredValue, "txtRestoredValue");
			this.txtRestoredValue.IsRequired = false;
			this.txtRestoredValue.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtRestoredValue.Name = "txtRestoredValue";
			this.txtRestoredValue.StringValue = "";
			this.txtRestoredValue.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblValue
			// 
			resources.ApplyResources(this.lblValue, "lblValue");
			this.lblValue.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblValue.Name = "lblValue";
			// 
			// chkRestore
			// 
			resources.ApplyResources(this.chkRestore, "chkRestore");
			this.chkRestore.BoolValue = false;
			this.chkRestore.Name = "chkRestore";
			this.chkRestore.UseVisualStyleBackColor = true;
			this.chkRestore.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblRestoredValue
			// 
			resources.ApplyResources(this.lblRestoredValue, "lblRestoredValue");
			this.lblRestoredValue.Name = "lblRestoredValue";
			// 
			// lblObservedValue
			// 
			resources.ApplyResources(this.lblObservedValue, "lblObservedValue");
			this.lblObservedValue.Name = "lblObservedValue";
			// 
			// cmbObservedBitValueType
			// 
			this.cmbObservedBitValueType.BackColor = System.Drawing.SystemColors.Window;
			this.cmbObservedBitValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbObservedBitValueType, "cmbObservedBitValueType");
			this.cmbObservedBitValueType.FormattingEnabled = true;
			this.cmbObservedBitValueType.IntValue = 0;
			this.cmbObservedBitValueType.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.cmbObservedBitValueType.Name = "cmbObservedBitValueType";
			this.cmbObservedBitValueType.ReadOnly = false;
			this.cmbObservedBitValueType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtObservedValue
			// 
			resources.ApplyResources(this.txtObservedValue, "txtObservedValue");
			this.txtObservedValue.IsRequired = false;
			this.txtObservedValue.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtObservedValue.Name = "txtObservedValue";
			this.txtObservedValue.StringValue = "";
			this.txtObservedValue.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblEventCompareTitle
			// 
			resources.ApplyResources(this.lblEventCompareTitle, "lblEventCompareTitle");
			this.lblEventCompareTitle.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblEventCompareTitle.Name = "lblEventCompareTitle";
			// 
			// grpDevice
			// 
			this.grpDevice.Controls.Add(this.btnRelease);
			this.grpDevice.Controls.Add(this.btnImport);
			this.grpDevice.Controls.Add(this.picLabel);
			this.grpDevice.Controls.Add(this.txtDeviceName);
			this.grpDevice.Controls.Add(this.lblDeviceName);
			this.grpDevice.Controls.Add(this.lblDeviceHead);
			this.grpDevice.Controls.Add(this.txtNo);
			this.grpDevice.Controls.Add(this.lblSizeRange);
			this.grpDevice.Controls.Add(this.cmbDataType);
			this.grpDevice.Controls.Add(this.cmbAccessCpu);
			this.grpDevice.Controls.Add(this.txtSize);
			this.grpDevice.Controls.Add(this.txtDeviceStart);
			this.grpDevice.Controls.Add(this.btnAccessCpu);
			this.grpDevice.Controls.Add(this.txtDeviceEnd);
			this.grpDevice.Controls.Add(this.btnOutputType);
			this.grpDevice.Controls.Add(this.txtOutputType);
			this.grpDevice.Controls.Add(this.ctrlScaleTransform);
			this.grpDevice.Controls.Add(this.lblDevice);
			this.grpDevice.Controls.Add(this.lblNo);
			this.grpDevice.Controls.Add(this.lblDeviceStart);
			this.grpDevice.Controls.Add(this.lblDeviceEnd);
			this.grpDevice.Controls.Add(this.lblAccessCpu);
			this.grpDevice.Controls.Add(this.lblDataType);
			this.grpDevice.Controls.Add(this.lblOutputType);
			this.grpDevice.Controls.Add(this.lblScaleTransform);
			this.grpDevice.Controls.Add(this.lblSize);
			resources.ApplyResources(this.grpDevice, "grpDevice");
			this.grpDevice.Name = "grpDevice";
			this.grpDevice.TabStop = false;
			// 
			// btnRelease
			// 
			resources.ApplyResources(this.btnRelease, "btnRelease");
			this.btnRelease.Name = "btnRelease";
			this.btnRelease.UseVisualStyleBackColor = true;
			this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
			// 
			// btnImport
			// 
			resources.ApplyResources(this.btnImport, "btnImport");
			this.btnImport.Name = "btnImport";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// picLabel
			// 
			resources.ApplyResources(this.picLabel, "picLabel");
			this.picLabel.Name = "picLabel";
			this.picLabel.TabStop = false;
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
			// lblDeviceName
			// 
			resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
			this.lblDeviceName.Name = "lblDeviceName";
			// 
			// lblDeviceHead
			// 
			resources.ApplyResources(this.lblDeviceHead, "lblDeviceHead");
			this.lblDeviceHead.ForeColor = System.Drawing.Color.Black;
			this.lblDeviceHead.Name = "lblDeviceHead";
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
			// lblSizeRange
			// 
			resources.ApplyResources(this.lblSizeRange, "lblSizeRange");
			this.lblSizeRange.Name = "lblSizeRange";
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
			// btnAccessCpu
			// 
			resources.ApplyResources(this.btnAccessCpu, "btnAccessCpu");
			this.btnAccessCpu.Name = "btnAccessCpu";
			this.btnAccessCpu.UseVisualStyleBackColor = true;
			this.btnAccessCpu.Click += new System.EventHandler(this.btnAccessCpu_Click);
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
			// btnOutputType
			// 
			resources.ApplyResources(this.btnOutputType, "btnOutputType");
			this.btnOutputType.Name = "btnOutputType";
			this.btnOutputType.UseVisualStyleBackColor = true;
			this.btnOutputType.Click += new System.EventHandler(this.btnOutputType_Click);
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
			// lblDevice
			// 
			resources.ApplyResources(this.lblDevice, "lblDevice");
			this.lblDevice.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblDevice.Name = "lblDevice";
			// 
			// lblNo
			// 
			resources.ApplyResources(this.lblNo, "lblNo");
			this.lblNo.ForeColor = System.Drawing.Color.Black;
			this.lblNo.Name = "lblNo";
			// 
			// lblDeviceStart
			// 
			resources.ApplyResources(this.lblDeviceStart, "lblDeviceStart");
			this.lblDeviceStart.ForeColor = System.Drawing.Color.Black;
			this.lblDeviceStart.Name = "lblDeviceStart";
			// 
			// lblDeviceEnd
			// 
			resources.ApplyResources(this.lblDeviceEnd, "lblDeviceEnd");
			this.lblDeviceEnd.ForeColor = System.Drawing.Color.Black;
			this.lblDeviceEnd.Name = "lblDeviceEnd";
			// 
			// lblAccessCpu
			// 
			resources.ApplyResources(this.lblAccessCpu, "lblAccessCpu");
			this.lblAccessCpu.ForeColor = System.Drawing.Color.Black;
			this.lblAccessCpu.Name = "lblAccessCpu";
			// 
			// lblDataType
			// 
			resources.ApplyResources(this.lblDataType, "lblDataType");
			this.lblDataType.ForeColor = System.Drawing.Color.Black;
			this.lblDataType.Name = "lblDataType";
			// 
			// lblOutputType
			// 
			resources.ApplyResources(this.lblOutputType, "lblOutputType");
			this.lblOutputType.ForeColor = System.Drawing.Color.Black;
			this.lblOutputType.Name = "lblOutputType";
			// 
			// lblScaleTransform
			// 
			resources.ApplyResources(this.lblScaleTransform, "lblScaleTransform");
			this.lblScaleTransform.ForeColor = System.Drawing.Color.Black;
			this.lblScaleTransform.Name = "lblScaleTransform";
			// 
			// lblSize
			// 
			resources.ApplyResources(this.lblSize, "lblSize");
			this.lblSize.ForeColor = System.Drawing.Color.Black;
			this.lblSize.Name = "lblSize";
			// 
			// grpCondition
			// 
			this.grpCondition.Controls.Add(this.rdoCompareConditionTypeLessThan);
			this.grpCondition.Controls.Add(this.rdoCompareConditionTypeLessThanOrEqual);
			this.grpCondition.Controls.Add(this.rdoCompareConditionTypeGreaterThan);
			this.grpCondition.Controls.Add(this.rdoCompareConditionTypeGreaterThanOrEqual);
			this.grpCondition.Controls.Add(this.rdoCompareConditionTypeEqual);
			this.grpCondition.Controls.Add(this.rdoCompareConditionTypeNotEqual);
			resources.ApplyResources(this.grpCondition, "grpCondition");
			this.grpCondition.Name = "grpCondition";
			this.grpCondition.TabStop = false;
			// 
			// rdoCompareConditionTypeLessThan
			// 
			resources.ApplyResources(this.rdoCompareConditionTypeLessThan, "rdoCompareConditionTypeLessThan");
			this.rdoCompareConditionTypeLessThan.BoolValue = false;
			this.rdoCompareConditionTypeLessThan.Name = "rdoCompareConditionTypeLessThan";
			this.rdoCompareConditionTypeLessThan.TabStop = true;
			this.rdoCompareConditionTypeLessThan.UseVisualStyleBackColor = true;
			this.rdoCompareConditionTypeLessThan.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoCompareConditionTypeLessThanOrEqual
			// 
			resources.ApplyResources(this.rdoCompareConditionTypeLessThanOrEqual, "rdoCompareConditionTypeLessThanOrEqual");
			this.rdoCompareConditionTypeLessThanOrEqual.BoolValue = false;
			this.rdoCompareConditionTypeLessThanOrEqual.Name = "rdoCompareConditionTypeLessThanOrEqual";
			this.rdoCompareConditionTypeLessThanOrEqual.TabStop = true;
			this.rdoCompareConditionTypeLessThanOrEqual.UseVisualStyleBackColor = true;
			this.rdoCompareConditionTypeLessThanOrEqual.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoCompareConditionTypeGreaterThan
			// 
			resources.ApplyResources(this.rdoCompareConditionTypeGreaterThan, "rdoCompareConditionTypeGreaterThan");
			this.rdoCompareConditionTypeGreaterThan.BoolValue = false;
			this.rdoCompareConditionTypeGreaterThan.Name = "rdoCompareConditionTypeGreaterThan";
			this.rdoCompareConditionTypeGreaterThan.TabStop = true;
			this.rdoCompareConditionTypeGreaterThan.UseVisualStyleBackColor = true;
			this.rdoCompareConditionTypeGreaterThan.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoCompareConditionTypeGreaterThanOrEqual
			// 
			resources.ApplyResources(this.rdoCompareConditionTypeGreaterThanOrEqual, "rdoCompareConditionTypeGreaterThanOrEqual");
			this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue = false;
			this.rdoCompareConditionTypeGreaterThanOrEqual.Name = "rdoCompareConditionTypeGreaterThanOrEqual";
			this.rdoCompareConditionTypeGreaterThanOrEqual.TabStop = true;
			this.rdoCompareConditionTypeGreaterThanOrEqual.UseVisualStyleBackColor = true;
			this.rdoCompareConditionTypeGreaterThanOrEqual.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoCompareConditionTypeEqual
			// 
			resources.ApplyResources(this.rdoCompareConditionTypeEqual, "rdoCompareConditionTypeEqual");
			this.rdoCompareConditionTypeEqual.BoolValue = false;
			this.rdoCompareConditionTypeEqual.Name = "rdoCompareConditionTypeEqual";
			this.rdoCompareConditionTypeEqual.TabStop = true;
			this.rdoCompareConditionTypeEqual.UseVisualStyleBackColor = true;
			this.rdoCompareConditionTypeEqual.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoCompareConditionTypeNotEqual
			// 
			resources.ApplyResources(this.rdoCompareConditionTypeNotEqual, "rdoCompareConditionTypeNotEqual");
			this.rdoCompareConditionTypeNotEqual.BoolValue = false;
			this.rdoCompareConditionTypeNotEqual.Name = "rdoCompareConditionTypeNotEqual";
			this.rdoCompareConditionTypeNotEqual.TabStop = true;
			this.rdoCompareConditionTypeNotEqual.UseVisualStyleBackColor = true;
			this.rdoCompareConditionTypeNotEqual.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// EventConditionCompareForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lblEventCompare);
			this.Controls.Add(this.grpValue);
			this.Controls.Add(this.lblEventCompareTitle);
			this.Controls.Add(this.grpDevice);
			this.Controls.Add(this.grpCondition);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.DialogAcceptButton = this.btnOk;
			this.DialogCancelButton = this.btnCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EventConditionCompareForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.EventConditionCompareForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventConditionForm_FormClosing);
			this.grpValue.ResumeLayout(false);
			this.grpValue.PerformLayout();
			this.grpDevice.ResumeLayout(false);
			this.grpDevice.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLabel)).EndInit();
			this.grpCondition.ResumeLayout(false);
			this.grpCondition.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

    private void btnImport_Click(object sender, System.EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        try
        {
            SettingType settingType = this._settingType;
            int settingIndex = this._settingIndex;
            int deivceDataIndex = this.GetEventConditionCompareData().IDeviceDataIndex;
            List<DeviceData> deviceDataList;
            bool isContinue
                = LabelManager.MenuImportLabel(
                    this, settingType, settingIndex, LabelRelationType.None, -1,
                    DeviceDataType.Condition, deivceDataIndex, (DeviceConditionInfo)null, out deviceDataList);

            // ボタンの再描画
            this.ImportRedrawDeviceData();

            if (!isContinue) return;

            if (0 < deviceDataList.Count)
            {
                EventConditionCompareData eventConditionCompareData
                    = this.GetEventConditionCompareData();
                int deviceDataIndex = eventConditionCompareData.IDeviceDataIndex;
                if (deviceDataIndex == -1)
                {
                    AppCheckResult checkResult
                        = DataManager.CheckAddDeviceDataCount(
                        this._settingType, this._settingIndex, out deviceDataIndex);
                    if (checkResult.IsError)
                    {
                        checkResult.ShowMessageBox(CLASS_CODE, 0);
                        return;
                    }

                    eventConditionCompareData.IDeviceDataIndex = deviceDataIndex;
                }

                DeviceData importDeviceData = deviceDataList[0];

                DeviceData[] deviceDataArray
                    = DataManager.GetDeviceDataArray(settingType, settingIndex);
                deviceDataArray[deviceDataIndex] = importDeviceData;

                this.RedrawDeviceData(importDeviceData);
                this.isChanged = true;
                this.RedrawButtons();
            }
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>インポート時のデバイスデータの再描画</summary>
    private void ImportRedrawDeviceData()
    {
        SettingType settingType = this._settingType;
        int settingIndex = this._settingIndex;

        EventConditionCompareData eventConditionCompareData = this.GetEventConditionCompareData();
        int deviceDataIndex = eventConditionCompareData.IDeviceDataIndex;
        if (deviceDataIndex != -1)
        {
            DeviceData[] deviceDataArray
                = DataManager.GetDeviceDataArray(settingType, settingIndex);
            DeviceData deviceData = deviceDataArray[deviceDataIndex];

            if (this.labelRelationType != LabelRelationType.None
                && deviceData.LabelRelationData.LabelRelationType == LabelRelationType.None)
            {
                deviceData.StrDataName = this.txtDeviceName.StringValue;
                this.RedrawDeviceData(deviceData);
            }
        }
    }

    /// <summary>デバイス情報の取込み解除_クリック時</summary>
    /// <param name="sender">イベント発行元</param>
    /// <param name="e">イベント引数</param>
    private void btnRelease_Click(object sender, System.EventArgs e)
    {
        CtrlError ctrlError = new CtrlError(
            GuiIconIdType.Question, CLASS_CODE, 0,
            Resources.ReleaseConfirmMessage);
        DialogResult result = ctrlError.ShowMessageBox();
        if (result != DialogResult.OK) return;

        EventConditionCompareData eventConditionCompareData
            = this.GetEventConditionCompareData();
        int deviceDataIndex = eventConditionCompareData.IDeviceDataIndex;

        DeviceData[] deviceDataArray
            = DataManager.GetDeviceDataArray(this._settingType, this._settingIndex);
        DeviceData releaseDeviceData = deviceDataArray[deviceDataIndex];
        releaseDeviceData.LabelRelationData = new LabelRelationData();
        releaseDeviceData.StrDataName = this.txtDeviceName.StringValue;
        releaseDeviceData.StrScaleTransform = this.ctrlScaleTransform.StrScaleTransform;
        releaseDeviceData.OutputTypeData = outputTypeData;


        this.RedrawDeviceData(releaseDeviceData);
        this.isChanged = true;
        this.RedrawButtons();
    }

    /// <summary>デバイスデータの再描画</summary>
    /// <param name="deviceData">デバイスデータ</param>
    private void RedrawDeviceData(DeviceData deviceData)
    {
        this.labelRelationType = deviceData.LabelRelationData.LabelRelationType;

        this.txtDeviceName.StringValue = deviceData.StrDataName;
        this.txtDeviceStart.StringValue = deviceData.StrDeviceStart;
        this.cmbAccessCpu.IntValue = deviceData.IAccessCpuIndex;
        this.cmbDataType.IntValue = (sbyte)deviceData.DataType;
        this.txtSize.IntValue = deviceData.ISize;
        this.ctrlScaleTransform.StrScaleTransform = deviceData.StrScaleTransform;
        this.outputTypeData = deviceData.OutputTypeData;

        FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);
        this.txtOutputType.Text = DataManager.GetOutputTypeData(deviceData.DataType, this.outputTypeData, fileTypeData);

        if (deviceData.LabelRelationData.LabelRelationType != LabelRelationType.None)
        {
            this.txtDeviceName.ReadOnly = false;
            this.txtDeviceStart.ReadOnly = true;
            this.cmbAccessCpu.ReadOnly = true;
            this.cmbDataType.ReadOnly = true;
            this.txtSize.ReadOnly = true;
            this.ctrlScaleTransform.ReadOnly = false;
        }
        else
        {
            this.txtDeviceName.ReadOnly = true;
            this.txtDeviceStart.ReadOnly = false;
            this.cmbAccessCpu.ReadOnly = false;
            this.cmbDataType.ReadOnly = false;
            this.txtSize.ReadOnly = false;
            this.ctrlScaleTransform.ReadOnly = false;
        }

        this.RedrawLabels(this.txtDeviceStart);
        this.RedrawButtons();
    }

    /// <summary>インポート／取込み解除ボタンの再描画</summary>
    private void RedrawButtons()
    {
        if (this.labelRelationType != LabelRelationType.None)
        {
            this.btnImport.Enabled = true;
            this.btnRelease.Enabled = true;
            this.btnAccessCpu.Enabled = false;
            RedrawControls(this.cmbDataType);
            this.picLabel.Visible = true;
        }
        else
        {
            this.btnImport.Enabled = true;
            this.btnRelease.Enabled = false;
            RedrawControls(this.cmbAccessCpu);
            RedrawControls(this.cmbDataType);
            this.picLabel.Visible = false;
        }
    }

		/// <summary>確認ボタン</summary>
		private System.Windows.Forms.Button btnOk;

		/// <summary>キャンセルボタン</summary>
		private System.Windows.Forms.Button btnCancel;

		private System.Windows.Forms.Label lblEventCompare;

		/// <summary>設定番号ラベル</summary>
		private Label lblNo;
		/// <summary>デバイス始点ラベル</summary>
		private Label lblDeviceStart;
		/// <summary>デバイス終点ラベル</summary>
		private Label lblDeviceEnd;
		/// <summary>アクセスCPUラベル</summary>
		private Label lblAccessCpu;
		/// <summary>データ型ラベル</summary>
		private Label lblDataType;
		/// <summary>出力形式ラベル</summary>
		private Label lblOutputType;
		///<summary>スケール変換ラベル</summary>
		private Label lblScaleTransform;
		///<summary>要素数ラベル</summary>
		private Label lblSize;
		///<summary>スケール変換コントロール</summary>
		private ScaleTransformControl ctrlScaleTransform;
		private GroupBox grpValue;
		private CustomCharTextBox txtRestoredValue;
		private Label lblValue;
		private CustomCheckBox chkRestore;
		private Label lblRestoredValue;
		private Label lblObservedValue;
		private CustomComboBox cmbObservedBitValueType;
		private CustomCharTextBox txtObservedValue;
		private Label lblEventCompareTitle;
		private GroupBox grpDevice;
		private Label lblDevice;
		private GroupBox grpCondition;
		private CustomRadioButton rdoCompareConditionTypeLessThan;
		private CustomRadioButton rdoCompareConditionTypeLessThanOrEqual;
		private CustomRadioButton rdoCompareConditionTypeGreaterThan;
		private CustomRadioButton rdoCompareConditionTypeGreaterThanOrEqual;
		private CustomRadioButton rdoCompareConditionTypeEqual;
		private CustomRadioButton rdoCompareConditionTypeNotEqual;
		/// <summary>出力形式ボタン</summary>
		private Button btnOutputType;
		/// <summary>出力形式テキストボックス</summary>
		private CustomCharTextBox txtOutputType;
		private Label lblSizeRange;
		/// <summary>データ型コンボボックス</summary>
		private CustomComboBox cmbDataType;
		/// <summary>アクセスCPUコンボボックス</summary>
		private CustomComboBox cmbAccessCpu;
		/// <summary>要素数テキストボックス</summary>
		private CustomIntegerTextBox txtSize;
		/// <summary>デバイス始点テキストボックス</summary>
		private CustomDeviceDataTextBox txtDeviceStart;
		/// <summary>アクセスCPU編集ボタン</summary>
		private Button btnAccessCpu;
		/// <summary>デバイス終点テキストボックス</summary>
		private CustomCharTextBox txtDeviceEnd;
		/// <summary>設定番号テキストボックス</summary>
		private CustomCharTextBox txtNo;
		private Label lblRestore;
		/// <summary>デバイスヘッドラベル</summary>
		private Label lblDeviceHead;

		#region パーツ
		///<summary>ラベルピクチャ</summary>
		private PictureBox picLabel;

		/// <summary>デバイス名称テキストボックス</summary>
		private CustomTextBox txtDeviceName;

		/// <summary>デバイス名称ラベル</summary>
		private Label lblDeviceName;

		/// <summary>取込み解除ボタン</summary>
		private Button btnRelease;
		/// <summary>コメント取込みボタン</summary>
		private Button btnImport;
		#endregion

	}
}
