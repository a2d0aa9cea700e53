using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class EventConditionBatchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.EventConditionBatchForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpContinuous = new System.Windows.Forms.GroupBox();
            this.chkInterval = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblIntervalUnit = new System.Windows.Forms.Label();
            this.lblTotalUnit = new System.Windows.Forms.Label();
            this.txtTotal = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtInterval = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblContinuous = new System.Windows.Forms.Label();
            this.lblInterval = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.grpDeviceData = new System.Windows.Forms.GroupBox();
            this.lblDeviceData = new System.Windows.Forms.Label();
            this.chkDeviceData = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.grpComment = new System.Windows.Forms.GroupBox();
            this.txtRestoreComment = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.txtOccurComment = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.lblRestoreComment = new System.Windows.Forms.Label();
            this.lblOccurComment = new System.Windows.Forms.Label();
            this.grpGroup = new System.Windows.Forms.GroupBox();
            this.chkAttach = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.txtEventName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.lblEvent = new System.Windows.Forms.Label();
            this.lblEventName = new System.Windows.Forms.Label();
            this.grpEventCondition = new System.Windows.Forms.GroupBox();
            this.lblEventCondition = new System.Windows.Forms.Label();
            this.grpValue = new System.Windows.Forms.GroupBox();
            this.lblRestore = new System.Windows.Forms.Label();
            this.txtRestoredValue = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.chkRestore = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblRestoredValue = new System.Windows.Forms.Label();
            this.lblObservedValue = new System.Windows.Forms.Label();
            this.cmbObservedBitValueType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.txtObservedValue = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.grpDevice = new System.Windows.Forms.GroupBox();
            this.lblDeviceHead = new System.Windows.Forms.Label();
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
            this.lblDeviceStart = new System.Windows.Forms.Label();
            this.lblDeviceEnd = new System.Windows.Forms.Label();
            this.lblAccessCpu = new System.Windows.Forms.Label();
            this.lblDataType = new System.Windows.Forms.Label();
            this.lblOutputType = new System.Windows.Forms.Label();
            this.lblScaleTransform = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.grpCondition = new System.Windows.Forms.GroupBox();
            this.rdoCompareConditionTypeValueChanged = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeLessThan = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeLessThanOrEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeGreaterThan = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeGreaterThanOrEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeNotEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpContinuous.SuspendLayout();
            this.grpDeviceData.SuspendLayout();
            this.grpComment.SuspendLayout();
            this.grpGroup.SuspendLayout();
            this.grpEventCondition.SuspendLayout();
            this.grpValue.SuspendLayout();
            this.grpDevice.SuspendLayout();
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
            // grpContinuous
            // 
            resources.ApplyResources(this.grpContinuous, "grpContinuous");
            this.grpContinuous.Controls.Add(this.chkInterval);
            this.grpContinuous.Controls.Add(this.lblIntervalUnit);
            this.grpContinuous.Controls.Add(this.lblTotalUnit);
            this.grpContinuous.Controls.Add(this.txtTotal);
            this.grpContinuous.Controls.Add(this.txtInterval);
            this.grpContinuous.Controls.Add(this.lblContinuous);
            this.grpContinuous.Controls.Add(this.lblInterval);
            this.grpContinuous.Controls.Add(this.lblTotal);
            this.grpContinuous.Name = "grpContinuous";
            this.grpContinuous.TabStop = false;
            // 
            // chkInterval
            // 
            resources.ApplyResources(this.chkInterval, "chkInterval");
            this.chkInterval.BoolValue = false;
            this.chkInterval.Name = "chkInterval";
            this.chkInterval.UseVisualStyleBackColor = true;
            this.chkInterval.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblIntervalUnit
            // 
            resources.ApplyResources(this.lblIntervalUnit, "lblIntervalUnit");
            this.lblIntervalUnit.Name = "lblIntervalUnit";
            // 
            // lblTotalUnit
            // 
            resources.ApplyResources(this.lblTotalUnit, "lblTotalUnit");
            this.lblTotalUnit.Name = "lblTotalUnit";
            // 
            // txtTotal
            // 
            resources.ApplyResources(this.txtTotal, "txtTotal");
            this.txtTotal.IntValue = 0;
            this.txtTotal.IsRequired = true;
            this.txtTotal.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtTotal.Max = 64;
            this.txtTotal.Min = 2;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.StringValue = "";
            this.txtTotal.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtInterval
            // 
            resources.ApplyResources(this.txtInterval, "txtInterval");
            this.txtInterval.IntValue = 0;
            this.txtInterval.IsRequired = true;
            this.txtInterval.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtInterval.Max = 2108416;
            this.txtInterval.Min = 1;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.StringValue = "";
            this.txtInterval.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblContinuous
            // 
            resources.ApplyResources(this.lblContinuous, "lblContinuous");
            this.lblContinuous.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblContinuous.Name = "lblContinuous";
            // 
            // lblInterval
            // 
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // grpDeviceData
            // 
            this.grpDeviceData.Controls.Add(this.lblDeviceData);
            this.grpDeviceData.Controls.Add(this.chkDeviceData);
            resources.ApplyResources(this.grpDeviceData, "grpDeviceData");
            this.grpDeviceData.Name = "grpDeviceData";
            this.grpDeviceData.TabStop = false;
            // 
            // lblDeviceData
            // 
            resources.ApplyResources(this.lblDeviceData, "lblDeviceData");
            this.lblDeviceData.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDeviceData.Name = "lblDeviceData";
            // 
            // chkDeviceData
            // 
            resources.ApplyResources(this.chkDeviceData, "chkDeviceData");
            this.chkDeviceData.BoolValue = false;
            this.chkDeviceData.Name = "chkDeviceData";
            this.chkDeviceData.UseVisualStyleBackColor = true;
            this.chkDeviceData.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpComment
            // 
            this.grpComment.Controls.Add(this.txtRestoreComment);
            this.grpComment.Controls.Add(this.txtOccurComment);
            this.grpComment.Controls.Add(this.lblComment);
            this.grpComment.Controls.Add(this.lblRestoreComment);
            this.grpComment.Controls.Add(this.lblOccurComment);
            resources.ApplyResources(this.grpComment, "grpComment");
            this.grpComment.Name = "grpComment";
            this.grpComment.TabStop = false;
            // 
            // txtRestoreComment
            // 
            resources.ApplyResources(this.txtRestoreComment, "txtRestoreComment");
            this.txtRestoreComment.IsRequired = true;
            this.txtRestoreComment.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtRestoreComment.Name = "txtRestoreComment";
            this.txtRestoreComment.StringValue = "";
            this.txtRestoreComment.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtOccurComment
            // 
            resources.ApplyResources(this.txtOccurComment, "txtOccurComment");
            this.txtOccurComment.IsRequired = true;
            this.txtOccurComment.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtOccurComment.Name = "txtOccurComment";
            this.txtOccurComment.StringValue = "";
            this.txtOccurComment.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblComment.Name = "lblComment";
            // 
            // lblRestoreComment
            // 
            resources.ApplyResources(this.lblRestoreComment, "lblRestoreComment");
            this.lblRestoreComment.Name = "lblRestoreComment";
            // 
            // lblOccurComment
            // 
            resources.ApplyResources(this.lblOccurComment, "lblOccurComment");
            this.lblOccurComment.Name = "lblOccurComment";
            // 
            // grpGroup
            // 
            this.grpGroup.Controls.Add(this.chkAttach);
            this.grpGroup.Controls.Add(this.txtEventName);
            this.grpGroup.Controls.Add(this.lblEvent);
            this.grpGroup.Controls.Add(this.lblEventName);
            resources.ApplyResources(this.grpGroup, "grpGroup");
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.TabStop = false;
            // 
            // chkAttach
            // 
            resources.ApplyResources(this.chkAttach, "chkAttach");
            this.chkAttach.BoolValue = false;
            this.chkAttach.Name = "chkAttach";
            this.chkAttach.UseVisualStyleBackColor = true;
            this.chkAttach.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtEventName
            // 
            resources.ApplyResources(this.txtEventName, "txtEventName");
            this.txtEventName.IsRequired = false;
            this.txtEventName.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtEventName.Name = "txtEventName";
            this.txtEventName.StringValue = "";
            this.txtEventName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblEvent
            // 
            resources.ApplyResources(this.lblEvent, "lblEvent");
            this.lblEvent.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEvent.Name = "lblEvent";
            // 
            // lblEventName
            // 
            resources.ApplyResources(this.lblEventName, "lblEventName");
            this.lblEventName.Name = "lblEventName";
            // 
            // grpEventCondition
            // 
            this.grpEventCondition.Controls.Add(this.lblEventCondition);
            this.grpEventCondition.Controls.Add(this.grpValue);
            this.grpEventCondition.Controls.Add(this.grpDevice);
            this.grpEventCondition.Controls.Add(this.grpCondition);
            resources.ApplyResources(this.grpEventCondition, "grpEventCondition");
            this.grpEventCondition.Name = "grpEventCondition";
            this.grpEventCondition.TabStop = false;
            // 
            // lblEventCondition
            // 
            resources.ApplyResources(this.lblEventCondition, "lblEventCondition");
            this.lblEventCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEventCondition.Name = "lblEventCondition";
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
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.lblDeviceHead);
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
            // lblDeviceHead
            // 
            resources.ApplyResources(this.lblDeviceHead, "lblDeviceHead");
            this.lblDeviceHead.ForeColor = System.Drawing.Color.Black;
            this.lblDeviceHead.Name = "lblDeviceHead";
            // 
            // lblSizeRange
            // 
            resources.ApplyResources(this.lblSizeRange, "lblSizeRange");
            this.lblSizeRange.Name = "lblSizeRange";
            // 
            // cmbDataType
            // 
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
            this.grpCondition.Controls.Add(this.rdoCompareConditionTypeValueChanged);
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
            // rdoCompareConditionTypeValueChanged
            // 
            resources.ApplyResources(this.rdoCompareConditionTypeValueChanged, "rdoCompareConditionTypeValueChanged");
            this.rdoCompareConditionTypeValueChanged.BoolValue = false;
            this.rdoCompareConditionTypeValueChanged.Name = "rdoCompareConditionTypeValueChanged";
            this.rdoCompareConditionTypeValueChanged.TabStop = true;
            this.rdoCompareConditionTypeValueChanged.UseVisualStyleBackColor = true;
            this.rdoCompareConditionTypeValueChanged.CheckedChanged += new System.EventHandler(this.DataChanged);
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
            // EventConditionBatchForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grpContinuous);
            this.Controls.Add(this.grpDeviceData);
            this.Controls.Add(this.grpComment);
            this.Controls.Add(this.grpGroup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpEventCondition);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventConditionBatchForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.EventConditionBatchForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventConditionBatchForm_FormClosing);
            this.grpContinuous.ResumeLayout(false);
            this.grpContinuous.PerformLayout();
            this.grpDeviceData.ResumeLayout(false);
            this.grpDeviceData.PerformLayout();
            this.grpComment.ResumeLayout(false);
            this.grpComment.PerformLayout();
            this.grpGroup.ResumeLayout(false);
            this.grpGroup.PerformLayout();
            this.grpEventCondition.ResumeLayout(false);
            this.grpEventCondition.PerformLayout();
            this.grpValue.ResumeLayout(false);
            this.grpValue.PerformLayout();
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            this.grpCondition.ResumeLayout(false);
            this.grpCondition.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpContinuous;
        private CustomIntegerTextBox txtTotal;
        private CustomIntegerTextBox txtInterval;
        private System.Windows.Forms.Label lblContinuous;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.GroupBox grpDeviceData;
        private System.Windows.Forms.Label lblDeviceData;
        private CustomCheckBox chkDeviceData;
        private System.Windows.Forms.GroupBox grpComment;
        private CustomTextBox txtRestoreComment;
        private CustomTextBox txtOccurComment;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.Label lblRestoreComment;
        private System.Windows.Forms.Label lblOccurComment;
        private System.Windows.Forms.GroupBox grpGroup;
        private CustomTextBox txtEventName;
        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.Label lblEventName;
        private System.Windows.Forms.GroupBox grpEventCondition;
        private System.Windows.Forms.Label lblEventCondition;
        private System.Windows.Forms.GroupBox grpValue;
        private CustomCharTextBox txtRestoredValue;
        private CustomCharTextBox txtObservedValue;
        private System.Windows.Forms.Label lblValue;
        private CustomCheckBox chkRestore;
        private System.Windows.Forms.Label lblRestoredValue;
        private System.Windows.Forms.Label lblObservedValue;
        private System.Windows.Forms.GroupBox grpDevice;
        private System.Windows.Forms.Label lblSizeRange;
        private CustomComboBox cmbDataType;
        private CustomComboBox cmbAccessCpu;
        private CustomIntegerTextBox txtSize;
        private CustomDeviceDataTextBox txtDeviceStart;
        private System.Windows.Forms.Button btnAccessCpu;
        private CustomCharTextBox txtDeviceEnd;
        private System.Windows.Forms.Button btnOutputType;
        private CustomCharTextBox txtOutputType;
        private ScaleTransformControl ctrlScaleTransform;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Label lblDeviceStart;
        private System.Windows.Forms.Label lblDeviceEnd;
        private System.Windows.Forms.Label lblAccessCpu;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.Label lblOutputType;
        private System.Windows.Forms.Label lblScaleTransform;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.GroupBox grpCondition;
        private CustomRadioButton rdoCompareConditionTypeLessThan;
        private CustomRadioButton rdoCompareConditionTypeLessThanOrEqual;
        private CustomRadioButton rdoCompareConditionTypeGreaterThan;
        private CustomRadioButton rdoCompareConditionTypeGreaterThanOrEqual;
        private CustomRadioButton rdoCompareConditionTypeEqual;
        private CustomRadioButton rdoCompareConditionTypeNotEqual;
        private Label lblTotalUnit;
        private Label lblIntervalUnit;
        private CustomComboBox cmbObservedBitValueType;
        private CustomRadioButton rdoCompareConditionTypeValueChanged;
        private CustomCheckBox chkAttach;
        private CustomCheckBox chkInterval;
        private System.Windows.Forms.Label lblRestore;
        private System.Windows.Forms.Label lblDeviceHead;
    }
}
